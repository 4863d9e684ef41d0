/*
 * Deletes files named by a newline-separated script, resolving each line against the application's
 * startup directory. A line containing '*' is split into a directory and a file-name pattern, and
 * every matching file is deleted; any other line names a single file. IsUnderStartupPath gates
 * both branches, so targets outside the startup directory are logged and skipped. Execute reports
 * the outcome as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// 删除文件的命令
    /// 
    /// 多个文件用回车符隔开
    /// </summary>
    [Serializable()]
    public class CmdDeleteFile:PackageFileItem, IMyCommand
    {
        
        #region Script

        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }
        /// <summary>
        /// Defaults to empty, so Execute finds no lines and returns true; a null passed to the
        /// constructor makes the Split throw, which Execute turns into false.
        /// </summary>
        private string _script="";

        #endregion

        #region 构造函数

        /// <param name="script">每一行表示一个文件名（可含通配符）</param>
        public CmdDeleteFile(string script)
        {
            Script=script;
        }

        #endregion

        #region IMyCommand 成员

        public bool Execute()
        {
            try
            {
                UpgraderLog.AddLog("正在执行删除文件命令...");
                // RemoveEmptyEntries drops blank lines, so "a.dll" + NewLine + NewLine + "b.dll"
                // yields two names.
                string[] fileNames = Script.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                string fullName;
                foreach (string s in fileNames)
                {
                    // Path.Combine returns a rooted line unchanged, so only the startup-path check
                    // below keeps such lines from reaching outside the directory.
                    fullName= Path.Combine(Application.StartupPath, s);
                    // Only '*' selects the pattern branch; for "logs\*.txt" the index is past 0
                    // because the startup path has been prepended.
                    if (fullName.IndexOf("*") > 0)
                    {
                        string dir = Path.GetDirectoryName(fullName);
                        string patternFileName = Path.GetFileName(fullName);
                        // The directory part is checked here, since the pattern itself cannot be
                        // resolved as a path.
                        if (!IsUnderStartupPath(dir))
                        {
                            UpgraderLog.AddLog("忽略应用程序目录之外的文件:" + s);
                            continue;
                        }
                        if (Directory.Exists(dir))
                        {
                            foreach (string s1 in Directory.GetFiles(dir, patternFileName))
                            {
                                // Errors on one match are swallowed so the remaining matches are
                                // still deleted.
                                try
                                {
                                    UpgraderLog.AddLog("正在删除文件:" + s1);
                                    File.Delete(s1);
                                }
                                catch
                                {
                                    //不处理
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!IsUnderStartupPath(fullName))
                        {
                            UpgraderLog.AddLog("忽略应用程序目录之外的文件:" + s);
                            continue;
                        }
                        // A failure here is not caught locally, so it ends the loop and Execute
                        // returns false, leaving later lines unprocessed.
                        if (File.Exists(fullName))
                            File.Delete(fullName);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool IsUnderStartupPath(string path)
        {
            char[] seps = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Both paths are normalized to end in exactly one separator, so C:\app2\ does not
            // start with C:\app\ and fails, while the startup directory itself passes; case is
            // ignored.
            string baseDir = Path.GetFullPath(Application.StartupPath).TrimEnd(seps) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
            return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
