/*
 * Makes a demo copy of a SQL Server database and registers it as a connection alias. Create reads
 * the source database name and server from the first line of a tab-separated Demo.Param.cfg file
 * next to the executable. It backs that database up into the server's backup directory, then
 * restores the backup under a newly generated name into the folder that holds master.mdf. Finally
 * it writes an XML alias file for the new catalog next to the executable. The dbname and server
 * fields are set by Create and read by AssemblyConnection, so that helper only gives a usable
 * string after Create has loaded them.
 */
using System;
using System.Xml;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cobra.Profile;

namespace Lorlalia.ReportLoader
{
    public class CreateDemoDb
    {
        private string dbname = string.Empty;
        private string server = string.Empty;

        public CreateDemoDb()
        { }

        public void Create()
        {
            string DemoConfig = System.Windows.Forms.Application.StartupPath + "\\Demo.Param.cfg";

            string delimeter = "\t";
            // The file is read with the Windows-1250 code page.
            System.IO.StreamReader file = new System.IO.StreamReader(DemoConfig, System.Text.Encoding.GetEncoding(1250));
            string content = file.ReadToEnd();
            string[] lines = Regex.Split(content, Environment.NewLine);
            // Only the first line is used, and its first field is the source database and its
            // second the server. A line with fewer than two tab-separated fields makes the
            // indexing below throw.
            string[] values = lines[0].Replace("\r\t", "\n").Split(delimeter.ToCharArray());
          
            dbname = values[0];
            server = values[1];

            string newdbname=NewDatabaseName();
            ConfigDataSet AliasDataSet = new ConfigDataSet();

            using (SqlConnection connection = new SqlConnection())
            {
                try
                {
                    connection.ConnectionString =AssemblyConnection();
                    connection.Open();
                    // The script takes the data folder as the part of master's physical path
                    // before "master.mdf", so "C:\Data\master.mdf" gives "C:\Data\". It reads
                    // BackupDirectory from the instance registry and backs up @database there with
                    // NOINIT, which appends to an existing file. It then looks up the logical
                    // names of the source's data and log files and restores the backup as
                    // @newdbname. MOVE relocates those files to <newdbname>.mdf and
                    // <newdbname>_log.LDF.
                    string dbQuery = "DECLARE @datadir nvarchar(4000), @cloneDb nvarchar(1024), @cloneLog nvarchar(1024), @path NVARCHAR(4000),@running NVARCHAR(4000);\n"   +
                     "SELECT @datadir = SUBSTRING(physical_name, 1, CHARINDEX(N'master.mdf', LOWER(physical_name)) - 1) FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1\n" +
                     "EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\\Microsoft\\MSSQLServer\\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';\n" +
                     " SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@path + '\\' + @backupfilename, '''', '''''') + '''' + ' WITH NOFORMAT, NOINIT, NAME = N''' + REPLACE(@database + @backupname, '''', '''''') + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'\n" +
                     "EXECUTE (@running);\n" + "SELECT  @cloneDb = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'ROWS'\n" +
                 "SELECT  @cloneLog = name FROM sys.master_files WHERE database_id = DB_ID(@database) AND type_desc = 'LOG'\n" +
                 "SET @running = 'RESTORE DATABASE [' + @newdbname + '] FROM DISK = N''' + @path + '\\' + @backupfilename + ''' WITH  FILE = 1,' + 'MOVE N''' + @cloneDb + ''' TO N''' + @datadir + '\\' + @newdbname + '.mdf''' + ', MOVE N''' + @cloneLog + ''' TO N''' + @datadir + '\\' + @newdbname + '_log.LDF''' + ',  NOUNLOAD,  STATS = 10'\n" +
                 "EXECUTE (@running);";

                    using (SqlCommand command = new SqlCommand(dbQuery, connection))
                    {
                        // The value is in seconds and covers both the backup and the restore in
                        // one call.
                        command.CommandTimeout = 10000;
                        command.Parameters.AddWithValue("@database", dbname);
                        command.Parameters.AddWithValue("@backupname", " - Full Cobra.Db.Creator Backup");

                        // Date parts are not zero-padded, so month 3, day 7, hour 9 and minute 5
                        // give the suffix "3795".
                        command.Parameters.AddWithValue("@backupfilename", dbname+"_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".bak");
                        command.Parameters.AddWithValue("@newdbname", newdbname);
                        command.ExecuteNonQuery();
                    }

                    connection.Close();

                    // The set is cleared before the one new row is added, so the file lists only
                    // the new demo alias.
                    AliasDataSet.Alias.Clear();
                    ConfigDataSet.AliasRow AliasRow;
                    AliasRow = AliasDataSet.Alias.NewAliasRow();

                    AliasRow.Name = "Demo adatbázis";
                    AliasRow.Server = server;
                    AliasRow.Catalog = newdbname;
                    AliasRow.OneUser = true;
                    AliasRow.ForeignLicense = false;
                    AliasRow.Authentication = 0;
                    AliasRow.Password = "<encrypted-alias-password>";
                    AliasDataSet.Alias.AddAliasRow(AliasRow);

                    // The file name appends ".alias" to the full executable path, for example
                    // "Loader.exe.alias". XmlTextWriter opened on a path replaces any existing
                    // file there.
                    string filename=string.Format("{0}.{1}",Application.ExecutablePath,"alias");
                    using (XmlTextWriter _xmlw = new XmlTextWriter(filename, Encoding.UTF8))
                    {
                        _xmlw.Formatting = Formatting.Indented;
                        // Passing true writes standalone="yes" in the XML declaration.
                        _xmlw.WriteStartDocument(true);
                        _xmlw.WriteComment("Cobra configuration file");
                        _xmlw.WriteStartElement("configuration");
                        _xmlw.WriteStartElement("Aliases");
                        foreach (DataRow _localdr in AliasDataSet.Alias.Rows)
                        {
                            _xmlw.WriteStartElement("Alias");
                            foreach (DataColumn _localdc in AliasDataSet.Alias.Columns)
                            {
                                // DBNull and empty values are skipped, so only columns with a
                                // value become attributes. Booleans are written as "True" or
                                // "False" through ToString.
                                if (DBNull.Value.Equals(_localdr[_localdc])) continue;
                                string _columnvalue = _localdr[_localdc].ToString();
                                if (String.IsNullOrEmpty(_columnvalue)) continue;
                                _xmlw.WriteAttributeString(_localdc.ColumnName, _columnvalue);
                            }
                            _xmlw.WriteEndElement();
                        }

                        // These two calls close Aliases and then configuration, in that order.
                        _xmlw.WriteEndElement();
                        _xmlw.WriteEndElement();
                        _xmlw.WriteEndDocument();
                        _xmlw.Flush();
                        _xmlw.Close();
                    }
                }
                catch (Exception excep)
                {
                    // Only the message of the original error is passed on to the caller.
                    throw new Exception(excep.Message);
                }
            }
        }

        /// <summary>
        /// Connects to the source database with the SQL login of the program's DemoDbUserID and
        /// DemoDbPassword settings. The connect timeout is 150 seconds.
        /// </summary>
        private string AssemblyConnection()
        {
            SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
            connectionBuilder.Clear();
            connectionBuilder.DataSource = server;
            // The initial catalog is the source database that the script backs up.
            connectionBuilder.InitialCatalog = dbname;
            connectionBuilder.ConnectTimeout = 150;
            connectionBuilder.IntegratedSecurity = false;
            connectionBuilder.UserID = System.Configuration.ConfigurationManager.AppSettings["DemoDbUserID"];
            connectionBuilder.Password = System.Configuration.ConfigurationManager.AppSettings["DemoDbPassword"];
        
            return connectionBuilder.ConnectionString;
        }

        private string NewDatabaseName()
        {
            Random random = new Random();
            // The name is "CX", the two-digit month and day, and a random number from 100 to 998
            // (the upper bound of Next is exclusive). For example, 7 March with 512 gives
            // "CX0307512". Names made on the same day differ only in the random part.
            return "CX" + DateTime.Today.Month.ToString("00") + DateTime.Today.Day.ToString("00") + random.Next(100, 999).ToString();
        }



    }
}
