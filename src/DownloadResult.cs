/*
 * Describes one successful download: the local path the bytes went to and, when that file loads as
 * a package, the loaded package object.
 */
namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 下载结果
    /// </summary>
    public class DownloadResult
    {
        #region properties

        private string _FileName;
        /// <summary>
        /// DownloaderDB sets this to true exactly when FileBody is non-null.
        /// </summary>
        private bool _IsPackage;
        /// <summary>
        /// Typed as object; it holds whatever PackageFile.LoadPackage returned, which may be null.
        /// </summary>
        private object _FileBody;

        /// <summary>
        /// 下载后保存的文件
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// 是否为升级包
        /// </summary>
        public bool IsPackage
        {
            get { return _IsPackage; }
            set { _IsPackage = value; }
        }
        /// <summary>
        /// 从文件加载的升级包(PackageFile)
        /// </summary>
        public object FileBody
        {
            get { return _FileBody; }
            set { _FileBody = value; }
        }
        #endregion
    }
}
