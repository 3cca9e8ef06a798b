using System;
using System.Data.SqlClient;
using Cobra.Db;
using Lorlalia.ReportLoader;

namespace ReportLoaderExample
{
    /// <summary>
    /// Lorlalia.ReportLoader as a program uses it at start: registers the report templates (.rpt)
    /// found under the program's folder (CheckReports), lists the registered ones, and prints the
    /// catalog's size (CheckDatabaSize, with the program's own login).
    /// Usage: ReportLoaderExample SERVER CATALOG [USER PASSWORD]   (default cobra / cobra)
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ReportLoaderExample SERVER CATALOG [USER PASSWORD]");
                return 2;
            }
            ConnectionManager.Server = args[0];
            ConnectionManager.Catalog = args[1];
            ConnectionManager.UserID = args.Length > 3 ? args[2] : "cobra";
            ConnectionManager.Password = args.Length > 3 ? args[3] : "cobra";

            new CheckReports().Verify();
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand("SELECT ReportTypeId, Name, OriginalName FROM [dbo].[Report] ORDER BY ReportTypeId", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        Console.WriteLine("report {0}: {1} ({2})", reader[0], reader[1], reader[2]);
            }

            decimal size = new CheckDatabaSize().DatabaseSize(args[1], ConnectionManager.GetSqlConnection());
            Console.WriteLine(size < 0 ? "size: not readable" : "size: " + size + " MB");
            return 0;
        }
    }
}
