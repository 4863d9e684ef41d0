/*
 * Drives an upgrade run from command-line arguments. Run opens the main window when there are no
 * usable arguments; otherwise it builds the database downloader, tests the connection and hands
 * off to ExecuteByMainProgramCall. That method does one of three things: for CheckVersion it
 * writes the count of available packages to a file; for MainEXECall it closes the main program,
 * installs every available package and restarts the program; for an empty array it asks the user
 * before installing. ExecuteByInnerCall downloads the packages, runs command packages, extracts
 * file packages, records each package in the version history and deletes the downloaded file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using PelsaTec.AutoUpgrader.DAL;

namespace PelsaTec.AutoUpgrader
{
    public class UpgraderController
    {
        /// <summary>
        /// 下载升级程序
        /// </summary>
        /// <param name="destPath"></param>
        public string DownloadUpgrader(string destPath)
        {
            UpgraderConfig.ReadConfig();
            IDownloader downloader = CreateDownloader();
            if (downloader.TestConnection())
            {
                IniFile file = new IniFile( Application.StartupPath + "\\" + UpgraderConfig.UpgraderConfigFile);
                // The client version comes from the UpgraderFileVersion key of the same INI file;
                // this method does not write it back after downloading.
                string clientVersion = file.IniReadValue("Setup", "UpgraderFileVersion");
                string serverVersion = downloader.GetServerUpgraderVersion();
                UpgraderLog.AddLog("升级程序的版本号Client:" + clientVersion + ", Server:" +serverVersion);
                
                Version server, client;
                // When both strings parse as System.Version they are compared numerically,
                // otherwise as strings. For example, 1.10.0 against 1.9.0 counts as newer
                // numerically but would sort lower as text. An empty client version fails to
                // parse, so any non-empty server version triggers the download.
                bool newer = Version.TryParse(serverVersion, out server) && Version.TryParse(clientVersion, out client)
                    ? server > client : serverVersion.CompareTo(clientVersion) > 0;
                if (newer)
                {
                    downloader.DownloadUpgrader(UpgraderConfig.UpgraderProgramFile, destPath);
                    return serverVersion;
                }
            }
            else
            {
                UpgraderLog.AddLog("连接版本升级服务器失败!");
                throw new Exception("连接版本升级服务器失败!");
            }
            // An empty string tells the caller nothing was downloaded; a failed connection test
            // throws instead.
            return "";
        }

        /// <summary>
        /// 获取下载器名称
        /// </summary>
        /// <returns></returns>
        public static string GetDownloaderName()
        {
            return CreateDownloader().Name;
        }

        /// <summary>
        /// Each call returns a new DownloaderDB whose destination is the startup folder.
        /// </summary>
        public static IDownloader CreateDownloader()
        {
            IDownloader utility = new DownloaderDB();

            utility.DestinationPath = Application.StartupPath;
            return utility;
        }

        /// <summary>
        /// 判断程序是否运行
        /// </summary>
        /// <returns></returns>
        private static bool IsMainProgramRunning()
        {
            return System.Diagnostics.Process.GetProcessesByName(
                UpgraderConfig.Default.MainProgramProcessName).Length > 0;
        }

        /// <summary>
        /// 内部调用：下载并安装升级包
        /// </summary>
        /// <param name="downloader"></param>
        /// <param name="files"></param>
        /// <param name="mainEXEcall"></param>
        private static void ExecuteByInnerCall(IDownloader downloader, List<DownloadFileInfo> files, bool mainEXEcall)
        {
            if (files == null || files.Count == 0)
                return;
            try
            {
                List<PackageFileItem> extractedFiles = new List<PackageFileItem>();

                //开始下载
                List<DownloadResult> successFiles = downloader.DownloadFile(files);

                // The history is loaded once and saved after every package, so packages handled
                // before a later exception stay recorded.
                VersionHistory versionInfo = VersionHistory.GetVersionHistory();

                UpgraderLog.AddLog("已下载" + successFiles.Count.ToString() + "压缩文件.");

                int extract_count = 0, extract_failed_count = 0, successpack_count = 0;
                if (successFiles.Count > 0)
                {
                    UpgraderLog.AddLog("开始解压缩文件...");
                    foreach (DownloadResult item in successFiles)
                    {
                        // Only results flagged as packages are processed; other results appear in
                        // the download count but are neither applied nor deleted.
                        if (item.IsPackage)
                        {
                            PackageFile pack = item.FileBody as PackageFile;
                            #region command type
                            // Command and File types are checked separately; a package of any
                            // other type is still recorded in the history and deleted below.
                            if (pack.PackageType == PackageType.Command)
                            {
                                UpgraderLog.AddLog("执行命令包,共" + pack.Files.Count.ToString() + "个文件...");
                                PackageCommand.Execute(pack.Files);
                            }
                            #endregion

                            #region file type
                            if (pack.PackageType == PackageType.File)
                            {
                                PackageExtract pe = new PackageExtract(pack);
                                // Files go to the configured AppPath when it is set and exists,
                                // otherwise to the startup folder.
                                string extractFolder = UpgraderConfig.Default.AppPath;
                                if (extractFolder == "" || !Directory.Exists(extractFolder))
                                {
                                    extractFolder = Application.StartupPath;
                                }
                                // Extract returns the package's item count, while the success and
                                // failure totals come from the extractor's counters, which start
                                // at zero for each package because a new extractor is built each
                                // time.
                                successpack_count += pe.Extract(extractedFiles, extractFolder);
                                extract_count += pe.ExtractSuccess;
                                extract_failed_count += pe.ExtractFailed;
                            }
                            #endregion

                            //修改版本历史
                            versionInfo.History.Add(pack.PackingNo);
                            // Every handled package enters the history even if some of its files
                            // failed. The current version only moves forward in string order,
                            // which follows time for numbers made by
                            // PackageFile.GeneratePackageVersion.
                            if (pack.PackingNo.CompareTo(versionInfo.CurrentVersionID) > 0)
                                versionInfo.CurrentVersionID = pack.PackingNo;
                            versionInfo.Save();

                            //成功后删掉下载的升级包
                            File.Delete(item.FileName);
                        }
                    }
                    UpgraderLog.AddLog(string.Format("版本升级已完成！已下载升级包:{0}个，更新文件:{1}个, 失败:{2}个.",
                        successFiles.Count, extract_count.ToString(), extract_failed_count.ToString()));
                    // Only the call from the main program restarts it and quits, and only when at
                    // least one package was downloaded.
                    if (mainEXEcall)
                    {
                        UpgraderLog.AddLog("启动主程序");
                        Process.Start(Path.Combine(Application.StartupPath, UpgraderConfig.Default.MainProgramFileName));
                        Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop, so later packages are neither applied nor deleted;
                // the exception is shown to the user instead of propagating.
                UpgraderLog.AddLog(ex.Message);
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// 由主程序调用
        /// </summary>
        public static void ExecuteByMainProgramCall(IDownloader downloader, string[] args)
        {
            // CheckVersion takes a file name relative to the startup folder, writes the number of
            // available packages into it as text (for example 3), then exits.
            if (args.Length == 2 && args[0] == ProgramArgs.CheckVersion)
            {
                string file = Application.StartupPath + "\\" + args[1];
                System.Collections.IList list = downloader.GetServerPackageFile();
                UpgraderLog.AddLog("检测可下载升级包数：" + list.Count.ToString());
                File.WriteAllText(file, list.Count.ToString());
                Application.Exit();
            }
            else if (args.Length == 1 && args[0] == ProgramArgs.MainEXECall)
            {
                // Waits a second, then closes every running main program; KillProcess throws if it
                // cannot, and that exception is not caught in this method.
                System.Threading.Thread.Sleep(1000);
                KillProcess(UpgraderConfig.Default.MainProgramProcessName, 10);
                Application.DoEvents();

                // Checked again after the kill loop, so a main program started in the meantime
                // blocks the install.
                if (!IsMainProgramRunning())
                {
                    List<DownloadFileInfo> serverpacklist = downloader.GetServerPackageFile();
                    UpgraderLog.AddLog("ExecuteByMainProgramCall->下载升级包:" + serverpacklist.Count.ToString());
                    if (serverpacklist.Count > 0)
                    {
                        ExecuteByInnerCall(downloader, serverpacklist, true);
                    }
                }
                else
                {
                    Msg.Warning("系统检查到 '" + UpgraderConfig.Default.MainProgramFileName + "' 实例正在运行，请关闭所有主程序！操作已取消！");
                }
                Application.Exit();
            }
            else if (args.Length == 0)
            {
                if (!IsMainProgramRunning())
                {
                    List<DownloadFileInfo> serverpacklist = downloader.GetServerPackageFile();
                    if (serverpacklist.Count > 0)
                    {
                        // With an empty argument array the user confirms the package list first;
                        // declining quits without installing.
                        if (frmPackageInfo.Execute(serverpacklist))
                        {
                            ExecuteByInnerCall(downloader, serverpacklist, false);
                        }
                        else
                        {
                            Application.Exit();
                        }
                    }
                    else if (serverpacklist.Count == 0)
                        Msg.ShowInformation("没有新版本！");
                }
                else
                {
                    Msg.Warning("系统检查到 '" + UpgraderConfig.Default.MainProgramFileName + "' 实例正在运行，请关闭所有主程序！操作已取消！");
                }
            }
            // Every branch, and any argument combination not matched above, ends by asking the
            // application to exit.
            Application.Exit();
        }

        /// <summary>
        /// 杀主程序命令
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="tryKillTimes"></param>
        private static void KillProcess(string processName, int tryKillTimes)
        {
            int count = 0;
            Process[] p = Process.GetProcessesByName(processName);
            // Each round kills only the first matching process, waits 500 ms and looks again, so
            // several instances take several rounds. The count is checked right after the kill, so
            // with tryKillTimes 10 the eleventh round throws, about 5.5 s in, without a further
            // look.
            while (p.Length > 0)
            {
                p[0].Kill();
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
                count++;
                if (count > tryKillTimes)
                {
                    throw new Exception("不能删除主程序:" + processName + ",请关掉主程序后再试一次！");
                }
                p = Process.GetProcessesByName(processName);
            }
        }

        /// <summary>
        /// 创建升级文件临时目录
        /// </summary>
        public static void CreateUpgradeFolder()
        {
            try
            {
                string dir = Application.StartupPath + UpgraderConfig.TempUpgradeFiles;
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
                // The error is shown here and still rethrown, so the caller knows the folder could
                // not be created.
                throw ex;
            }
        }

        public static bool CheckConnection()
        {
            try
            {
                // Any exception from building or testing the downloader counts as no connection.
                return UpgraderController.CreateDownloader().TestConnection();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 升级程序运行入口
        /// </summary>
        /// <param name="args"></param>
        public static void Run(string[] args)
        {
            // Null, an empty array, or a single empty string opens the main window; any other
            // arguments run without it.
            if (args == null || args.Length == 0 || (args.Length == 1 && args[0] == ""))
            {
                Application.Run(new frmMain());
            }
            else
            {
                IDownloader downloader = UpgraderController.CreateDownloader();
                if (downloader.TestConnection())
                {
                    downloader.ProgressUI = frmUpdateProgress.GetInstance();
                    UpgraderController.ExecuteByMainProgramCall(downloader, args);
                }
                else
                {
                    // A failed connection is only logged: nothing is shown and no upgrade runs.
                    UpgraderLog.AddLog("连接升级服务器失败！");
                }
            }
        }
    }
}
