/*
 * Feeds the to-do panel of the main frame. ContoUser lists users for the filter, and SalesTodo
 * holds the open to-dos due by a reference day, for one user or for all. CloseTodo holds one to-do
 * read back by id so that it can be marked closed and written back. SalesTodo is only read; its
 * columns allow null, and joins add the deal's numbering file and the user's name. CloseTodo
 * mirrors the database row with every column required, and closing runs Fill by id, then sets
 * IsClosed, then calls Update.
 */
namespace Sales
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of SalesFrame's to-do panel: the users of the responsible combo, the open
    /// to-dos of a user up to the reference date, and the one to-do that a closing path reads
    /// back and marks closed.
    /// </summary>
    public partial class SalesFrameDataSet : DataSet
    {
        private ContoUserDataTable tableContoUser;
        private SalesTodoDataTable tableSalesTodo;
        private CloseTodoDataTable tableCloseTodo;

        public SalesFrameDataSet()
        {
            DataSetName = "SalesFrameDataSet";
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
            tableSalesTodo = new SalesTodoDataTable();
            Tables.Add(tableSalesTodo);
            tableCloseTodo = new CloseTodoDataTable();
            Tables.Add(tableCloseTodo);
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public SalesTodoDataTable SalesTodo
        {
            get { return tableSalesTodo; }
        }

        public CloseTodoDataTable CloseTodo
        {
            get { return tableCloseTodo; }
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

        public partial class SalesTodoDataTable : TypedTableBase<SalesTodoRow>
        {
            public SalesTodoDataTable()
            {
                TableName = "SalesTodo";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // These columns allow null because the list comes from joins and is not written
                // back; FullName comes from a left join and is null when the to-do's user is
                // missing.
                Columns.Add("SalesId", typeof(int));
                Columns.Add("SalesFileId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("Deadline", typeof(DateTime));
                Columns.Add("IsClosed", typeof(bool));
                Columns.Add("Note", typeof(string));
                Columns.Add("FullName", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesTodoRow(builder); }
            protected override Type GetRowType() { return typeof(SalesTodoRow); }
            protected override DataTable CreateInstance() { return new SalesTodoDataTable(); }
        }

        public partial class SalesTodoRow : DataRow
        {
            internal SalesTodoRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class CloseTodoDataTable : TypedTableBase<CloseTodoRow>
        {
            public CloseTodoDataTable()
            {
                TableName = "CloseTodo";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int)).AllowDBNull = false;
                Columns.Add("UserId", typeof(int)).AllowDBNull = false;
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("Date", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("Deadline", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("Note", typeof(string)).AllowDBNull = false;
                Columns.Add("IsClosed", typeof(bool)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CloseTodoRow(builder); }
            protected override Type GetRowType() { return typeof(CloseTodoRow); }
            protected override DataTable CreateInstance() { return new CloseTodoDataTable(); }
        }

        public partial class CloseTodoRow : DataRow
        {
            internal CloseTodoRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// IsClosed is the only typed property; the rest of the row must stay as it was read,
            /// because the update writes every column.
            /// </summary>
            public bool IsClosed { get { return (bool)this["IsClosed"]; } set { this["IsClosed"] = value; } }
        }
    }
}

namespace Sales.SalesFrameDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Fills the users of the responsible combo.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(SalesFrameDataSet.ContoUserDataTable dataTable)
        {
            // Same query as the to-do dialog's user list: every user, sorted by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }

    /// <summary>
    /// Fills the open to-dos whose deadline falls on or before the reference date, of one
    /// responsible user (0: of every user), with the deal's numbering file and the user's name.
    /// </summary>
    public partial class SalesTodoTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The time is dropped from refDate and one day is added, and Deadline &lt; NextDay keeps
        /// every deadline up to the end of that day. For example, for refDate at 14:30 on day D,
        /// NextDay is midnight at the start of D+1, so a deadline at 23:59 on D is kept and one at
        /// midnight of D+1 is not.
        /// </summary>
        public int Fill(SalesFrameDataSet.SalesTodoDataTable dataTable, DateTime refDate, int userId)
        {
            // The inner join drops to-dos whose deal row is missing, while the left join keeps
            // to-dos whose user is missing, with FullName null. The (@UserId = 0 OR …) test makes
            // 0 mean every user, and to-dos with the same Deadline are ordered by Id.
            return FillTable(dataTable,
                "SELECT t.[Id], t.[SalesId], s.[SalesFileId], t.[Name], t.[Date], t.[Deadline], t.[IsClosed], t.[Note], u.[FullName] " +
                "FROM [dbo].[SalesTodo] t INNER JOIN [dbo].[Sales] s ON s.[Id] = t.[SalesId] " +
                "LEFT JOIN [dbo].[ContoUser] u ON u.[Id] = t.[UserId] " +
                "WHERE t.[IsClosed] = 0 AND t.[Deadline] < @NextDay AND (@UserId = 0 OR t.[UserId] = @UserId) " +
                "ORDER BY t.[Deadline], t.[Id]",
                Param("@NextDay", refDate.Date.AddDays(1)), Param("@UserId", userId));
        }
    }

    /// <summary>Reads one to-do back by its id and writes it back (closing it).</summary>
    public partial class CloseTodoTableAdapter : TableAdapterBase
    {
        protected override string UpdateSql
        {
            get
            {
                return "UPDATE [dbo].[SalesTodo] SET [SalesId] = @SalesId, [UserId] = @UserId, [Name] = @Name, [Date] = @Date, " +
                    "[Deadline] = @Deadline, [Note] = @Note, [IsClosed] = @IsClosed WHERE [Id] = @Original_Id";
            }
        }

        public int Fill(SalesFrameDataSet.CloseTodoDataTable dataTable, int id)
        {
            // An id with no match, such as a to-do deleted since the list was filled, loads no
            // row.
            return FillTable(dataTable,
                "SELECT [Id], [SalesId], [UserId], [Name], [Date], [Deadline], [Note], [IsClosed] FROM [dbo].[SalesTodo] WHERE [Id] = @Id",
                Param("@Id", id));
        }

        public int Update(SalesFrameDataSet.CloseTodoDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }
}
