/*
 * Backs the dialog that edits one to-do of a deal. SalesTodoTableAdapter loads the to-do by id
 * into SalesTodo and writes it back with an insert or an update. ContoUserTableAdapter fills
 * ContoUser with every user, sorted by full name, for choosing UserId. A new to-do gets a negative
 * local Id that the insert's trailing SELECT replaces with the stored row. Every SalesTodo column
 * refuses null, so all of them, SalesId included, must be set before the row is added.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of TodoDialog: one to-do of a deal and the users of the responsible combo.
    /// </summary>
    public partial class TodoDialogDataSet : DataSet
    {
        private SalesTodoDataTable tableSalesTodo;
        private ContoUserDataTable tableContoUser;

        public TodoDialogDataSet()
        {
            DataSetName = "TodoDialogDataSet";
            tableSalesTodo = new SalesTodoDataTable();
            Tables.Add(tableSalesTodo);
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
        }

        public SalesTodoDataTable SalesTodo
        {
            get { return tableSalesTodo; }
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public partial class SalesTodoDataTable : TypedTableBase<SalesTodoRow>
        {
            public SalesTodoDataTable()
            {
                TableName = "SalesTodo";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // Ids count down from -1 (-1, -2, …), so an unsaved to-do has a placeholder key
                // until the insert returns its real Id.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int)).AllowDBNull = false;
                Columns.Add("UserId", typeof(int)).AllowDBNull = false;
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("Date", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("Deadline", typeof(DateTime)).AllowDBNull = false;
                // Note refuses null too, so an empty note must be stored as an empty string rather
                // than left unset.
                Columns.Add("Note", typeof(string)).AllowDBNull = false;
                Columns.Add("IsClosed", typeof(bool)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// These four columns have no typed row property; the handles let callers read or bind
            /// them through the DataColumn.
            /// </summary>
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            public DataColumn UserIdColumn { get { return Columns["UserId"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn DeadlineColumn { get { return Columns["Deadline"]; } }

            public SalesTodoRow NewSalesTodoRow() { return (SalesTodoRow)NewRow(); }
            public void AddSalesTodoRow(SalesTodoRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesTodoRow(builder); }
            protected override Type GetRowType() { return typeof(SalesTodoRow); }
            protected override DataTable CreateInstance() { return new SalesTodoDataTable(); }
        }

        public partial class SalesTodoRow : DataRow
        {
            internal SalesTodoRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only these four columns have typed properties; a cell not yet set on a new row is
            /// DBNull and the cast throws.
            /// </summary>
            public int SalesId { get { return (int)this["SalesId"]; } set { this["SalesId"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } set { this["Date"] = value; } }
            public string Note { get { return (string)this["Note"]; } set { this["Note"] = value; } }
            public bool IsClosed { get { return (bool)this["IsClosed"]; } set { this["IsClosed"] = value; } }
        }

        public partial class ContoUserDataTable : TypedTableBase<ContoUserRow>
        {
            public ContoUserDataTable()
            {
                TableName = "ContoUser";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("FullName", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContoUserRow(builder); }
            protected override Type GetRowType() { return typeof(ContoUserRow); }
            protected override DataTable CreateInstance() { return new ContoUserDataTable(); }
        }

        public partial class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.TodoDialogDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Reads and writes one to-do; an insert reads the new row back with its Id.</summary>
    public partial class SalesTodoTableAdapter : TableAdapterBase
    {
        private const string SelectColumns = "[Id], [SalesId], [UserId], [Name], [Date], [Deadline], [Note], [IsClosed]";

        protected override string InsertSql
        {
            get
            {
                // The trailing SELECT with SCOPE_IDENTITY returns the row just inserted, with its
                // database Id and the same columns Fill reads.
                return "INSERT INTO [dbo].[SalesTodo] ([SalesId], [UserId], [Name], [Date], [Deadline], [Note], [IsClosed]) " +
                    "VALUES (@SalesId, @UserId, @Name, @Date, @Deadline, @Note, @IsClosed); " +
                    "SELECT " + SelectColumns + " FROM [dbo].[SalesTodo] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Writes every column back, keyed by the original Id. CloseTodoTableAdapter in
                // SalesFrameDataSet uses the same statement, so a column change in SalesTodo needs
                // both kept in step.
                return "UPDATE [dbo].[SalesTodo] SET [SalesId] = @SalesId, [UserId] = @UserId, [Name] = @Name, [Date] = @Date, " +
                    "[Deadline] = @Deadline, [Note] = @Note, [IsClosed] = @IsClosed WHERE [Id] = @Original_Id";
            }
        }

        public int Fill(TodoDialogDataSet.SalesTodoDataTable dataTable, int id)
        {
            // An id with no match loads no row.
            return FillTable(dataTable, "SELECT " + SelectColumns + " FROM [dbo].[SalesTodo] WHERE [Id] = @Id", Param("@Id", id));
        }

        public int Update(TodoDialogDataSet.SalesTodoDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    /// <summary>Fills the users of the responsible combo.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(TodoDialogDataSet.ContoUserDataTable dataTable)
        {
            // FullName may be null; only Id is required, and rows come back sorted by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }
}
