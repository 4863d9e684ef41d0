/*
 * Implements the downloader contract on a database helper. To list packages, it dumps the server
 * table to an XML file and lets VersionHistory pick the updatable entries. It then fetches each
 * file's bytes from a table row and writes them to the client path. Per-file failures are caught,
 * logged and counted rather than thrown, so a batch returns only the files that succeeded. Upload,
 * upgrader-version and connection calls pass straight through to the same helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using PelsaTec.AutoUpgrader.DAL;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 从SQL Server数据库下载升级包和升级程序
    /// </summary>
    public class DownloaderDB : IDownloader
    {
        /// <summary>
        /// 每个下载器一个DBHelper, TestConnection生成其连接字符串, 须先调用
        /// </summary>
        private DBHelper _DB = new DBHelper();

        #region IDownloader 属性

        private string _DestinationPath;
        /// <summary>
        /// Both counters grow with each single-file DownloadFile call; nothing here resets them, so
        /// reusing one instance sums over all batches.
        /// </summary>
        private int _DownloadSuccess = 0;
        private int _DownloadFailed = 0;
        /// <summary>
        /// Optional: every progress call is null-checked, so downloads run silently when no UI is
        /// set.
        /// </summary>
        private IProgressUI _ProgressUI;

        public string Name
        {
            get { return "数据库下载器"; }
        }
        public string DestinationPath
        {
            get { return _DestinationPath; }
            set { _DestinationPath = value; }
        }
        /// <summary>
        /// 下载成功的文件数
        /// </summary>
        public int DownloadSuccess
        {
            get { return _DownloadSuccess; }
        }
        /// <summary>
        /// 下载失败的文件数
        /// </summary>
        public int DownloadFailed
        {
            get { return _DownloadFailed; }
        }
        public IProgressUI ProgressUI
        {
            get { return _ProgressUI; }
            set { _ProgressUI = value; }
        }
        #endregion

        #region IDownloader 方法

        public List<DownloadFileInfo> GetServerPackageFile()
        {
            // The path is built by plain string concatenation, so any separators between the three
            // parts have to come from the values themselves.
            string xml = DestinationPath + UpgraderConfig.TempUpgradeFiles + UpgraderConfig.ServerFileListXML;
            // The table is written with its schema so column types survive in the file;
            // GetUpdatableVersion then fills the list from that path.
            _DB.GetServerPackageFile().WriteXml(xml, XmlWriteMode.WriteSchema);
            List<DownloadFileInfo> list = new List<DownloadFileInfo>();
            VersionHistory.GetUpdatableVersion(xml, list);
            return list;
        }

        public List<DownloadResult> DownloadFile(List<DownloadFileInfo> files)
        {
            List<DownloadResult> results = new List<DownloadResult>();
            // The total is reported once up front; ShowCopyIndex later gives 1-based positions,
            // e.g. 1 of 3, 2 of 3, 3 of 3.
            if (_ProgressUI != null)
            {
                _ProgressUI.ShowUI();
                _ProgressUI.ShowTotalInfo(files.Count);
            }
            for (int i = 0; i < files.Count; i++)
            {
                if (_ProgressUI != null)
                {
                    _ProgressUI.ShowCopyInfo(files[i].FileName);
                    _ProgressUI.ShowCopyIndex(i + 1, files.Count);
                }
                // A failed file comes back null and is left out, so three requested files with one
                // failure yield two results; the failure is already logged and counted.
                DownloadResult result = DownloadFile(files[i]);
                if (result != null)
                    results.Add(result);
            }
            // The single-file call catches its own errors, so a failed file does not skip closing
            // the UI.
            if (_ProgressUI != null)
                _ProgressUI.CloseUI();
            return results;
        }

        public DownloadResult DownloadFile(DownloadFileInfo file)
        {
            try
            {
                DataTable dt = _DB.DownloadFile(file.FileName);
                // An empty result is turned into an exception so it takes the same path as other
                // errors: logged, counted as failed, null returned.
                if (dt.Rows.Count == 0)
                    throw new UpgradeException("服务器上没有文件:" + file.FileName);
                // Only the first row's FileBody column is used; a DBNull or non-byte[] value fails
                // the cast and is handled by the catch below.
                File.WriteAllBytes(file.FullPathAtClient, (byte[])dt.Rows[0][sys_PackageTable.FileBody]);
                DownloadResult result = new DownloadResult();
                result.FileName = file.FullPathAtClient;
                // The file just written is read back; IsPackage follows from whether that load
                // produced an object.
                result.FileBody = PackageFile.LoadPackage(file.FullPathAtClient);
                result.IsPackage = result.FileBody != null;
                // Success is counted only after the write and the package load have both finished.
                _DownloadSuccess++;
                return result;
            }
            catch (Exception ex)
            {
                // This catches any exception from the query, the file write or the package load.
                _DownloadFailed++;
                UpgraderLog.AddLog("下载失败:" + file.FileName + " " + ex.Message);
                return null;
            }
        }

        public DownloadResult DownloadFile(string fileName, string destFileName)
        {
            // Each call fetches the full server list again and takes the first entry whose name
            // matches exactly, with case counting; no match returns null and leaves both counters
            // unchanged.
            foreach (DownloadFileInfo file in GetServerPackageFile())
            {
                if (file.FileName == fileName)
                {
                    // The caller's destination replaces the client path from the list before the
                    // download.
                    file.FullPathAtClient = destFileName;
                    return DownloadFile(file);
                }
            }
            return null;
        }

        public bool DownloadUpgrader(string upgraderFileName, string destFileName)
        {
            // Unlike package downloads, errors here are not caught and reach the caller; counters
            // are not touched.
            DataTable dt = _DB.DownloadUpgrader();
            if (dt.Rows.Count == 0)
                return false;
            // Only the first row is written, replacing any existing file; false means the server
            // returned no upgrader row.
            File.WriteAllBytes(destFileName, (byte[])dt.Rows[0][sys_UpgraderVersion.FileBody]);
            return true;
        }

        public string GetServerUpgraderVersion()
        {
            return _DB.GetServerUpgraderVersion();
        }

        public bool TestConnection()
        {
            return _DB.TestConnection();
        }

        public int UploadUpgrader(UpgraderFileInfo fileInfo)
        {
            return _DB.UploadUpgrader(fileInfo);
        }

        public int UploadPackageFile(PackageFileInfo fileInfo)
        {
            return _DB.UploadPackageFile(fileInfo);
        }
        #endregion
    }
}
