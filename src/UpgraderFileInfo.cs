/*
 * Plain data holder for one upgrader program record: the raw bytes of the program file, its
 * version number, upload time, upload user and name. Each property simply reads or writes its
 * backing field, with no validation, so unset values stay at their defaults (null, or
 * DateTime.MinValue for UploadTime).
 */
using System;

namespace PelsaTec.AutoUpgrader
{
    public class UpgraderFileInfo
    {
        #region properties

        private byte[] _FileBody;
        private string _VersionNo;
        private DateTime _UploadTime;
        private string _UploadUser;
        private string _UpgraderName;

        public byte[] FileBody
        {
            get { return _FileBody; }
            set { _FileBody = value; }
        }
        public string VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }
        public DateTime UploadTime
        {
            get { return _UploadTime; }
            set { _UploadTime = value; }
        }
        public string UploadUser
        {
            get { return _UploadUser; }
            set { _UploadUser = value; }
        }
        public string UpgraderName
        {
            get { return _UpgraderName; }
            set { _UpgraderName = value; }
        }
        #endregion
    }
}
