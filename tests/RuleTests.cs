/*
 * Checks two round trips the upgrader depends on: settings written by UpgraderConfig.WriteConfig
 * and reread by ReadConfig into the shared Default object, and a PackageFile packed to a .pkg file
 * and loaded back with its files and commands. The settings test runs inside a StandIn, so the
 * config file it writes is deleted afterwards, while the package test needs no server and works in
 * a fresh temp folder.
 */
using System.IO;
using Xunit;

namespace PelsaTec.AutoUpgrader.Tests
{
    /// <summary>
    /// The rules the jobs rest on: settings kept in UpgraderClient.ini, packages kept in .pkg files.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Settings_AreSavedAndReadBack_PasswordIncluded()
        {
            using (new StandIn())
            {
                // cfg is Default itself, and the assertions after ReadConfig check cfg, so
                // ReadConfig must refill this same object in place.
                UpgraderConfig cfg = UpgraderConfig.Default;
                cfg.SQLServerIP = "127.0.0.1,1433";
                // Non-ASCII text, a space, '=' and ';' test that the ini format keeps such
                // characters intact.
                cfg.SQLPassword = "密码 p=1;";
                cfg.AppPath = "/opt/pos";
                cfg.MainProgramFileName = "shop.exe";
                UpgraderConfig.WriteConfig(cfg);
                // Overwriting the fields proves the values asserted below come from the file, not
                // from memory.
                cfg.SQLServerIP = cfg.SQLPassword = cfg.AppPath = cfg.MainProgramFileName = "changed";

                UpgraderConfig.ReadConfig();
                Assert.Equal("127.0.0.1,1433", cfg.SQLServerIP);
                Assert.Equal("密码 p=1;", cfg.SQLPassword);
                Assert.Equal("/opt/pos", cfg.AppPath);
                Assert.Equal("shop.exe", cfg.MainProgramFileName);
                // SQLServerDB, set by StandIn and not changed here, must also survive the write
                // and read.
                Assert.Equal(StandIn.Database, cfg.SQLServerDB);

                // a first run keeps a null password, which reads back empty
                cfg.SQLPassword = null;
                UpgraderConfig.WriteConfig(cfg);
                UpgraderConfig.ReadConfig();
                Assert.Equal("", cfg.SQLPassword);
            }
        }

        [Fact]
        public void Package_IsPackedToPkg_AndLoadedBack_WithItsCommands()
        {
            string work = StandIn.NewWorkFolder();
            File.WriteAllBytes(Path.Combine(work, "a.dll"), new byte[] { 1, 2, 3 });
            PackageFile pkg = new PackageFile(PackageFile.GeneratePackageVersion());
            pkg.PackageType = PackageType.Command;
            pkg.Remark = "备注";
            // With "bin" as the last argument, the file loads back with FileLocation bin/a.dll, as
            // asserted below.
            pkg.AddPackingFile(new string[] { Path.Combine(work, "a.dll") }, "", "bin");
            pkg.Files.Add(new CmdDeleteFile("old.dll"));
            string file = Path.Combine(work, pkg.PackingNo + ".pkg");
            // A larger zero-filled file at the target path shows, through the size check, that
            // Packing replaces the file instead of writing over its start.
            File.WriteAllBytes(file, new byte[100000]); // a larger file packed over
            pkg.Packing(pkg.PackingNo, true, file);
            Assert.True(new FileInfo(file).Length < 100000, "the old file's trailing bytes stayed in the package");

            PackageFile loaded = PackageFile.LoadPackage(file);
            Assert.Equal(pkg.PackingNo, loaded.PackingNo);
            Assert.Equal(PackageType.Command, loaded.PackageType);
            Assert.Equal("备注", loaded.Remark);
            // Files keeps insertion order: the packed file is at index 0 and the delete command at
            // index 1.
            Assert.Equal(new byte[] { 1, 2, 3 }, loaded.Files[0].FileBody);
            Assert.Equal(Path.Combine("bin", "a.dll"), loaded.Files[0].FileLocation);
            Assert.Equal("old.dll", ((CmdDeleteFile)loaded.Files[1]).Script);
            // only a .pkg file is a package
            File.Copy(file, Path.Combine(work, "copy.zip"));
            // The same bytes under a .zip name load as null, so LoadPackage goes by the extension,
            // not the content.
            Assert.Null(PackageFile.LoadPackage(Path.Combine(work, "copy.zip")));
        }
    }
}
