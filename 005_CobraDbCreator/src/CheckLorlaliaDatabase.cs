/*
 * Attaches the Lorlalia database from existing files in a Db folder beside the executable, and
 * creates a login and a db_owner user for it. Both methods open SqlManager.Connection, run one SQL
 * batch and close the connection. Any error reaches the caller as a new Exception carrying only
 * the original message.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Cobra.Db.Creator
{
    public class CheckLorlaliaDatabase
    {
        public void VerifyDatabase()
        {
            try
            {

                // The data and log files are expected at <exe folder>\Db\Lorlalia.mdf and <exe
                // folder>\Db\Lorlalia_log.ldf.
                string initialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                SqlConnection cn = SqlManager.Connection;
                cn.Open();
                // FILENAME in CREATE DATABASE cannot take a variable, so the statement is built as
                // text and run with EXEC. The paths are inserted as string literals with their quotes doubled.
                string sqlCommand = @"DECLARE @sql nvarchar(max)
								SELECT 
								@sql = 'CREATE DATABASE [Lorlalia] ON 
								PRIMARY ( NAME = ''Lorlalia'', FILENAME = ''' + replace(@DataFilePath, '''', '''''') + ''') 
								LOG ON ( NAME = ''Lorlalia_log'', FILENAME = ''' + replace(@LogFilePath, '''', '''''') + ''') FOR ATTACH'
								EXEC (@sql);";
                using (SqlCommand cmd = new SqlCommand(sqlCommand, cn))
                {
                    // CommandTimeout is in seconds, so the attach may run for up to 10000 seconds.
                    cmd.CommandTimeout = 10000;
                    cmd.Parameters.AddWithValue("@DataFilePath", initialDirectory + "\\Db\\Lorlalia.mdf");
                    cmd.Parameters.AddWithValue("@LogFilePath", initialDirectory + "\\Db\\Lorlalia_log.ldf");
                    // If a Lorlalia database already exists or a file is missing, the server
                    // rejects the statement and the catch below rethrows it.
                    cmd.ExecuteNonQuery();
                }
                cn.Close();
            }
            catch (Exception ex)
            {
                // Callers get a plain Exception with the message only; the SqlException type and
                // its stack trace are not kept.
                throw new Exception(ex.Message);
            }
           

        }

        public void VerifyContouser()
        {
            try
            {
                // sys.database_principals is checked in whatever database this shared connection
                // currently targets.
                SqlConnection cn = SqlManager.Connection;
                cn.Open();
                // Each CREATE statement is guarded by an existence check, so repeat runs skip what
                // already exists; sp_addrolemember runs on every call.
                string sqlContoUserCommand = @"IF NOT EXISTS 
								(SELECT name  
								 FROM master.sys.server_principals
								 WHERE name = 'ccnuser')
							BEGIN
								CREATE LOGIN [ccnuser] WITH PASSWORD = N'<PASSWORD>', CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF
							END

							IF NOT EXISTS
								(SELECT name
								 FROM sys.database_principals
								 WHERE name = 'ccnuser')
							BEGIN
								CREATE USER [ccnuser] FOR LOGIN [ccnuser]
							END

							EXEC sp_addrolemember N'db_owner', N'ccnuser'";
                using (SqlCommand cmd = new SqlCommand(sqlContoUserCommand, cn))
                {
                    cmd.CommandTimeout = 10000;
                    cmd.ExecuteNonQuery();
                }
                cn.Close();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

    }
}
