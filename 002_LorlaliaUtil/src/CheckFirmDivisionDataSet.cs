/*
 * Loads the Firm and Division tables into a CheckFirmDivisionDataSet and writes changes back.
 * FirmTableAdapter reads every firm ordered by Id and sends edits through an UPDATE matched on
 * @Original_Id. DivisionTableAdapter reads every division ordered by Id and adds new ones through
 * an INSERT that writes Id itself. Each new DivisionRow therefore needs its Id set before
 * AddDivisionRow and Update.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of CheckFirmDivision: the user's company (Firm) and its divisions
    /// (Division).
    /// </summary>
    public partial class CheckFirmDivisionDataSet : DataSet
    {
        public CheckFirmDivisionDataSet()
        {
            DataSetName = "CheckFirmDivisionDataSet";
            Tables.Add(new FirmDataTable());
            Tables.Add(new DivisionDataTable());
        }

        public FirmDataTable Firm
        {
            get { return (FirmDataTable)Tables["Firm"]; }
        }

        public DivisionDataTable Division
        {
            get { return (DivisionDataTable)Tables["Division"]; }
        }

        public partial class FirmDataTable : DataTable
        {
            public FirmDataTable()
            {
                TableName = "Firm";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // ShortName is required, so adding a Firm row whose ShortName is DBNull throws
                // NoNullAllowedException.
                Columns.Add("ShortName", typeof(string)).AllowDBNull = false;
                Columns.Add("FullName", typeof(string));
                // With Id as key, a duplicate firm Id throws a ConstraintException when added.
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FirmRow(builder); }
            protected override Type GetRowType() { return typeof(FirmRow); }
            protected override DataTable CreateInstance() { return new FirmDataTable(); }
        }

        public partial class FirmRow : DataRow
        {
            internal FirmRow(DataRowBuilder rb) : base(rb) { }

            public string ShortName { get { return (string)this["ShortName"]; } set { this["ShortName"] = value; } }
            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
        }

        public partial class DivisionDataTable : DataTable
        {
            public DivisionDataTable()
            {
                TableName = "Division";
                // Id has no AutoIncrement here, unlike the tables whose Ids count down from -1.
                // The INSERT below writes it, so the caller sets Id on each new division.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // Name is required as well: a Division row added with Name DBNull throws
                // NoNullAllowedException.
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("RealCountryId", typeof(string));
                Columns.Add("PostCountryId", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates DivisionRow objects. The row is
            /// detached until AddDivisionRow.
            /// </summary>
            public DivisionRow NewDivisionRow() { return (DivisionRow)NewRow(); }
            public void AddDivisionRow(DivisionRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DivisionRow(builder); }
            protected override Type GetRowType() { return typeof(DivisionRow); }
            protected override DataTable CreateInstance() { return new DivisionDataTable(); }
        }

        public partial class DivisionRow : DataRow
        {
            internal DivisionRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Settable so a new division gets its key before AddDivisionRow. Adding a row whose Id
            /// is already in the table throws a ConstraintException.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string RealCountryId { get { return (string)this["RealCountryId"]; } set { this["RealCountryId"] = value; } }
            public string PostCountryId { get { return (string)this["PostCountryId"]; } set { this["PostCountryId"] = value; } }
        }
    }
}

namespace Lorlalia.Util.CheckFirmDivisionDataSetTableAdapters
{
    public partial class FirmTableAdapter : Cobra.Db.TableAdapterBase
    {
        protected override string UpdateSql
        {
            get
            {
                // Writes ShortName and FullName of the firm whose Id equals @Original_Id; the
                // statement never changes Id itself.
                return "UPDATE [dbo].[Firm] SET [ShortName] = @ShortName, [FullName] = @FullName WHERE ([Id] = @Original_Id)";
            }
        }

        public int Fill(CheckFirmDivisionDataSet.FirmDataTable dataTable)
        {
            // Loads every firm with no filter.
            return FillTable(dataTable, "SELECT [Id], [ShortName], [FullName] FROM [dbo].[Firm] ORDER BY [Id]");
        }

        public int Update(CheckFirmDivisionDataSet.FirmDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public partial class DivisionTableAdapter : Cobra.Db.TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // Id is written explicitly and nothing is read back, so the stored row keeps the
                // Id the caller set in memory.
                return "INSERT INTO [dbo].[Division] ([Id], [Name], [RealCountryId], [PostCountryId]) "
                    + "VALUES (@Id, @Name, @RealCountryId, @PostCountryId)";
            }
        }

        public int Fill(CheckFirmDivisionDataSet.DivisionDataTable dataTable)
        {
            // Loads every division with no filter, sorted by Id.
            return FillTable(dataTable, "SELECT [Id], [Name], [RealCountryId], [PostCountryId] FROM [dbo].[Division] ORDER BY [Id]");
        }

        public int Update(CheckFirmDivisionDataSet.DivisionDataTable dataTable)
        {
            // Hands the whole table to UpdateTable and returns its result unchanged.
            return UpdateTable(dataTable);
        }
    }
}
