/*
 * Maps a package-relative location onto a folder: both slash kinds become the platform separator
 * and leading separators are removed.
 */
using System.IO;

namespace PelsaTec.AutoUpgrader
{
    public static class FileLocation
    {
        /// <summary>
        /// 包中文件位置(如 \sub\a.dll)在解压目录下的完整路径
        /// </summary>
        public static string GetFilePath(string folder, string location)
        {
            char sep = Path.DirectorySeparatorChar;
            // Trimming matters because Path.Combine returns a rooted second argument as is and
            // drops the folder; \sub\a.dll under D:\x gives D:\x\sub\a.dll.
            return Path.Combine(folder, location.Replace('\\', sep).Replace('/', sep).TrimStart(sep));
        }
    }
}
