using System;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// Progress sink. A downloader may call these from a worker thread, so a Windows Forms
    /// implementation must marshal calls to the UI thread.
    /// </summary>
    public interface IProgressUI
    {
        /// <summary>
        /// 显示正在操作的文件信息
        /// </summary>
        /// <param name="filePath"></param>
        void ShowCopyInfo(String filePath);

        /// <summary>
        /// 显示操作的索引
        /// </summary>
        /// <param name="current">正在操作的项目</param>
        /// <param name="total">总共操作的项目</param>
        void ShowCopyIndex(int current, int total);

        /// <summary>
        /// 显示复制文件操作的总数搜索到的文件总数
        /// </summary>
        /// <param name="total"></param>
        void ShowTotalInfo(int total);

        /// <summary>
        /// 显示进度对话框
        /// </summary>
        void ShowUI();

        /// <summary>
        /// 发出该信号以关闭进度对话框。
        /// </summary>
        void CloseUI();
    }
}
