/*
 * Serializable data holder for one file carried in an upgrade package: its name, size, creation
 * time, location and raw bytes. Each is a plain get/set property over a private field with no
 * validation, and derived classes such as the commands fill them in.
 */
using System;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 包中的文件内容
    /// </summary>
    [Serializable()]
    public class PackageFileItem
    {
        private string _FileName;
        /// <summary>
        /// Not computed from FileBody; callers set it, as CmdRunProgram does with the byte count.
        /// </summary>
        private int _FileSize;
        private DateTime _CreateDate;
        private string _FileLocation;
        /// <summary>
        /// Holds the entire file content in memory, and it is serialized along with the item.
        /// </summary>
        private byte[] _FileBody;

        /// <summary>
        /// 文件大小
        /// </summary>
        public int FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FileLocation
        {
            get { return _FileLocation; }
            set { _FileLocation = value; }
        }
        /// <summary>
        /// 文件体
        /// </summary>
        public byte[] FileBody
        {
            get { return _FileBody; }
            set { _FileBody = value; }
        }
    }
}
