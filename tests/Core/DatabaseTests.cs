/*
 * Runs database jobs on the server of the shared "sql" fixture. The constructor creates the CoreDb
 * demo database once per process, keeps its messages, and points ConnectionManager at it before
 * each test. Sql runs one scalar command with positional @p parameters on a new connection, and
 * other test classes call it too. The tests cover the Sales start-up table checks run twice, a
 * backup and restore round trip, and making and sizing an archive database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Cobra.Db;
using SqlManager = Cobra.Db.Creator.SqlManager;
using Enterprise.Tests.Support;
using Lorlalia.ReportLoader;
using Lorlalia.Util;
using Xunit;

namespace Enterprise.Tests.Core
{
    /// <summary>
    /// The database jobs through Mono's SqlClient and the SQL stand-in: 005's create path and
    /// SqlManager, 001's archive database and size, the Sales start-up checks.
    /// </summary>
    [Collection("sql")]
    public class DatabaseTests
    {
        private const string Db = "CoreDb";
        /// <summary>
        /// Static because xUnit builds a new class instance for each test. Null means the database
        /// has not been created yet in this process, so Create runs only for the first instance.
        /// </summary>
        private static string sCreateMessages;
        private readonly SqlServerFixture mFixture;

        public DatabaseTests(SqlServerFixture fixture)
        {
            mFixture = fixture;
            if (sCreateMessages == null)
                sCreateMessages = DemoDatabase.Create(fixture.Server, Db);
            // Connect and Catalog run on every construction because other classes in the same
            // collection switch ConnectionManager.Catalog.
            DemoDatabase.Connect(fixture.Server);
            ConnectionManager.Catalog = Db;
        }

        internal static object Sql(string sql, params object[] args)
        {
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>001's CreateDemoDb connects with the DemoDbUserID login of the tests' App.config.</summary>
        internal static void PlaceholderLogin()
        {
            // The login is created only when master.sys.sql_logins has none by that name, so
            // repeated calls leave exactly one.
            if (Convert.ToInt32(Sql("SELECT COUNT(*) FROM master.sys.sql_logins WHERE name = '<db-user>'")) == 0)
                Sql("CREATE LOGIN [<db-user>] WITH PASSWORD = N'<db-password>'");
        }

        [Fact]
        public void SalesStartUpChecksPassOnNewAndOnExistingTables()
        {
            // The create itself and a second one with the same name: DbCreatorTests; Sales' first start: SalesStartTests.
            Assert.Contains("A művelet sikeresen befejeződött.", sCreateMessages);
            // Zero from Login is what a successful cobra login returns here; the checks below run
            // under that user.
            Assert.Equal(0, Cobra.Conto.Login.ContoUser.Login("cobra", "cobra"));

            // Sales' start: first on the new database (the tables are made), then once more (found).
            for (int start = 0; start < 2; start++)
            {
                using (SqlConnection connection = ConnectionManager.GetSqlConnection())
                {
                    connection.Open();
                    new Sales.CheckSalesTables().VerifyIsExist(connection);
                }
                new CheckSmsTables().VerifySmsData(ConnectionManager.GetSqlConnection());
                new CheckExtraDataTables().VerifyExtraData(ConnectionManager.GetSqlConnection());
                new CheckReports().Verify();
            }
            // A count of 1 for each table shows that the second pass found the tables and did not
            // make them again.
            foreach (string table in new[] { "Sales", "SalesFile", "Sms", "ExtraData" })
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @p0", table)));
        }

        [Fact]
        public void BackupIsListedAndRestoresTheDatabase()
        {
            // An empty string from BackupDatabase, and below from RestoreDatabase, counts as
            // success.
            Assert.Equal(string.Empty, SqlManager.BackupDatabase(Db));
            // Single fails unless ReadLastBackups lists exactly one row for this database.
            DataRowView last = SqlManager.ReadLastBackups().Cast<DataRowView>().Single(r => (string)r["name"] == Db);
            Assert.EndsWith(" MB", (string)last["LastBackupSize"]);
            string file = (string)last["LastBackupFileName"];
            Assert.NotEmpty(SqlManager.GetDatabaseBackup(file));

            // The row inserted after the backup must be gone after the restore, so the count
            // returns to the value taken before the insert.
            int users = Convert.ToInt32(Sql("SELECT COUNT(*) FROM ContoUser"));
            Sql("INSERT INTO ContoUser (LoginName, FullName, State, LoginFails) VALUES ('afterbackup', 'After Backup', 0, 0)");
            Assert.Equal(string.Empty, SqlManager.RestoreDatabase(file, Db));
            Assert.Equal(users, Convert.ToInt32(Sql("SELECT COUNT(*) FROM ContoUser")));
        }

        [Fact]
        public void ArchiveDatabaseIsMadeAndSizedWithTheCallersLogin()
        {
            // a login the server refuses makes nothing
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionManager.GetSqlConnection().ConnectionString);
            // Only the password differs from the working connection string, so the refused attempt
            // differs from the good one in the login alone.
            builder.Password = "wrong";
            Assert.Throws<Exception>(() => new CreateArchiveDb().CreateDb("CoreArchive", new SqlConnection(builder.ConnectionString)));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM sys.databases WHERE name = 'CoreArchive'")));

            new CreateArchiveDb().CreateDb("CoreArchive", ConnectionManager.GetSqlConnection());
            // From here Sql runs in the archive database; the next test's constructor sets CoreDb
            // again.
            ConnectionManager.Catalog = "CoreArchive";
            Sql("INSERT INTO dbo.FileContent (FileContent) VALUES (@p0)", new byte[] { 1, 2, 3 });
            // The GUID column is filled without a value from the insert; 36 characters is the
            // hyphenated text form of a GUID.
            Assert.Equal(36, Convert.ToString(Sql("SELECT GUID FROM dbo.FileContent")).Length);
            // A second create under an existing name must throw.
            Assert.Throws<Exception>(() => new CreateArchiveDb().CreateDb("CoreArchive", ConnectionManager.GetSqlConnection()));

            Assert.True(new CheckDatabaSize().DatabaseSize("CoreArchive", ConnectionManager.GetSqlConnection()) > 0);
            // DatabaseSize gives a positive size for an existing database and -1 for an unknown
            // name.
            Assert.Equal(-1, new CheckDatabaSize().DatabaseSize("NoSuchDb", ConnectionManager.GetSqlConnection()));
        }
    }
}
