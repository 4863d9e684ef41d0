/*
 * Modal dialog that lists the packages available for download, one row per DownloadFileInfo
 * showing its name, creation time and remark. Execute fills the dialog, shows it and disposes it,
 * and reports whether the user pressed the upgrade button.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 显示可下载的升级包
    /// </summary>
    public partial class frmPackageInfo : Form
    {
        /// <summary>
        /// The constructor is private, so Execute is the only way to create the dialog.
        /// </summary>
        private frmPackageInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出升级包，用户确定返回true
        /// </summary>
        public static bool Execute(List<DownloadFileInfo> files)
        {
            using (frmPackageInfo form = new frmPackageInfo())
            {
                foreach (DownloadFileInfo file in files)
                {
                    form.lvPackages.Items.Add(new ListViewItem(new string[] {
                        file.FileName, file.CreationTime.ToString("yyyy-MM-dd HH:mm:ss"), file.Remark }));
                }
                // Cancel or closing the window returns false.
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
