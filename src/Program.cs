using System;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    #region sys_PackageTable
    /// <summary>
    ///sys_PackageTable 升级资源包
    /// </summary>
    public sealed class sys_PackageTable
    {
        /// <summary>
        /// 表名
        /// </summary>
        public static string __TableName = "sys_PackageTable";
        /// <summary>
        /// 关键字属性的名称
        /// </summary>
        public static string __KeyName = "VersionNo";
        /// <summary>
        /// ISID for 升级资源包
        /// </summary>
        public static string ISID = "ISID";
        /// <summary>
        /// VersionNo 版本号
        /// </summary>
        public static string VersionNo = "VersionNo";
        /// <summary>
        /// FileVersion 文件版本
        /// </summary>
        public static string FileVersion = "FileVersion";
        /// <summary>
        /// 文件名
        /// </summary>
        public static string FileName = "FileName";
        /// <summary>
        /// FileType 文件类型
        /// </summary>
        public static string FileType = "FileType";
        /// <summary>
        /// FileSize 文件大小
        /// </summary>
        public static string FileSize = "FileSize";
        /// <summary>
        /// FileBody 文件二进制内容
        /// </summary>
        public static string FileBody = "FileBody";
        /// <summary>
        /// CreationTime 创建时间
        /// </summary>
        public static string CreationTime = "CreationTime";
        /// <summary>
        /// Remark 备注
        /// </summary>
        public static string Remark = "Remark";
        /// <summary>
        /// FilePath 文件路径
        /// </summary>
        public static string FilePath = "FilePath";
    }
    #endregion

    #region sys_UpgraderVersion
    /// <summary>
    ///sys_UpgraderVersion 升级版本更新日志
    /// </summary>
    public sealed class sys_UpgraderVersion
    {
        /// <summary>
        /// 表名
        /// </summary>
        public static string __TableName = "sys_UpgraderVersion";
        /// <summary>
        /// 关键字属性的名称
        /// </summary>
        public static string __KeyName = "VersionNo";
        /// <summary>
        /// ISID for 升级版本更新日志
        /// </summary>
        public static string isid = "isid";
        /// <summary>
        /// FileBody 文件二进制内容
        /// </summary>
        public static string FileBody = "FileBody";
        /// <summary>
        /// VersionNo 版本号
        /// </summary>
        public static string VersionNo = "VersionNo";
        /// <summary>
        /// UploadTime 上传时间
        /// </summary>
        public static string UploadTime = "UploadTime";
        /// <summary>
        /// UploadUser 上传者
        /// </summary>
        public static string UploadUser = "UploadUser";
        /// <summary>
        /// UpgraderName 升级程序名
        /// </summary>
        public static string UpgraderName = "UpgraderName";
    }
    #endregion

    /// <summary>
    /// Entry point. With arguments it runs the update without showing a window; with none it opens
    /// the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered before any form is created so that exceptions on the UI thread are shown
            // in a message rather than ending the process silently.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            // Both calls have to come before the first window is created, and the argument path
            // needs them too, since message boxes may still be shown.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Any argument at all selects the unattended path, and the full argument array is
            // passed on as it is.
            if (args.Length > 0)
            {
                OuterCall(args);
                // Returns without running a message loop, so the process ends as soon as the
                // update call comes back.
                return;
            }

            Application.Run(new frmMain());
        }

        /// <summary>
        /// The order matters: settings are read before the server check, and the download folder is
        /// created only after the server is known to be reachable.
        /// </summary>
        private static void OuterCall(string[] args)
        {
            try
            {
                // Arguments are logged first, so the log keeps a record of the call even when a
                // later step fails.
                UpgraderLog.AddLog(string.Join(",", args));
                
                UpgraderConfig.ReadConfig();
                if (!UpgraderController.CheckConnection())
                {
                    UpgraderLog.AddLog("连接升级服务器失败！");
                    // No message loop is running here, so the exit together with the return below
                    // simply ends the run.
                    Application.Exit();
                    return;
                }
                UpgraderController.CreateUpgradeFolder();

                UpgraderController.Run(args);
            }
            catch (Exception ex)
            {
                // Every failure in this sequence ends up here and is shown to the user, because
                // the thread exception handler only covers the UI thread.
                Msg.ShowException(ex);
                Application.Exit();
            }
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Msg.ShowException(e.Exception);
        }
    }
}
