/*
 * Holds the report list offered for selection and the report rows to be inserted into the target
 * database. ReportList rows carry an IsSelected flag next to the service's fields. Report rows
 * take temporary negative Ids from an auto-increment column until ReportTableAdapter.Update sends
 * them through InsertSql, whose trailing SELECT returns the database's Id for each insert. The two
 * tables are not linked by any relation or key in this DataSet.
 */
namespace Cobra.Db.Creator
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of ReportUploadForm: ReportList, the reports the report service offers (no
    /// database table), and Report, the templates written into the target database's Report table.
    /// </summary>
    public partial class ReportUploadDataSet : DataSet
    {
        /// <summary>
        /// Both created in the constructor; the ReportList and Report properties return these same
        /// instances.
        /// </summary>
        private ReportListDataTable tableReportList;
        private ReportDataTable tableReport;

        public ReportUploadDataSet()
        {
            DataSetName = "ReportUploadDataSet";
            tableReportList = new ReportListDataTable();
            Tables.Add(tableReportList);
            tableReport = new ReportDataTable();
            Tables.Add(tableReport);
        }

        public ReportListDataTable ReportList
        {
            get { return tableReportList; }
        }

        public ReportDataTable Report
        {
            get { return tableReport; }
        }

        public partial class ReportListDataTable : TypedTableBase<ReportListRow>
        {
            public ReportListDataTable()
            {
                TableName = "ReportList";
                // IsSelected and IsEnabled are not among the columns of the report service's
                // Report table.
                Columns.Add("IsSelected", typeof(bool));
                Columns.Add("ReportId", typeof(int));
                Columns.Add("CobraCode", typeof(string));
                Columns.Add("Version", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("OriginalName", typeof(string));
                Columns.Add("ReportTypeName", typeof(string));
                Columns.Add("ReportKindName", typeof(string));
                Columns.Add("IsEnabled", typeof(bool));
                Columns.Add("IsMandatory", typeof(bool));
                Columns.Add("IsBilingual", typeof(bool));
                Columns.Add("UploadDate", typeof(DateTime));
                Columns.Add("ReportTypeId", typeof(int));
                // The list keeps the numeric ReportTypeId and Kind alongside their display names,
                // ReportTypeName and ReportKindName.
                Columns.Add("Kind", typeof(int));
            }

            public ReportListRow NewReportListRow()
            {
                // The cast holds because NewRowFromBuilder builds ReportListRow objects. The new
                // row is not in the table until it is added to Rows.
                return (ReportListRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportListRow);
            }

            protected override DataTable CreateInstance()
            {
                return new ReportListDataTable();
            }
        }

        public partial class ReportListRow : DataRow
        {
            internal ReportListRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Getters cast directly and throw InvalidCastException on DBNull; only OriginalName
            /// has a null check. IsEnabled and IsMandatory have no typed property here and are
            /// reached through the indexer.
            /// </summary>
            public bool IsSelected { get { return (bool)this["IsSelected"]; } set { this["IsSelected"] = value; } }
            public int ReportId { get { return (int)this["ReportId"]; } set { this["ReportId"] = value; } }
            public string CobraCode { get { return (string)this["CobraCode"]; } set { this["CobraCode"] = value; } }
            public int Version { get { return (int)this["Version"]; } set { this["Version"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string OriginalName { get { return (string)this["OriginalName"]; } set { this["OriginalName"] = value; } }
            public string ReportTypeName { get { return (string)this["ReportTypeName"]; } set { this["ReportTypeName"] = value; } }
            public string ReportKindName { get { return (string)this["ReportKindName"]; } set { this["ReportKindName"] = value; } }
            public bool IsBilingual { get { return (bool)this["IsBilingual"]; } set { this["IsBilingual"] = value; } }
            public DateTime UploadDate { get { return (DateTime)this["UploadDate"]; } set { this["UploadDate"] = value; } }
            public int ReportTypeId { get { return (int)this["ReportTypeId"]; } set { this["ReportTypeId"] = value; } }
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } }

            public bool IsOriginalNameNull()
            {
                return IsNull("OriginalName");
            }
        }

        public partial class ReportDataTable : TypedTableBase<ReportRow>
        {
            public ReportDataTable()
            {
                TableName = "Report";
                DataColumn id = Columns.Add("Id", typeof(int));
                // Seed -1 with step -1 gives new rows Ids -1, -2, -3 and so on. These placeholders
                // stay apart from the positive Ids already in the table.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                // Id can never be null, and as the primary key it must be unique within the table.
                id.AllowDBNull = false;
                Columns.Add("ReportTypeId", typeof(int));
                Columns.Add("Kind", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("CobraCode", typeof(string));
                Columns.Add("Version", typeof(int));
                Columns.Add("OriginalName", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("IsGenerated", typeof(bool));
                // IsGenerated and IsEnabled have no default, so they stay DBNull in a row until
                // set, and their typed getters throw until then.
                Columns.Add("IsEnabled", typeof(bool));
                Columns.Add("IsBilingual", typeof(bool));
                Columns.Add("ReportFile", typeof(byte[]));
                // LocalizedText, SampleData and Description may stay DBNull. Unlike
                // ReportVersionRow, this row type has no null checks for them.
                Columns.Add("LocalizedText", typeof(string));
                Columns.Add("SampleData", typeof(string));
                Columns.Add("Hash", typeof(string));
                // Rows.Find(id) works on this key, including the negative placeholder Ids before
                // insert.
                PrimaryKey = new DataColumn[] { id };
            }

            public ReportRow NewReportRow()
            {
                // NewRow assigns the next placeholder Id at once, before the row is added to the
                // table.
                return (ReportRow)NewRow();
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
            /// No typed property exists for Id, so it is read through the indexer.
            /// </summary>
            public int ReportTypeId { get { return (int)this["ReportTypeId"]; } set { this["ReportTypeId"] = value; } }
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string CobraCode { get { return (string)this["CobraCode"]; } set { this["CobraCode"] = value; } }
            public int Version { get { return (int)this["Version"]; } set { this["Version"] = value; } }
            public string OriginalName { get { return (string)this["OriginalName"]; } set { this["OriginalName"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public bool IsGenerated { get { return (bool)this["IsGenerated"]; } set { this["IsGenerated"] = value; } }
            public bool IsEnabled { get { return (bool)this["IsEnabled"]; } set { this["IsEnabled"] = value; } }
            public bool IsBilingual { get { return (bool)this["IsBilingual"]; } set { this["IsBilingual"] = value; } }
            /// <summary>
            /// ReportFile is a byte array and Hash a string. Like the others, both getters throw on
            /// DBNull.
            /// </summary>
            public byte[] ReportFile { get { return (byte[])this["ReportFile"]; } set { this["ReportFile"] = value; } }
            public string LocalizedText { get { return (string)this["LocalizedText"]; } set { this["LocalizedText"] = value; } }
            public string SampleData { get { return (string)this["SampleData"]; } set { this["SampleData"] = value; } }
            public string Hash { get { return (string)this["Hash"]; } set { this["Hash"] = value; } }
        }
    }
}

namespace Cobra.Db.Creator.ReportUploadDataSetTableAdapters
{
    using Cobra.Db;

    /// <summary>Inserts the downloaded templates into the Report table, reading each new Id back.</summary>
    public partial class ReportTableAdapter : TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // Each column has a parameter of the same name. The trailing SELECT looks the new
                // row up by SCOPE_IDENTITY(), the identity made in this batch's scope, so an
                // identity created by a trigger on another table is not returned.
                return "INSERT INTO [dbo].[Report] ([ReportTypeId], [Kind], [Name], [CobraCode], [Version], [OriginalName], [Description], " +
                    "[IsGenerated], [IsEnabled], [IsBilingual], [ReportFile], [LocalizedText], [SampleData], [Hash]) " +
                    "VALUES (@ReportTypeId, @Kind, @Name, @CobraCode, @Version, @OriginalName, @Description, " +
                    "@IsGenerated, @IsEnabled, @IsBilingual, @ReportFile, @LocalizedText, @SampleData, @Hash); " +
                    "SELECT [Id] FROM [dbo].[Report] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        public int Update(ReportUploadDataSet.ReportDataTable dataTable)
        {
            // Returns UpdateTable's count; only InsertSql is overridden here.
            return UpdateTable(dataTable);
        }
    }
}
