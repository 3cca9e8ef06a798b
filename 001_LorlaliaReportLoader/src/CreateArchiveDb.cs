/*
 * Creates a new SQL Server database under the caller's name and, inside it, a FileContent table
 * that stores binary content keyed by a GUID. CreateDb copies the connection string of the given
 * connection and opens a separate connection with it. It runs CREATE DATABASE and then the table
 * script, and closes that connection whether or not either step fails.
 */
using System;
using System.Data.SqlClient;

namespace Lorlalia.ReportLoader
{
    public class CreateArchiveDb 
    {
       
        public CreateArchiveDb() 
        { }
       
        /// <summary>
        /// Only the connection string of pConnection is used, with the caller's own login. The
        /// method opens and closes its own connection.
        /// </summary>
        public void CreateDb(string pCatalog, SqlConnection pConnection)
        {
            using (SqlCommand command = new SqlCommand())
            {
                SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
                connectionBuilder.ConnectionString=pConnection.ConnectionString;
                SqlConnection myConnect = new SqlConnection(connectionBuilder.ConnectionString);
                try
                {
                    // A null catalog becomes empty, and each ']' is doubled so the name stays
                    // inside the brackets: "a]b" becomes [a]]b].
                    string quotedCatalog = (pCatalog ?? string.Empty).Replace("]", "]]");
                    myConnect.Open();
                    command.Connection = myConnect;
                    command.CommandText = String.Format("CREATE DATABASE [{0}]", quotedCatalog);
                    command.ExecuteNonQuery();
                    // USE in the same batch switches to the new database, so the table is created
                    // there and not in the login's current database.
                    command.CommandText = String.Format("USE [{0}] CREATE TABLE [dbo].[FileContent]([FileContent] [varbinary](max) NULL, [GUID] [uniqueidentifier] NOT NULL CONSTRAINT [dfFileStoreNEWGUID]  DEFAULT (newid()), CONSTRAINT [PK_FileContent] PRIMARY KEY CLUSTERED  (	[GUID] ASC )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", quotedCatalog);
                    command.ExecuteNonQuery();
                    myConnect.Close();
                }
                catch (Exception pError)
                {
                    // Callers get a plain Exception that carries only the original message.
                    throw new Exception(pError.Message);
                }
                finally
                {
                    myConnect.Close();
                }
            }
        }
    }
}
