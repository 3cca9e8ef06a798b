/*
 * Holds stored files as rows of an in-memory LorlaliaDocuments table and moves them to and from
 * the database table of the same name. The adapter's Fill loads the rows that match one PorductId
 * and one FileName. Rows are then read or edited through the typed row properties, or created with
 * NewLorlaliaDocumentsRow and attached with AddLorlaliaDocumentsRow. Update then hands the table
 * back to be written. The Columns constant is shared by Fill and by the read-back after an insert,
 * so both select the same columns in the order the table defines them.
 */
namespace Lorlalia.ReportLoader
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of CheckDokuments: the stored files of the LorlaliaDocuments table.
    /// </summary>
    public partial class CheckDokumentsDataSet : DataSet
    {
        /// <summary>
        /// Created once in the constructor and returned by the LorlaliaDocuments property, so every
        /// caller works on this same instance.
        /// </summary>
        private LorlaliaDocumentsDataTable tableLorlaliaDocuments;

        public CheckDokumentsDataSet()
        {
            DataSetName = "CheckDokumentsDataSet";
            tableLorlaliaDocuments = new LorlaliaDocumentsDataTable();
            Tables.Add(tableLorlaliaDocuments);
        }

        public LorlaliaDocumentsDataTable LorlaliaDocuments
        {
            get { return tableLorlaliaDocuments; }
        }

        public partial class LorlaliaDocumentsDataTable : TypedTableBase<LorlaliaDocumentsRow>
        {
            public LorlaliaDocumentsDataTable()
            {
                TableName = "LorlaliaDocuments";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // New local rows get Ids -1, -2, -3 and so on, counting down, so they cannot clash
                // with Ids filled from the database as long as those are positive.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("PorductId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("FileExtension", typeof(string));
                Columns.Add("FileName", typeof(string));
                Columns.Add("FileContent", typeof(byte[]));
                // Making Id the key lets Rows.Find look rows up by Id. Adding a second row with an
                // Id already in the table throws a ConstraintException.
                PrimaryKey = new DataColumn[] { id };
            }

            public LorlaliaDocumentsRow NewLorlaliaDocumentsRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, which is why this cast
                // holds. The row stays detached until it is passed to AddLorlaliaDocumentsRow.
                return (LorlaliaDocumentsRow)NewRow();
            }

            public void AddLorlaliaDocumentsRow(LorlaliaDocumentsRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LorlaliaDocumentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LorlaliaDocumentsRow);
            }

            /// <summary>
            /// Clone and Copy create their tables through this, so copies are still
            /// LorlaliaDocumentsDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new LorlaliaDocumentsDataTable();
            }
        }

        public partial class LorlaliaDocumentsRow : DataRow
        {
            internal LorlaliaDocumentsRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException. Check IsNull with the column name first when a value
            /// may be missing.
            /// </summary>
            public int PorductId { get { return (int)this["PorductId"]; } set { this["PorductId"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string FileExtension { get { return (string)this["FileExtension"]; } set { this["FileExtension"] = value; } }
            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
            public byte[] FileContent { get { return (byte[])this["FileContent"]; } set { this["FileContent"] = value; } }
        }
    }
}

namespace Lorlalia.ReportLoader.CheckDokumentsDataSetTableAdapters
{
    using Cobra.Db;

    public partial class LorlaliaDocumentsTableAdapter : TableAdapterBase
    {
        private const string Columns = "[Id], [PorductId], [Name], [FileExtension], [FileName], [FileContent]";

        protected override string InsertSql
        {
            get
            {
                // The trailing SELECT reads the new row back by SCOPE_IDENTITY(), the identity
                // produced in this statement's scope, so inserts made by other sessions or
                // triggers don't change which row comes back.
                return "INSERT INTO [dbo].[LorlaliaDocuments] ([PorductId], [Name], [FileExtension], [FileName], [FileContent]) " +
                    "VALUES (@PorductId, @Name, @FileExtension, @FileName, @FileContent); " +
                    "SELECT " + Columns + " FROM [dbo].[LorlaliaDocuments] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Matches the row by @Original_Id rather than @Id and writes all five other
                // columns, so FileContent is sent again on every update even when only the name
                // changed.
                return "UPDATE [dbo].[LorlaliaDocuments] SET [PorductId] = @PorductId, [Name] = @Name, [FileExtension] = @FileExtension, " +
                    "[FileName] = @FileName, [FileContent] = @FileContent WHERE [Id] = @Original_Id";
            }
        }

        /// <summary>The stored documents of one product with one file name.</summary>
        public int Fill(CheckDokumentsDataSet.LorlaliaDocumentsDataTable dataTable, int porductId, string fileName)
        {
            // Both conditions must hold at once, so a document with the same FileName under a
            // different PorductId is left out.
            return FillTable(dataTable,
                "SELECT " + Columns + " FROM [dbo].[LorlaliaDocuments] WHERE [PorductId] = @PorductId AND [FileName] = @FileName",
                Param("@PorductId", porductId), Param("@FileName", fileName));
        }

        public int Update(CheckDokumentsDataSet.LorlaliaDocumentsDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }
}
