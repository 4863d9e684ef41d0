/*
 * Main window of the upgrader tool. The load handler copies UpgraderConfig.Default into the text
 * boxes, and ApplyConfig copies them back before the settings are saved or tested. The packing
 * buttons build a file or command package into a .pkg file in the startup folder and remember it
 * in _Package and txtPkgFile, and Publish then uploads that file through PackageUploader. The
 * other tabs list and delete packages and upgrader builds on the server through DBHelper, and each
 * grid is reloaded after a change. Publishing needs a package built in the current session,
 * because _Package starts as null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PelsaTec.AutoUpgrader.DAL;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 主窗体：升级设置、手动升级、制作和发布升级包、管理升级程序
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // ReadConfig is called first so that Default holds the stored settings when they are
            // copied into the boxes.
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
            // Every value except the password is trimmed, so spaces at either end of a password
            // are kept as typed.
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
            // Applying first means the saved file holds what is on screen, including edits that
            // were never tested.
            ApplyConfig();
            UpgraderConfig.WriteConfig(UpgraderConfig.Default);
            Msg.ShowInformation("设置已保存！");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The on-screen values are copied into Default before the check, so edits that have
            // not been saved are used as well.
            ApplyConfig();
            if (UpgraderController.CheckConnection())
                Msg.ShowInformation("连接升级服务器成功！");
            else
                Msg.ShowError("连接升级服务器失败！");
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // No ApplyConfig call comes before this, so edits in the boxes are not copied into
            // Default before the downloader is created.
            IDownloader downloader = UpgraderController.CreateDownloader();
            if (!downloader.TestConnection())
            {
                Msg.ShowError("连接升级服务器失败！");
                return;
            }
            // The upgrade folder is created and the progress form is attached before the run
            // starts, and the run gets an empty argument list.
            UpgraderController.CreateUpgradeFolder();
            // GetInstance reuses the single progress form and creates a new one only after the old
            // one was disposed.
            downloader.ProgressUI = frmUpdateProgress.GetInstance();
            UpgraderController.ExecuteByMainProgramCall(downloader, new string[0]);
        }
        #endregion

        #region 制作升级包

        /// <summary>
        /// 最近生成的升级包
        /// </summary>
        private PackageFile _Package;

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Chosen files are appended to the list, and choosing the same file twice adds it
                // twice.
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    lstFiles.Items.AddRange(dlg.FileNames);
            }
        }

        private void btnClearFiles_Click(object sender, EventArgs e)
        {
            lstFiles.Items.Clear();
        }

        private void btnProgram_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtProgram.Text = dlg.FileName;
            }
        }

        private void btnPack_Click(object sender, EventArgs e)
        {
            // The generated number names the package and also its file. For example, number N is
            // written to N.pkg in the startup folder.
            PackageFile pkg = new PackageFile(PackageFile.GeneratePackageVersion());
            pkg.Remark = txtRemark.Text.Trim();
            if (rbFiles.Checked)
            {
                string[] files = new string[lstFiles.Items.Count];
                lstFiles.Items.CopyTo(files, 0);
                pkg.PackageType = PackageType.File;
                // txtFolder is passed as the target folder. The tests pass "sub" here and then
                // find the file under a sub folder of the client.
                pkg.AddPackingFile(files, "", txtFolder.Text.Trim());
            }
            else
            {
                pkg.PackageType = PackageType.Command;
                // A command package may hold a delete entry, a run entry, both or neither. The
                // delete entry joins every line of the box, with one path or pattern per line.
                if (txtDeleteFiles.Text.Trim() != "")
                    pkg.Files.Add(new CmdDeleteFile(string.Join(Environment.NewLine, txtDeleteFiles.Lines)));
                if (txtProgram.Text.Trim() != "")
                    pkg.Files.Add(new CmdRunProgram(txtProgram.Text.Trim()));
            }
            // If no files were chosen and no commands were entered, nothing is written and
            // _Package keeps the previously built package.
            if (pkg.Files.Count == 0)
                return;
            string file = Path.Combine(Application.StartupPath, pkg.PackingNo + ".pkg");
            pkg.Packing(pkg.PackingNo, true, file);
            // _Package and txtPkgFile are set together, so Publish uploads the file that was just
            // built under that package's own number.
            _Package = pkg;
            txtPkgFile.Text = file;
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            // Nothing is published until a package has been built. The path of the file to upload
            // is read from txtPkgFile.
            if (_Package == null)
                return;
            if (new PackageUploader().AddFile(_Package.PackingNo, txtPkgFile.Text, _Package.Remark))
                Msg.ShowInformation("升级包已发布:" + _Package.PackingNo);
            else
                Msg.ShowError("发布失败！");
        }
        #endregion

        #region 服务器升级包

        /// <summary>
        /// 已连接的DBHelper(连接失败时提示并返回null)
        /// </summary>
        private static DBHelper Connect()
        {
            // Each call creates and tests a new DBHelper. Callers stop when it returns null,
            // because the error message has already been shown.
            DBHelper db = new DBHelper();
            if (db.TestConnection())
                return db;
            Msg.ShowError("连接升级服务器失败！");
            return null;
        }

        /// <summary>
        /// 表格中选中行的版本号(未选中时返回null)
        /// </summary>
        private static string SelectedVersion(DataGridView grid)
        {
            // Reads the VersionNo cell of the current row, so that column name must exist in the
            // tables that DBHelper returns.
            return grid.CurrentRow == null ? null : grid.CurrentRow.Cells["VersionNo"].Value.ToString();
        }

        private void btnRefreshPackages_Click(object sender, EventArgs e)
        {
            DBHelper db = Connect();
            if (db != null)
                dgvPackages.DataSource = db.GetPackageTable();
        }

        private void btnDeletePackage_Click(object sender, EventArgs e)
        {
            string version = SelectedVersion(dgvPackages);
            // Connect is called only when a row is selected, so no connection error appears when
            // nothing is selected.
            DBHelper db = version == null ? null : Connect();
            if (db == null)
                return;
            db.DeletePackage(version);
            // The grid is reloaded from the server after the delete, so it shows only the packages
            // that remain.
            dgvPackages.DataSource = db.GetPackageTable();
        }
        #endregion

        #region 升级程序

        private void btnUpgraderFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "升级程序(*.exe)|*.exe";
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtUpgraderFile.Text = dlg.FileName;
            }
        }

        private void btnRefreshUpgraders_Click(object sender, EventArgs e)
        {
            DBHelper db = Connect();
            if (db != null)
                dgvUpgraders.DataSource = db.GetUpgraderTable();
        }

        private void btnUploadUpgrader_Click(object sender, EventArgs e)
        {
            // Nothing happens if the path does not name an existing file.
            if (!File.Exists(txtUpgraderFile.Text))
                return;
            UpgraderFileInfo info = new UpgraderFileInfo();
            info.FileBody = File.ReadAllBytes(txtUpgraderFile.Text);
            info.VersionNo = txtUpgraderVersion.Text.Trim();
            info.UploadUser = txtUploadUser.Text.Trim();
            // Only the file name is stored as the upgrader name, while the whole file is read into
            // memory as its body.
            info.UpgraderName = Path.GetFileName(txtUpgraderFile.Text);
            DBHelper db = new DBHelper();
            // A positive result counts as success. In the tests this result equals the byte length
            // of the uploaded file.
            if (db.UploadUpgrader(info) > 0)
                dgvUpgraders.DataSource = db.GetUpgraderTable();
            else
                Msg.ShowError("发布失败！");
        }

        private void btnDeleteUpgrader_Click(object sender, EventArgs e)
        {
            string version = SelectedVersion(dgvUpgraders);
            // As with packages, the connection is made only when a row is selected, and the list
            // is reloaded after the delete.
            DBHelper db = version == null ? null : Connect();
            if (db == null)
                return;
            db.DeleteUpgrader(version);
            dgvUpgraders.DataSource = db.GetUpgraderTable();
        }
        #endregion
    }
}
