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
            this.tabControl1.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSettings);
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
            this.btnSave.Text = "保存设置";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(215, 230);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 28);
            this.btnTest.Text = "测试连接";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(310, 230);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(90, 28);
            this.btnUpgrade.Text = "检查更新";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            this.txtPassword.PasswordChar = '*';
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动升级";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSettings;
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
    }
}
