/*
 * Loads what the deal browser and the status change need: the deals of one numbering file, the
 * live or archived files, a deal's events and its status history. It also records new status
 * changes. Each adapter's Fill runs one parameterised SELECT. Only SalesStatus is written, through
 * NewSalesStatusRow, AddSalesStatusRow and SalesStatusTableAdapter.Update. CheckSalesStatus holds
 * the same SQL table read back, so new changes and the stored history sit in separate tables of
 * the set.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of SalesBrowser and StatusChangeForm: the deals of one numbering file, the
    /// files of the file combo, a deal's events for the event log, and the status history that
    /// a status change writes and an undo reads back.
    /// </summary>
    public partial class SalesBrowserDataSet : DataSet
    {
        private SalesBrowserDataTable tableSalesBrowser;
        private SalesFileDataTable tableSalesFile;
        private ShowEventDataTable tableShowEvent;
        private SalesStatusDataTable tableSalesStatus;
        private CheckSalesStatusDataTable tableCheckSalesStatus;

        public SalesBrowserDataSet()
        {
            DataSetName = "SalesBrowserDataSet";
            tableSalesBrowser = new SalesBrowserDataTable();
            Tables.Add(tableSalesBrowser);
            tableSalesFile = new SalesFileDataTable();
            Tables.Add(tableSalesFile);
            tableShowEvent = new ShowEventDataTable();
            Tables.Add(tableShowEvent);
            tableSalesStatus = new SalesStatusDataTable();
            Tables.Add(tableSalesStatus);
            tableCheckSalesStatus = new CheckSalesStatusDataTable();
            Tables.Add(tableCheckSalesStatus);
        }

        public SalesBrowserDataTable SalesBrowser
        {
            get { return tableSalesBrowser; }
        }

        public SalesFileDataTable SalesFile
        {
            get { return tableSalesFile; }
        }

        public ShowEventDataTable ShowEvent
        {
            get { return tableShowEvent; }
        }

        public SalesStatusDataTable SalesStatus
        {
            get { return tableSalesStatus; }
        }

        public CheckSalesStatusDataTable CheckSalesStatus
        {
            get { return tableCheckSalesStatus; }
        }

        public partial class SalesBrowserDataTable : TypedTableBase<SalesBrowserRow>
        {
            public SalesBrowserDataTable()
            {
                TableName = "SalesBrowser";
                // Only Id is required, because the adapter's LEFT JOINs can return NULL
                // PartnerName and FullName, and other deal columns may be NULL in the result.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("OrdinalNumber", typeof(int));
                Columns.Add("VoucherNum", typeof(string));
                Columns.Add("Date", typeof(DateTime));
                Columns.Add("Subject", typeof(string));
                Columns.Add("PartnerName", typeof(string));
                Columns.Add("Value", typeof(decimal));
                Columns.Add("FullName", typeof(string));
                Columns.Add("InitiatedId", typeof(int));
                Columns.Add("StatusId", typeof(int));
                Columns.Add("AvatarId", typeof(int));
                Columns.Add("SalesFileId", typeof(int));
                // The key on Id lets Rows.Find locate a deal and makes a second row with the same
                // Id fail with a ConstraintException.
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesBrowserRow(builder); }
            protected override Type GetRowType() { return typeof(SalesBrowserRow); }
            protected override DataTable CreateInstance() { return new SalesBrowserDataTable(); }
        }

        public partial class SalesBrowserRow : DataRow
        {
            /// <summary>
            /// The row adds no typed properties, so columns are read by name, e.g.
            /// row["VoucherNum"].
            /// </summary>
            internal SalesBrowserRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class SalesFileDataTable : TypedTableBase<SalesFileRow>
        {
            public SalesFileDataTable()
            {
                TableName = "SalesFile";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesFileRow(builder); }
            protected override Type GetRowType() { return typeof(SalesFileRow); }
            protected override DataTable CreateInstance() { return new SalesFileDataTable(); }
        }

        public partial class SalesFileRow : DataRow
        {
            internal SalesFileRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>The shape EventHistory.ShowEvents reads: Id, EventDate, Description, UserName.</summary>
        public partial class ShowEventDataTable : TypedTableBase<ShowEventRow>
        {
            /// <summary>
            /// Description here holds the combined "Name: Description" text that
            /// ShowEventTableAdapter builds, not the raw event description.
            /// </summary>
            public ShowEventDataTable()
            {
                TableName = "ShowEvent";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("EventDate", typeof(DateTime));
                Columns.Add("Description", typeof(string));
                Columns.Add("UserName", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ShowEventRow(builder); }
            protected override Type GetRowType() { return typeof(ShowEventRow); }
            protected override DataTable CreateInstance() { return new ShowEventDataTable(); }
        }

        public partial class ShowEventRow : DataRow
        {
            internal ShowEventRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class SalesStatusDataTable : TypedTableBase<SalesStatusRow>
        {
            public SalesStatusDataTable()
            {
                TableName = "SalesStatus";
                DataColumn id = Columns.Add("Id", typeof(int));
                // New change rows count down from -1, so several unsaved changes keep distinct
                // keys until the insert returns the database Id.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // Every column is non-nullable, so SalesId, ChangeDate, StatusId and
                // FormerStatusId must all be set before AddSalesStatusRow, or Rows.Add throws
                // NoNullAllowedException.
                Columns.Add("SalesId", typeof(int)).AllowDBNull = false;
                Columns.Add("ChangeDate", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("StatusId", typeof(int)).AllowDBNull = false;
                // The status the deal had before the change is stored next to the new StatusId, so
                // one history row is enough to know both ends of a change.
                Columns.Add("FormerStatusId", typeof(int)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            public SalesStatusRow NewSalesStatusRow() { return (SalesStatusRow)NewRow(); }
            public void AddSalesStatusRow(SalesStatusRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesStatusRow(builder); }
            protected override Type GetRowType() { return typeof(SalesStatusRow); }
            protected override DataTable CreateInstance() { return new SalesStatusDataTable(); }
        }

        public partial class SalesStatusRow : DataRow
        {
            internal SalesStatusRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Direct casts throw InvalidCastException if a column is read before it is set on a
            /// new row.
            /// </summary>
            public int SalesId { get { return (int)this["SalesId"]; } set { this["SalesId"] = value; } }
            public DateTime ChangeDate { get { return (DateTime)this["ChangeDate"]; } set { this["ChangeDate"] = value; } }
            public int StatusId { get { return (int)this["StatusId"]; } set { this["StatusId"] = value; } }
            public int FormerStatusId { get { return (int)this["FormerStatusId"]; } set { this["FormerStatusId"] = value; } }
        }

        /// <summary>A deal's status history, the latest change first.</summary>
        public partial class CheckSalesStatusDataTable : TypedTableBase<CheckSalesStatusRow>
        {
            /// <summary>
            /// Same columns as SalesStatus, but only Id is required and nothing is auto-numbered,
            /// since this table only holds rows read from the database.
            /// </summary>
            public CheckSalesStatusDataTable()
            {
                TableName = "CheckSalesStatus";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("SalesId", typeof(int));
                Columns.Add("ChangeDate", typeof(DateTime));
                Columns.Add("StatusId", typeof(int));
                Columns.Add("FormerStatusId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// The row class has no typed properties, so FormerStatusId is read through this column
            /// object, e.g. table[0][table.FormerStatusIdColumn] for the latest change after Fill.
            /// </summary>
            public DataColumn FormerStatusIdColumn { get { return Columns["FormerStatusId"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CheckSalesStatusRow(builder); }
            protected override Type GetRowType() { return typeof(CheckSalesStatusRow); }
            protected override DataTable CreateInstance() { return new CheckSalesStatusDataTable(); }
        }

        public partial class CheckSalesStatusRow : DataRow
        {
            internal CheckSalesStatusRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.SalesBrowserDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>
    /// Fills the first <c>top</c> deals of one numbering file, newest first, optionally of one
    /// partner (a partner id below 1: every partner) and of one status (-1: every status).
    /// </summary>
    public partial class SalesBrowserTableAdapter : TableAdapterBase
    {
        public int Fill(SalesBrowserDataSet.SalesBrowserDataTable dataTable, int top, int partnerId, int statusId, int salesFileId)
        {
            // TOP (@Top) in parentheses lets the row limit be a parameter. Id DESC after Date DESC
            // orders deals of the same date, so the cut at @Top is deterministic. For example, top
            // 50, partnerId 0, statusId -1 and salesFileId 3 return the 50 newest deals of file 3
            // for every partner and status, while partnerId 12 and statusId 2 keep only partner
            // 12's deals in status 2. The LEFT JOINs keep deals without a partner or salesperson,
            // with NULL names.
            return FillTable(dataTable,
                "SELECT TOP (@Top) s.[Id], s.[OrdinalNumber], s.[VoucherNum], s.[Date], s.[Subject], p.[Name] AS [PartnerName], s.[Value], " +
                "u.[FullName], s.[InitiatedId], s.[StatusId], s.[AvatarId], s.[SalesFileId] " +
                "FROM [dbo].[Sales] s LEFT JOIN [dbo].[Partner] p ON p.[Id] = s.[PartnerId] " +
                "LEFT JOIN [dbo].[ContoUser] u ON u.[Id] = s.[SalesUserId] " +
                "WHERE s.[SalesFileId] = @SalesFileId AND (@PartnerId < 1 OR s.[PartnerId] = @PartnerId) " +
                "AND (@StatusId = -1 OR s.[StatusId] = @StatusId) " +
                "ORDER BY s.[Date] DESC, s.[Id] DESC",
                Param("@Top", top), Param("@SalesFileId", salesFileId), Param("@PartnerId", partnerId), Param("@StatusId", statusId));
        }
    }

    /// <summary>Fills the live (isArchive false) or the archive numbering files.</summary>
    public partial class SalesFileTableAdapter : TableAdapterBase
    {
        public int Fill(SalesBrowserDataSet.SalesFileDataTable dataTable, bool isArchive)
        {
            // The bool parameter picks live or archived files, which come back sorted by name.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[SalesFile] WHERE [IsArchive] = @IsArchive ORDER BY [Name]",
                Param("@IsArchive", isArchive));
        }
    }

    /// <summary>
    /// Fills a deal's events, newest first: the event's name and description as one text, and
    /// the name of the user who recorded it.
    /// </summary>
    public partial class ShowEventTableAdapter : TableAdapterBase
    {
        public int Fill(SalesBrowserDataSet.ShowEventDataTable dataTable, int salesId)
        {
            // With SQL Server's default concatenation, the combined Description is NULL when
            // either Name or Description is NULL. A missing user yields an empty UserName through
            // the LEFT JOIN and ISNULL, and Id DESC orders events of the same date.
            return FillTable(dataTable,
                "SELECT e.[Id], e.[Date] AS [EventDate], e.[Name] + N': ' + e.[Description] AS [Description], ISNULL(u.[FullName], N'') AS [UserName] " +
                "FROM [dbo].[SalesEvent] e LEFT JOIN [dbo].[ContoUser] u ON u.[Id] = e.[UserId] " +
                "WHERE e.[SalesId] = @SalesId ORDER BY e.[Date] DESC, e.[Id] DESC",
                Param("@SalesId", salesId));
        }
    }

    /// <summary>Inserts status history rows, reading each new row back.</summary>
    public partial class SalesStatusTableAdapter : TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // The trailing SELECT filters on SCOPE_IDENTITY(), so it returns the row this
                // batch inserted, with its database Id in place of the local negative one.
                return "INSERT INTO [dbo].[SalesStatus] ([SalesId], [ChangeDate], [StatusId], [FormerStatusId]) " +
                    "VALUES (@SalesId, @ChangeDate, @StatusId, @FormerStatusId); " +
                    "SELECT [Id], [SalesId], [ChangeDate], [StatusId], [FormerStatusId] FROM [dbo].[SalesStatus] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        public int Update(SalesBrowserDataSet.SalesStatusDataTable dataTable)
        {
            // Passes the table to UpdateTable; this adapter supplies InsertSql only and overrides
            // no UpdateSql.
            return UpdateTable(dataTable);
        }
    }

    /// <summary>Fills a deal's status history, the latest change first.</summary>
    public partial class CheckSalesStatusTableAdapter : TableAdapterBase
    {
        public int Fill(SalesBrowserDataSet.CheckSalesStatusDataTable dataTable, int salesId)
        {
            // Ordering by Id DESC rather than ChangeDate puts the most recently inserted change
            // first, even when two changes share a ChangeDate; Ids 40, 41 and 45 come back as 45,
            // 41, 40.
            return FillTable(dataTable,
                "SELECT [Id], [SalesId], [ChangeDate], [StatusId], [FormerStatusId] FROM [dbo].[SalesStatus] " +
                "WHERE [SalesId] = @SalesId ORDER BY [Id] DESC",
                Param("@SalesId", salesId));
        }
    }
}
