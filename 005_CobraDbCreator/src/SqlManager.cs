/*
 * Static helper that runs SQL Server administration commands for the database creator: listing
 * catalogs, testing whether a database exists or has tables, reading a backup file as bytes,
 * listing last full backups, backing up, cloning by backup and restore, restoring, and reading a
 * schema revision. Each operation opens its own connection built by GetConnectionString from the
 * shared static properties, so those properties must be set first. Caught exceptions become a
 * message in LastErrorMessage, with each ". " turned into a line break, and the method returns
 * false, null, 0 or that message instead of rethrowing.
 */
using Cobra.Util;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Cobra.Db.Creator {
	public static class SqlManager {

		public static AppSettings appSettings = new AppSettings();

		public static string SqlUser { get; set; }
		public static string SqlPassword { get; set; }
		public static bool TrustedConnection { get; set; }
		public static string ServerName { get; set; }
		public static string InitialCatalog { get; set; }

		public static int Port { get; set; }
		public static int TimeOut { get; set; }

		/// <summary>
		/// GetExistingDatabases appends to this list without creating or clearing it, so a caller
		/// must assign a list first, and repeated calls add the same names again.
		/// </summary>
		public static List<string> ServerCatalogs { get; set; }
		public static bool CustomScriptNeeded { get; set; }
		public static string LastErrorMessage { get; set; }

		/// <summary>
		/// Each read builds a new, unopened connection from the current settings; the caller owns
		/// it and must dispose it.
		/// </summary>
		public static SqlConnection Connection => new SqlConnection(GetConnectionString());

		public static string GetConnectionString() {
			SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder();
			scsb.Clear();
			scsb.DataSource = ServerName;
			scsb.InitialCatalog = InitialCatalog;
			// A TimeOut of 0 keeps the builder's default connect timeout; any other value, for
			// example 30, is written as a connect timeout of 30 seconds.
			if (0 == TimeOut)
				scsb.Remove("Connect Timeout");
			else
				scsb.ConnectTimeout = TimeOut;
			scsb.IntegratedSecurity = TrustedConnection;
			// With integrated security the SQL login and password are left out of the string
			// entirely.
			if (!TrustedConnection) {
				scsb.UserID = SqlUser;
				scsb.Password = SqlPassword;
			}
			return scsb.ConnectionString;
		}

		internal static bool GetExistingDatabases() {
			LastErrorMessage = string.Empty;
			bool retval = false;
			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// The four system databases are filtered out, so only user catalogs reach
					// ServerCatalogs.
					using (var command = new SqlCommand("select [name] from [master].[sys].[databases] where name not in ('master', 'tempdb', 'model', 'msdb')", connection))
					using (var reader = command.ExecuteReader())
						while (reader.Read())
							ServerCatalogs.Add((string)reader["name"]);
					connection.Close();
					retval = true;
				}
				catch (Exception ex) {
					// A message such as "Login failed. Check the name." is split into two lines
					// for display.
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			return retval;
		}

		internal static bool DatabaseEmpty(string dbname) {
			bool retval = false;

			// The name is bracket-quoted with each ] doubled, so a]b becomes [a]]b]; USE switches
			// the batch to that database so INFORMATION_SCHEMA describes it. Only base tables are
			// counted, so a database holding only views counts as empty.
			string innerSql = string.Format(@"USE [{0}];
						 SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE'", dbname?.Replace("]", "]]"));
			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					using (var command = new SqlCommand(innerSql, connection)) {
						command.CommandTimeout = 1000;
						var obj = command.ExecuteScalar();
						// True only for an integer count of zero; a failure also returns false,
						// and LastErrorMessage is not cleared beforehand in this method.
						if (obj is int)
							if ((int)obj == 0) {
								retval = true;
							}
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			return retval;
		}

		internal static bool DatabaseExists(string dbname) {
			bool retval = false;
			LastErrorMessage = string.Empty;
			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// LIKE makes % and _ inside dbname act as wildcards; a null name is sent as an
					// empty pattern, which matches no database name.
					using (var command = new SqlCommand("select [name] from [master].[sys].[databases] where name like @name", connection)) {
						command.Parameters.AddWithValue("@name", dbname ?? string.Empty);
						using (var reader = command.ExecuteReader()) {
							// One matching row is enough; its name is only written to debug
							// output.
							if (reader.Read() && (reader.FieldCount > 0) && reader.HasRows) {
								retval = true;
								System.Diagnostics.Debug.Print((string)reader["name"]);
							}
							reader.Close();
						}
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			return retval;
		}

		internal static byte[] GetDatabaseBackup(string dbpath) {
			LastErrorMessage = string.Empty;
			byte[] retval = null;
			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// OPENROWSET BULK reads the file as the SQL Server service on the server
					// machine, not on the client, and SINGLE_BLOB returns the whole file as one
					// binary column; single quotes in the path are doubled for the literal.
					using (var command = new SqlCommand("SELECT * FROM OPENROWSET(BULK '" + dbpath?.Replace("'", "''") + "', SINGLE_BLOB) AS x", connection)) {
						command.CommandTimeout = 10000;
						using (var reader = command.ExecuteReader()) {
							if (reader.Read() && (reader.FieldCount > 0) && reader.HasRows) {
								retval = (byte[])reader[0];
							}
							reader.Close();
						}
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			return retval;
		}

		internal static DataView ReadLastBackups() {
			DataSet myDataSet = new DataSet();
			// For each user database in SIMPLE recovery, picks the newest full (type D), non
			// copy-only backup by ROW_NUMBER ordinal 1; databases without one get NULL columns
			// from the left join. Size is shown in MB with two decimals, so 5242880 bytes becomes
			// "5.00 MB".
			string query = @"SELECT db.name, lastbackup.LastBackupFileName, lastbackup.LastBackupDatetime, case when LastBackupSize IS NULL THEN NULL ELSE cast(cast(round(isnull(LastBackupSize,0) / (1024 * 1024), 2)as decimal (18,2)) as nvarchar) + ' MB' END AS LastBackupSize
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

			using (var adapter = new SqlDataAdapter()) {
				using (var connection = new SqlConnection()) {
					try {
						connection.ConnectionString = GetConnectionString();
						connection.Open();
						using (var command = new SqlCommand(query, connection)) {
							command.CommandTimeout = 10000;
							adapter.SelectCommand = command;
							adapter.Fill(myDataSet, "LastBackups");
						}
						connection.Close();
					}
					catch (Exception ex) {
						LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
					}
				}
				// When the query fails Fill never runs, the data set has no tables and null is
				// returned.
				if (myDataSet.Tables.Count > 0) {
						return myDataSet.Tables["LastBackups"].DefaultView;
				}
				return null;
			}
		}

		internal static string BackupDatabase(string dbname) {
			LastErrorMessage = string.Empty;

			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// The BACKUP statement is built dynamically because database names cannot be
					// parameters there; QUOTENAME and doubled quotes keep the name and path inside
					// their literals, and NOINIT appends to an existing file of the same name.
					string query = @"DECLARE @path NVARCHAR(4000)
DECLARE @running NVARCHAR(4000)
EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';
SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@backupfilename, '''', '''''') + '''' +
' WITH NOFORMAT, NOINIT, NAME = N''' + REPLACE(@database + @backupname, '''', '''''') + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'
EXECUTE (@running);";
					using (var command = new SqlCommand(query, connection)) {
						command.CommandTimeout = 10000;

						command.Parameters.AddWithValue("@database", dbname);
						command.Parameters.AddWithValue("@backupname", " - Full Cobra.Db.Creator Backup");
						// Date parts are not zero-padded, so month 1 day 11 and month 11 day 1
						// both produce "111" in the file name.
						command.Parameters.AddWithValue("@backupfilename", dbname + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak");

						command.ExecuteNonQuery();
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			// An empty string means success; otherwise the formatted error text is returned.
			return LastErrorMessage;
		}

		/// <param name="dbname">dbname database to clone</param>
		/// <param name="newdbname">new database name</param>
		internal static bool BackupAndRestoreDatabase(string dbname, string newdbname) {
			bool retval = false;
			LastErrorMessage = string.Empty;

			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// Clones by backing up to the server's BackupDirectory from the registry, then
					// restoring under the new name; the logical data and log file names of the
					// source are moved to files named after the new database under the folder
					// holding master.mdf.
					string query = @"DECLARE @datadir nvarchar(4000), @cloneDb nvarchar(1024), @cloneLog nvarchar(1024), @path NVARCHAR(4000),@running NVARCHAR(4000);
SELECT @datadir = SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1) FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1
EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';
 SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@path + '\' + @backupfilename, '''', '''''') + '''' + ' WITH NOFORMAT, NOINIT, NAME = N''' + REPLACE(@database + @backupname, '''', '''''') + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'
EXECUTE (@running);
SELECT  @cloneDb = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'ROWS'
SELECT  @cloneLog = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'LOG'
SET @running = 'RESTORE DATABASE ' + QUOTENAME(@newdbname) + ' FROM DISK = N''' + REPLACE(@path + '\' + @backupfilename, '''', '''''') + ''' WITH  FILE = 1,' + 'MOVE N''' + REPLACE(@cloneDb, '''', '''''') + ''' TO N''' + REPLACE(@datadir + '\' + @newdbname + '.mdf', '''', '''''') + '''' + ', MOVE N''' + REPLACE(@cloneLog, '''', '''''') + ''' TO N''' + REPLACE(@datadir + '\' + @newdbname + '_log.LDF', '''', '''''') + '''' + ',  NOUNLOAD,  STATS = 10'
EXECUTE (@running);";

					using (var command = new SqlCommand(query, connection)) {
						command.CommandTimeout = 10000;

						command.Parameters.AddWithValue("@database", dbname);
						command.Parameters.AddWithValue("@backupname", " - Full Cobra.Db.Creator Backup");
						command.Parameters.AddWithValue("@backupfilename", dbname + "_" + DateTime.Now.Year.ToString() +
							DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak");
						command.Parameters.AddWithValue("@newdbname", newdbname);

						command.ExecuteNonQuery();
						retval = true;
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}

			// retval is true only when the backup and restore commands completed without an
			// exception.
			return retval;
		}

		internal static string RestoreDatabase(string backdbname, string dbname) {
			LastErrorMessage = string.Empty;

			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					// MOVE names the logical files that the database has now (a clone keeps its
					// source's names); a database without files gives dbname and dbname_log.
					string query = @"DECLARE @datadir nvarchar(4000), @running NVARCHAR(4000), @logicalDb nvarchar(1024), @logicalLog nvarchar(1024);
SELECT @datadir = SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1) FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1
SELECT  @logicalDb = name FROM sys.master_files WHERE database_id = DB_ID(@dbname) AND type_desc = 'ROWS'
SELECT  @logicalLog = name FROM sys.master_files WHERE database_id = DB_ID(@dbname) AND type_desc = 'LOG'
SET @running = 'RESTORE DATABASE ' + QUOTENAME(@dbname) + ' FROM DISK = N''' + REPLACE(@backupfilename, '''', '''''') + ''' WITH  FILE = 1,' + 
				  'MOVE N''' + REPLACE(ISNULL(@logicalDb, @dbname), '''', '''''') + ''' TO N''' + REPLACE(@datadir + @dbname + '.mdf', '''', '''''') + '''' + ', 
				   MOVE N''' + REPLACE(ISNULL(@logicalLog, @logname), '''', '''''') + ''' TO N''' + REPLACE(@datadir + @logname + '.LDF', '''', '''''') + '''' + ',  NOUNLOAD,  STATS = 10'
EXECUTE (@running);";

					using (var command = new SqlCommand(query, connection)) {
						command.CommandTimeout = 10000;
						command.Parameters.AddWithValue("@dbname", dbname);
						command.Parameters.AddWithValue("@backupfilename", backdbname);
						// dbname_log names the physical log file and is the logical name used when
						// the database does not exist yet.
						command.Parameters.AddWithValue("@logname", dbname + "_log");
						command.ExecuteNonQuery();
					}
					connection.Close();
				}
				catch (Exception ex) {
					LastErrorMessage = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}

			// An empty string means the restore completed; otherwise the formatted error text is
			// returned.
			return LastErrorMessage;
		}

		#region Database Version
		/// <summary>
		/// return the database version from a database in the database
		/// </summary>
		/// <param name="catalog">the name of the database</param>
		internal static int GetDatabaseVersion(string catalog) {
			int retval = 0;
			// Same bracket quoting as DatabaseEmpty; the batch returns the highest Revision from
			// DatabaseRevision, or 0 when that table is absent.
			string query = "USE [" + catalog?.Replace("]", "]]") + "];\n";
			query += "IF (SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DatabaseRevision') > 0 BEGIN SELECT max(Revision) from DatabaseRevision END  ELSE BEGIN SELECT 0 END";
			string message = string.Empty;
			using (var connection = new SqlConnection()) {
				try {
					connection.ConnectionString = GetConnectionString();
					connection.Open();
					using (var command = new SqlCommand(query, connection)) {
						var obj = command.ExecuteScalar();
						// An empty DatabaseRevision table yields NULL and a non-int column yields
						// another type, so both leave the result at 0.
						if (obj is int) {
							retval = (int)obj;
						}
					}
					connection.Close();
				}
				catch (Exception ex) {
					// The error text stays in this local variable and never reaches
					// LastErrorMessage, so a failure is seen by the caller only as version 0.
					message = ex.Message.Replace(". ", "." + Environment.NewLine);
				}
			}
			return retval;
		}
		#endregion
	}
}
