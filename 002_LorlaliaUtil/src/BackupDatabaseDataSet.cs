/*
 * Keeps the backup folder as a single-column BackupParam table, the only table added in the
 * constructor. A caller creates a row with NewBackupParamRow, sets BackupPath and attaches it with
 * AddBackupParamRow before the set is saved.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of BackupDatabase: the backup folder, kept in BackupPath.xml beside the
    /// executable (WriteXml / ReadXml). No adapter.
    /// </summary>
    public partial class BackupDatabaseDataSet : DataSet
    {
        public BackupDatabaseDataSet()
        {
            DataSetName = "BackupDatabaseDataSet";
            Tables.Add(new BackupParamDataTable());
        }

        public BackupParamDataTable BackupParam
        {
            get { return (BackupParamDataTable)Tables["BackupParam"]; }
        }

        public partial class BackupParamDataTable : DataTable
        {
            public BackupParamDataTable()
            {
                TableName = "BackupParam";
                // There is no key and no limit on rows, so nothing here stops a second path row
                // being added.
                Columns.Add("BackupPath", typeof(string));
            }

            public BackupParamRow NewBackupParamRow() { return (BackupParamRow)NewRow(); }
            public void AddBackupParamRow(BackupParamRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BackupParamRow(builder); }
            protected override Type GetRowType() { return typeof(BackupParamRow); }
            protected override DataTable CreateInstance() { return new BackupParamDataTable(); }
        }

        public partial class BackupParamRow : DataRow
        {
            internal BackupParamRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Throws InvalidCastException when BackupPath is DBNull, for example on a row added
            /// without setting it.
            /// </summary>
            public string BackupPath { get { return (string)this["BackupPath"]; } set { this["BackupPath"] = value; } }
        }
    }
}
