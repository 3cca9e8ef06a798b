/*
 * Creates the ContoUserChannel table, which holds email and SMS channel values tied to ContoUser
 * rows, when a probe SELECT on it fails. The probe and the CREATE/ALTER batch share one
 * transaction, and a successful probe is simply committed. Any failure while creating rolls back
 * and rethrows as a plain Exception carrying the message only. The connection is opened and closed
 * here only if it came in closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lorlalia.Util
{
    /// <summary>
    /// Create ContoUserChannel table
    /// </summary>
    public class CheckUserChannelTable
    {
        /// <summary>
        /// Verifies if ContoUserChannel table exists.
        /// </summary>
        /// <param name="workConnection">The work connection.</param>
        public void VerifySmsData(SqlConnection workConnection)
        {
            string mySql = string.Empty;
            // Lets both finally blocks close only a connection this method opened itself.
            bool openedHere = false;

            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                openedHere = true;
            }

            SqlTransaction transaction = workConnection.BeginTransaction();

            try
            {
                using (SqlCommand myComm = new SqlCommand())
                {
                    myComm.Connection = workConnection;
                    myComm.Transaction = transaction;
                    myComm.Parameters.Clear();
                    myComm.CommandText = "SELECT Id FROM [dbo].[ContoUserChannel]";
                    // Any exception here, whether from a missing table or otherwise, sends control
                    // to the create batch with the transaction uncommitted.
                    myComm.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            catch
            {
                try
                {
                    // create tables

                    mySql = @"CREATE TABLE [dbo].[ContoUserChannel](
	                            [Id] [int] IDENTITY(1,1) NOT NULL,
	                            [ContoUserId] [int] NOT NULL,
	                            [EmailChannel] [nvarchar](80) NULL,
	                            [SmsChannel] [nvarchar](50) NULL,
                             CONSTRAINT [PK_ContoUserChannel] PRIMARY KEY CLUSTERED 
                            ([Id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]
                            ALTER TABLE [dbo].[ContoUserChannel]  WITH CHECK ADD  CONSTRAINT [FK_ContoUserChannel_ContoUser] FOREIGN KEY([ContoUserId])
                            REFERENCES [dbo].[ContoUser] ([Id])ON DELETE CASCADE
                            ALTER TABLE [dbo].[ContoUserChannel] CHECK CONSTRAINT [FK_ContoUserChannel_ContoUser]";


                    using (SqlCommand myComm = new SqlCommand())
                    {
                        // The batch creates the table with an identity Id. It then adds a foreign
                        // key from ContoUserId to ContoUser.Id with ON DELETE CASCADE, so deleting
                        // a ContoUser also removes its channel rows, and then enables that
                        // constraint. ContoUser must already exist, or the batch fails and is
                        // rolled back.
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
                    // Callers lose the original exception type and stack trace; only the message
                    // text is kept.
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
                if (openedHere)
                {
                    workConnection.Close();
                }
            }
        }
    }
}
