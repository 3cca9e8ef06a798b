/*
 * Holds one typed table, Alias, keyed by Name. A caller gets a row from NewAliasRow, sets its
 * typed properties, adds it with AddAliasRow and reads rows back through the same properties. The
 * overrides in AliasDataTable make DataTable build AliasRow objects for new rows, and keep the
 * AliasDataTable type when the table is cloned or copied.
 */
namespace Cobra.Db.Creator
{
    using System;
    using System.Data;

    /// <summary>
    /// The aliases of a Cobra configuration file (Aliases/Alias in Cobra.Conto.exe.cfg, Cobra.Admin.exe.cfg,
    /// Cobra.Import.exe.cfg). The config managers write each column as an attribute of the same name.
    /// </summary>
    public partial class ConfigDataSet : DataSet
    {
        /// <summary>
        /// Created once in the constructor and added to Tables, so the Alias property and
        /// Tables["Alias"] return the same table.
        /// </summary>
        private AliasDataTable tableAlias;

        public ConfigDataSet()
        {
            DataSetName = "ConfigDataSet";
            tableAlias = new AliasDataTable();
            Tables.Add(tableAlias);
        }

        public AliasDataTable Alias
        {
            get { return tableAlias; }
        }

        public partial class AliasDataTable : TypedTableBase<AliasRow>
        {
            public AliasDataTable()
            {
                TableName = "Alias";
                DataColumn name = Columns.Add("Name", typeof(string));
                Columns.Add("Server", typeof(string));
                Columns.Add("Catalog", typeof(string));
                Columns.Add("Timeout", typeof(int));
                Columns.Add("OneUser", typeof(bool));
                Columns.Add("ForeignLicense", typeof(bool));
                // The key makes Name unique and non-null: adding a second row with an existing
                // name throws a ConstraintException. It also lets rows be looked up with
                // Rows.Find(name).
                PrimaryKey = new DataColumn[] { name };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public AliasRow NewAliasRow()
            {
                // The cast holds because NewRowFromBuilder below builds every row of this table as
                // an AliasRow.
                return (AliasRow)NewRow();
            }

            public void AddAliasRow(AliasRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AliasRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AliasRow);
            }

            protected override DataTable CreateInstance()
            {
                return new AliasDataTable();
            }
        }

        public partial class AliasRow : DataRow
        {
            internal AliasRow(DataRowBuilder rb) : base(rb) { }

            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Server { get { return (string)this["Server"]; } set { this["Server"] = value; } }
            public string Catalog { get { return (string)this["Catalog"]; } set { this["Catalog"] = value; } }
            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that was never set
            /// throws InvalidCastException on its DBNull. Timeout on a row added without it is one
            /// such case.
            /// </summary>
            public int Timeout { get { return (int)this["Timeout"]; } set { this["Timeout"] = value; } }
            public bool OneUser { get { return (bool)this["OneUser"]; } set { this["OneUser"] = value; } }
            public bool ForeignLicense { get { return (bool)this["ForeignLicense"]; } set { this["ForeignLicense"] = value; } }
        }
    }
}
