using System.Data;
using System.IO;
using PelsaTec.AutoUpgrader.DAL;
using Xunit;

namespace PelsaTec.AutoUpgrader.Tests
{
    /// <summary>
    /// DBHelper against the SQL Server stand-in, as the main window and the downloader call it.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public void TestConnection_TakesOnlyTheRightLogin()
        {
            using (new StandIn())
            {
                // Each DBHelper is built after Default is edited, so each check tries the login
                // just set.
                Assert.True(new DBHelper().TestConnection());
                UpgraderConfig.Default.SQLPassword = "wrong";
                Assert.False(new DBHelper().TestConnection());
                // The password is restored first, so the last failure comes from the database name
                // alone.
                UpgraderConfig.Default.SQLPassword = StandIn.Password;
                UpgraderConfig.Default.SQLServerDB = "other";
                Assert.False(new DBHelper().TestConnection());
            }
        }

        [Fact]
        public void PublishedPackage_IsListed_Downloaded_AndDeleted()
        {
            using (new StandIn())
            {
                string work = StandIn.NewWorkFolder();
                PackageFile pkg = new PackageFile(PackageFile.GeneratePackageVersion());
                pkg.Remark = "新版本";
                StandIn.Publish(pkg, work);
                StandIn.Publish(pkg, work); // published twice: two rows of one version
                string fileName = pkg.PackingNo + ".pkg";

                DBHelper db = new DBHelper();
                Assert.True(db.TestConnection());
                // Both rows hold the same version, so whichever is first gives the same values.
                DataRow row = db.GetPackageTable().Rows[0];
                Assert.Equal(pkg.PackingNo, row["VersionNo"]);
                Assert.Equal("新版本", row["Remark"]);
                Assert.Equal(fileName, db.GetServerPackageFile().Rows[0]["FileName"]);
                // DownloadFile must return exactly the .pkg bytes that Publish wrote to the work
                // folder.
                Assert.Equal(File.ReadAllBytes(Path.Combine(work, fileName)), db.DownloadFile(fileName).Rows[0]["FileBody"]);

                // One delete removes both duplicate rows, as the empty table then shows; the
                // second finds nothing and returns false.
                Assert.True(db.DeletePackage(pkg.PackingNo));
                Assert.Equal(0, db.GetPackageTable().Rows.Count);
                Assert.False(db.DeletePackage(pkg.PackingNo));
            }
        }

        [Fact]
        public void UpgraderBuild_IsPublished_Listed_Downloaded_AndDeleted()
        {
            using (new StandIn())
            {
                DBHelper db = new DBHelper();
                UpgraderFileInfo build = new UpgraderFileInfo();
                build.FileBody = new byte[] { 7, 8, 9 };
                build.VersionNo = "1.2.0";
                build.UploadUser = "管理员";
                build.UpgraderName = "upgrader.exe";
                // The expected 3 matches the three bytes of FileBody, and the repeated upload
                // gives the same number.
                Assert.Equal(3, db.UploadUpgrader(build));
                Assert.Equal(3, db.UploadUpgrader(build)); // published twice: two rows of one version

                DataRow row = db.GetUpgraderTable().Rows[0];
                Assert.Equal("1.2.0", row["VersionNo"]);
                Assert.Equal("管理员", row["UploadUser"]);
                Assert.Equal("1.2.0", db.GetServerUpgraderVersion());
                Assert.Equal(build.FileBody, db.DownloadUpgrader().Rows[0]["FileBody"]);

                // Deleting by version clears both duplicate rows, as the zero row count below
                // confirms.
                Assert.True(db.DeleteUpgrader("1.2.0"));
                Assert.Equal(0, db.GetUpgraderTable().Rows.Count);
                // With no builds left, the server version reads back as an empty string rather
                // than null.
                Assert.Equal("", db.GetServerUpgraderVersion());
            }
        }
    }
}
