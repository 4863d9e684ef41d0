/*
 * Progress window that implements IProgressUI for the downloader. A single instance is kept and
 * replaced after disposal, and every interface call passes through OnUI so that it runs on the UI
 * thread.
 */
using System;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 下载进度窗体
    /// </summary>
    public partial class frmUpdateProgress : Form, IProgressUI
    {
        private static frmUpdateProgress _Instance;

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static frmUpdateProgress GetInstance()
        {
            // A disposed form cannot be shown again, so a closed window is replaced by a new one.
            if (_Instance == null || _Instance.IsDisposed)
                _Instance = new frmUpdateProgress();
            return _Instance;
        }

        private frmUpdateProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 在UI线程上执行(下载器可能在工作线程上调用)
        /// </summary>
        private void OnUI(MethodInvoker method)
        {
            // From another thread, Invoke blocks until the UI thread has run the method. On the UI
            // thread the method runs directly, and DoEvents lets the form repaint while the caller
            // keeps the thread busy.
            if (InvokeRequired)
                Invoke(method);
            else
            {
                method();
                Application.DoEvents();
            }
        }

        #region IProgressUI 成员

        public void ShowCopyInfo(string filePath)
        {
            OnUI(delegate { lblFile.Text = "正在下载:" + filePath; });
        }

        public void ShowCopyIndex(int current, int total)
        {
            OnUI(delegate
            {
                // Maximum is set before Value, so a new current value above the old maximum does
                // not exceed the range.
                progressBar1.Maximum = total;
                progressBar1.Value = current;
                lblIndex.Text = current.ToString() + "/" + total.ToString();
            });
        }

        public void ShowTotalInfo(int total)
        {
            OnUI(delegate { lblIndex.Text = "共" + total.ToString() + "个升级包"; });
        }

        public void ShowUI()
        {
            OnUI(delegate { Show(); });
        }

        public void CloseUI()
        {
            // Closing only hides the form, so the same instance can be used for the next run.
            OnUI(delegate { Hide(); });
        }
        #endregion
    }
}
