/*
 * Backs the edit dialog of one numbering file. SalesFileTableAdapter reads the file by id into
 * SalesFile and writes it back with an insert or an update. Two count adapters each fill a one-row
 * table: CountSalesFile with the deals that use the file, and CheckVoucherSign with the files that
 * use a prefix. New rows carry negative local ids until the insert's trailing SELECT returns the
 * stored row. The three tables share only the DataSet, and each is filled on its own.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of SalesFileDialog: one numbering file, the number of deals in it (a file
    /// with deals keeps its prefix, year and digits), and the number of files with a prefix (a
    /// new file's prefix must be unused).
    /// </summary>
    public partial class SalesFileDataSet : DataSet
    {
        private SalesFileDataTable tableSalesFile;
        private CountSalesFileDataTable tableCountSalesFile;
        private CheckVoucherSignDataTable tableCheckVoucherSign;

        public SalesFileDataSet()
        {
            DataSetName = "SalesFileDataSet";
            tableSalesFile = new SalesFileDataTable();
            Tables.Add(tableSalesFile);
            tableCountSalesFile = new CountSalesFileDataTable();
            Tables.Add(tableCountSalesFile);
            tableCheckVoucherSign = new CheckVoucherSignDataTable();
            Tables.Add(tableCheckVoucherSign);
        }

        public SalesFileDataTable SalesFile
        {
            get { return tableSalesFile; }
        }

        public CountSalesFileDataTable CountSalesFile
        {
            get { return tableCountSalesFile; }
        }

        public CheckVoucherSignDataTable CheckVoucherSign
        {
            get { return tableCheckVoucherSign; }
        }

        public partial class SalesFileDataTable : TypedTableBase<SalesFileRow>
        {
            public SalesFileDataTable()
            {
                TableName = "SalesFile";
                DataColumn id = Columns.Add("Id", typeof(int));
                // A seed and step of -1 give new rows the ids -1, -2, -3 in turn, so an unsaved
                // file has a placeholder key until the insert's SELECT returns the row with its
                // database Id.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // Every column from here on refuses null, so a new row must have each value set
                // before it is added to the table.
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("VoucherSign", typeof(string)).AllowDBNull = false;
                Columns.Add("YearNum", typeof(string)).AllowDBNull = false;
                Columns.Add("Digits", typeof(int)).AllowDBNull = false;
                Columns.Add("CurrentCounter", typeof(int)).AllowDBNull = false;
                Columns.Add("IsArchive", typeof(bool)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            public SalesFileRow NewSalesFileRow() { return (SalesFileRow)NewRow(); }
            public void AddSalesFileRow(SalesFileRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesFileRow(builder); }
            protected override Type GetRowType() { return typeof(SalesFileRow); }
            protected override DataTable CreateInstance() { return new SalesFileDataTable(); }
        }

        public partial class SalesFileRow : DataRow
        {
            internal SalesFileRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The getters cast straight from the cell; on a new row whose value is not yet set,
            /// the cell is DBNull and the cast throws.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string VoucherSign { get { return (string)this["VoucherSign"]; } set { this["VoucherSign"] = value; } }
            public string YearNum { get { return (string)this["YearNum"]; } set { this["YearNum"] = value; } }
            public int Digits { get { return (int)this["Digits"]; } set { this["Digits"] = value; } }
            public int CurrentCounter { get { return (int)this["CurrentCounter"]; } set { this["CurrentCounter"] = value; } }
            public bool IsArchive { get { return (bool)this["IsArchive"]; } set { this["IsArchive"] = value; } }
        }

        public partial class CountSalesFileDataTable : TypedTableBase<CountSalesFileRow>
        {
            public CountSalesFileDataTable()
            {
                TableName = "CountSalesFile";
                // The query's COUNT(*) yields exactly one row, read through CountNrColumn; a value
                // above zero means deals already number from the file.
                Columns.Add("CountNr", typeof(int));
            }

            public DataColumn CountNrColumn { get { return Columns["CountNr"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CountSalesFileRow(builder); }
            protected override Type GetRowType() { return typeof(CountSalesFileRow); }
            protected override DataTable CreateInstance() { return new CountSalesFileDataTable(); }
        }

        public partial class CountSalesFileRow : DataRow
        {
            internal CountSalesFileRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class CheckVoucherSignDataTable : TypedTableBase<CheckVoucherSignRow>
        {
            public CheckVoucherSignDataTable()
            {
                TableName = "CheckVoucherSign";
                // Like CountSalesFile, this holds a single CountNr row. The count includes the
                // edited file itself when it already holds the prefix, so in that case 1 means no
                // other file uses it.
                Columns.Add("CountNr", typeof(int));
            }

            public DataColumn CountNrColumn { get { return Columns["CountNr"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CheckVoucherSignRow(builder); }
            protected override Type GetRowType() { return typeof(CheckVoucherSignRow); }
            protected override DataTable CreateInstance() { return new CheckVoucherSignDataTable(); }
        }

        public partial class CheckVoucherSignRow : DataRow
        {
            internal CheckVoucherSignRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.SalesFileDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Reads and writes one numbering file; an insert reads the new row back with its Id.</summary>
    public partial class SalesFileTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Shared by Fill and the insert's read-back, so both return the same seven columns in the
        /// same order.
        /// </summary>
        private const string SelectColumns = "[Id], [Name], [VoucherSign], [YearNum], [Digits], [CurrentCounter], [IsArchive]";

        protected override string InsertSql
        {
            get
            {
                // SCOPE_IDENTITY gives the identity made by this INSERT in the same scope, so the
                // trailing SELECT returns this new row and not one inserted by a trigger or
                // another session.
                return "INSERT INTO [dbo].[SalesFile] ([Name], [VoucherSign], [YearNum], [Digits], [CurrentCounter], [IsArchive]) " +
                    "VALUES (@Name, @VoucherSign, @YearNum, @Digits, @CurrentCounter, @IsArchive); " +
                    "SELECT " + SelectColumns + " FROM [dbo].[SalesFile] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Writes every editable column from the row, keyed by its original Id; AvatarId is
                // not in the SET list and keeps its stored value.
                return "UPDATE [dbo].[SalesFile] SET [Name] = @Name, [VoucherSign] = @VoucherSign, [YearNum] = @YearNum, [Digits] = @Digits, " +
                    "[CurrentCounter] = @CurrentCounter, [IsArchive] = @IsArchive WHERE [Id] = @Original_Id";
            }
        }

        public int Fill(SalesFileDataSet.SalesFileDataTable dataTable, int id)
        {
            // An id with no match loads no row.
            return FillTable(dataTable, "SELECT " + SelectColumns + " FROM [dbo].[SalesFile] WHERE [Id] = @Id", Param("@Id", id));
        }

        public int Update(SalesFileDataSet.SalesFileDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    /// <summary>Counts the deals numbered from a file.</summary>
    public partial class CountSalesFileTableAdapter : TableAdapterBase
    {
        public int Fill(SalesFileDataSet.CountSalesFileDataTable dataTable, int salesFileId)
        {
            // Counts the deals by their SalesFileId; a file with no deals gives 0.
            return FillTable(dataTable,
                "SELECT COUNT(*) AS [CountNr] FROM [dbo].[Sales] WHERE [SalesFileId] = @SalesFileId",
                Param("@SalesFileId", salesFileId));
        }
    }

    /// <summary>Counts the files that use a prefix.</summary>
    public partial class CheckVoucherSignTableAdapter : TableAdapterBase
    {
        public int Fill(SalesFileDataSet.CheckVoucherSignDataTable dataTable, string voucherSign)
        {
            // The prefix is compared in SQL, so trailing spaces and letter case follow the
            // database's comparison rules.
            return FillTable(dataTable,
                "SELECT COUNT(*) AS [CountNr] FROM [dbo].[SalesFile] WHERE [VoucherSign] = @VoucherSign",
                Param("@VoucherSign", voucherSign));
        }
    }
}
