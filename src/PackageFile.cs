/*
 * A serializable package holding a number, a remark, a type and a list of file items whose bytes
 * are kept in memory. AddPackingFile reads files from disk into the list. Packing writes the whole
 * object through ZipTools.CompressionObject to one file. LoadPackage reads such a file back
 * through ZipTools.DecompressionObject and casts the result to PackageFile, so the two calls must
 * pair.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PelsaTec.AutoUpgrader
{
    [Serializable]
    public class PackageFile
    {
        private string _PackingNo;
        public string PackingNo
        {
            get { return _PackingNo; }
            set { _PackingNo = value; }
        }
        private string _Remark;
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        private List<PackageFileItem> _Files;
        public List<PackageFileItem> Files
        {
            get { return _Files; }
            set { _Files = value; }
        }

        private PackageType _PackageType;
        public PackageType PackageType
        {
            get { return _PackageType; }
            set { _PackageType = value; }
        }

        #region constructor
        public PackageFile(string packingNo)
        {
            this._PackingNo = packingNo;
            this._Files = new List<PackageFileItem>();
        }
        #endregion

        #region public
        /// <summary>
        /// Compares FileLocation values exactly and case-sensitively; returns true at the first
        /// match and false for an empty list.
        /// </summary>
        public bool ExistsLocation(string location)
        {
            bool b = false;
            foreach (PackageFileItem item in _Files)
            {
                if (item.FileLocation == location)
                {
                    b = true;
                    break;
                }
                else
                    b = false;
            }
            return b;
        }

        /// <summary>
        /// Returns true once the bytes are written; an I/O or compression exception is not caught
        /// here and reaches the caller.
        /// </summary>
        public bool Packing(string packingName, bool zip, string destinationFile)
        {
            byte[] buffer = ZipTools.CompressionObject(this);
            FileStream fs = File.Create(destinationFile);
            fs.Write(buffer, 0, buffer.Length);
            fs.Flush();
            fs.Close();
            return true;
        }

        #region add file

        /// <summary>
        /// Only a path whose extension is .pkg, in any letter case, is read. Any other path returns
        /// null, and so does any exception while reading or decompressing, which is also logged.
        /// </summary>
        public static PackageFile LoadPackage(string packageFile)
        {
            try
            {
                if (System.IO.Path.GetExtension(packageFile).ToUpper() == ".PKG")
                {
                    FileStream fs = File.OpenRead(packageFile);
                    byte[] b = new byte[fs.Length];
                    fs.Read(b, 0, b.Length);
                    fs.Close();

                    return (PackageFile)ZipTools.DecompressionObject(b);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                UpgraderLog.AddLog("LoadPackage:" + ex.Message);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// The timestamp has fixed-width fields from year down to second, so plain string
        /// comparison of two such numbers follows time order, which the controller relies on when
        /// it moves the current version forward.
        /// </summary>
        public static string GeneratePackageVersion()
        {
            return "pack_" + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 添加文件到包中
        /// </summary>
        /// <param name="files"></param>
        /// <param name="location"></param>
        /// <param name="folderName"></param>
        public void AddPackingFile(string[] files, string location, string folderName)
        {
            PackageFileItem item;
            FileStream fs;
            byte[] b;
            string path;
            foreach (string file in files)
            {
                item = new PackageFileItem();
                fs = File.OpenRead(file);
                b = new byte[fs.Length];
                fs.Read(b, 0, b.Length);
                fs.Close();
                // location is joined by plain concatenation, so it must already end in a separator
                // if one is wanted. For location bin\, folder x and file D:\in\a.dll the result is
                // bin\x\a.dll; an empty folderName gives bin\a.dll.
                path = location + Path.Combine(folderName , Path.GetFileName(file));
                // A file whose location is already in the package is skipped without notice, so
                // the first file added for a location wins.
                if (!this.ExistsLocation(path))
                {
                    item.FileLocation = path;
                    item.FileBody = b;
                    item.CreateDate = File.GetCreationTime(file);
                    item.FileName = Path.GetFileName(file);
                    item.FileSize = b.Length;
                    this.Files.Add(item);
                }
            } 
        }

        #endregion
    }
}
