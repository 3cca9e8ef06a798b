/*
 * Holds SQL Server connection settings in static properties and runs administrative queries
 * against the configured server. GetConnectionString turns the properties into a connection
 * string, and every query method opens its own connection with it, runs one batch and closes it.
 * Most methods catch any exception, write its text to LastErrorMessage and return false, null or
 * zero, so callers check the return value and then read the message. The static appSettings field
 * loads the saved configuration into the properties when the type is initialized.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Lorlalia.Util
{
    public static class SqlManager
    {
        #region Static Properties

        static string _sqlUser;
        public static string SqlUser
        {
            get { return SqlManager._sqlUser; }
            set { SqlManager._sqlUser = value; }
        }
        static string _sqlPassword;
        public static string SqlPassword
        {
            get { return SqlManager._sqlPassword; }
            set { SqlManager._sqlPassword = value; }
        }
        static bool _trustedConnection;
        public static bool TrustedConnection
        {
            get { return SqlManager._trustedConnection; }
            set { SqlManager._trustedConnection = value; }
        }
        static string _serverName;
        public static string ServerName
        {
            get { return SqlManager._serverName; }
            set { SqlManager._serverName = value; }
        }
        static string _initialCatalog;
        public static string InitialCatalog
        {
            get { return SqlManager._initialCatalog; }
            set { SqlManager._initialCatalog = value; }
        }
        static int _port;
        public static int Port
        {
            get { return SqlManager._port; }
            set { SqlManager._port = value; }
        }
        static int _timeOut;
        public static int TimeOut
        {
            get { return SqlManager._timeOut; }
            set { SqlManager._timeOut = value; }
        }

        /// <summary>
        /// Filled by GetExistingDatabases, which appends to the list held here; there is no
        /// initializer, so a list must be assigned before that call.
        /// </summary>
        static List<string> _serverCatalogs;
        public static List<string> ServerCatalogs
        {
            get { return SqlManager._serverCatalogs; }
            set { SqlManager._serverCatalogs = value; }
        }

        /// <summary>
        /// Persisted by AppSettings, which defaults it to true when the file lacks the element.
        /// </summary>
        static bool _customScriptNeeded;
        public static bool CustomScriptNeeded
        {
            get { return SqlManager._customScriptNeeded; }
            set { SqlManager._customScriptNeeded = value; }
        }

        /// <summary>
        /// Error text from the last failing call, with each ". " turned into a period and line
        /// break, so "Login failed. Check user." becomes two lines.
        /// </summary>
        static string _lastErrorMessage;
        public static string LastErrorMessage
        {
            get { return SqlManager._lastErrorMessage; }
            set { SqlManager._lastErrorMessage = value; }
        }
        #endregion Static Properties

        /// <summary>
        /// Each read returns a new, unopened connection; the caller opens and disposes it.
        /// </summary>
        public static SqlConnection Connection
        {
            get
            {
                return new SqlConnection(GetConnectionString());
            }
        }

        /// <summary>
        /// Builds the string from the static properties alone. For example, server srv, catalog Db,
        /// timeout 0 and trusted gives Data Source=srv;Initial Catalog=Db;Integrated Security=True.
        /// </summary>
        public static string GetConnectionString()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.Clear();

            b.DataSource = ServerName;
            b.InitialCatalog = InitialCatalog;
            // Zero means no Connect Timeout key, so the client default applies; any other value is
            // passed as seconds.
            if (0 == TimeOut)
                b.Remove("Connect Timeout");
            else
                b.ConnectTimeout = TimeOut;

            // With integrated security the stored user and password are left out of the string.
            b.IntegratedSecurity = TrustedConnection;
            if (!TrustedConnection)
            {
                b.UserID = SqlManager.SqlUser;
                b.Password = SqlManager.SqlPassword;
            }

            return b.ConnectionString;
        }

        /// <summary>
        /// Lists the user databases on the server into ServerCatalogs and returns true if the query
        /// ran. A null ServerCatalogs makes the Add throw, which is caught and reported as false.
        /// </summary>
        internal static bool GetExistingDatabases()
        {
            LastErrorMessage = string.Empty;
            bool result = false;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    // The four system databases are excluded by name.
                    using (SqlCommand cmd = new SqlCommand("select [name] from [master].[sys].[databases] where name not in ('master', 'tempdb', 'model', 'msdb')", connection))
                    {
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Names are appended, so entries from an earlier call stay in the
                                // list.
                                ServerCatalogs.Add((string)reader["name"]);
                            }
                            reader.Close();
                        }
                    }
                    connection.Close();
                    result = true;
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns true only when the catalog is reachable and has zero base tables; errors and
        /// non-int results give false.
        /// </summary>
        internal static bool DatabaseEmpty(string dbname)
        {
            bool result = false;
            // The name goes inside brackets with each ] doubled, so a]b becomes [a]]b]. The batch
            // switches to that database, then counts its tables.
            string query = string.Format(@"USE [{0}];
						 SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE'", (dbname ?? string.Empty).Replace("]", "]]"));
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand(query, connection))
                    {
                        // Allows up to 1000 seconds for the count.
                        cmd.CommandTimeout = 1000;
                        object o = cmd.ExecuteScalar();
                        if (o is int)
                        {
                            if ((int)o == 0)
                                result = true;
                        }
                    }
                    connection.Close();
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return result;
        }

        /// <summary>
        /// Matches with LIKE, so % and _ in the name act as wildcards: test% is true when any
        /// database name starts with test. One matching row is enough for true.
        /// </summary>
        internal static bool DatabaseExists(string dbname)
        {
            bool result = false;
            LastErrorMessage = string.Empty;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand("select [name] from [master].[sys].[databases] where name like @name", connection))
                    {
                        cmd.Parameters.AddWithValue("@name", dbname ?? string.Empty);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                if (reader.FieldCount > 0 && reader.HasRows)
                                {
                                    result = true;
                                    // Debug.Print is compiled only into debug builds.
                                    System.Diagnostics.Debug.Print((string)reader["name"]);
                                }
                            }
                            reader.Close();
                        }
                    }
                    connection.Close();
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads a whole file from the SQL Server machine's file system into memory, so dbpath is
        /// resolved on the server, not the client. Returns null on failure or when no row comes
        /// back.
        /// </summary>
        internal static byte[] GetDatabaseBackup(string dbpath)
        {
            LastErrorMessage = string.Empty;
            byte[] result = null;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    // Single quotes are doubled because the path is spliced into a string literal.
                    // SINGLE_BLOB returns the file as one varbinary column in one row.
                    using (SqlCommand cmd = new SqlCommand("SELECT * FROM OPENROWSET(BULK '" + (dbpath ?? string.Empty).Replace("'", "''") + "', SINGLE_BLOB) AS x", connection))
                    {
                        cmd.CommandTimeout = 10000;
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                if (reader.FieldCount > 0 && reader.HasRows)
                                {
                                    result = (byte[])reader[0];
                                }
                            }
                            reader.Close();
                        }
                    }
                    connection.Close();
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a view with one row per user database in the SIMPLE recovery model, giving its
        /// latest full backup file, start time and size, or null if the query failed.
        /// </summary>
        internal static System.Data.DataView ReadLastBackups()
        {
            DataSet dataSet = new DataSet();
            // The inner query numbers full ('D'), non-copy-only backups per database newest first
            // and keeps number 1. The LEFT JOIN keeps databases never backed up, with NULL backup
            // columns. Size is shown in megabytes to two decimals, so 52428800 bytes gives 50.00
            // MB.
            const string query = @"SELECT db.name, lastbackup.LastBackupFileName, lastbackup.LastBackupDatetime, case when LastBackupSize IS NULL THEN NULL ELSE cast(cast(round(isnull(LastBackupSize,0) / (1024 * 1024), 2)as decimal (18,2)) as nvarchar) + ' MB' END AS LastBackupSize
FROM sys.databases db
LEFT OUTER JOIN 
(SELECT  DatabaseName = x.database_name,
LastBackupFileName = x.physical_device_name,
LastBackupDatetime = x.backup_start_date,
LastBackupSize = x.backup_size
FROM (  SELECT  bs.database_name,
bs.backup_start_date, bs.backup_size,
bmf.physical_device_name,
Ordinal = ROW_NUMBER() OVER( PARTITION BY bs.database_name ORDER BY bs.backup_start_date DESC )
FROM  msdb.dbo.backupmediafamily bmf
JOIN msdb.dbo.backupmediaset bms ON bmf.media_set_id = bms.media_set_id
JOIN msdb.dbo.backupset bs ON bms.media_set_id = bs.media_set_id
WHERE   bs.[type] = 'D'
AND bs.is_copy_only = 0 ) x
WHERE x.Ordinal = 1) lastbackup ON lastbackup.DataBaseName = db.Name
WHERE name not in ('master', 'tempdb', 'model', 'msdb') AND db.recovery_model_desc = 'SIMPLE';";

            using (SqlDataAdapter dataAdapter = new SqlDataAdapter())
            {
                using (SqlConnection connection = new SqlConnection())
                {
                    try
                    {
                        connection.ConnectionString = GetConnectionString();
                        connection.Open();
                        using (var cmd = new SqlCommand(query, connection))
                        {
                            cmd.CommandTimeout = 10000;
                            dataAdapter.SelectCommand = cmd;
                            dataAdapter.Fill(dataSet, "LastBackups");
                        }
                        connection.Close();
                    }
                    catch (Exception ex)
                    {
                        LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                    }
                }
                // If the connection or query failed before Fill created the LastBackups table, no
                // table exists and null is returned.
                if (dataSet.Tables.Count > 0) return dataSet.Tables["LastBackups"].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// Runs a full backup of dbname through dynamic SQL and returns true when the batch
        /// completes without an exception.
        /// </summary>
        internal static bool BackupDatabase(string dbname)
        {
            bool result = false;
            LastErrorMessage = string.Empty;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    #region Backup
                    // BACKUP cannot take its database name or file as parameters, so the statement
                    // is assembled as text. QUOTENAME brackets the database, and doubled quotes
                    // keep names with apostrophes inside their literals. NOINIT appends to an
                    // existing file instead of overwriting it.
                    string query = @"DECLARE @path NVARCHAR(4000)
DECLARE @running NVARCHAR(4000)
EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';
SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@backupfilename, '''', '''''') + '''' +
' WITH NOFORMAT, NOINIT, NAME = N''' + REPLACE(@database + @backupname, '''', '''''') + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'
EXECUTE (@running);";
                    #endregion Backup

                    using (SqlCommand cmd = new SqlCommand(query, connection))
                    {
                        cmd.CommandTimeout = 10000;
                        cmd.Parameters.AddWithValue("@database", dbname);
                        cmd.Parameters.AddWithValue("@backupname", " - Full Cobra.Db.Creator Backup");
                        // The file name is dbname, an underscore, then year, month, day, hour and
                        // minute with no zero padding. So month 3, day 5, hour 9 and minute 7 add
                        // 3597 after the year.
                        cmd.Parameters.AddWithValue("@backupfilename", dbname + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak");
                        cmd.ExecuteNonQuery();
                    }
                    connection.Close();
                    result = true;
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies dbname to a new database newdbname by backing it up into the instance's backup
        /// directory and restoring that file under the new name; true means the whole batch ran.
        /// </summary>
        internal static bool BackupAndRestoreDatabase(string dbname, string newdbname)
        {
            bool result = false;
            LastErrorMessage = string.Empty;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    #region Backup

                    // The data directory is cut from the physical path of master's first file just
                    // before master.mdf, and the backup directory comes from the instance
                    // registry. The backup must finish before RESTORE reads the same file. The
                    // source's logical data and log names are looked up so MOVE can place the copy
                    // in new .mdf and _log.LDF files rather than the source's physical files,
                    // which are in use.
                    string query = @"DECLARE @datadir nvarchar(4000), @cloneDb nvarchar(1024), @cloneLog nvarchar(1024), @path NVARCHAR(4000),@running NVARCHAR(4000);
SELECT @datadir = SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1) FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1
EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';
 SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@path + '\' + @backupfilename, '''', '''''') + '''' + ' WITH NOFORMAT, NOINIT, NAME = N''' + REPLACE(@database + @backupname, '''', '''''') + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'
EXECUTE (@running);
SELECT  @cloneDb = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'ROWS'
SELECT  @cloneLog = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'LOG'
SET @running = 'RESTORE DATABASE ' + QUOTENAME(@newdbname) + ' FROM DISK = N''' + REPLACE(@path + '\' + @backupfilename, '''', '''''') + ''' WITH  FILE = 1,' + 'MOVE N''' + REPLACE(@cloneDb, '''', '''''') + ''' TO N''' + REPLACE(@datadir + '\' + @newdbname + '.mdf', '''', '''''') + '''' + ', MOVE N''' + REPLACE(@cloneLog, '''', '''''') + ''' TO N''' + REPLACE(@datadir + '\' + @newdbname + '_log.LDF', '''', '''''') + '''' + ',  NOUNLOAD,  STATS = 10'
EXECUTE (@running);";

                    #endregion Backup

                    using (SqlCommand cmd = new SqlCommand(query, connection))
                    {
                        cmd.CommandTimeout = 10000;
                        cmd.Parameters.AddWithValue("@database", dbname);
                        cmd.Parameters.AddWithValue("@backupname", " - Full Cobra.Db.Creator Backup");
                        // Same unpadded timestamp name as in BackupDatabase; the batch prefixes it
                        // with the registry backup directory.
                        cmd.Parameters.AddWithValue("@backupfilename", dbname + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak");
                        cmd.Parameters.AddWithValue("@newdbname", newdbname);
                        cmd.ExecuteNonQuery();
                    }
                    connection.Close();
                    result = true;
                }
                catch (Exception ex)
                {
                    LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the highest Revision in the catalog's DatabaseRevision table. It returns 0 when
        /// that table is absent or empty, when the value is not an int, or when the query fails,
        /// and errors do not reach LastErrorMessage.
        /// </summary>
        internal static int GetDatabaseVersion(string catalog)
        {
            int ret = 0;
            // Bracket quoting with ] doubled, as in DatabaseEmpty.
            string query = "USE [" + (catalog ?? string.Empty).Replace("]", "]]") + "];\n";
            query += "IF (SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DatabaseRevision') > 0 BEGIN SELECT max(Revision) from DatabaseRevision END  ELSE BEGIN SELECT 0 END";

            string errorMessage = string.Empty;
            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString = GetConnectionString();
                    connection.Open();
                    using (SqlCommand cmd = new SqlCommand(query, connection))
                    {
                        object val = cmd.ExecuteScalar();
                        if (val is int)
                        {
                            ret = (int)val;
                        }
                    }
                    connection.Close();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
                }
            }
            return ret;
        }

        /// <summary>
        /// Its initializer constructs AppSettings, whose constructor loads the .cfg file into the
        /// properties above, so the saved settings are in place once this type is initialized.
        /// </summary>
        public static AppSettings appSettings = new AppSettings();
    }
}
