/*
 * Makes sure the ExtraData table exists by probing it with a SELECT inside a transaction. If the
 * probe throws, the same transaction runs the creation script SqlScripts\CreateExtraDataTables.sql
 * from the executable's folder and commits it. The caller's connection is opened only when it
 * arrives closed, and only then is it closed again; a failed script rolls back and rethrows.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;


namespace Lorlalia.Util
{
    /// <summary>
    /// Leírás: Alkalmazás segédeszköz létezőség ellenőrzése
    /// </summary>
    public class CheckExtraDataTables
    {
        /// <summary>
        /// Ellenőrzi, hogy az ExtraData tábla létezik, ha nem akkor létrehozza.
        /// </summary>
        /// <param name="workConnection">Aktuális kapcsolat</param>
        public void VerifyExtraData(SqlConnection workConnection)
        {
            string lStr = string.Empty;
            // Records whether this method opened the connection, so only a connection it opened is
            // closed, and a caller's open connection stays open.
            bool lIsCloseConnection = false;
            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                lIsCloseConnection = true;
            }
            SqlTransaction workTranaction = workConnection.BeginTransaction();
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = workConnection;
                    cmd.Transaction = workTranaction;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT Id FROM [dbo].[ExtraData]";
                    // The query runs only as an existence probe, and its rows are discarded. Any
                    // exception, not just a missing table, sends control to the creation path.
                    cmd.ExecuteNonQuery();
                    workTranaction.Commit();
                }
                if (lIsCloseConnection)
                {
                    workConnection.Close();
                }
            }
            catch
            {
                try
                {
                    string sqlFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\SqlScripts\\CreateExtraDataTables.sql";
                    // A failure to read the script or to execute it is caught below, rolls the
                    // transaction back and surfaces as a new Exception carrying only the message.
                    StreamReader reader = new StreamReader(sqlFilePath);
                    lStr = reader.ReadToEnd();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = lStr;
                        cmd.Connection = workConnection;
                        cmd.Transaction = workTranaction;
                        // The timeout is in seconds, leaving a long creation script time to
                        // finish.
                        cmd.CommandTimeout = 999999;
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.Clear();
                        cmd.ExecuteNonQuery();

                        workTranaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    workTranaction.Rollback();
                    throw new Exception(ex.Message);
                }
                finally
                {
                    if (lIsCloseConnection)
                    {
                        workConnection.Close();
                    }
                }
            }
        }
    }
}
