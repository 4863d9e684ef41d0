/*
 * Sets an existing file's attributes to Normal; File.SetAttributes throws on a missing path, which
 * the existence check avoids.
 */
using System.IO;

namespace PelsaTec.AutoUpgrader
{
    public static class FileMgr
    {
        /// <summary>
        /// 去掉文件的只读、隐藏等属性(文件不存在时不处理)
        /// </summary>
        public static void SetFileAttributeNormal(string file)
        {
            if (File.Exists(file))
                File.SetAttributes(file, FileAttributes.Normal);
        }
    }
}
