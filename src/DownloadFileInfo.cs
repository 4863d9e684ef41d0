/*
 * Holds the metadata for one file offered by the server: its name, its path on the client and on
 * the server, its creation time and a remark, but none of its content.
 */
using System;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 服务器上可下载的升级包信息(不包含FileBody)
    /// </summary>
    public class DownloadFileInfo
    {
        #region properties

        /// <summary>
        /// This name is the lookup key: DownloaderDB fetches the row by it and matches list entries
        /// against it exactly.
        /// </summary>
        private string _FileName;
        /// <summary>
        /// DownloaderDB writes the downloaded bytes to this path; its lookup-by-name overload
        /// overwrites it with the caller's destination first.
        /// </summary>
        private string _FullPathAtClient;
        private string _FullPathAtServer;
        private DateTime _CreationTime;
        private string _Remark;

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// 下载到客户端的完整路径
        /// </summary>
        public string FullPathAtClient
        {
            get { return _FullPathAtClient; }
            set { _FullPathAtClient = value; }
        }
        /// <summary>
        /// 服务器上的文件路径
        /// </summary>
        public string FullPathAtServer
        {
            get { return _FullPathAtServer; }
            set { _FullPathAtServer = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime
        {
            get { return _CreationTime; }
            set { _CreationTime = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        #endregion
    }
}
