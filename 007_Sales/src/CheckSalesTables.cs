/*
 * Makes sure the Sales table exists on the given SQL Server connection, creating it when absent. A
 * SELECT inside a transaction serves as the probe, and any exception from it is taken to mean the
 * table is missing. In that case four SQL scripts from the SqlScripts folder beside the executable
 * run in order on the same transaction and are committed together. A failure during that setup
 * rolls back and rethrows. A connection that arrived closed is opened here and closed again
 * afterward.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Sales
{
	internal class CheckSalesTables
	{
		public void VerifyIsExist(SqlConnection workConnection)
		{
			string sScript = string.Empty;
			bool wasClosed = false;

			if (workConnection.State == ConnectionState.Closed)
			{
				workConnection.Open();
				wasClosed = true;
			}

			SqlTransaction wTransaction = workConnection.BeginTransaction();

			try
			{
				using (var wCommand = new SqlCommand())
				{
					wCommand.Connection = workConnection;
					wCommand.Transaction = wTransaction;
					wCommand.Parameters.Clear();

					wCommand.CommandText = @"SELECT Id FROM [dbo].[Sales]";
					// The SELECT runs only to see whether it throws; no rows are read.
					wCommand.ExecuteNonQuery();

					wTransaction.Commit();
				}

				if (wasClosed)
				{
					workConnection.Close();
				}
			}
			catch
			{
				try
				{
					// Script paths are built from the executable's folder, so the scripts must be
					// deployed with it.
					string sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\SqlScripts\\CreateSalesTables.sql";
					System.IO.StreamReader myFile = new System.IO.StreamReader(sPath);
					sScript = myFile.ReadToEnd();

					using (var wCommand = new SqlCommand())
					{
						wCommand.CommandText = sScript;
						wCommand.Connection = workConnection;
						wCommand.Transaction = wTransaction;
						wCommand.CommandTimeout = 999999;
						wCommand.CommandType = CommandType.Text;
						wCommand.Parameters.Clear();
						wCommand.ExecuteNonQuery();

						// The command and transaction are reused, so each later script runs after
						// the table-creation script.
						sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\SqlScripts\\AddAvatarToSales.sql";
						myFile = new System.IO.StreamReader(sPath);
						sScript = myFile.ReadToEnd();
						wCommand.CommandText = sScript;
						wCommand.ExecuteNonQuery();

						sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\SqlScripts\\OnInsertSalesFile.sql";
						myFile = new System.IO.StreamReader(sPath);
						sScript = myFile.ReadToEnd();
						wCommand.CommandText = sScript;
						wCommand.ExecuteNonQuery();

						sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\SqlScripts\\OnUpdateSalesFile.sql";
						myFile = new System.IO.StreamReader(sPath);
						sScript = myFile.ReadToEnd();
						wCommand.CommandText = sScript;
						wCommand.ExecuteNonQuery();

						wTransaction.Commit();
					}
				}
				catch (Exception ex)
				{
					wTransaction.Rollback();
					// The rethrown exception keeps only the original message, not its type or
					// stack trace.
					throw new Exception(ex.Message);
				}
				finally
				{
					if (wasClosed)
					{
						workConnection.Close();
					}
				}
			}
		}
	}
}
