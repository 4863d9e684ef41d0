/*
 * xUnit tests that run upgrader.exe and pos.exe in a fresh client folder inside a StandIn scope
 * and then inspect the files they leave. Each test publishes a package or an upgrader build with
 * StandIn helpers, runs the client with CheckVersion, MainEXECall or no arguments, and checks the
 * folder contents, version.xml, pos_check.txt and the upgrader config. Programs that the upgrader
 * starts are awaited with StandIn.WaitFor, because they may still be running after the upgrader
 * has returned.
 */
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace PelsaTec.AutoUpgrader.Tests
{
    /// <summary>
    /// The client's jobs, run from upgrader.exe's and pos.exe's own start against the stand-in.
    /// </summary>
    public class ClientJobTests
    {
        /// <summary>
        /// Builds a package of two text files whose contents include the packing number, so a test
        /// can tell which package was installed. a.txt targets the client root and b.txt targets
        /// the sub folder.
        /// </summary>
        private static PackageFile FilePackage(string packingNo, string work)
        {
            PackageFile pkg = new PackageFile(packingNo);
            pkg.PackageType = PackageType.File;
            pkg.Remark = "文件包";
            File.WriteAllText(Path.Combine(work, "a.txt"), "A " + packingNo);
            File.WriteAllText(Path.Combine(work, "b.txt"), "B " + packingNo);
            pkg.AddPackingFile(new string[] { Path.Combine(work, "a.txt") }, "", "");
            pkg.AddPackingFile(new string[] { Path.Combine(work, "b.txt") }, "", "sub");
            return pkg;
        }

        [Fact]
        public void CheckVersion_CountsThePackagesNewerThanTheInstallRecord()
        {
            using (new StandIn())
            {
                string work = StandIn.NewWorkFolder(), app = StandIn.NewClientFolder();
                // Three packages with increasing numbers are published before any install record
                // exists.
                foreach (string no in new string[] { "pack_20260101000001", "pack_20260101000002", "pack_20260101000003" })
                    StandIn.Publish(FilePackage(no, work), work);

                // CheckVersion writes the count to the named file. With no version.xml present,
                // all three packages count.
                StandIn.Run(app, "upgrader.exe", "CheckVersion n.txt");
                Assert.Equal("3", File.ReadAllText(Path.Combine(app, "n.txt")));

                // With the second package recorded as current, only the third is newer, so the
                // count drops from 3 to 1.
                VersionHistory installed = new VersionHistory();
                installed.CurrentVersionID = "pack_20260101000002";
                MyXmlSerializer.Serialize(installed, Path.Combine(app, "version.xml"));
                StandIn.Run(app, "upgrader.exe", "CheckVersion n.txt");
                Assert.Equal("1", File.ReadAllText(Path.Combine(app, "n.txt")));
            }
        }

        [Fact]
        public void MainEXECall_InstallsAFilePackage_RecordsIt_AndStartsTheMainProgramAgain()
        {
            using (new StandIn())
            {
                string work = StandIn.NewWorkFolder(), app = StandIn.NewClientFolder();
                PackageFile pkg = FilePackage(PackageFile.GeneratePackageVersion(), work);
                StandIn.Publish(pkg, work);

                // A single MainEXECall run has to download, install and record the package and
                // then start pos.exe again.
                StandIn.Run(app, "upgrader.exe", "MainEXECall");

                Assert.Equal("A " + pkg.PackingNo, File.ReadAllText(Path.Combine(app, "a.txt")));
                Assert.Equal("B " + pkg.PackingNo, File.ReadAllText(Path.Combine(app, "sub", "b.txt")));
                VersionHistory installed = (VersionHistory)MyXmlSerializer.Deserialize(typeof(VersionHistory), Path.Combine(app, "version.xml"));
                Assert.Equal(pkg.PackingNo, installed.CurrentVersionID);
                // The downloaded .pkg must be gone from TempUpgradeFiles after the install.
                Assert.False(File.Exists(Path.Combine(app, "TempUpgradeFiles", pkg.PackingNo + ".pkg")));
                // pos.exe, started again, finds nothing more to install
                string count = Path.Combine(app, "pos_check.txt");
                // pos.exe writes 0 only when its own CheckVersion finds nothing. That shows it was
                // restarted and that the install was recorded.
                StandIn.WaitFor(() => File.Exists(count) && File.ReadAllText(count) == "0", "pos.exe was not started again");
            }
        }

        [Fact]
        public void MainEXECall_RunsACommandPackage_DeletingOnlyInsideTheUpgraderFolder()
        {
            using (new StandIn())
            {
                string work = StandIn.NewWorkFolder(), app = StandIn.NewClientFolder();
                Directory.CreateDirectory(Path.Combine(app, "logs"));
                // ../outside.txt lies in the parent of the client folder, which is where the
                // delete command must not reach.
                foreach (string file in new string[] { "old.dll", "logs/1.log", "logs/2.log", "keep.txt", "../outside.txt" })
                    File.WriteAllText(Path.Combine(app, file), "x");
                string program = Path.Combine(work, "touch.exe");
                // The program is compiled at test time and writes ran.txt next to itself. Finding
                // ran.txt in the client folder therefore shows that the package placed the program
                // there and ran it.
                CompilerParameters options = new CompilerParameters();
                options.GenerateExecutable = true;
                options.OutputAssembly = program;
                Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options,
                    "class P { static void Main() { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"ran.txt\", \"ok\"); } }").Errors);

                PackageFile pkg = new PackageFile(PackageFile.GeneratePackageVersion());
                pkg.PackageType = PackageType.Command;
                // The delete lines are a plain file, a wildcard and a path that leaves the folder,
                // and only the first two may take effect.
                pkg.Files.Add(new CmdDeleteFile(string.Join(System.Environment.NewLine, "old.dll", "logs\\*.log", "..\\outside.txt")));
                pkg.Files.Add(new CmdRunProgram(program));
                StandIn.Publish(pkg, work);

                StandIn.Run(app, "upgrader.exe", "MainEXECall");

                Assert.False(File.Exists(Path.Combine(app, "old.dll")));
                Assert.Empty(Directory.GetFiles(Path.Combine(app, "logs")));
                Assert.True(File.Exists(Path.Combine(app, "keep.txt")));
                // The outside file must survive the package's delete command, and keep.txt
                // survives because no delete line names it.
                Assert.True(File.Exists(Path.Combine(app, "../outside.txt")));
                StandIn.WaitFor(() => File.Exists(Path.Combine(app, "ran.txt")), "the package's program did not run");
                StandIn.WaitFor(() => File.Exists(Path.Combine(app, "pos_check.txt")), "pos.exe was not started again");
            }
        }

        [Fact]
        public void MainProgram_SavesANewerUpgraderBuild_OnceOnly()
        {
            using (new StandIn())
            {
                string app = StandIn.NewClientFolder();
                UpgraderFileInfo build = new UpgraderFileInfo();
                // The body is five bytes long, so the upload result is expected to be 5.
                build.FileBody = new byte[] { 0x4D, 0x5A, 1, 2, 3 };
                build.VersionNo = "2.0.9";
                build.UploadUser = "admin";
                build.UpgraderName = "upgrader.exe";
                Assert.Equal(5, new DAL.DBHelper().UploadUpgrader(build));

                // pos.exe saves the newer build beside itself as upgrader_new.exe, writes its
                // version to the upgrader config and then finds no packages.
                StandIn.Run(app, "pos.exe", "");

                string saved = Path.Combine(app, "upgrader_new.exe");
                Assert.Equal(build.FileBody, File.ReadAllBytes(saved));
                Assert.Equal("2.0.9", new IniFile(Path.Combine(app, UpgraderConfig.UpgraderConfigFile)).IniReadValue("Setup", "UpgraderFileVersion"));
                Assert.Equal("0", File.ReadAllText(Path.Combine(app, "pos_check.txt")));

                // After the saved copy is deleted, a second run with the same version already
                // recorded must not download it again.
                File.Delete(saved);
                StandIn.Run(app, "pos.exe", "");
                Assert.False(File.Exists(saved));

                // a later build with a two-digit part is newer, and is the one saved
                build.FileBody = new byte[] { 0x4D, 0x5A, 4 };
                // Compared as text, "2.0.10" sorts before "2.0.9", so this passes only when the
                // third part is compared as the number 10 against 9.
                build.VersionNo = "2.0.10";
                Assert.Equal(3, new DAL.DBHelper().UploadUpgrader(build));
                StandIn.Run(app, "pos.exe", "");
                Assert.Equal(build.FileBody, File.ReadAllBytes(saved));
                Assert.Equal("2.0.10", new IniFile(Path.Combine(app, UpgraderConfig.UpgraderConfigFile)).IniReadValue("Setup", "UpgraderFileVersion"));
            }
        }
    }
}
