/*
 * Two typed tables receive the report service's answers: Report lists reports, and ReportVersion
 * holds a version's template file and texts. When the DataSet is deserialized, ReadXmlSerializable
 * lets a plain DataSet read the incoming schema and data. It then copies only matching tables and
 * columns into the typed tables, so extra columns in the answer are dropped and missing ones stay
 * DBNull. Rows are read back through typed properties that cast directly, with null checks for
 * only three of ReportVersion's text columns.
 */
namespace Cobra.Db.Creator
{
    using System;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Typed DataSet that the report web service answers with (CobraReportSoap.ReportList and
    /// GetReportVersion): Report, the offered reports, and ReportVersion, one version of a report
    /// with its template. It arrives as a DataSet over SOAP (inline schema plus diffgram).
    /// </summary>
    public partial class ReportBrowserDataSet : DataSet
    {
        /// <summary>
        /// Created in the constructor. Report and ReportVersion return these same instances, and
        /// ReadXmlSerializable finds them again by table name.
        /// </summary>
        private ReportDataTable tableReport;
        private ReportVersionDataTable tableReportVersion;

        public ReportBrowserDataSet()
        {
            DataSetName = "ReportBrowserDataSet";
            tableReport = new ReportDataTable();
            Tables.Add(tableReport);
            tableReportVersion = new ReportVersionDataTable();
            Tables.Add(tableReportVersion);
        }

        public ReportDataTable Report
        {
            get { return tableReport; }
        }

        public ReportVersionDataTable ReportVersion
        {
            get { return tableReportVersion; }
        }

        /// <summary>
        /// Reads the service's DataSet (inline schema and diffgram) and copies its rows into the
        /// typed tables of the same name, column by column of the same name; other tables and
        /// columns are left out.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // A plain DataSet builds its tables from the inline schema in the stream, so the
            // incoming layout does not have to match the typed tables.
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            // Each source table is handled on its own, so the order of tables in the answer does
            // not matter.
            foreach (DataTable source in ds.Tables)
            {
                // The name indexer returns null for a table not defined here, and such a table is
                // skipped.
                DataTable target = Tables[source.TableName];
                if (target == null)
                    continue;
                foreach (DataRow sourceRow in source.Rows)
                {
                    // NewRow gives a row of the typed class through NewRowFromBuilder, with every
                    // column DBNull until set.
                    DataRow row = target.NewRow();
                    foreach (DataColumn column in source.Columns)
                    {
                        // Columns missing from the target and null source values are skipped,
                        // leaving those cells DBNull. For example, a Report row with Id, Name and
                        // an extra column copies only Id and Name.
                        if (target.Columns.Contains(column.ColumnName) && !sourceRow.IsNull(column))
                            row[column.ColumnName] = sourceRow[column];
                    }
                    // Neither table has a primary key, so every incoming row is added, duplicates
                    // included.
                    target.Rows.Add(row);
                }
            }
            // Marks the copied rows Unchanged, so they do not count as pending inserts.
            AcceptChanges();
        }

        public partial class ReportDataTable : TypedTableBase<ReportRow>
        {
            public ReportDataTable()
            {
                TableName = "Report";
                Columns.Add("Id", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("CobraCode", typeof(string));
                Columns.Add("Version", typeof(int));
                Columns.Add("OriginalName", typeof(string));
                Columns.Add("ReportTypeId", typeof(int));
                Columns.Add("ReportTypeName", typeof(string));
                Columns.Add("Kind", typeof(int));
                Columns.Add("ReportKindName", typeof(string));
                Columns.Add("IsMandatory", typeof(bool));
                Columns.Add("IsBilingual", typeof(bool));
                // The copy leaves null values as DBNull, and the ReportRow getters cast without a
                // null check. Reading a missing UploadDate, for instance, therefore throws
                // InvalidCastException.
                Columns.Add("UploadDate", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportRow);
            }

            /// <summary>
            /// CreateInstance lets Clone and Copy return a ReportDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ReportDataTable();
            }
        }

        public partial class ReportRow : DataRow
        {
            internal ReportRow(DataRowBuilder rb) : base(rb) { }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string CobraCode { get { return (string)this["CobraCode"]; } set { this["CobraCode"] = value; } }
            public int Version { get { return (int)this["Version"]; } set { this["Version"] = value; } }
            public string OriginalName { get { return (string)this["OriginalName"]; } set { this["OriginalName"] = value; } }
            public int ReportTypeId { get { return (int)this["ReportTypeId"]; } set { this["ReportTypeId"] = value; } }
            public string ReportTypeName { get { return (string)this["ReportTypeName"]; } set { this["ReportTypeName"] = value; } }
            public int Kind { get { return (int)this["Kind"]; } set { this["Kind"] = value; } }
            public string ReportKindName { get { return (string)this["ReportKindName"]; } set { this["ReportKindName"] = value; } }
            public bool IsMandatory { get { return (bool)this["IsMandatory"]; } set { this["IsMandatory"] = value; } }
            public bool IsBilingual { get { return (bool)this["IsBilingual"]; } set { this["IsBilingual"] = value; } }
            public DateTime UploadDate { get { return (DateTime)this["UploadDate"]; } set { this["UploadDate"] = value; } }
        }

        public partial class ReportVersionDataTable : TypedTableBase<ReportVersionRow>
        {
            public ReportVersionDataTable()
            {
                TableName = "ReportVersion";
                Columns.Add("Version", typeof(int));
                Columns.Add("IsBilingual", typeof(bool));
                // The template arrives as a byte array; its contents are not read here.
                Columns.Add("ReportFile", typeof(byte[]));
                Columns.Add("LocalizedText", typeof(string));
                Columns.Add("SampleData", typeof(string));
                Columns.Add("Description", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportVersionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportVersionRow);
            }

            protected override DataTable CreateInstance()
            {
                return new ReportVersionDataTable();
            }
        }

        public partial class ReportVersionRow : DataRow
        {
            internal ReportVersionRow(DataRowBuilder rb) : base(rb) { }

            public int Version { get { return (int)this["Version"]; } set { this["Version"] = value; } }
            public bool IsBilingual { get { return (bool)this["IsBilingual"]; } set { this["IsBilingual"] = value; } }
            public byte[] ReportFile { get { return (byte[])this["ReportFile"]; } set { this["ReportFile"] = value; } }
            public string LocalizedText { get { return (string)this["LocalizedText"]; } set { this["LocalizedText"] = value; } }
            public string SampleData { get { return (string)this["SampleData"]; } set { this["SampleData"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }

            /// <summary>
            /// These null checks cover LocalizedText, SampleData and Description, whose getters
            /// would throw InvalidCastException on DBNull.
            /// </summary>
            public bool IsLocalizedTextNull()
            {
                return IsNull("LocalizedText");
            }

            public bool IsSampleDataNull()
            {
                return IsNull("SampleData");
            }

            public bool IsDescriptionNull()
            {
                return IsNull("Description");
            }
        }
    }
}
