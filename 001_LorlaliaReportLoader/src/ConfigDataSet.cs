/*
 * Keeps database aliases as rows of an in-memory Alias table keyed by Name, one column per
 * setting. Rows are built with NewAliasRow, attached with AddAliasRow and read back through the
 * typed AliasRow properties. The settings are server, catalog, timeout, the OneUser and
 * ForeignLicense flags, authentication and password. Count gives how many aliases the table holds.
 */
namespace Lorlalia.ReportLoader
{
    using System;
    using System.Data;

    /// <summary>
    /// The alias that CreateDemoDb writes into the .alias file beside the exe: each non-empty column becomes an attribute
    /// of the same name on Aliases/Alias.
    /// </summary>
    public partial class ConfigDataSet : DataSet
    {
        /// <summary>
        /// Created in the constructor and returned by the Alias property, so every caller shares
        /// it.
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
                Columns.Add("Authentication", typeof(int));
                Columns.Add("Password", typeof(string));
                // Name is the key. It cannot be null, and adding a second alias with a Name
                // already present throws a ConstraintException.
                PrimaryKey = new DataColumn[] { name };
            }

            public int Count
            {
                // Same value as Rows.Count, so it is 0 on a fresh ConfigDataSet.
                get { return Rows.Count; }
            }

            public AliasRow NewAliasRow()
            {
                // The cast holds because NewRowFromBuilder creates AliasRow objects. The row is
                // detached until AddAliasRow.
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

            /// <summary>
            /// Getters cast directly, so a column left empty (DBNull) throws InvalidCastException
            /// when read. For example, Timeout throws on a row where it was never set; test
            /// IsNull("Timeout") first.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Server { get { return (string)this["Server"]; } set { this["Server"] = value; } }
            public string Catalog { get { return (string)this["Catalog"]; } set { this["Catalog"] = value; } }
            public int Timeout { get { return (int)this["Timeout"]; } set { this["Timeout"] = value; } }
            public bool OneUser { get { return (bool)this["OneUser"]; } set { this["OneUser"] = value; } }
            public bool ForeignLicense { get { return (bool)this["ForeignLicense"]; } set { this["ForeignLicense"] = value; } }
            public int Authentication { get { return (int)this["Authentication"]; } set { this["Authentication"] = value; } }
            public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
        }
    }
}
