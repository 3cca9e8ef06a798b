/*
 * Shows a record's attachments next to files still waiting to be stored. AttachmentTableAdapter
 * fills Attachment by joining [dbo].[Attachment] to [dbo].[FileStore], so each row carries the
 * linked file's Name, FileExtension and IsSigned beside the link's own flags. FileStore rows are
 * created in memory with locally generated Ids. FindById looks a file up by that Id, and the
 * Is…Null helpers tell whether its name or content has been set yet.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of AttachmentView: the attachments of a record with their file's name,
    /// extension and signed flag (Attachment), and files not yet stored, with negative Ids
    /// (FileStore, filled by the caller; no adapter).
    /// </summary>
    public partial class AttachmentViewDataSet : DataSet
    {
        public AttachmentViewDataSet()
        {
            DataSetName = "AttachmentViewDataSet";
            Tables.Add(new AttachmentDataTable());
            Tables.Add(new FileStoreDataTable());
        }

        public AttachmentDataTable Attachment
        {
            get { return (AttachmentDataTable)Tables["Attachment"]; }
        }

        public FileStoreDataTable FileStore
        {
            get { return (FileStoreDataTable)Tables["FileStore"]; }
        }

        public partial class AttachmentDataTable : DataTable
        {
            public AttachmentDataTable()
            {
                TableName = "Attachment";
                // No primary key is set, so duplicate rows are kept and Rows.Find throws
                // MissingPrimaryKeyException on this table.
                Columns.Add("FromAvatarId", typeof(int));
                Columns.Add("ToFileStoreId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("FileExtension", typeof(string));
                Columns.Add("IsGenerated", typeof(bool));
                Columns.Add("IsDefault", typeof(bool));
                Columns.Add("IsSigned", typeof(bool));
            }

            protected override DataTable CreateInstance() { return new AttachmentDataTable(); }
        }

        public partial class FileStoreDataTable : DataTable
        {
            public FileStoreDataTable()
            {
                TableName = "FileStore";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // The first file added gets Id -1, the second -2, and so on.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("FileName", typeof(string));
                Columns.Add("FileExtension", typeof(string));
                Columns.Add("FileContent", typeof(byte[]));
                Columns.Add("IsSigned", typeof(bool));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Returns the DataColumn itself, not a value, looked up by name on each call.
            /// </summary>
            public DataColumn IsSignedColumn { get { return Columns["IsSigned"]; } }

            /// <summary>
            /// Returns null when no FileStore row has this Id.
            /// </summary>
            public FileStoreRow FindById(int id) { return (FileStoreRow)Rows.Find(id); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FileStoreRow(builder); }
            protected override Type GetRowType() { return typeof(FileStoreRow); }
            protected override DataTable CreateInstance() { return new FileStoreDataTable(); }
        }

        public partial class FileStoreRow : DataRow
        {
            internal FileStoreRow(DataRowBuilder rb) : base(rb) { }

            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
            public string FileExtension { get { return (string)this["FileExtension"]; } set { this["FileExtension"] = value; } }
            public byte[] FileContent { get { return (byte[])this["FileContent"]; } set { this["FileContent"] = value; } }

            /// <summary>
            /// Call these before FileName or FileContent, whose getters cast directly and throw
            /// InvalidCastException on DBNull.
            /// </summary>
            public bool IsFileNameNull() { return IsNull("FileName"); }
            public bool IsFileContentNull() { return IsNull("FileContent"); }
        }
    }
}

namespace Lorlalia.Util.AttachmentViewDataSetTableAdapters
{
    public partial class AttachmentTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(AttachmentViewDataSet.AttachmentDataTable dataTable, string fromAvatarId)
        {
            // The INNER JOIN drops links whose ToFileStoreId has no FileStore row. The rows that
            // remain come back sorted by the file's Name.
            return FillTable(dataTable,
                "SELECT a.[FromAvatarId], a.[ToFileStoreId], f.[Name], f.[FileExtension], a.[IsGenerated], a.[IsDefault], f.[IsSigned] "
                + "FROM [dbo].[Attachment] a INNER JOIN [dbo].[FileStore] f ON f.[Id] = a.[ToFileStoreId] "
                + "WHERE (a.[FromAvatarId] = @FromAvatarId) ORDER BY f.[Name]",
                Param("@FromAvatarId", fromAvatarId));
        }
    }
}
