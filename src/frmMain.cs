using System;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 主窗体：升级设置、手动升级
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            UpgraderConfig.ReadConfig();
            UpgraderConfig cfg = UpgraderConfig.Default;
            txtServer.Text = cfg.SQLServerIP;
            txtDB.Text = cfg.SQLServerDB;
            txtUser.Text = cfg.SQLUserID;
            txtPassword.Text = cfg.SQLPassword;
            txtAppPath.Text = cfg.AppPath;
            txtMainFile.Text = cfg.MainProgramFileName;
            txtMainProcess.Text = cfg.MainProgramProcessName;
        }

        #region 设置

        /// <summary>
        /// 界面上的设置放到UpgraderConfig.Default
        /// </summary>
        private void ApplyConfig()
        {
            UpgraderConfig cfg = UpgraderConfig.Default;
            cfg.SQLServerIP = txtServer.Text.Trim();
            cfg.SQLServerDB = txtDB.Text.Trim();
            cfg.SQLUserID = txtUser.Text.Trim();
            cfg.SQLPassword = txtPassword.Text;
            cfg.AppPath = txtAppPath.Text.Trim();
            cfg.MainProgramFileName = txtMainFile.Text.Trim();
            cfg.MainProgramProcessName = txtMainProcess.Text.Trim();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ApplyConfig();
            UpgraderConfig.WriteConfig(UpgraderConfig.Default);
            Msg.ShowInformation("设置已保存！");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            ApplyConfig();
            if (UpgraderController.CheckConnection())
                Msg.ShowInformation("连接升级服务器成功！");
            else
                Msg.ShowError("连接升级服务器失败！");
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            IDownloader downloader = UpgraderController.CreateDownloader();
            if (!downloader.TestConnection())
            {
                Msg.ShowError("连接升级服务器失败！");
                return;
            }
            UpgraderController.CreateUpgradeFolder();
            downloader.ProgressUI = frmUpdateProgress.GetInstance();
            UpgraderController.ExecuteByMainProgramCall(downloader, new string[0]);
        }
        #endregion
    }
}
