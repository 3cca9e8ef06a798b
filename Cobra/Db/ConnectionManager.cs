namespace Cobra.Db
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Windows.Forms;
    using Cobra.Config;

    /// <summary>
    /// Builds the program's SQL Server connections. Server, catalog, timeout and SQL login come
    /// from the current alias of the settings file (<see cref="AppConfig.CurrentAlias"/>); a
    /// program may set them itself (e.g. the database manager after its own login). Without a
    /// user name the connection uses Windows authentication.
    /// </summary>
    public static class ConnectionManager
    {
        private static string mServer;
        private static string mCatalog;
        private static string mUserID;
        private static string mPassword;

        public static string Server
        {
            get { return mServer ?? AliasValue(AppConfig.Aliases.ServerColumn); }
            set { mServer = value; }
        }

        public static string Catalog
        {
            get { return mCatalog ?? AliasValue(AppConfig.Aliases.CatalogColumn); }
            set { mCatalog = value; }
        }

        /// <summary>SQL login name; empty means Windows authentication.</summary>
        public static string UserID
        {
            get { return mUserID ?? AliasValue(AppConfig.Aliases.UserIDColumn); }
            set { mUserID = value; }
        }

        public static string Password
        {
            get { return mPassword ?? AliasValue(AppConfig.Aliases.PasswordColumn); }
            set { mPassword = value; }
        }

        /// <summary>The alias's Timeout in seconds (0: the default).</summary>
        public static int Timeout
        {
            get
            {
                DataRow alias = AppConfig.CurrentAlias;
                return alias == null || alias.IsNull(AppConfig.Aliases.TimeoutColumn) ? 0 : (int)alias[AppConfig.Aliases.TimeoutColumn];
            }
        }

        public static string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = Server;
                builder.InitialCatalog = Catalog;
                if (string.IsNullOrEmpty(UserID))
                {
                    builder.IntegratedSecurity = true;
                }
                else
                {
                    builder.UserID = UserID;
                    builder.Password = Password;
                }
                if (Timeout > 0)
                    builder.ConnectTimeout = Timeout;
                return builder.ConnectionString;
            }
        }

        /// <summary>A new, closed connection to the program's database.</summary>
        public static SqlConnection GetSqlConnection()
        {
            return new SqlConnection(ConnectionString);
        }

        /// <summary>
        /// Points every TableAdapter (Cobra.Db.TableAdapterBase) field of the control at the
        /// connection. The timeout is the alias's command timeout in seconds; TableAdapterBase
        /// has no command timeout yet, so it is not applied.
        /// </summary>
        public static void SetConnection(Control control, SqlConnection connection, int timeout)
        {
            for (Type type = control.GetType(); type != null && type != typeof(Control); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(TableAdapterBase).IsAssignableFrom(field.FieldType))
                        continue;
                    TableAdapterBase adapter = (TableAdapterBase)field.GetValue(control);
                    if (adapter != null)
                        adapter.Connection = connection;
                }
            }
        }

        /// <summary>The database server's current time (GETDATE()), read through the given connection and transaction.</summary>
        public static DateTime GetServerTimeStamp(SqlConnection connection, SqlTransaction transaction)
        {
            using (SqlCommand command = new SqlCommand("SELECT GETDATE()", connection, transaction))
            {
                bool open = connection.State == ConnectionState.Closed;
                if (open)
                    connection.Open();
                try
                {
                    return (DateTime)command.ExecuteScalar();
                }
                finally
                {
                    if (open)
                        connection.Close();
                }
            }
        }

        private static string AliasValue(DataColumn column)
        {
            DataRow alias = AppConfig.CurrentAlias;
            return alias == null || alias.IsNull(column) ? string.Empty : (string)alias[column];
        }
    }
}
