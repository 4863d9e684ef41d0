/*
 * Reads and writes the upgrader's two SQL Server tables: sys_PackageTable holds update files per
 * version, and sys_UpgraderVersion holds uploaded builds of the updater itself. TestConnection is
 * the only place that builds the connection string from UpgraderConfig.Default, and it stores that
 * string in a field. Every other method reads that field, so TestConnection must run first. Reads
 * go through GetTable, which rethrows. Most writes and deletes catch their own errors and return 0
 * or false instead.
 */
namespace PelsaTec.AutoUpgrader.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Each method opens its own short-lived connection. The only state kept between calls is the
    /// connection string.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Assigned only in TestConnection and never cleared, so it holds whatever the last
        /// TestConnection call built.
        /// </summary>
        private string _SqlConnectionString;

        /// <summary>
        /// Rebuilds the connection string on every call, so edited config values take effect on the
        /// next test without restarting.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                _SqlConnectionString = "Server={0};Database={1};User ID={2};Password={3};";
                _SqlConnectionString = string.Format(_SqlConnectionString, UpgraderConfig.Default.SQLServerIP, UpgraderConfig.Default.SQLServerDB, UpgraderConfig.Default.SQLUserID, UpgraderConfig.Default.SQLPassword);

                string sql="SELECT COUNT(0) FROM [sys_PackageTable]";
                // GetTable rethrows on any failure, so reaching the next line means the server,
                // database, credentials and table all worked.
                GetTable(sql,"sys_PackageTable");
                return true;
            }
            catch
            {
                // Every failure is logged and reported as false, including a missing
                // sys_PackageTable.
                UpgraderLog.AddLog("TestConnection失败!数据库连接失败，请检查与数据库的连接是否正确!");
                return false;
            }
        }

        internal DataTable GetUpgraderTable()
        {
            string sql ="SELECT VersionNo,UploadTime,UploadUser,UpgraderName FROM dbo.sys_UpgraderVersion ORDER BY VersionNo DESC";
            return GetTable(sql,"sys_UpgraderVersion");
        }

        /// <summary>
        /// Returns true when any row was removed. No matching row, or any exception, gives false.
        /// </summary>
        internal bool DeleteUpgrader(string VersionNo)
        {
            SqlConnection conn = null;
            try
            {
                string sql = "DELETE sys_UpgraderVersion WHERE VersionNo=@VersionNo";
                conn = new SqlConnection(_SqlConnectionString);
                SqlCommand cmd = new SqlCommand(sql, conn);
                // A null VersionNo is sent as an empty string, so it can match only rows whose
                // VersionNo is empty.
                cmd.Parameters.Add("@VersionNo", SqlDbType.NVarChar).Value = VersionNo ?? string.Empty;
                conn.Open();
                int num = cmd.ExecuteNonQuery();
                conn.Close();
                return (num > 0);
            }
            catch
            {
                if ((conn != null) && (conn.State != ConnectionState.Closed))
                {
                    conn.Close();
                }
                return false;
            }
        }

        public DataTable GetPackageTable()
        {
            string sql = "SELECT VersionNo,FileType,FileSize,CreationTime,Remark FROM sys_PackageTable ORDER BY VersionNo";
            // Omits FileBody, so listing packages does not pull file contents over the wire.
            return GetTable(sql,"sys_PackageTable");
        }

        public string GetServerUpgraderVersion()
        {
            // Picks by UploadTime rather than by VersionNo. The newest upload wins even if its
            // number is lower. Rows with a null or empty VersionNo are skipped.
            string sql = "SELECT TOP 1 VersionNo FROM [sys_UpgraderVersion] WHERE ISNULL(VersionNo,'')<>'' ORDER BY UploadTime DESC";
            DataTable table = GetTable(sql,"sys_UpgraderVersion");
            if (table.Rows.Count > 0)
            {
                return table.Rows[0]["VersionNo"].ToString();
            }
            // An empty string means no usable updater build exists. Errors are not mapped here;
            // they propagate from GetTable.
            return string.Empty;
        }

        public DataTable GetServerPackageFile()
        {
            // FilePath is a constant empty column that callers fill in locally. FileBody is left
            // out so only metadata is returned.
            string sql = "SELECT ISID,VersionNo,[FileName],'' AS FilePath,CreationTime,Remark FROM sys_PackageTable";
            return GetTable(sql,"sys_PackageTable");
        }

        public int UploadPackageFile(PackageFileInfo fileInfo)
        {
            // Also sets _SqlConnectionString, so this method works even if nothing else has
            // connected yet.
            if (!TestConnection())
            {
                return 0;
            }
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(_SqlConnectionString);
                conn.Open();
                SqlCommand cmd = new SqlCommand("INSERT INTO [dbo].[sys_PackageTable] (VersionNo,FileVersion,FileName,FileType,FileSize,FileBody,CreationTime,Remark) VALUES (@VersionNo,@FileVersion,@FileName,@FileType,@FileSize,@FileBody,@CreationTime,@Remark)", conn);
                cmd.Parameters.Add("@VersionNo", SqlDbType.VarChar).Value = fileInfo.VersionNo;
                cmd.Parameters.Add("@FileVersion", SqlDbType.VarChar).Value = fileInfo.FileVersion;
                cmd.Parameters.Add("@FileName", SqlDbType.VarChar).Value = fileInfo.FileName;
                cmd.Parameters.Add("@FileType", SqlDbType.VarChar).Value = fileInfo.FileType;
                cmd.Parameters.Add("@FileSize", SqlDbType.Decimal).Value = fileInfo.FileSize;
                cmd.Parameters.Add("@FileBody", SqlDbType.Image).Value = fileInfo.FileBody;
                cmd.Parameters.Add("@CreationTime", SqlDbType.DateTime).Value = fileInfo.CreationTime;
                cmd.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = fileInfo.Remark;
                cmd.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();

                // Reports the number of bytes stored. For example, a 2048-byte body returns 2048.
                // A zero-length body also returns 0, the same value as a failure.
                return fileInfo.FileBody.Length;
            }
            catch
            {
                if ((conn != null) && (conn.State != ConnectionState.Closed))
                {
                    conn.Close();
                    conn.Dispose();
                }
                return 0;
            }
        }

        public int UploadUpgrader(UpgraderFileInfo fileInfo)
        {
            if (!TestConnection())
            {
                return 0;
            }
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(_SqlConnectionString);
                conn.Open();
                // UploadTime comes from the server's GETDATE(), not the client clock.
                // GetServerUpgraderVersion and DownloadUpgrader order by this column, so a new
                // upload becomes the current build immediately.
                SqlCommand cmd = new SqlCommand("INSERT INTO [dbo].[sys_UpgraderVersion](FileBody,VersionNo,UploadTime,UploadUser,UpgraderName) VALUES (@FileBody,@VersionNo,GETDATE(),@UploadUser,@UpgraderName)", conn);
                cmd.Parameters.Add("@FileBody", SqlDbType.Image).Value = fileInfo.FileBody;
                cmd.Parameters.Add("@VersionNo", SqlDbType.VarChar).Value = fileInfo.VersionNo;
                cmd.Parameters.Add("@UploadUser", SqlDbType.VarChar).Value = fileInfo.UploadUser;
                cmd.Parameters.Add("@UpgraderName", SqlDbType.VarChar).Value = fileInfo.UpgraderName;
                cmd.ExecuteNonQuery();
                
                conn.Close();
                conn.Dispose();
                
                // Same return rule as UploadPackageFile: body length on success, 0 on any failure.
                // Unlike that method, failures here are also logged.
                return fileInfo.FileBody.Length;
            }
            catch
            {
                UpgraderLog.AddLog("(UploadUpgrader)SQL连接或提交数据失败!");
                if ((conn != null) && (conn.State != ConnectionState.Closed))
                {
                    conn.Close();
                    conn.Dispose();
                }
                return 0;
            }
        }

        /// <summary>
        /// Takes the same row as GetServerUpgraderVersion: the most recently uploaded build with a
        /// version number.
        /// </summary>
        public DataTable DownloadUpgrader()
        {
            // SELECT * includes FileBody, so the result carries the full binary of at most one
            // build.
            string sql = "SELECT TOP 1 * FROM dbo.sys_UpgraderVersion WHERE ISNULL(VersionNo,'')<>'' ORDER BY UploadTime DESC";
            return GetTable(sql,"sys_UpgraderVersion");
        }

        /// <summary>
        /// Matches on FileName alone, so several rows can come back when the same file was uploaded
        /// under different versions. Callers pick among them.
        /// </summary>
        public DataTable DownloadFile(string fileName)
        {
            string sql = "SELECT * FROM dbo.sys_PackageTable WHERE FileName=@FileName";
            try
            {
                using (SqlConnection conn = new SqlConnection(_SqlConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    // A null name is sent as an empty string rather than failing.
                    cmd.Parameters.Add("@FileName", SqlDbType.NVarChar).Value = fileName ?? string.Empty;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    DataTable dt = new DataTable("sys_PackageTable");
                    // Fill opens and closes the connection itself. The using block then disposes
                    // it.
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception)
            {
                // Any error yields an unnamed table with no rows and no columns. Callers must
                // check Rows.Count before reading a column by name.
                return new DataTable();
            }
        }

        /// <summary>
        /// Deletes by version, not by file, so every file of that version goes. Returns true when
        /// any row was deleted.
        /// </summary>
        public bool DeletePackage(string VersionNo)
        {
            SqlConnection conn = null;
            try
            {
                string sql = "DELETE sys_PackageTable WHERE VersionNo=@VersionNo";
                conn = new SqlConnection(_SqlConnectionString);
                SqlCommand cmd = new SqlCommand(sql, conn);
                // Null is treated as an empty string, the same as in DeleteUpgrader.
                cmd.Parameters.Add("@VersionNo", SqlDbType.NVarChar).Value = VersionNo ?? string.Empty;
                conn.Open();
                int num = cmd.ExecuteNonQuery();
                conn.Close();
                return (num > 0);
            }
            catch
            {
                if ((conn != null) && (conn.State != ConnectionState.Closed))
                {
                    conn.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike UploadPackageFile, this does not call TestConnection, does not catch exceptions,
        /// and stamps CreationTime with the client's DateTime.Now. It returns the affected row
        /// count, which is 1 after a successful insert.
        /// </summary>
        public int InsertPackage(string VersionNo, string FileVersion, string FileName, string FileType, decimal FileSize, byte[] FileBody,string remark)
        {
            using (SqlConnection conn = new SqlConnection(_SqlConnectionString))
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO [sys_PackageTable] ([VersionNo] ,[FileVersion] ,[FileName] ,[FileType] ,[FileSize] ,[FileBody] ,[CreationTime],[Remark])\r\n            VALUES (@VersionNo,@FileVersion,@FileName,@FileType ,@FileSize,@FileBody,@CreationTime,@Remark)", conn);
                // String parameters here are NVarChar with size 50, while UploadPackageFile sends
                // VarChar with no size.
                cmd.Parameters.Add("@VersionNo", SqlDbType.NVarChar, 50).Value = VersionNo;
                cmd.Parameters.Add("@FileVersion", SqlDbType.NVarChar, 50).Value = FileVersion;
                cmd.Parameters.Add("@FileName", SqlDbType.NVarChar, 50).Value = FileName;
                cmd.Parameters.Add("@FileType", SqlDbType.NVarChar, 50).Value = FileType;
                cmd.Parameters.Add("@FileSize", SqlDbType.Decimal).Value = FileSize;
                cmd.Parameters.Add("@FileBody", SqlDbType.Image).Value = FileBody;
                cmd.Parameters.Add("@CreationTime", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = remark;

                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Shared read path for TestConnection and the select methods. It runs sql as plain text,
        /// so callers pass fixed query strings only; parameterized lookups such as DownloadFile
        /// build their own command.
        /// </summary>
        public DataTable GetTable(string sql, string tableName)
        {
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(_SqlConnectionString);
                SqlCommand selectCommand = new SqlCommand(sql, conn);
                SqlDataAdapter da = new SqlDataAdapter(selectCommand);
                DataTable dt = new DataTable(tableName);
                // The adapter opens the closed connection for the fill. The explicit Close and
                // Dispose that follow release it.
                da.Fill(dt);
                conn.Close();
                conn.Dispose();
                return dt;
            }
            catch (Exception exception)
            {
                if ((conn != null) && (conn.State != ConnectionState.Closed))
                {
                    conn.Close();
                    conn.Dispose();
                }
                // Rethrows after cleanup. TestConnection relies on this to detect failure, and the
                // other public readers pass the exception on to their callers.
                throw exception;
            }
        }
    }
}
