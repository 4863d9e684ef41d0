/*
 * Holds the upgrader's settings as one lazily created shared instance backed by UpgraderClient.ini
 * in the startup folder. The first read of Default creates the instance and calls ReadConfig.
 * ReadConfig fills the instance from the file, or writes the current defaults out when the file
 * does not exist yet. It can also be called later to reload the same instance from disk.
 * WriteConfig stores any instance to that file under the Setup and DB_DownloaderSetup sections.
 */
using System.Windows.Forms;
using System.IO;

namespace PelsaTec.AutoUpgrader
{
    public class UpgraderConfig
    {
        #region Constants

        public const string ServerFileListXML = "ServerPackageFiles.xml";
        /// <summary>
        /// The leading and trailing backslashes let this be appended directly to
        /// Application.StartupPath to form a folder path.
        /// </summary>
        public const string TempUpgradeFiles = "\\TempUpgradeFiles\\";
        public const string UpgraderProgramFile = "upgrader.exe";
        /// <summary>
        /// Given without the extension, as Process.GetProcessesByName expects.
        /// </summary>
        public const string UpgraderProcessName = "upgrader"; //upgrader.exe
        public const string UpgraderConfigFile = "UpgraderClient.ini";

        #endregion

        #region Properties

        private string _SQLServerIP;
        private string _SQLPassword;
        private string _SQLUserID;
        private string _SQLServerDB;
        /// <summary>
        /// When this is empty, the controller extracts packages into the startup folder instead.
        /// </summary>
        private string _AppPath = "";//默认是程序运行目录
        private string _MainProgramFileName = "pos.exe";
        private string _MainProgramProcessName = "pos";

        public string AppPath
        {
            get { return _AppPath; }
            set { _AppPath = value; }
        }
        public string MainProgramFileName
        {
            get { return _MainProgramFileName; }
            set { _MainProgramFileName = value; }
        }
        public string MainProgramProcessName
        {
            get { return _MainProgramProcessName; }
            set { _MainProgramProcessName = value; }
        }

        public string SQLServerIP
        {
            get { return _SQLServerIP; }
            set { _SQLServerIP = value; }
        }
        public string SQLServerDB
        {
            get { return _SQLServerDB; }
            set { _SQLServerDB = value; }
        }
        public string SQLUserID
        {
            get { return _SQLUserID; }
            set { _SQLUserID = value; }
        }
        public string SQLPassword
        {
            get { return _SQLPassword; }
            set { _SQLPassword = value; }
        }
        #endregion

        #region class

        private static UpgraderConfig _Default;

        public static UpgraderConfig Default
        {
            get
            {
                // The instance is stored before ReadConfig runs, so ReadConfig fills this same
                // object instead of creating another.
                if (_Default == null)
                {
                    _Default = new UpgraderConfig();
                    ReadConfig();
                }
                return _Default;
            }
        }
        #endregion

        #region methods
        public static void ReadConfig()
        {
            if (_Default == null)
            {
                _Default = new UpgraderConfig();
            }
            string inifile = Application.StartupPath + "\\" + UpgraderConfigFile;
            // With no file, the defaults are written out and kept: empty AppPath, pos.exe, pos and
            // null database values. Once the file exists, every key is read back, and a missing
            // key replaces the default with whatever IniReadValue returns for it.
            if (!File.Exists(inifile))
            {
                WriteConfig(_Default);
                return;
            }
            IniFile ifile = new IniFile(inifile);
            _Default.AppPath = ifile.IniReadValue("Setup", "AppPath");
            // The password is stored encoded; CEncoder.Decode here pairs with CEncoder.Encode in
            // WriteConfig.
            _Default.SQLPassword = CEncoder.Decode(ifile.IniReadValue("DB_DownloaderSetup", "SQLPassword"));
            _Default.SQLServerDB = ifile.IniReadValue("DB_DownloaderSetup", "SQLServerDB");
            _Default.SQLServerIP = ifile.IniReadValue("DB_DownloaderSetup", "SQLServerIP");
            _Default.SQLUserID = ifile.IniReadValue("DB_DownloaderSetup", "SQLUserID");
            _Default.MainProgramFileName = ifile.IniReadValue("Setup", "MainProgramFileName");
            _Default.MainProgramProcessName = ifile.IniReadValue("Setup", "MainProgramProcessName");
        }

        public static void WriteConfig(UpgraderConfig cfg)
        {
            string inifile = Application.StartupPath + "\\" + UpgraderConfigFile;
            IniFile ifile = new IniFile(inifile);

            ifile.IniWriteValue("Setup", "AppPath", cfg.AppPath);
            ifile.IniWriteValue("DB_DownloaderSetup", "SQLPassword", CEncoder.Encode(cfg.SQLPassword));
            ifile.IniWriteValue("DB_DownloaderSetup", "SQLServerDB", cfg.SQLServerDB);
            ifile.IniWriteValue("DB_DownloaderSetup", "SQLServerIP", cfg.SQLServerIP);
            ifile.IniWriteValue("DB_DownloaderSetup", "SQLUserID", cfg.SQLUserID);
            ifile.IniWriteValue("Setup", "MainProgramFileName", cfg.MainProgramFileName);
            ifile.IniWriteValue("Setup", "MainProgramProcessName", cfg.MainProgramProcessName);
        }
        #endregion

    }
}
