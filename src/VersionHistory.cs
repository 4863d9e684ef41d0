/*
 * Keeps the client's installed version and update history in an XML file next to the executable,
 * and compares that record with a server package list to choose which packages to download.
 * GetVersionHistory loads the record or yields an empty one. GetUpdatableVersion reads the server
 * list into a DataTable and keeps rows newer than the current version, or every row when no
 * version is recorded. DataRow2FileInfo turns each row into a download entry whose local path must
 * stay inside the temporary upgrade folder. Save writes the record back to the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// VersionHistory 客户端历史记录
    /// </summary>
    [Serializable]
    public class VersionHistory
    {
        /// <summary>
        /// 历史记录文件名
        /// </summary>
        private const string XML_FILE = "\\version.xml";

        #region 属性
        /// <summary>
        /// CurrentVersionID 当前版本
        /// </summary>
        private string _CurrentVersionID;
        public string CurrentVersionID
        {
            set { _CurrentVersionID = value; }
            get { return _CurrentVersionID; }
        }
        /// <summary>
        /// History 客户端更新历史
        /// </summary>
        private List<string> _VersionHistory;
        public List<string>  History
        {
            set { _VersionHistory = value; }
            get { return _VersionHistory; }
            
        }
        #endregion

        public VersionHistory() 
        {
            // A new record starts with an empty list rather than null.
            _VersionHistory = new List<string>();
        }

        /// <summary>
        /// 获取客户端安装情况文件
        /// </summary>
        /// <returns></returns>
        public static VersionHistory GetVersionHistory()
        {
            // XML_FILE already begins with a backslash, so it is appended straight onto the
            // startup path.
            string file = Application.StartupPath + XML_FILE;
            if (File.Exists(file))
            {
                FileMgr.SetFileAttributeNormal(file);
                // The `as` cast yields null if the result is not a VersionHistory;
                // GetUpdatableVersion treats null as a first upgrade.
                VersionHistory history = MyXmlSerializer.Deserialize(typeof(VersionHistory), file) as VersionHistory;
                return history;
            }

            VersionHistory vh = new VersionHistory();
            return vh;
        }

        public void Save()
        {
            string file = Application.StartupPath + XML_FILE;
            MyXmlSerializer.Serialize(this, file);
        }
        /// <summary>
        /// 比较服务器文件清单和客户端记录，找出服务器上更新的版本清单
        /// </summary>
        /// <param name="serverXML"></param>
        /// <param name="outFileList"></param>
        public static void GetUpdatableVersion(string serverXML, List<DownloadFileInfo> outFileList)
        {
            try
            {
                // Cleared first so the caller's list holds only this call's results; on an
                // exception it may be left partly filled, since errors are only logged.
                outFileList.Clear();
                VersionHistory history = VersionHistory.GetVersionHistory();
                //获取服务器版本清单
                DataTable dt_server = new DataTable();
                dt_server.ReadXml(serverXML);
                //第一次升级
                if (history == null || string.IsNullOrEmpty(history.CurrentVersionID))
                {
                    foreach (DataRow drSrv in dt_server.Rows)
                    {
                        outFileList.Add(DataRow2FileInfo(drSrv));
                    }
                    return;
                }
                // Single quotes are doubled so the version stays one literal in the filter;
                // current version 1.2 gives VersionNo>'1.2'.
                string filter = sys_PackageTable.VersionNo + ">'" + history.CurrentVersionID.Replace("'", "''") + "'";
                DataRow[] rows = dt_server.Select(filter);
                foreach (DataRow drSrv in rows)
                {
                    outFileList.Add(DataRow2FileInfo(drSrv));
                }
            }
            catch (Exception ex)
            {
                UpgraderLog.AddLog("GetUpdatableVersion:" + ex.Message);
            }
        }
        private static DownloadFileInfo DataRow2FileInfo(DataRow row)
        {
            DownloadFileInfo info = new DownloadFileInfo();
            info.FileName = row[sys_PackageTable.FileName].ToString();
            string upgradeFolder = Application.StartupPath + UpgraderConfig.TempUpgradeFiles;
            info.FullPathAtClient = upgradeFolder + info.FileName;
            string fullFolder = Path.GetFullPath(upgradeFolder);
            string fullFile = Path.GetFullPath(info.FullPathAtClient);
            // The resolved file must lie under the folder and differ from it: a name such as
            // ..\x.exe resolves outside and is rejected, and an empty name resolves to the folder
            // itself.
            if (!fullFile.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) || fullFile.Length == fullFolder.Length)
            {
                throw new InvalidDataException("文件名无效：" + info.FileName);
            }
            info.FullPathAtServer = row[sys_PackageTable.FilePath].ToString();
            // The cast throws unless the cell holds a DateTime, which ends the whole scan through
            // the caller's catch.
            info.CreationTime = (DateTime)row[sys_PackageTable.CreationTime];
            info.Remark = row[sys_PackageTable.Remark].ToString();

            return info;
        }

    }
}
