/*
 * Reports the size of one database by opening a separate connection to it and reading the first
 * row of its sysfiles view. The result is a decimal near megabytes, or -1 when connecting,
 * querying or converting fails or no row comes back.
 */
using System;
using System.Data.SqlClient;

namespace Lorlalia.ReportLoader
{
    public class CheckDatabaSize
    {
        public decimal DatabaseSize(string pCatalog, SqlConnection pConnection)
        {
            decimal size = -1;
            try
            {
                // The catalog name is quoted as an identifier before it goes into the USE
                // statement; sysfiles stores size in 8 KB pages, so multiplying by 8 gives
                // kilobytes.
                string query = string.Format("USE {0} SELECT [size] * 8 AS Size, [filename] AS FileName FROM sysfiles", new SqlCommandBuilder().QuoteIdentifier(pCatalog));

                SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder();
                cs.ConnectionString = pConnection.ConnectionString;
                // The caller's connection string is copied and only its initial catalog is
                // replaced, so the caller's connection itself is never opened or changed.
                cs.InitialCatalog = pCatalog;

                SqlConnection cnn = new SqlConnection(cs.ConnectionString);
                cnn.Open();

                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = cnn;
                    command.CommandText = query;

                    SqlDataReader reader = command.ExecuteReader();

                    try
                    {
                        if (reader.Read())
                        {
                            if (reader.HasRows && reader.FieldCount > 0)
                            {
                                // Only the first file row is read; for example 1280 pages become
                                // 10240 KB and then 10.24. If Size is not an Int32, the cast
                                // throws, the inner catch swallows it, and size stays -1.
                                size = (Convert.ToDecimal((Int32)reader["Size"]) / 1000);
                            }
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        // The reader and the connection are closed here even when reading fails.
                        reader.Close();
                        cnn.Close();
                    }
                }
            }
            catch (Exception)
            {

            }

            return size;
        }
    }
}
