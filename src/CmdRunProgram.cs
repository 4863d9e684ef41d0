/*
 * Carries a program or script file inside the package item and runs it later. The constructor
 * copies the file's bytes, size, bare name and a timestamp into the inherited PackageFileItem
 * properties. Execute writes those bytes to a freshly named file in the startup directory and
 * launches it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 运行一段程序的命令
    /// </summary>
    [Serializable()]
    public class CmdRunProgram : PackageFileItem, IMyCommand
    {

        #region 构造函数

        /// <param name="programFile">脚本程序（可以是exe,bat,js,vbs,py等各种脚本语言的脚本文件）</param>
        public CmdRunProgram(string programFile)
        {
            SetBody(programFile);

            FileName = Path.GetFileName(programFile);
            CreateDate = DateTime.Now;
        }


        #region SetBody 设置程序内容

        private void SetBody(string programFile)
        {
            using (FileStream fs = File.OpenRead(programFile))
            {
                // The buffer is sized to the whole file, and FileSize mirrors the array length.
                byte[] bt = new byte[fs.Length];
                fs.Read(bt, 0, (int)fs.Length);
                FileBody = bt;
                FileSize = bt.Length;
            }
        }
        #endregion

        #endregion

        #region IMyCommand 成员

        public bool Execute()
        {
            try
            {
                // A GUID without dashes gives "tmp_exe_" plus 32 hex digits, and the original
                // extension (.bat, .vbs, ...) is kept on the copy.
                string tmpFile = "tmp_exe_" + Guid.NewGuid().ToString().Replace("-", "") + Path.GetExtension(FileName);
                string tmpFullFile = Path.Combine(Application.StartupPath, tmpFile);

                File.WriteAllBytes(tmpFullFile, FileBody);

                UpgraderLog.AddLog("正在运行程序:" + tmpFullFile);

                // The process is not awaited, so true means it was started; any failure while
                // writing or starting returns false.
                Process.Start(tmpFullFile);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
