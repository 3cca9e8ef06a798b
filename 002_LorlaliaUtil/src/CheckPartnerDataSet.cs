/*
 * Holds two tables used to check a partner name: Partner, for partners whose stored name resembles
 * a given one, and SystemDefault, for the settings of that check. PartnerTableAdapter fills
 * Partner in one of two ways: with a LIKE pattern, or with the T-SQL DIFFERENCE score.
 * SystemDefaultTableAdapter reads at most one settings row. The typed accessors find each table by
 * its TableName, so they depend on the names set in the table constructors.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of CheckPartnerDialog: the partners whose name is like the one being
    /// entered (Partner) and the name-check settings (SystemDefault).
    /// </summary>
    public partial class CheckPartnerDataSet : DataSet
    {
        /// <summary>
        /// Both tables are added here. Partner and SystemDefault look them up by name, and the
        /// DataTableCollection indexer returns null for a name it does not hold, so renaming a
        /// table breaks those accessors.
        /// </summary>
        public CheckPartnerDataSet()
        {
            DataSetName = "CheckPartnerDataSet";
            Tables.Add(new PartnerDataTable());
            Tables.Add(new SystemDefaultDataTable());
        }

        public PartnerDataTable Partner
        {
            get { return (PartnerDataTable)Tables["Partner"]; }
        }

        public SystemDefaultDataTable SystemDefault
        {
            get { return (SystemDefaultDataTable)Tables["SystemDefault"]; }
        }

        public partial class PartnerDataTable : DataTable
        {
            public PartnerDataTable()
            {
                TableName = "Partner";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                // With Id as the primary key, Rows.Find works on this table, and adding a second
                // row with an Id already present throws a ConstraintException.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// DataTable.Clone and Copy build their result through CreateInstance, so this override
            /// keeps copies typed as PartnerDataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new PartnerDataTable(); }
        }

        public partial class SystemDefaultDataTable : DataTable
        {
            public SystemDefaultDataTable()
            {
                TableName = "SystemDefault";
                // None of the three settings columns disallows DBNull. Call the Is…Null checks on
                // SystemDefaultRow before reading the typed properties.
                Columns.Add("PartnerNameCheckingCharNumbers", typeof(int));
                Columns.Add("PartnerNameCheckingFromBegin", typeof(bool));
                Columns.Add("PartnerNameDifferenceIndex", typeof(int));
            }

            /// <summary>
            /// NewRowFromBuilder makes NewRow and filled rows SystemDefaultRow instances, so rows
            /// of this table can be cast to the typed row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SystemDefaultRow(builder); }
            protected override Type GetRowType() { return typeof(SystemDefaultRow); }
            protected override DataTable CreateInstance() { return new SystemDefaultDataTable(); }
        }

        public partial class SystemDefaultRow : DataRow
        {
            internal SystemDefaultRow(DataRowBuilder rb) : base(rb) { }

            public int PartnerNameCheckingCharNumbers
            {
                // If the column holds DBNull, the cast to int throws an InvalidCastException;
                // IsPartnerNameCheckingCharNumbersNull tests for that first.
                get { return (int)this["PartnerNameCheckingCharNumbers"]; }
                set { this["PartnerNameCheckingCharNumbers"] = value; }
            }

            public bool PartnerNameCheckingFromBegin
            {
                get { return (bool)this["PartnerNameCheckingFromBegin"]; }
                set { this["PartnerNameCheckingFromBegin"] = value; }
            }

            public int PartnerNameDifferenceIndex
            {
                get { return (int)this["PartnerNameDifferenceIndex"]; }
                set { this["PartnerNameDifferenceIndex"] = value; }
            }

            public bool IsPartnerNameCheckingCharNumbersNull() { return IsNull("PartnerNameCheckingCharNumbers"); }
            public bool IsPartnerNameCheckingFromBeginNull() { return IsNull("PartnerNameCheckingFromBegin"); }
            public bool IsPartnerNameDifferenceIndexNull() { return IsNull("PartnerNameDifferenceIndex"); }
        }
    }
}

namespace Lorlalia.Util.CheckPartnerDataSetTableAdapters
{
    public partial class PartnerTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>The partners whose name matches a LIKE pattern.</summary>
        public int Fill(CheckPartnerDataSet.PartnerDataTable dataTable, string name)
        {
            // The name is used as the whole LIKE pattern, so the caller supplies any % or _
            // wildcards. For example, "Kov%" matches every name that starts with "Kov". Rows come
            // back sorted by name.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[Partner] WHERE ([Name] LIKE @Name) ORDER BY [Name]",
                Param("@Name", name));
        }

        /// <summary>The partners whose name sounds like name: T-SQL DIFFERENCE (0-4) at least differenceIndex.</summary>
        public int FillByIndex(CheckPartnerDataSet.PartnerDataTable dataTable, int differenceIndex, string name)
        {
            // DIFFERENCE compares the SOUNDEX codes of the two strings and returns 0 to 4, where 4
            // is the closest. With differenceIndex 3, names scoring 3 or 4 are kept and those
            // scoring 0 to 2 are dropped.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[Partner] WHERE (DIFFERENCE([Name], @Name) >= @DifferenceIndex) ORDER BY [Name]",
                Param("@DifferenceIndex", differenceIndex), Param("@Name", name));
        }
    }

    public partial class SystemDefaultTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(CheckPartnerDataSet.SystemDefaultDataTable dataTable)
        {
            // TOP 1 reads at most one row. When dbo.SystemDefault is empty, the table stays empty,
            // so callers must check Rows.Count before reading settings.
            return FillTable(dataTable,
                "SELECT TOP 1 [PartnerNameCheckingCharNumbers], [PartnerNameCheckingFromBegin], [PartnerNameDifferenceIndex] "
                + "FROM [dbo].[SystemDefault]");
        }
    }
}
