/*
 * Plain data holder for one update file being uploaded: version strings, name, type, size, raw
 * bytes, creation time and remark; DownloaderDB.UploadPackageFile passes it straight to the
 * database helper.
 */
using System;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 上传到服务器的普通更新文件
    /// </summary>
    public class PackageFileInfo
    {
        #region properties

        /// <summary>
        /// VersionNo and FileVersion are two separate strings; nothing in this class relates or
        /// validates them.
        /// </summary>
        private string _VersionNo;
        private string _FileVersion;
        private string _FileName;
        private string _FileType;
        /// <summary>
        /// A decimal set by the caller; nothing here checks it against the length of FileBody.
        /// </summary>
        private decimal _FileSize;
        /// <summary>
        /// Holds the entire file content as one in-memory array.
        /// </summary>
        private byte[] _FileBody;
        private DateTime _CreationTime;
        private string _Remark;

        public string VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }
        public string FileVersion
        {
            get { return _FileVersion; }
            set { _FileVersion = value; }
        }
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        public string FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }
        public decimal FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }
        public byte[] FileBody
        {
            get { return _FileBody; }
            set { _FileBody = value; }
        }
        public DateTime CreationTime
        {
            get { return _CreationTime; }
            set { _CreationTime = value; }
        }
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        #endregion
    }
}
