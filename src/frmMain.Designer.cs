namespace PelsaTec.AutoUpgrader
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tabPack = new System.Windows.Forms.TabPage();
            this.tabPackages = new System.Windows.Forms.TabPage();
            this.tabUpgraders = new System.Windows.Forms.TabPage();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.txtDB = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblAppPath = new System.Windows.Forms.Label();
            this.txtAppPath = new System.Windows.Forms.TextBox();
            this.lblMainFile = new System.Windows.Forms.Label();
            this.txtMainFile = new System.Windows.Forms.TextBox();
            this.lblMainProcess = new System.Windows.Forms.Label();
            this.txtMainProcess = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.rbFiles = new System.Windows.Forms.RadioButton();
            this.rbCommand = new System.Windows.Forms.RadioButton();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btnClearFiles = new System.Windows.Forms.Button();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.lblDeleteFiles = new System.Windows.Forms.Label();
            this.txtDeleteFiles = new System.Windows.Forms.TextBox();
            this.lblProgram = new System.Windows.Forms.Label();
            this.txtProgram = new System.Windows.Forms.TextBox();
            this.btnProgram = new System.Windows.Forms.Button();
            this.lblPkgFile = new System.Windows.Forms.Label();
            this.txtPkgFile = new System.Windows.Forms.TextBox();
            this.btnPack = new System.Windows.Forms.Button();
            this.btnPublish = new System.Windows.Forms.Button();
            this.dgvPackages = new System.Windows.Forms.DataGridView();
            this.btnRefreshPackages = new System.Windows.Forms.Button();
            this.btnDeletePackage = new System.Windows.Forms.Button();
            this.dgvUpgraders = new System.Windows.Forms.DataGridView();
            this.lblUpgraderFile = new System.Windows.Forms.Label();
            this.txtUpgraderFile = new System.Windows.Forms.TextBox();
            this.btnUpgraderFile = new System.Windows.Forms.Button();
            this.lblUpgraderVersion = new System.Windows.Forms.Label();
            this.txtUpgraderVersion = new System.Windows.Forms.TextBox();
            this.lblUploadUser = new System.Windows.Forms.Label();
            this.txtUploadUser = new System.Windows.Forms.TextBox();
            this.btnUploadUpgrader = new System.Windows.Forms.Button();
            this.btnDeleteUpgrader = new System.Windows.Forms.Button();
            this.btnRefreshUpgraders = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabPack.SuspendLayout();
            this.tabPackages.SuspendLayout();
            this.tabUpgraders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgraders)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Controls.Add(this.tabPack);
            this.tabControl1.Controls.Add(this.tabPackages);
            this.tabControl1.Controls.Add(this.tabUpgraders);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.lblServer);
            this.tabSettings.Controls.Add(this.txtServer);
            this.tabSettings.Controls.Add(this.lblDB);
            this.tabSettings.Controls.Add(this.txtDB);
            this.tabSettings.Controls.Add(this.lblUser);
            this.tabSettings.Controls.Add(this.txtUser);
            this.tabSettings.Controls.Add(this.lblPassword);
            this.tabSettings.Controls.Add(this.txtPassword);
            this.tabSettings.Controls.Add(this.lblAppPath);
            this.tabSettings.Controls.Add(this.txtAppPath);
            this.tabSettings.Controls.Add(this.lblMainFile);
            this.tabSettings.Controls.Add(this.txtMainFile);
            this.tabSettings.Controls.Add(this.lblMainProcess);
            this.tabSettings.Controls.Add(this.txtMainProcess);
            this.tabSettings.Controls.Add(this.btnSave);
            this.tabSettings.Controls.Add(this.btnTest);
            this.tabSettings.Controls.Add(this.btnUpgrade);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "升级设置";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(15, 18);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(100, 20);
            this.lblServer.Text = "服务器";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(120, 15);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(300, 21);
            this.txtServer.TabIndex = 0;
            // 
            // lblDB
            // 
            this.lblDB.Location = new System.Drawing.Point(15, 48);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(100, 20);
            this.lblDB.Text = "数据库";
            // 
            // txtDB
            // 
            this.txtDB.Location = new System.Drawing.Point(120, 45);
            this.txtDB.Name = "txtDB";
            this.txtDB.Size = new System.Drawing.Size(300, 21);
            this.txtDB.TabIndex = 1;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(15, 78);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(100, 20);
            this.lblUser.Text = "用户名";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(120, 75);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(300, 21);
            this.txtUser.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(15, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 20);
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 105);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(300, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.PasswordChar = '*';
            // 
            // lblAppPath
            // 
            this.lblAppPath.Location = new System.Drawing.Point(15, 138);
            this.lblAppPath.Name = "lblAppPath";
            this.lblAppPath.Size = new System.Drawing.Size(100, 20);
            this.lblAppPath.Text = "程序目录";
            // 
            // txtAppPath
            // 
            this.txtAppPath.Location = new System.Drawing.Point(120, 135);
            this.txtAppPath.Name = "txtAppPath";
            this.txtAppPath.Size = new System.Drawing.Size(300, 21);
            this.txtAppPath.TabIndex = 4;
            // 
            // lblMainFile
            // 
            this.lblMainFile.Location = new System.Drawing.Point(15, 168);
            this.lblMainFile.Name = "lblMainFile";
            this.lblMainFile.Size = new System.Drawing.Size(100, 20);
            this.lblMainFile.Text = "主程序文件";
            // 
            // txtMainFile
            // 
            this.txtMainFile.Location = new System.Drawing.Point(120, 165);
            this.txtMainFile.Name = "txtMainFile";
            this.txtMainFile.Size = new System.Drawing.Size(300, 21);
            this.txtMainFile.TabIndex = 5;
            // 
            // lblMainProcess
            // 
            this.lblMainProcess.Location = new System.Drawing.Point(15, 198);
            this.lblMainProcess.Name = "lblMainProcess";
            this.lblMainProcess.Size = new System.Drawing.Size(100, 20);
            this.lblMainProcess.Text = "主程序进程名";
            // 
            // txtMainProcess
            // 
            this.txtMainProcess.Location = new System.Drawing.Point(120, 195);
            this.txtMainProcess.Name = "txtMainProcess";
            this.txtMainProcess.Size = new System.Drawing.Size(300, 21);
            this.txtMainProcess.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(120, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存设置";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(215, 230);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 28);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "测试连接";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(310, 230);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(90, 28);
            this.btnUpgrade.TabIndex = 9;
            this.btnUpgrade.Text = "检查更新";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // tabPack
            // 
            this.tabPack.Controls.Add(this.lblRemark);
            this.tabPack.Controls.Add(this.txtRemark);
            this.tabPack.Controls.Add(this.rbFiles);
            this.tabPack.Controls.Add(this.rbCommand);
            this.tabPack.Controls.Add(this.lblFolder);
            this.tabPack.Controls.Add(this.txtFolder);
            this.tabPack.Controls.Add(this.btnAddFiles);
            this.tabPack.Controls.Add(this.btnClearFiles);
            this.tabPack.Controls.Add(this.lstFiles);
            this.tabPack.Controls.Add(this.lblDeleteFiles);
            this.tabPack.Controls.Add(this.txtDeleteFiles);
            this.tabPack.Controls.Add(this.lblProgram);
            this.tabPack.Controls.Add(this.txtProgram);
            this.tabPack.Controls.Add(this.btnProgram);
            this.tabPack.Controls.Add(this.lblPkgFile);
            this.tabPack.Controls.Add(this.txtPkgFile);
            this.tabPack.Controls.Add(this.btnPack);
            this.tabPack.Controls.Add(this.btnPublish);
            this.tabPack.Name = "tabPack";
            this.tabPack.Text = "制作升级包";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(15, 18);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(100, 20);
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(120, 15);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(480, 21);
            this.txtRemark.TabIndex = 0;
            // 
            // rbFiles
            // 
            this.rbFiles.Location = new System.Drawing.Point(120, 45);
            this.rbFiles.Name = "rbFiles";
            this.rbFiles.Size = new System.Drawing.Size(100, 24);
            this.rbFiles.TabIndex = 1;
            this.rbFiles.Text = "文件包";
            this.rbFiles.Checked = true;
            // 
            // rbCommand
            // 
            this.rbCommand.Location = new System.Drawing.Point(230, 45);
            this.rbCommand.Name = "rbCommand";
            this.rbCommand.Size = new System.Drawing.Size(100, 24);
            this.rbCommand.TabIndex = 2;
            this.rbCommand.Text = "命令包";
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(15, 81);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(100, 20);
            this.lblFolder.Text = "目标目录";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(120, 78);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(200, 21);
            this.txtFolder.TabIndex = 3;
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(330, 76);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(90, 25);
            this.btnAddFiles.TabIndex = 4;
            this.btnAddFiles.Text = "添加文件...";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnClearFiles
            // 
            this.btnClearFiles.Location = new System.Drawing.Point(430, 76);
            this.btnClearFiles.Name = "btnClearFiles";
            this.btnClearFiles.Size = new System.Drawing.Size(90, 25);
            this.btnClearFiles.TabIndex = 5;
            this.btnClearFiles.Text = "清空";
            this.btnClearFiles.Click += new System.EventHandler(this.btnClearFiles_Click);
            // 
            // lstFiles
            // 
            this.lstFiles.Location = new System.Drawing.Point(120, 108);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(480, 82);
            this.lstFiles.TabIndex = 6;
            // 
            // lblDeleteFiles
            // 
            this.lblDeleteFiles.Location = new System.Drawing.Point(15, 203);
            this.lblDeleteFiles.Name = "lblDeleteFiles";
            this.lblDeleteFiles.Size = new System.Drawing.Size(100, 20);
            this.lblDeleteFiles.Text = "删除文件";
            // 
            // txtDeleteFiles
            // 
            this.txtDeleteFiles.Location = new System.Drawing.Point(120, 200);
            this.txtDeleteFiles.Name = "txtDeleteFiles";
            this.txtDeleteFiles.Size = new System.Drawing.Size(480, 60);
            this.txtDeleteFiles.TabIndex = 7;
            this.txtDeleteFiles.Multiline = true;
            this.txtDeleteFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // lblProgram
            // 
            this.lblProgram.Location = new System.Drawing.Point(15, 273);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(100, 20);
            this.lblProgram.Text = "运行程序";
            // 
            // txtProgram
            // 
            this.txtProgram.Location = new System.Drawing.Point(120, 270);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(380, 21);
            this.txtProgram.TabIndex = 8;
            // 
            // btnProgram
            // 
            this.btnProgram.Location = new System.Drawing.Point(510, 268);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(90, 25);
            this.btnProgram.TabIndex = 9;
            this.btnProgram.Text = "浏览...";
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // lblPkgFile
            // 
            this.lblPkgFile.Location = new System.Drawing.Point(15, 303);
            this.lblPkgFile.Name = "lblPkgFile";
            this.lblPkgFile.Size = new System.Drawing.Size(100, 20);
            this.lblPkgFile.Text = "升级包";
            // 
            // txtPkgFile
            // 
            this.txtPkgFile.Location = new System.Drawing.Point(120, 300);
            this.txtPkgFile.Name = "txtPkgFile";
            this.txtPkgFile.Size = new System.Drawing.Size(480, 21);
            this.txtPkgFile.TabIndex = 10;
            this.txtPkgFile.ReadOnly = true;
            // 
            // btnPack
            // 
            this.btnPack.Location = new System.Drawing.Point(120, 332);
            this.btnPack.Name = "btnPack";
            this.btnPack.Size = new System.Drawing.Size(110, 28);
            this.btnPack.TabIndex = 11;
            this.btnPack.Text = "生成升级包";
            this.btnPack.Click += new System.EventHandler(this.btnPack_Click);
            // 
            // btnPublish
            // 
            this.btnPublish.Location = new System.Drawing.Point(240, 332);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Size = new System.Drawing.Size(110, 28);
            this.btnPublish.TabIndex = 12;
            this.btnPublish.Text = "发布到服务器";
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // tabPackages
            // 
            this.tabPackages.Controls.Add(this.dgvPackages);
            this.tabPackages.Controls.Add(this.btnRefreshPackages);
            this.tabPackages.Controls.Add(this.btnDeletePackage);
            this.tabPackages.Name = "tabPackages";
            this.tabPackages.Text = "服务器升级包";
            // 
            // dgvPackages
            // 
            this.dgvPackages.Location = new System.Drawing.Point(10, 10);
            this.dgvPackages.Name = "dgvPackages";
            this.dgvPackages.Size = new System.Drawing.Size(610, 310);
            this.dgvPackages.TabIndex = 0;
            this.dgvPackages.AllowUserToAddRows = false;
            this.dgvPackages.ReadOnly = true;
            this.dgvPackages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnRefreshPackages
            // 
            this.btnRefreshPackages.Location = new System.Drawing.Point(10, 332);
            this.btnRefreshPackages.Name = "btnRefreshPackages";
            this.btnRefreshPackages.Size = new System.Drawing.Size(90, 28);
            this.btnRefreshPackages.TabIndex = 1;
            this.btnRefreshPackages.Text = "刷新";
            this.btnRefreshPackages.Click += new System.EventHandler(this.btnRefreshPackages_Click);
            // 
            // btnDeletePackage
            // 
            this.btnDeletePackage.Location = new System.Drawing.Point(110, 332);
            this.btnDeletePackage.Name = "btnDeletePackage";
            this.btnDeletePackage.Size = new System.Drawing.Size(90, 28);
            this.btnDeletePackage.TabIndex = 2;
            this.btnDeletePackage.Text = "删除版本";
            this.btnDeletePackage.Click += new System.EventHandler(this.btnDeletePackage_Click);
            // 
            // tabUpgraders
            // 
            this.tabUpgraders.Controls.Add(this.dgvUpgraders);
            this.tabUpgraders.Controls.Add(this.lblUpgraderFile);
            this.tabUpgraders.Controls.Add(this.txtUpgraderFile);
            this.tabUpgraders.Controls.Add(this.btnUpgraderFile);
            this.tabUpgraders.Controls.Add(this.lblUpgraderVersion);
            this.tabUpgraders.Controls.Add(this.txtUpgraderVersion);
            this.tabUpgraders.Controls.Add(this.lblUploadUser);
            this.tabUpgraders.Controls.Add(this.txtUploadUser);
            this.tabUpgraders.Controls.Add(this.btnUploadUpgrader);
            this.tabUpgraders.Controls.Add(this.btnDeleteUpgrader);
            this.tabUpgraders.Controls.Add(this.btnRefreshUpgraders);
            this.tabUpgraders.Name = "tabUpgraders";
            this.tabUpgraders.Text = "升级程序";
            // 
            // dgvUpgraders
            // 
            this.dgvUpgraders.Location = new System.Drawing.Point(10, 10);
            this.dgvUpgraders.Name = "dgvUpgraders";
            this.dgvUpgraders.Size = new System.Drawing.Size(610, 220);
            this.dgvUpgraders.TabIndex = 0;
            this.dgvUpgraders.AllowUserToAddRows = false;
            this.dgvUpgraders.ReadOnly = true;
            this.dgvUpgraders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lblUpgraderFile
            // 
            this.lblUpgraderFile.Location = new System.Drawing.Point(10, 246);
            this.lblUpgraderFile.Name = "lblUpgraderFile";
            this.lblUpgraderFile.Size = new System.Drawing.Size(80, 20);
            this.lblUpgraderFile.Text = "升级程序";
            // 
            // txtUpgraderFile
            // 
            this.txtUpgraderFile.Location = new System.Drawing.Point(90, 243);
            this.txtUpgraderFile.Name = "txtUpgraderFile";
            this.txtUpgraderFile.Size = new System.Drawing.Size(430, 21);
            this.txtUpgraderFile.TabIndex = 1;
            // 
            // btnUpgraderFile
            // 
            this.btnUpgraderFile.Location = new System.Drawing.Point(530, 241);
            this.btnUpgraderFile.Name = "btnUpgraderFile";
            this.btnUpgraderFile.Size = new System.Drawing.Size(90, 25);
            this.btnUpgraderFile.TabIndex = 2;
            this.btnUpgraderFile.Text = "浏览...";
            this.btnUpgraderFile.Click += new System.EventHandler(this.btnUpgraderFile_Click);
            // 
            // lblUpgraderVersion
            // 
            this.lblUpgraderVersion.Location = new System.Drawing.Point(10, 276);
            this.lblUpgraderVersion.Name = "lblUpgraderVersion";
            this.lblUpgraderVersion.Size = new System.Drawing.Size(80, 20);
            this.lblUpgraderVersion.Text = "版本号";
            // 
            // txtUpgraderVersion
            // 
            this.txtUpgraderVersion.Location = new System.Drawing.Point(90, 273);
            this.txtUpgraderVersion.Name = "txtUpgraderVersion";
            this.txtUpgraderVersion.Size = new System.Drawing.Size(150, 21);
            this.txtUpgraderVersion.TabIndex = 3;
            // 
            // lblUploadUser
            // 
            this.lblUploadUser.Location = new System.Drawing.Point(260, 276);
            this.lblUploadUser.Name = "lblUploadUser";
            this.lblUploadUser.Size = new System.Drawing.Size(60, 20);
            this.lblUploadUser.Text = "上传者";
            // 
            // txtUploadUser
            // 
            this.txtUploadUser.Location = new System.Drawing.Point(320, 273);
            this.txtUploadUser.Name = "txtUploadUser";
            this.txtUploadUser.Size = new System.Drawing.Size(200, 21);
            this.txtUploadUser.TabIndex = 4;
            // 
            // btnUploadUpgrader
            // 
            this.btnUploadUpgrader.Location = new System.Drawing.Point(10, 332);
            this.btnUploadUpgrader.Name = "btnUploadUpgrader";
            this.btnUploadUpgrader.Size = new System.Drawing.Size(90, 28);
            this.btnUploadUpgrader.TabIndex = 5;
            this.btnUploadUpgrader.Text = "发布";
            this.btnUploadUpgrader.Click += new System.EventHandler(this.btnUploadUpgrader_Click);
            // 
            // btnDeleteUpgrader
            // 
            this.btnDeleteUpgrader.Location = new System.Drawing.Point(110, 332);
            this.btnDeleteUpgrader.Name = "btnDeleteUpgrader";
            this.btnDeleteUpgrader.Size = new System.Drawing.Size(90, 28);
            this.btnDeleteUpgrader.TabIndex = 6;
            this.btnDeleteUpgrader.Text = "删除版本";
            this.btnDeleteUpgrader.Click += new System.EventHandler(this.btnDeleteUpgrader_Click);
            // 
            // btnRefreshUpgraders
            // 
            this.btnRefreshUpgraders.Location = new System.Drawing.Point(210, 332);
            this.btnRefreshUpgraders.Name = "btnRefreshUpgraders";
            this.btnRefreshUpgraders.Size = new System.Drawing.Size(90, 28);
            this.btnRefreshUpgraders.TabIndex = 7;
            this.btnRefreshUpgraders.Text = "刷新";
            this.btnRefreshUpgraders.Click += new System.EventHandler(this.btnRefreshUpgraders_Click);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动升级";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgraders)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.tabPack.ResumeLayout(false);
            this.tabPack.PerformLayout();
            this.tabPackages.ResumeLayout(false);
            this.tabPackages.PerformLayout();
            this.tabUpgraders.ResumeLayout(false);
            this.tabUpgraders.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabPack;
        private System.Windows.Forms.TabPage tabPackages;
        private System.Windows.Forms.TabPage tabUpgraders;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.TextBox txtDB;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblAppPath;
        private System.Windows.Forms.TextBox txtAppPath;
        private System.Windows.Forms.Label lblMainFile;
        private System.Windows.Forms.TextBox txtMainFile;
        private System.Windows.Forms.Label lblMainProcess;
        private System.Windows.Forms.TextBox txtMainProcess;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.RadioButton rbFiles;
        private System.Windows.Forms.RadioButton rbCommand;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnClearFiles;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Label lblDeleteFiles;
        private System.Windows.Forms.TextBox txtDeleteFiles;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.TextBox txtProgram;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Label lblPkgFile;
        private System.Windows.Forms.TextBox txtPkgFile;
        private System.Windows.Forms.Button btnPack;
        private System.Windows.Forms.Button btnPublish;
        private System.Windows.Forms.DataGridView dgvPackages;
        private System.Windows.Forms.Button btnRefreshPackages;
        private System.Windows.Forms.Button btnDeletePackage;
        private System.Windows.Forms.DataGridView dgvUpgraders;
        private System.Windows.Forms.Label lblUpgraderFile;
        private System.Windows.Forms.TextBox txtUpgraderFile;
        private System.Windows.Forms.Button btnUpgraderFile;
        private System.Windows.Forms.Label lblUpgraderVersion;
        private System.Windows.Forms.TextBox txtUpgraderVersion;
        private System.Windows.Forms.Label lblUploadUser;
        private System.Windows.Forms.TextBox txtUploadUser;
        private System.Windows.Forms.Button btnUploadUpgrader;
        private System.Windows.Forms.Button btnDeleteUpgrader;
        private System.Windows.Forms.Button btnRefreshUpgraders;
    }
}
