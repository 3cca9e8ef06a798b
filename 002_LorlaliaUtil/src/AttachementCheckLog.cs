/*
 * Makes sure the LorlaliaAttechmentLog table exists on a SQL Server connection. A probing SELECT
 * runs inside a transaction. If that probe throws for any reason, the catch block runs a CREATE
 * TABLE script in the same transaction and commits it. The connection is opened when found closed
 * and closed again only in that case, so a caller's open connection stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lorlalia.Util
{
    public class AttachementCheckLog
    {
        public void Verify(SqlConnection workConnection)
        {

            string SQLString = string.Empty;
            // True only when this method opened the connection; both exit paths check it so they
            // close only what they opened.
            bool OpenLocal = false;

            if (workConnection.State == ConnectionState.Closed)
            {
                workConnection.Open();
                OpenLocal = true;
            }

            // Both commands are given this transaction, because SqlClient rejects a command on a
            // connection with a pending local transaction unless its Transaction is set.
            SqlTransaction workTransaction = workConnection.BeginTransaction();
            try
            {
                using (SqlCommand SQLCommand = new SqlCommand())
                {
                    SQLCommand.Connection = workConnection;
                    SQLCommand.Transaction = workTransaction;
                    SQLCommand.Parameters.Clear();

                    SQLCommand.CommandText = "SELECT Id FROM [dbo].[LorlaliaAttechmentLog]";
                    // The result is discarded, since the SELECT only has to succeed or fail. A
                    // missing table raises an exception and moves control to the outer catch,
                    // which then attempts creation.
                    SQLCommand.ExecuteNonQuery();
                    workTransaction.Commit();
                }

                if (OpenLocal)
                    workConnection.Close();
            }
            catch 
            {
                try
                {
                    // The script runs as one batch. It builds the table with an identity primary
                    // key, then adds and enables a foreign key from ContoUserId to ContoUser.Id,
                    // so ContoUser must already exist.
                    SQLString = "CREATE TABLE [dbo].[LorlaliaAttechmentLog](" + System.Environment.NewLine +
	                            "[Id] [int] IDENTITY(1,1) NOT NULL," + System.Environment.NewLine +
	                            "[ContoUserId] [int] NOT NULL," + System.Environment.NewLine +
	                            "[SrcAvatarId] [int] NOT NULL," + System.Environment.NewLine +
	                            "[OperationDate] [datetime] NOT NULL," + System.Environment.NewLine +
	                            "[DocuName] [nvarchar](255) NOT NULL," + System.Environment.NewLine +
	                            "[OperationName] [nvarchar](50) NULL," + System.Environment.NewLine +
	                            "[OperationType] [int] NOT NULL," + System.Environment.NewLine +
	                            "[ProductId] [int] NOT NULL," + System.Environment.NewLine +
                             " CONSTRAINT [PK_LorlaliaAttechmentLog] PRIMARY KEY CLUSTERED " + System.Environment.NewLine +
                            "(" + System.Environment.NewLine +
	                            "[Id] ASC" + System.Environment.NewLine +
                            ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" + System.Environment.NewLine +
                            ") ON [PRIMARY]" + System.Environment.NewLine +
                            "ALTER TABLE [dbo].[LorlaliaAttechmentLog]  WITH CHECK ADD  CONSTRAINT [FK_LorlaliaAttechmentLog_ContoUser] FOREIGN KEY([ContoUserId])" + System.Environment.NewLine +
                            "REFERENCES [dbo].[ContoUser] ([Id])" + System.Environment.NewLine +
                            "ALTER TABLE [dbo].[LorlaliaAttechmentLog] CHECK CONSTRAINT [FK_LorlaliaAttechmentLog_ContoUser]";

                    using (SqlCommand mySqlCommand = new SqlCommand())
                    {
                        mySqlCommand.CommandText = SQLString;

                        mySqlCommand.Connection = workConnection;
                        mySqlCommand.Transaction = workTransaction;
                        // CommandTimeout is measured in seconds.
                        mySqlCommand.CommandTimeout = 999999;
                        mySqlCommand.CommandType = CommandType.Text;

                        mySqlCommand.Parameters.Clear();
                        mySqlCommand.ExecuteNonQuery();
                        workTransaction.Commit();
                    }



                }
                catch (System.Exception E)
                {
                    // Rolling back undoes the partly created table and constraint. The error
                    // reaches the caller as a new Exception holding only the original message.
                    workTransaction.Rollback();
                    throw new Exception(E.Message);
                }
                finally
                {
                    // Closes only a connection this method opened, whether creation succeeded or
                    // failed.
                    if (OpenLocal)
                       workConnection.Close();
                }
            }


        }

    }
}
