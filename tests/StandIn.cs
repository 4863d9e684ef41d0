using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelsaTec.AutoUpgrader.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/sqlserver) on a free port with fresh data, with
    /// UpgraderConfig.Default pointed at it; and the helpers that run the built programs.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string User = "upgrader", Password = "Pw!1x", Database = "upgrade";
        private readonly Process _server;

        public StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("python3", Path.Combine(root, "stubs", "sqlserver", "tds_server.py")
                + " 0 " + User + " " + Password + " " + Database);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            _server = Process.Start(psi);
            string line = _server.StandardOutput.ReadLine();
            UpgraderConfig cfg = UpgraderConfig.Default;
            cfg.SQLServerIP = "127.0.0.1," + line.Substring(line.LastIndexOf(':') + 1);
            cfg.SQLServerDB = Database;
            cfg.SQLUserID = User;
            cfg.SQLPassword = Password;
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            // what the code under test writes beside the test host
            File.Delete(Path.Combine(Application.StartupPath, UpgraderConfig.UpgraderConfigFile));
            File.Delete(Path.Combine(Application.StartupPath, "version_log.txt"));
        }

        /// <summary>
        /// A new folder holding upgrader.exe and pos.exe, with UpgraderClient.ini pointed at the stand-in.
        /// </summary>
        public static string NewClientFolder()
        {
            string dir = Path.Combine(NewWorkFolder(), "app");
            Directory.CreateDirectory(dir);
            foreach (string file in new string[] { "upgrader.exe", "pos.exe" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(dir, file));
            UpgraderConfig cfg = UpgraderConfig.Default;
            cfg.AppPath = "";
            cfg.MainProgramFileName = "pos.exe";
            UpgraderConfig.WriteConfig(cfg);
            File.Copy(Path.Combine(Application.StartupPath, UpgraderConfig.UpgraderConfigFile), Path.Combine(dir, UpgraderConfig.UpgraderConfigFile));
            return dir;
        }

        public static string NewWorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "upgrader_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs a program of the client folder under Mono, as the main program or a user starts it.
        /// </summary>
        public static void Run(string dir, string program, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", Path.Combine(dir, program) + " " + args);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(120000), program + " " + args + " did not end");
            }
        }

        /// <summary>
        /// Packs the package into work/PackingNo.pkg and publishes it as the main window does.
        /// </summary>
        public static void Publish(PackageFile pkg, string work)
        {
            string file = Path.Combine(work, pkg.PackingNo + ".pkg");
            Assert.True(pkg.Packing(pkg.PackingNo, true, file));
            Assert.True(new PackageUploader().AddFile(pkg.PackingNo, file, pkg.Remark));
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 600 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), what);
        }
    }
}
