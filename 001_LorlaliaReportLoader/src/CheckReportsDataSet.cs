/*
 * Holds report templates in two in-memory tables of one CheckReportsDataSet. Report carries the
 * full template, file bytes included, and ReportTableAdapter inserts its rows into [dbo].[Report].
 * CheckReport has only Id and ReportTypeId and is filled by CheckReportTableAdapter from that same
 * [dbo].[Report] table. A caller can therefore see which templates a report type already has
 * without loading their files.
 */
namespace Lorlalia.ReportLoader
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of CheckReports: the report templates of the Report table, and CheckReport,
    /// the stored templates of one report type.
    /// </summary>
    public partial class CheckReportsDataSet : DataSet
    {
        /// <summary>
        /// Created in the constructor; the Report and CheckReport properties return these same
        /// instances.
        /// </summary>
        private ReportDataTable tableReport;
        private CheckReportDataTable tableCheckReport;

        public CheckReportsDataSet()
        {
            DataSetName = "CheckReportsDataSet";
            tableReport = new ReportDataTable();
            Tables.Add(tableReport);
            tableCheckReport = new CheckReportDataTable();
            Tables.Add(tableCheckReport);
        }

        public ReportDataTable Report
        {
            get { return tableReport; }
        }

        public CheckReportDataTable CheckReport
        {
            get { return tableCheckReport; }
        }

        public partial class ReportDataTable : TypedTableBase<ReportRow>
        {
            public ReportDataTable()
            {
                TableName = "Report";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // Local Ids count down from -1 (-1, -2, -3, …), so a new Report row does not clash
                // with positive Ids read from the database.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("ReportTypeId", typeof(int));
                Columns.Add("Kind", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Version", typeof(int));
                Columns.Add("OriginalName", typeof(string));
                Columns.Add("IsGenerated", typeof(bool));
                Columns.Add("IsEnabled", typeof(bool));
                Columns.Add("IsBilingual", typeof(bool));
                Columns.Add("ReportFile", typeof(byte[]));
                Columns.Add("LocalizedText", typeof(string));
                Columns.Add("Hash", typeof(string));
                // As primary key, Id must be unique and non-null; adding a duplicate throws a
                // ConstraintException.
                PrimaryKey = new DataColumn[] { id };
            }

            public ReportRow NewReportRow()
            {
                return (ReportRow)NewRow();
            }

            public void AddReportRow(ReportRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportRow);
            }

            protected override DataTable CreateInstance()
            {
                return new ReportDataTable();
            }
        }

        public partial class ReportRow : DataRow
        {
            internal ReportRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// These getters cast directly and throw InvalidCastException on DBNull. LocalizedText
            /// has IsLocalizedTextNull below for that check; for the other columns, use IsNull with
            /// the column name.
            /// </summary>
            public int ReportTypeId { get { return (int)this["ReportTypeId"]; } set { this["ReportTypeId"] = value; } }
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int Version { get { return (int)this["Version"]; } set { this["Version"] = value; } }
            public string OriginalName { get { return (string)this["OriginalName"]; } set { this["OriginalName"] = value; } }
            public bool IsGenerated { get { return (bool)this["IsGenerated"]; } set { this["IsGenerated"] = value; } }
            public bool IsEnabled { get { return (bool)this["IsEnabled"]; } set { this["IsEnabled"] = value; } }
            public bool IsBilingual { get { return (bool)this["IsBilingual"]; } set { this["IsBilingual"] = value; } }
            public byte[] ReportFile { get { return (byte[])this["ReportFile"]; } set { this["ReportFile"] = value; } }
            public string LocalizedText { get { return (string)this["LocalizedText"]; } set { this["LocalizedText"] = value; } }
            public string Hash { get { return (string)this["Hash"]; } set { this["Hash"] = value; } }

            /// <summary>
            /// Call this before reading LocalizedText, because that property casts straight to
            /// string and throws when the column is DBNull.
            /// </summary>
            public bool IsLocalizedTextNull()
            {
                return IsNull("LocalizedText");
            }
        }

        public partial class CheckReportDataTable : TypedTableBase<CheckReportRow>
        {
            public CheckReportDataTable()
            {
                TableName = "CheckReport";
                // Unlike Report.Id this column has no AutoIncrement, so its values come from the
                // query. As primary key it must be unique and non-null.
                DataColumn id = Columns.Add("Id", typeof(int));
                Columns.Add("ReportTypeId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// NewRow returns CheckReportRow objects through this override.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CheckReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CheckReportRow);
            }

            protected override DataTable CreateInstance()
            {
                return new CheckReportDataTable();
            }
        }

        public partial class CheckReportRow : DataRow
        {
            internal CheckReportRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Lorlalia.ReportLoader.CheckReportsDataSetTableAdapters
{
    using Cobra.Db;

    public partial class ReportTableAdapter : TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // Only [Id] is read back, by SCOPE_IDENTITY() for this insert's scope, so the
                // other columns are not reloaded from the server.
                return "INSERT INTO [dbo].[Report] ([ReportTypeId], [Kind], [Name], [Version], [OriginalName], [IsGenerated], [IsEnabled], " +
                    "[IsBilingual], [ReportFile], [LocalizedText], [Hash]) " +
                    "VALUES (@ReportTypeId, @Kind, @Name, @Version, @OriginalName, @IsGenerated, @IsEnabled, " +
                    "@IsBilingual, @ReportFile, @LocalizedText, @Hash); " +
                    "SELECT [Id] FROM [dbo].[Report] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        public int Update(CheckReportsDataSet.ReportDataTable dataTable)
        {
            // Hands the whole table to UpdateTable and returns its result unchanged.
            return UpdateTable(dataTable);
        }
    }

    public partial class CheckReportTableAdapter : TableAdapterBase
    {
        /// <summary>The stored templates of one report type.</summary>
        public int Fill(CheckReportsDataSet.CheckReportDataTable dataTable, int reportTypeId)
        {
            // Selects just Id and ReportTypeId, the two columns CheckReport defines, so the
            // template bytes in ReportFile are not transferred.
            return FillTable(dataTable,
                "SELECT [Id], [ReportTypeId] FROM [dbo].[Report] WHERE [ReportTypeId] = @ReportTypeId",
                Param("@ReportTypeId", reportTypeId));
        }
    }
}
