/*
 * Reads one local file whole and stores it, with its version number, name, extension, size and
 * remark, through DBHelper.InsertPackage. AddFile returns true only when the connection test
 * passes and the insert reports at least one row. Any exception is shown to the user, the stream
 * is closed and false is returned.
 */
using System;
using System.IO;
using PelsaTec.AutoUpgrader.DAL;

namespace PelsaTec.AutoUpgrader
{
    public class PackageUploader
    {
        public bool AddFile(string versionNo, string fileFullName, string remark)
        {
            FileStream fs = null;
            try
            {
                string fileExt = Path.GetExtension(fileFullName);
                string fileName = Path.GetFileName(fileFullName);
                fs = new FileStream(fileFullName, FileMode.Open);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                // Size in kilobytes rounded to two places; for example, 1536 bytes gives 1.50.
                decimal size = decimal.Round((decimal)(fs.Length / 1024.00), 2);
                fs.Close();
                DBHelper dbHelper = new DBHelper();
                if (dbHelper.TestConnection())
                {
                    return dbHelper.InsertPackage(versionNo, fileName, fileName, fileExt,
                        size, bytes, remark) > 0;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
                if (fs != null)
                    fs.Close();
                return false;
            }
        }
    }
}
