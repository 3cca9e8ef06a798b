/*
 * Lists files as rows of an in-memory Documents table with four string columns; nothing here reads
 * or writes a database. The table has no primary key, so the same file can be added twice and
 * Rows.Find cannot be used on it. Rows are made with NewDocumentsRow, attached with
 * AddDocumentsRow and read through DocumentsRow's properties.
 */
namespace Lorlalia.ReportLoader
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of DocumentsBrowser: the files of the Document folder (no database table).
    /// </summary>
    public partial class DocumentsDataSet : DataSet
    {
        /// <summary>
        /// Created in the constructor and returned by the Documents property.
        /// </summary>
        private DocumentsDataTable tableDocuments;

        public DocumentsDataSet()
        {
            DataSetName = "DocumentsDataSet";
            tableDocuments = new DocumentsDataTable();
            Tables.Add(tableDocuments);
        }

        public DocumentsDataTable Documents
        {
            get { return tableDocuments; }
        }

        public partial class DocumentsDataTable : TypedTableBase<DocumentsRow>
        {
            public DocumentsDataTable()
            {
                TableName = "Documents";
                // All four columns allow DBNull. Reading an unset one through the DocumentsRow
                // properties throws InvalidCastException, so set all four before the row is read
                // back.
                Columns.Add("FileName", typeof(string));
                Columns.Add("FileExtension", typeof(string));
                Columns.Add("ExtensionColum", typeof(string));
                Columns.Add("FileFullName", typeof(string));
            }

            public DocumentsRow NewDocumentsRow()
            {
                // The cast holds because NewRowFromBuilder below builds DocumentsRow objects; the
                // row is detached until AddDocumentsRow.
                return (DocumentsRow)NewRow();
            }

            public void AddDocumentsRow(DocumentsRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DocumentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentsRow);
            }

            protected override DataTable CreateInstance()
            {
                // Clone and Copy create tables through this, so copies keep the DocumentsDataTable
                // type.
                return new DocumentsDataTable();
            }
        }

        public partial class DocumentsRow : DataRow
        {
            internal DocumentsRow(DataRowBuilder rb) : base(rb) { }

            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
            public string FileExtension { get { return (string)this["FileExtension"]; } set { this["FileExtension"] = value; } }
            public string ExtensionColum { get { return (string)this["ExtensionColum"]; } set { this["ExtensionColum"] = value; } }
            public string FileFullName { get { return (string)this["FileFullName"]; } set { this["FileFullName"] = value; } }
        }
    }
}
