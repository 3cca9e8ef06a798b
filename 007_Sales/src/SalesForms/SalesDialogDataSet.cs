/*
 * Holds everything the deal dialog loads and saves for one deal: the deal row, its numbering file,
 * its to-dos, events and status history, and the users offered as salesperson. Each adapter fills
 * its table with one query, and only Sales and SalesFile are written back. SalesTableAdapter's
 * insert also creates the deal's Avatar row and returns the new Id and AvatarId.
 * SalesFileTableAdapter writes the advanced CurrentCounter only if the stored counter still equals
 * the value Fill read.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of SalesDialog: the deal, its numbering file (whose counter gives a new
    /// deal its number), its to-dos, events and status history, and the salesperson combo's
    /// users.
    /// </summary>
    public partial class SalesDialogDataSet : DataSet
    {
        private SalesDataTable tableSales;
        private SalesFileDataTable tableSalesFile;
        private SalesTodoDataTable tableSalesTodo;
        private SalesEventDataTable tableSalesEvent;
        private SalesStatusDataTable tableSalesStatus;
        private ContoUserDataTable tableContoUser;

        public SalesDialogDataSet()
        {
            DataSetName = "SalesDialogDataSet";
            tableSales = new SalesDataTable();
            Tables.Add(tableSales);
            tableSalesFile = new SalesFileDataTable();
            Tables.Add(tableSalesFile);
            tableSalesTodo = new SalesTodoDataTable();
            Tables.Add(tableSalesTodo);
            tableSalesEvent = new SalesEventDataTable();
            Tables.Add(tableSalesEvent);
            tableSalesStatus = new SalesStatusDataTable();
            Tables.Add(tableSalesStatus);
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
        }

        public SalesDataTable Sales
        {
            get { return tableSales; }
        }

        public SalesFileDataTable SalesFile
        {
            get { return tableSalesFile; }
        }

        public SalesTodoDataTable SalesTodo
        {
            get { return tableSalesTodo; }
        }

        public SalesEventDataTable SalesEvent
        {
            get { return tableSalesEvent; }
        }

        public SalesStatusDataTable SalesStatus
        {
            get { return tableSalesStatus; }
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public partial class SalesDataTable : TypedTableBase<SalesRow>
        {
            public SalesDataTable()
            {
                TableName = "Sales";
                DataColumn id = Columns.Add("Id", typeof(int));
                // A new deal gets -1, -2, … as its local Id until the insert's SELECT returns the
                // stored row.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("SalesFileId", typeof(int)).AllowDBNull = false;
                Columns.Add("PartnerId", typeof(int)).AllowDBNull = false;
                // SalesUserId, Value, the closing, contact and description columns and AvatarId
                // may be null, so a deal can exist without a salesperson or value. The eight other
                // columns besides Id must be set before AddSalesRow.
                Columns.Add("SalesUserId", typeof(int));
                Columns.Add("Subject", typeof(string)).AllowDBNull = false;
                Columns.Add("Date", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("OrdinalNumber", typeof(int)).AllowDBNull = false;
                Columns.Add("VoucherNum", typeof(string)).AllowDBNull = false;
                Columns.Add("StatusId", typeof(int)).AllowDBNull = false;
                Columns.Add("InitiatedId", typeof(int)).AllowDBNull = false;
                Columns.Add("Value", typeof(decimal));
                Columns.Add("ClosingVoucher", typeof(string));
                Columns.Add("ClosingDocument", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("ContactName", typeof(string));
                Columns.Add("Email", typeof(string));
                Columns.Add("Phone", typeof(string));
                // AvatarId stays null on a new row, because the Avatar row is created only by the
                // insert, which then reads the deal back.
                Columns.Add("AvatarId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// SalesRow has a typed StatusId but none for InitiatedId, so InitiatedId is reached
            /// through InitiatedIdColumn.
            /// </summary>
            public DataColumn StatusIdColumn { get { return Columns["StatusId"]; } }
            public DataColumn InitiatedIdColumn { get { return Columns["InitiatedId"]; } }

            public SalesRow NewSalesRow() { return (SalesRow)NewRow(); }
            public void AddSalesRow(SalesRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesRow(builder); }
            protected override Type GetRowType() { return typeof(SalesRow); }
            protected override DataTable CreateInstance() { return new SalesDataTable(); }
        }

        public partial class SalesRow : DataRow
        {
            internal SalesRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Getters cast directly, so AvatarId throws InvalidCastException on DBNull; check
            /// IsAvatarIdNull first, which is true for an unsaved new deal.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int SalesFileId { get { return (int)this["SalesFileId"]; } set { this["SalesFileId"] = value; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } set { this["PartnerId"] = value; } }
            public string Subject { get { return (string)this["Subject"]; } set { this["Subject"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } set { this["Date"] = value; } }
            public int OrdinalNumber { get { return (int)this["OrdinalNumber"]; } set { this["OrdinalNumber"] = value; } }
            public string VoucherNum { get { return (string)this["VoucherNum"]; } set { this["VoucherNum"] = value; } }
            public int StatusId { get { return (int)this["StatusId"]; } set { this["StatusId"] = value; } }
            public int AvatarId { get { return (int)this["AvatarId"]; } set { this["AvatarId"] = value; } }

            public bool IsAvatarIdNull() { return IsNull("AvatarId"); }
        }

        public partial class SalesFileDataTable : TypedTableBase<SalesFileRow>
        {
            public SalesFileDataTable()
            {
                TableName = "SalesFile";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // All six file columns are required, so a loaded file always carries VoucherSign,
                // YearNum, Digits and CurrentCounter, the last being the value
                // SalesFileTableAdapter's update checks.
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("VoucherSign", typeof(string)).AllowDBNull = false;
                Columns.Add("YearNum", typeof(string)).AllowDBNull = false;
                Columns.Add("Digits", typeof(int)).AllowDBNull = false;
                Columns.Add("CurrentCounter", typeof(int)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesFileRow(builder); }
            protected override Type GetRowType() { return typeof(SalesFileRow); }
            protected override DataTable CreateInstance() { return new SalesFileDataTable(); }
        }

        public partial class SalesFileRow : DataRow
        {
            internal SalesFileRow(DataRowBuilder rb) : base(rb) { }

            public string VoucherSign { get { return (string)this["VoucherSign"]; } set { this["VoucherSign"] = value; } }
            public string YearNum { get { return (string)this["YearNum"]; } set { this["YearNum"] = value; } }
            public int Digits { get { return (int)this["Digits"]; } set { this["Digits"] = value; } }
            public int CurrentCounter { get { return (int)this["CurrentCounter"]; } set { this["CurrentCounter"] = value; } }
        }

        public partial class SalesTodoDataTable : TypedTableBase<SalesTodoRow>
        {
            public SalesTodoDataTable()
            {
                TableName = "SalesTodo";
                // This table, like the event, status and user tables below, is only read: its Id
                // is not auto-numbered and only Id is required.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int));
                Columns.Add("UserId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("Deadline", typeof(DateTime));
                Columns.Add("IsClosed", typeof(bool));
                Columns.Add("Note", typeof(string));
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

        public partial class SalesEventDataTable : TypedTableBase<SalesEventRow>
        {
            public SalesEventDataTable()
            {
                TableName = "SalesEvent";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int));
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("Name", typeof(string));
                // CategoryName comes from the adapter's LEFT JOIN and is null when the event's
                // category no longer exists.
                Columns.Add("CategoryName", typeof(string));
                Columns.Add("Description", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesEventRow(builder); }
            protected override Type GetRowType() { return typeof(SalesEventRow); }
            protected override DataTable CreateInstance() { return new SalesEventDataTable(); }
        }

        public partial class SalesEventRow : DataRow
        {
            internal SalesEventRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class SalesStatusDataTable : TypedTableBase<SalesStatusRow>
        {
            public SalesStatusDataTable()
            {
                TableName = "SalesStatus";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int));
                // Unlike SalesBrowserDataSet's history tables, this one has no FormerStatusId; it
                // lists only the statuses and their dates.
                Columns.Add("StatusId", typeof(int));
                Columns.Add("ChangeDate", typeof(DateTime));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesStatusRow(builder); }
            protected override Type GetRowType() { return typeof(SalesStatusRow); }
            protected override DataTable CreateInstance() { return new SalesStatusDataTable(); }
        }

        public partial class SalesStatusRow : DataRow
        {
            internal SalesStatusRow(DataRowBuilder rb) : base(rb) { }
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

namespace Sales.SalesForms.SalesDialogDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>
    /// Reads and writes one deal. An insert first makes the deal's Avatar row (the id that its
    /// attachments and extra data hang on; deleting it deletes the deal), then reads the new
    /// deal back with its Id and AvatarId.
    /// </summary>
    public partial class SalesTableAdapter : TableAdapterBase
    {
        private const string SelectColumns = "[Id], [SalesFileId], [PartnerId], [SalesUserId], [Subject], [Date], [OrdinalNumber], [VoucherNum], " +
            "[StatusId], [InitiatedId], [Value], [ClosingVoucher], [ClosingDocument], [Description], [ContactName], [Email], [Phone], [AvatarId]";

        protected override string InsertSql
        {
            get
            {
                // The Avatar insert must come first. At VALUES, SCOPE_IDENTITY() is still the new
                // Avatar id, which becomes AvatarId. After the Sales insert it becomes the deal's
                // Id, which the SELECT uses. For example, Avatar 57 and deal 1203 yield AvatarId
                // 57 and a read-back of Id 1203.
                return "INSERT INTO [dbo].[Avatar] DEFAULT VALUES; " +
                    "INSERT INTO [dbo].[Sales] ([SalesFileId], [PartnerId], [SalesUserId], [Subject], [Date], [OrdinalNumber], [VoucherNum], " +
                    "[StatusId], [InitiatedId], [Value], [ClosingVoucher], [ClosingDocument], [Description], [ContactName], [Email], [Phone], [AvatarId]) " +
                    "VALUES (@SalesFileId, @PartnerId, @SalesUserId, @Subject, @Date, @OrdinalNumber, @VoucherNum, " +
                    "@StatusId, @InitiatedId, @Value, @ClosingVoucher, @ClosingDocument, @Description, @ContactName, @Email, @Phone, SCOPE_IDENTITY()); " +
                    "SELECT " + SelectColumns + " FROM [dbo].[Sales] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Every column except Id and AvatarId is rewritten, so a deal keeps the Avatar
                // link made at insert. The row is matched by its original Id alone.
                return "UPDATE [dbo].[Sales] SET [SalesFileId] = @SalesFileId, [PartnerId] = @PartnerId, [SalesUserId] = @SalesUserId, " +
                    "[Subject] = @Subject, [Date] = @Date, [OrdinalNumber] = @OrdinalNumber, [VoucherNum] = @VoucherNum, [StatusId] = @StatusId, " +
                    "[InitiatedId] = @InitiatedId, [Value] = @Value, [ClosingVoucher] = @ClosingVoucher, [ClosingDocument] = @ClosingDocument, " +
                    "[Description] = @Description, [ContactName] = @ContactName, [Email] = @Email, [Phone] = @Phone WHERE [Id] = @Original_Id";
            }
        }

        public int Fill(SalesDialogDataSet.SalesDataTable dataTable, int id)
        {
            // Loads one deal by Id; an unknown Id leaves the table without rows.
            return FillTable(dataTable, "SELECT " + SelectColumns + " FROM [dbo].[Sales] WHERE [Id] = @Id", Param("@Id", id));
        }

        public int Update(SalesDialogDataSet.SalesDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    /// <summary>
    /// Reads a numbering file and writes back its counter; the update fails (and the dialog's
    /// transaction rolls back) if someone else took a number since it was read.
    /// </summary>
    public partial class SalesFileTableAdapter : TableAdapterBase
    {
        protected override string UpdateSql
        {
            get
            {
                // Only CurrentCounter is written. Suppose Fill read 41 and the dialog set 42: the
                // WHERE requires the stored value to still be 41, so if another save already
                // stored 42, no row matches.
                return "UPDATE [dbo].[SalesFile] SET [CurrentCounter] = @CurrentCounter " +
                    "WHERE [Id] = @Original_Id AND [CurrentCounter] = @Original_CurrentCounter";
            }
        }

        public int Fill(SalesDialogDataSet.SalesFileDataTable dataTable, int id)
        {
            // Loads the one file by Id with every column the update and the dialog read.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [VoucherSign], [YearNum], [Digits], [CurrentCounter] FROM [dbo].[SalesFile] WHERE [Id] = @Id",
                Param("@Id", id));
        }

        public int Update(SalesDialogDataSet.SalesFileDataTable dataTable)
        {
            // Passes the table to UpdateTable, which uses the checked UpdateSql above for a
            // changed file row.
            return UpdateTable(dataTable);
        }
    }

    /// <summary>Fills a deal's to-dos.</summary>
    public partial class SalesTodoTableAdapter : TableAdapterBase
    {
        public int Fill(SalesDialogDataSet.SalesTodoDataTable dataTable, int salesId)
        {
            // SQL Server sorts NULL first in ascending order, so to-dos without a deadline come
            // first, then by deadline, with Id ordering equal deadlines.
            return FillTable(dataTable,
                "SELECT [Id], [SalesId], [UserId], [Name], [Date], [Deadline], [IsClosed], [Note] FROM [dbo].[SalesTodo] " +
                "WHERE [SalesId] = @SalesId ORDER BY [Deadline], [Id]",
                Param("@SalesId", salesId));
        }
    }

    /// <summary>Fills a deal's events with their category names.</summary>
    public partial class SalesEventTableAdapter : TableAdapterBase
    {
        public int Fill(SalesDialogDataSet.SalesEventDataTable dataTable, int salesId)
        {
            // The LEFT JOIN keeps events whose category is missing, with CategoryName NULL; newest
            // events come first, ties broken by Id.
            return FillTable(dataTable,
                "SELECT e.[Id], e.[SalesId], e.[Date], e.[Name], c.[Name] AS [CategoryName], e.[Description] " +
                "FROM [dbo].[SalesEvent] e LEFT JOIN [dbo].[SalesCategory] c ON c.[Id] = e.[SalesCategoryId] " +
                "WHERE e.[SalesId] = @SalesId ORDER BY e.[Date] DESC, e.[Id] DESC",
                Param("@SalesId", salesId));
        }
    }

    /// <summary>Fills a deal's status history in the order of the changes.</summary>
    public partial class SalesStatusTableAdapter : TableAdapterBase
    {
        public int Fill(SalesDialogDataSet.SalesStatusDataTable dataTable, int salesId)
        {
            // Ascending Id lists the oldest change first, the reverse of
            // CheckSalesStatusTableAdapter's order in the browser's DataSet.
            return FillTable(dataTable,
                "SELECT [Id], [SalesId], [StatusId], [ChangeDate] FROM [dbo].[SalesStatus] WHERE [SalesId] = @SalesId ORDER BY [Id]",
                Param("@SalesId", salesId));
        }
    }

    /// <summary>Fills the users of the salesperson combo.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(SalesDialogDataSet.ContoUserDataTable dataTable)
        {
            // Every user is loaded unfiltered, sorted by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }
}
