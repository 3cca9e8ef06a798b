/*
 * Holds SMTP settings as rows of one table, one set per server and catalog, for saving and loading
 * as XML rather than through a database adapter. The table's NewRowFromBuilder override makes
 * every row an SmtpDatabaseRow, so rows read back can be used through the typed properties and
 * Is...Null checks.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of SmtpConfigDialog: one SmtpDatabase row per server and catalog, kept in
    /// the Smtp.settings file (WriteXml / ReadXml). No adapter.
    /// </summary>
    public partial class SmtpConfigDialogDataSet : DataSet
    {
        public SmtpConfigDialogDataSet()
        {
            DataSetName = "SmtpConfigDialogDataSet";
            // DataSet XML names its elements after DataSetName, TableName and the column names, so
            // these must stay as they are if files already written are to load.
            Tables.Add(new SmtpDatabaseDataTable());
        }

        public SmtpDatabaseDataTable SmtpDatabase
        {
            // The cast holds because the constructor added an SmtpDatabaseDataTable under this
            // name.
            get { return (SmtpDatabaseDataTable)Tables["SmtpDatabase"]; }
        }

        public partial class SmtpDatabaseDataTable : DataTable
        {
            public SmtpDatabaseDataTable()
            {
                TableName = "SmtpDatabase";
                Columns.Add("ServerName", typeof(string));
                Columns.Add("Catalog", typeof(string));
                Columns.Add("SmtpHost", typeof(string));
                Columns.Add("SmtpPort", typeof(int));
                Columns.Add("SmtpLoginName", typeof(string));
                Columns.Add("SmtpPassword", typeof(string));
                Columns.Add("FromAddress", typeof(string));
            }

            /// <summary>
            /// The row stays detached until it is passed to AddSmtpDatabaseRow.
            /// </summary>
            public SmtpDatabaseRow NewSmtpDatabaseRow() { return (SmtpDatabaseRow)NewRow(); }
            public void AddSmtpDatabaseRow(SmtpDatabaseRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SmtpDatabaseRow(builder); }
            protected override Type GetRowType() { return typeof(SmtpDatabaseRow); }
            /// <summary>
            /// Clone and Copy create tables through this, so a copied DataSet keeps the typed table
            /// and the SmtpDatabase cast still works.
            /// </summary>
            protected override DataTable CreateInstance() { return new SmtpDatabaseDataTable(); }
        }

        public partial class SmtpDatabaseRow : DataRow
        {
            internal SmtpDatabaseRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// A DBNull field makes these casts throw InvalidCastException; test with the Is...Null
            /// methods first, or with IsNull for ServerName and Catalog.
            /// </summary>
            public string ServerName { get { return (string)this["ServerName"]; } set { this["ServerName"] = value; } }
            public string Catalog { get { return (string)this["Catalog"]; } set { this["Catalog"] = value; } }
            public string SmtpHost { get { return (string)this["SmtpHost"]; } set { this["SmtpHost"] = value; } }
            public int SmtpPort { get { return (int)this["SmtpPort"]; } set { this["SmtpPort"] = value; } }
            public string SmtpLoginName { get { return (string)this["SmtpLoginName"]; } set { this["SmtpLoginName"] = value; } }
            public string SmtpPassword { get { return (string)this["SmtpPassword"]; } set { this["SmtpPassword"] = value; } }
            public string FromAddress { get { return (string)this["FromAddress"]; } set { this["FromAddress"] = value; } }

            public bool IsSmtpHostNull() { return IsNull("SmtpHost"); }
            public bool IsSmtpPortNull() { return IsNull("SmtpPort"); }
            public bool IsSmtpLoginNameNull() { return IsNull("SmtpLoginName"); }
            public bool IsSmtpPasswordNull() { return IsNull("SmtpPassword"); }
            public bool IsFromAddressNull() { return IsNull("FromAddress"); }
        }
    }
}
