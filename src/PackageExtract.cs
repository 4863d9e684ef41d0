/*
 * Writes the files of one package to disk under a target folder and counts how each write went.
 * The caller builds it around a PackageFile, calls Extract with a folder, then reads
 * ExtractSuccess and ExtractFailed. For each item, Extract checks the path against the folder,
 * creates the directory, removes any old copy and writes the bytes. A failure on one item is
 * logged and shown but does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PelsaTec.AutoUpgrader
{
    public class PackageExtract
    {
        private PackageFile _pkg = null;

        /// <summary>
        /// Both counters only grow: Extract does not reset them, so a second call on the same
        /// instance adds to the first call's totals.
        /// </summary>
        private int _ExtractSuccess = 0;
        private int _ExtractFailed = 0;
        public int ExtractSuccess
        {
            get { return _ExtractSuccess; }
        }
        public int ExtractFailed
        {
            get { return _ExtractFailed; }
        }

        public PackageExtract(PackageFile pkg)
        {
            this._pkg = pkg;
        }

        /// <summary>
        /// Returns the number of items in the package, whether or not each was written. Items
        /// written successfully are also appended to extractedFiles, which the caller owns and may
        /// share across several packages.
        /// </summary>
        public int Extract(List<PackageFileItem> extractedFiles, string extractFolder)
        {
            string destinationFile;
            foreach (PackageFileItem item in _pkg.Files)
            {
                try
                {
                    destinationFile = FileLocation.GetFilePath(extractFolder, item.FileLocation);
                    if (!IsInsideFolder(extractFolder, destinationFile))
                        throw new UpgradeException("文件位置超出解压目录：" + item.FileLocation);

                    string path = Path.GetDirectoryName(destinationFile);
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // An existing file is made normal and deleted first, so a read-only copy does
                    // not block the rewrite and OpenOrCreate starts from an empty file rather than
                    // keeping old bytes past the new length.
                    if (File.Exists(destinationFile))
                    {
                        //去只读属性
                        FileMgr.SetFileAttributeNormal(destinationFile);
                        File.Delete(destinationFile);
                    }
                    UpgraderLog.AddLog("压缩文件到：" + destinationFile + " ...");
                    using (FileStream fs = File.Open(destinationFile, System.IO.FileMode.OpenOrCreate))
                    {
                        fs.Write(item.FileBody, 0, item.FileBody.Length);
                        fs.Flush();
                    }
                    if (File.Exists(destinationFile))
                    {
                        FileMgr.SetFileAttributeNormal(destinationFile);
                    }
                    extractedFiles.Add(item);
                    _ExtractSuccess++;
                }
                catch (Exception ex)
                {
                    _ExtractFailed++;
                    UpgraderLog.AddLog(ex.Message);
                    Msg.ShowError("更新失败，请打开桌面“远航软件升级”- 更新修复。如果软件打不开请直接联系客服。");                    
                }
            }
            return _pkg.Files.Count;
        }

        /// <summary>
        /// Resolves both paths and requires the file to lie under the folder, with a trailing
        /// separator added to the root. For folder C:\App the root is C:\App\, so C:\App\bin\a.dll
        /// passes while C:\App2\a.dll fails, and so does a location whose ..\ resolves above
        /// C:\App. An empty folder means the current directory, and case is ignored.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
