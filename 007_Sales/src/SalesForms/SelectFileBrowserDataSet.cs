/*
 * Lists numbering files for a picker. The table keeps only Id and Name, and the adapter fills it
 * with either the live files or the archived ones, sorted by name. Nothing is written back.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>Typed DataSet of SelectFileBrowser: the live or the archive numbering files.</summary>
    public partial class SelectFileBrowserDataSet : DataSet
    {
        private SalesFileDataTable tableSalesFile;

        public SelectFileBrowserDataSet()
        {
            DataSetName = "SelectFileBrowserDataSet";
            tableSalesFile = new SalesFileDataTable();
            Tables.Add(tableSalesFile);
        }

        public SalesFileDataTable SalesFile
        {
            get { return tableSalesFile; }
        }

        public partial class SalesFileDataTable : TypedTableBase<SalesFileRow>
        {
            public SalesFileDataTable()
            {
                TableName = "SalesFile";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                // Name may be null; the key on Id lets Rows.Find look a file up by its id.
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesFileRow(builder); }
            protected override Type GetRowType() { return typeof(SalesFileRow); }
            protected override DataTable CreateInstance() { return new SalesFileDataTable(); }
        }

        public partial class SalesFileRow : DataRow
        {
            internal SalesFileRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.SelectFileBrowserDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Fills the live (isArchive false) or the archive numbering files.</summary>
    public partial class SalesFileTableAdapter : TableAdapterBase
    {
        public int Fill(SelectFileBrowserDataSet.SalesFileDataTable dataTable, bool isArchive)
        {
            // With isArchive false the query returns files whose IsArchive is 0, and with true
            // those whose IsArchive is 1. There is no option for both; SalesFileBrowser's adapter
            // returns every file.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[SalesFile] WHERE [IsArchive] = @IsArchive ORDER BY [Name]",
                Param("@IsArchive", isArchive));
        }
    }
}
