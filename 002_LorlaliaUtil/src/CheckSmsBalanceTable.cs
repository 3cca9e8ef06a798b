/*
 * Ensures the SmsBalance table exists on the given connection, and creates it with one seeded row
 * when it does not. A probe SELECT runs inside a transaction. If the probe succeeds, the
 * transaction is committed and nothing else happens. Any exception from the probe leads to a
 * second batch that creates the table and inserts the row in that same, still-open transaction.
 * The connection is opened only if it arrived closed, and only then is it closed again.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lorlalia.Util
{
    /// <summary>
    /// Check if SmsBalance table exists
    /// </summary>
    public class CheckSmsBalanceTable
    {
        /// <summary>
        /// Verifies the SmsBalance table.
        /// </summary>
        /// <param name="workConnection">The work connection.</param>
        public void VerifySmsBalanceTable(SqlConnection workConnection)
        {
            string mySql = string.Empty;
            // Records whether this method opened the connection, so a connection the caller passed
            // in already open is left open on return.
            bool openedHere = false;

            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                openedHere = true;
            }

            // Both the probe and the create batch enlist in this one transaction.
            SqlTransaction transaction = workConnection.BeginTransaction();

            try
            {
                using (SqlCommand myComm = new SqlCommand())
                {
                    myComm.Connection = workConnection;
                    myComm.Transaction = transaction;
                    myComm.Parameters.Clear();
                    myComm.CommandText = "SELECT Id FROM [dbo].[SmsBalance]";
                    // A SELECT on a missing table makes SQL Server raise an error. That error
                    // surfaces here as an exception, skips the Commit below and jumps to the
                    // catch; no rows are read.
                    myComm.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            catch
            {
                try
                {
                    // create SmsBalance
                    mySql = @"CREATE TABLE [dbo].[SmsBalance](
	                            [Id] [int] NOT NULL CONSTRAINT [DF_SmsBalance_Id]  DEFAULT ((1)),
	                            [Balance] [decimal](18, 2) NOT NULL CONSTRAINT [DF_SmsBalance_Balance]  DEFAULT ((-1)),
                             CONSTRAINT [PK_SmsBalance] PRIMARY KEY CLUSTERED 
                            (
	                            [Id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]
                            INSERT INTO SmsBalance (Id, Balance) VALUES (1, -1)";


                    // execute sql queries
                    using (SqlCommand myComm = new SqlCommand())
                    {
                        // The batch creates Id with default 1 and Balance with default -1, then
                        // inserts one row holding those same values.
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
                    // Callers receive a plain Exception carrying only the message; the original
                    // exception type is not passed on.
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
            finally
            {
                transaction.Dispose();
                if (openedHere)
                {
                    workConnection.Close();
                }
            }
        }
    }
}
