// Stand-in for the main program (pos.exe) that upgrader.exe serves, which cannot be had here.
// It does only the main program's part towards the upgrader: its self-update, the check for
// waiting packages, and the start of the unattended update.
using System;
using System.Diagnostics;
using System.IO;
using PelsaTec.AutoUpgrader;

namespace PelsaTec.Pos
{
    static class Program
    {
        /// <summary>
        /// CheckVersion写入升级包数的文件
        /// </summary>
        private const string CountFile = "pos_check.txt";

        static void Main()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;

            // 1. 升级程序自身的更新(upgrader.exe已被本程序加载，新版本另存)
            try
            {
                string version = new UpgraderController().DownloadUpgrader(Path.Combine(dir, "upgrader_new.exe"));
                if (version != "")
                {
                    new IniFile(Path.Combine(dir, UpgraderConfig.UpgraderConfigFile)).IniWriteValue("Setup", "UpgraderFileVersion", version);
                    Console.WriteLine("已下载新版升级程序:" + version);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // 2. 检查可下载的升级包数
            string countFile = Path.Combine(dir, CountFile);
            File.Delete(countFile);
            RunUpgrader(dir, ProgramArgs.CheckVersion + " " + CountFile).WaitForExit();
            int count = File.Exists(countFile) ? int.Parse(File.ReadAllText(countFile)) : 0;

            // 3. 有升级包时启动升级程序并退出
            if (count > 0)
            {
                Console.WriteLine("有" + count + "个升级包，正在启动升级程序...");
                RunUpgrader(dir, ProgramArgs.MainEXECall);
            }
            else
                Console.WriteLine("已是最新版本。");
        }

        private static Process RunUpgrader(string dir, string args)
        {
            return Process.Start(Path.Combine(dir, UpgraderConfig.UpgraderProgramFile), args);
        }
    }
}
