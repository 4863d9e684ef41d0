/*
 * Appends timestamped entries to version_log.txt in the startup folder, reopening the file on
 * every call. Any failure is swallowed after the stream is closed, so logging never throws to
 * callers.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.AutoUpgrader
{
    public class UpgraderLog
    {
        private const string LOG_FILE = "\\version_log.txt";

        public static void AddLog(string log)
        {
            log = "时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + log;
            FileStream fs = null;
            try
            {
                string logFile = Application.StartupPath + LOG_FILE;
                // Clearing the attributes first lets a read-only log be opened for writing.
                FileMgr.SetFileAttributeNormal(logFile);
                fs = File.Open(logFile, FileMode.OpenOrCreate);

                // Past 10000 bytes the file is reopened with FileMode.Create, which truncates it,
                // so the new entry starts a fresh log.
                if (fs.Length > 10000)   //防止日志文件过大
                {
                    fs.Close();
                    fs.Dispose();
                    fs = File.Open(logFile, FileMode.Create);
                }

                // The line break goes before each entry rather than after, so the file never ends
                // with an empty line.
                if (fs.Length > 0)
                {
                    log = "\r\n" + log;
                }
                byte[] buffer = Encoding.UTF8.GetBytes(log);
                fs.Seek(fs.Length, SeekOrigin.Begin);
                fs.Write(buffer, 0, buffer.Length);
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
    }
}
