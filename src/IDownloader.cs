using System.Collections.Generic;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// Contract for the transport that fetches packages and updater builds. DownloaderDB
    /// implements it over the SQL Server database.
    /// </summary>
    public interface IDownloader
    {
        #region 接口属性
        /// <summary>
        /// 获取下载器名称
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 获取或设置文件下载路径
        /// </summary>
        string DestinationPath
        {
            get;
            set;
        }

        /// <summary>
        /// 获取下载成功标志
        /// </summary>
        int DownloadSuccess
        {
            // DownloadSuccess and DownloadFailed are counters or flags read after a download run.
            // Their meaning is set by the implementation.
            get;
        }

        /// <summary>
        /// 获取下载失败标志
        /// </summary>
        int DownloadFailed
        {
            get;
        }

        /// <summary>
        /// 进度对象
        /// </summary>
        IProgressUI ProgressUI
        {
            get;
            set;
        }
        #endregion

        #region 接口方法
        /// <summary>
        /// 获取服务器上包文件信息(不包含FileBody)
        /// </summary>
        /// <returns></returns>
        List<DownloadFileInfo> GetServerPackageFile();
        /// <summary>
        /// 从服务器下载指定文件列表
        /// </summary>
        /// <param name="files"></param>
        List<DownloadResult> DownloadFile(List<DownloadFileInfo> files);
        /// <summary>
        /// 从服务器下载单个文件(根据客户端文件的下载信息,不会检测版本更新!)
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        DownloadResult DownloadFile(DownloadFileInfo file);
        /// <summary>
        /// 从服务器下载单个文件(会检测版本更新)
        /// </summary>
        /// <param name="fileName">需要下载的文件名</param>
        /// <param name="destFileName">保存到本地的文件名</param>
        /// <returns></returns>
        DownloadResult DownloadFile(string fileName, string destFileName);
        /// <summary>
        /// 从服务器下载升级器
        /// </summary>
        /// <param name="upgraderFileName">服务器上升级器的文件名</param>
        /// <param name="destFileName">保存的目标文件名</param>
        /// <returns></returns>
        bool DownloadUpgrader(string upgraderFileName, string destFileName);
        /// <summary>
        /// 获取服务器上升级器的版本(根据此方法获取的版本可以判定是否需要更新升级器)
        /// </summary>
        /// <returns></returns>
        string GetServerUpgraderVersion();
        /// <summary>
        /// 检查服务器是否正常连接
        /// </summary>
        /// <returns></returns>
        bool TestConnection();
        /// <summary>
        /// 向服务器更新升级器
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns>返回更新文件大小</returns>
        int UploadUpgrader(UpgraderFileInfo fileInfo);
        /// <summary>
        /// 向服务器上传普通更新文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns>返回更新文件大小</returns>
        int UploadPackageFile(PackageFileInfo fileInfo);
        #endregion
    }
}
