/*
 * Keeps users and their password records in two unlinked tables: no DataRelation joins them, so a
 * UserPassword row refers to its user only through the ContoUserId value. A user's Id is negative
 * until its row is inserted, so the ContoUser rows must be saved before ContoUserId can hold a
 * database Id and the password rows can be inserted. Both adapters end each INSERT with a SELECT
 * of the new row.
 */
namespace Cobra.Admin
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of UserMassDialog: new ContoUser rows (with the typed password, which is not a
    /// database column) and the UserPassword rows that store their salted hashes.
    /// </summary>
    public partial class UserMassDialogDataSet : DataSet
    {
        /// <summary>
        /// Kept in fields so that the properties return the tables without a lookup by name.
        /// </summary>
        private ContoUserDataTable tableContoUser;
        private UserPasswordDataTable tableUserPassword;

        public UserMassDialogDataSet()
        {
            DataSetName = "UserMassDialogDataSet";
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
            tableUserPassword = new UserPasswordDataTable();
            // ContoUser is added before UserPassword; this order only sets their positions in
            // Tables.
            Tables.Add(tableUserPassword);
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public UserPasswordDataTable UserPassword
        {
            get { return tableUserPassword; }
        }

        public partial class ContoUserDataTable : TypedTableBase<ContoUserRow>
        {
            public ContoUserDataTable()
            {
                TableName = "ContoUser";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // A seed and step of -1 number new users -1, -2 and so on, apart from database
                // identities as long as those are positive; the INSERT leaves Id out for the
                // server to assign.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("LoginName", typeof(string));
                Columns.Add("FullName", typeof(string));
                Columns.Add("AvatarId", typeof(int));
                Columns.Add("State", typeof(int));
                Columns.Add("LoginFails", typeof(int));
                // Holds the typed password in memory only; no adapter statement below names it.
                Columns.Add("Password", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Each property looks its column up by name on every call and returns null if the
            /// column is renamed.
            /// </summary>
            public DataColumn StateColumn { get { return Columns["State"]; } }
            public DataColumn LoginFailsColumn { get { return Columns["LoginFails"]; } }
            public DataColumn LoginNameColumn { get { return Columns["LoginName"]; } }
            public DataColumn FullNameColumn { get { return Columns["FullName"]; } }
            public DataColumn PasswordColumn { get { return Columns["Password"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContoUserRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ContoUserRow);
            }

            protected override DataTable CreateInstance()
            {
                return new ContoUserDataTable();
            }
        }

        public partial class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Id is never DBNull, being a non-null auto-increment key; the other three getters
            /// throw InvalidCastException when their field is DBNull.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string LoginName { get { return (string)this["LoginName"]; } set { this["LoginName"] = value; } }
            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
            public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
        }

        public partial class UserPasswordDataTable : TypedTableBase<UserPasswordRow>
        {
            public UserPasswordDataTable()
            {
                TableName = "UserPassword";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // A plain int with no constraint, so nothing here checks that it names an existing
                // ContoUser row.
                Columns.Add("ContoUserId", typeof(int));
                Columns.Add("Stored", typeof(DateTime));
                Columns.Add("PasswordHash", typeof(string));
                Columns.Add("PasswordSalt", typeof(string));
                Columns.Add("SingleUse", typeof(bool));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds a UserPasswordRow; the row
            /// joins the table only through AddUserPasswordRow, where the null and key checks run.
            /// </summary>
            public UserPasswordRow NewUserPasswordRow()
            {
                return (UserPasswordRow)NewRow();
            }

            public void AddUserPasswordRow(UserPasswordRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserPasswordRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserPasswordRow);
            }

            protected override DataTable CreateInstance()
            {
                return new UserPasswordDataTable();
            }
        }

        public partial class UserPasswordRow : DataRow
        {
            internal UserPasswordRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Every getter casts directly, so a field left DBNull throws InvalidCastException; Id
            /// has no typed property and is read by name.
            /// </summary>
            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public DateTime Stored { get { return (DateTime)this["Stored"]; } set { this["Stored"] = value; } }
            public string PasswordHash { get { return (string)this["PasswordHash"]; } set { this["PasswordHash"] = value; } }
            public string PasswordSalt { get { return (string)this["PasswordSalt"]; } set { this["PasswordSalt"] = value; } }
            public bool SingleUse { get { return (bool)this["SingleUse"]; } set { this["SingleUse"] = value; } }
        }
    }
}

namespace Cobra.Admin.UserMassDialogDataSetTableAdapters
{
    using Cobra.Db;

    /// <summary>
    /// Writes ContoUser rows; an insert reads the new row back, so its Id is the database's.
    /// The Password column stays in the DataSet only.
    /// </summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Used only by the SELECT after the INSERT; unlike the INSERT column list, it includes Id,
        /// so the server's identity comes back.
        /// </summary>
        private const string Columns = "[Id], [LoginName], [FullName], [AvatarId], [State], [LoginFails]";

        protected override string InsertSql
        {
            get
            {
                // SCOPE_IDENTITY() gives the identity this INSERT created in the same scope, so
                // concurrent inserts by other sessions do not change which row the SELECT returns.
                return "INSERT INTO [dbo].[ContoUser] ([LoginName], [FullName], [AvatarId], [State], [LoginFails]) " +
                    "VALUES (@LoginName, @FullName, @AvatarId, @State, @LoginFails); " +
                    "SELECT " + Columns + " FROM [dbo].[ContoUser] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Matches the row by @Original_Id and writes the five data columns; neither
                // Password nor Id is set.
                return "UPDATE [dbo].[ContoUser] SET [LoginName] = @LoginName, [FullName] = @FullName, [AvatarId] = @AvatarId, " +
                    "[State] = @State, [LoginFails] = @LoginFails WHERE [Id] = @Original_Id";
            }
        }

        protected override string DeleteSql
        {
            // Matches only by @Original_Id, with no other column compared.
            get { return "DELETE FROM [dbo].[ContoUser] WHERE [Id] = @Original_Id"; }
        }
    }

    /// <summary>Inserts UserPassword rows, reading each new row back.</summary>
    public partial class UserPasswordTableAdapter : TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // Id is left to the server, and the SELECT by SCOPE_IDENTITY() returns the stored
                // row including it.
                return "INSERT INTO [dbo].[UserPassword] ([ContoUserId], [Stored], [PasswordHash], [PasswordSalt], [SingleUse]) " +
                    "VALUES (@ContoUserId, @Stored, @PasswordHash, @PasswordSalt, @SingleUse); " +
                    "SELECT [Id], [ContoUserId], [Stored], [PasswordHash], [PasswordSalt], [SingleUse] FROM [dbo].[UserPassword] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        public int Update(UserMassDialogDataSet.UserPasswordDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }
}
