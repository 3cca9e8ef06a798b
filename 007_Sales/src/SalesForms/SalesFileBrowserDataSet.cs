/*
 * Holds the list of every numbering file for a browser grid. The SalesFile table defines eight
 * columns, and the adapter fills it from the SalesFile database table sorted by name. No insert or
 * update SQL is defined for it here. The rows carry no typed properties, so callers reach values
 * by column name.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>Typed DataSet of SalesFileBrowser: every numbering file.</summary>
    public partial class SalesFileBrowserDataSet : DataSet
    {
        private SalesFileDataTable tableSalesFile;

        public SalesFileBrowserDataSet()
        {
            DataSetName = "SalesFileBrowserDataSet";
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
                // Only Id refuses null; every other column may hold DBNull, so a reader must check
                // for it before casting.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("VoucherSign", typeof(string));
                Columns.Add("Digits", typeof(int));
                Columns.Add("YearNum", typeof(string));
                Columns.Add("IsArchive", typeof(bool));
                Columns.Add("AvatarId", typeof(int));
                Columns.Add("CurrentCounter", typeof(int));
                // The key on Id lets Rows.Find locate a file by its id.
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

namespace Sales.SalesForms.SalesFileBrowserDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Fills every numbering file.</summary>
    public partial class SalesFileTableAdapter : TableAdapterBase
    {
        public int Fill(SalesFileBrowserDataSet.SalesFileDataTable dataTable)
        {
            // Rows come back sorted by Name; the selected names match the eight columns defined
            // above.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [VoucherSign], [Digits], [YearNum], [IsArchive], [AvatarId], [CurrentCounter] " +
                "FROM [dbo].[SalesFile] ORDER BY [Name]");
        }
    }
}
