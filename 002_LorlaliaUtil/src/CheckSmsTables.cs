/*
 * Makes sure two groups of SMS tables exist, running a creation script from disk for any group
 * whose probe table cannot be read. Each method opens the connection only if it arrived closed,
 * starts a transaction and probes with a SELECT. Success commits and returns. Any exception leads
 * to reading a .sql file from the SqlScripts folder beside the executable and running its whole
 * text as one command in the same transaction. A failure in that step rolls back and rethrows as a
 * plain Exception holding just the message.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Lorlalia.Util
{
    /// <summary>
    /// Create Sms tables
    /// </summary>
    public class CheckSmsTables
    {
        /// <summary>
        /// Verifies if Sms tables exist.
        /// </summary>
        /// <param name="workConnection">The work connection.</param>
        public void VerifySmsData(SqlConnection workConnection)
        {
            // Will all the script run in the same transaction? YES!
            string mySql = string.Empty;
            // True only when this method opened the connection; a connection the caller passed in
            // already open stays open.
            bool openedHere = false;

            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                openedHere = true;
            }

            System.Data.SqlClient.SqlTransaction transaction
                = workConnection.BeginTransaction();

            try
            {
                using (SqlCommand myComm = new SqlCommand())
                {
                    myComm.Connection = workConnection;
                    myComm.Transaction = transaction;
                    myComm.Parameters.Clear();
                    myComm.CommandText = "SELECT Id FROM [dbo].[Sms]";
                    // Throws when the Sms table is missing, or on any other error. That skips the
                    // Commit and jumps to the catch with the transaction still open.
                    myComm.ExecuteNonQuery();
                    transaction.Commit();
                    // On success the connection is closed here, because this path has no finally
                    // of its own.
                    if (openedHere)
                    {
                        workConnection.Close();
                    }
                }
            }
            catch
            {
                try
                {
                    // The path is built from the executable's folder, so the script must sit in a
                    // SqlScripts subfolder next to the program. A missing file throws and leads to
                    // rollback.
                    string apppath
                     = Path.GetDirectoryName(Application.ExecutablePath)
                     + @"\SqlScripts\CreateSmsTables.sql";

                    StreamReader fajl = new StreamReader(apppath);
                    mySql = fajl.ReadToEnd();

                    // execute sql queries
                    using (SqlCommand myComm = new SqlCommand())
                    {
                        // The entire file text is sent as one command, so its statements run as a
                        // single batch under the transaction begun above.
                        myComm.CommandText = mySql;
                        myComm.Connection = workConnection;
                        myComm.Transaction = transaction;
                        myComm.CommandTimeout = 999999;
                        myComm.CommandType = CommandType.Text;
                        myComm.Parameters.Clear();
                        myComm.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    // Only the message survives: callers see a plain Exception, not the original
                    // SqlException or IOException type.
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // Closes the connection whether the script succeeded or failed, but only when
                    // this method opened it.
                    if (openedHere)
                    {
                        workConnection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Verifies if sms templates tables exist.
        /// </summary>
        /// <param name="workConnection">The work connection.</param>
        public void VerifySmsTemplateData(SqlConnection workConnection)
        {
            // Will all the script run in the same transaction? YES!
            string mySql = string.Empty;
            bool openedHere = false;

            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                openedHere = true;
            }

            System.Data.SqlClient.SqlTransaction transaction
                = workConnection.BeginTransaction();

            try
            {
                using (SqlCommand myComm = new SqlCommand())
                {
                    myComm.Connection = workConnection;
                    myComm.Transaction = transaction;
                    myComm.Parameters.Clear();
                    // Only LorlaliaSmsTemplate is probed; its presence skips the whole template
                    // script.
                    myComm.CommandText = "SELECT Id FROM [dbo].[LorlaliaSmsTemplate]";
                    myComm.ExecuteNonQuery();
                    transaction.Commit();
                    if (openedHere)
                    {
                        workConnection.Close();
                    }
                }
            }
            catch
            {
                try
                {
                    // Same flow as VerifySmsData, with CreateSmsTemplateTables.sql from the same
                    // folder as the script to run.
                    string apppath
                     = Path.GetDirectoryName(Application.ExecutablePath)
                     + @"\SqlScripts\CreateSmsTemplateTables.sql";

                    StreamReader fajl = new StreamReader(apppath);
                    mySql = fajl.ReadToEnd();

                    // execute sql queries
                    using (SqlCommand myComm = new SqlCommand())
                    {
                        myComm.CommandText = mySql;
                        myComm.Connection = workConnection;
                        myComm.Transaction = transaction;
                        // CommandTimeout is in seconds; 999999 lets the script run for over eleven
                        // days before it times out.
                        myComm.CommandTimeout = 999999;
                        myComm.CommandType = CommandType.Text;
                        myComm.Parameters.Clear();
                        myComm.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw new Exception(ex.Message);
                }
                finally
                {
                    if (openedHere)
                    {
                        workConnection.Close();
                    }
                }
            }
        }
    }
}
