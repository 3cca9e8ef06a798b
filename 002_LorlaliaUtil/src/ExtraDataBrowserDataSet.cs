/*
 * Holds the extra-data field definitions of one product type, and a one-row table with the number
 * of stored values that point at a single field. ExtraDataTableAdapter fills the definitions,
 * sorted by ordinal number. CheckExtraDataSourceDataTableAdapter fills the count for one field Id,
 * where 0 means no stored value uses that field.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of ExtraDataBrowser: the extra-data fields of a product (ExtraData) and
    /// the number of values stored for one field (CheckExtraDataSourceData).
    /// </summary>
    public partial class ExtraDataBrowserDataSet : DataSet
    {
        public ExtraDataBrowserDataSet()
        {
            DataSetName = "ExtraDataBrowserDataSet";
            Tables.Add(new ExtraDataDataTable());
            Tables.Add(new CheckExtraDataSourceDataDataTable());
        }

        public ExtraDataDataTable ExtraData
        {
            get { return (ExtraDataDataTable)Tables["ExtraData"]; }
        }

        public CheckExtraDataSourceDataDataTable CheckExtraDataSourceData
        {
            get { return (CheckExtraDataSourceDataDataTable)Tables["CheckExtraDataSourceData"]; }
        }

        public partial class ExtraDataDataTable : DataTable
        {
            public ExtraDataDataTable()
            {
                TableName = "ExtraData";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("ProductType", typeof(int));
                Columns.Add("OrdinalNumber", typeof(int));
                Columns.Add("DataType", typeof(int));
                Columns.Add("IsPrintable", typeof(bool));
                Columns.Add("CategoryId", typeof(int));
                // The Id primary key rejects duplicate field Ids and makes Rows.Find available.
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new ExtraDataDataTable(); }
        }

        public partial class CheckExtraDataSourceDataDataTable : DataTable
        {
            public CheckExtraDataSourceDataDataTable()
            {
                TableName = "CheckExtraDataSourceData";
                // The single column is named Rows. It is a value column, separate from the table's
                // Rows collection of DataRow objects.
                Columns.Add("Rows", typeof(int));
            }

            /// <summary>
            /// This returns the count column, not the row collection. Read the count as
            /// table.Rows[0][table.RowsColumn].
            /// </summary>
            public DataColumn RowsColumn { get { return Columns["Rows"]; } }

            protected override DataTable CreateInstance() { return new CheckExtraDataSourceDataDataTable(); }
        }
    }
}

namespace Lorlalia.Util.ExtraDataBrowserDataSetTableAdapters
{
    public partial class ExtraDataTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(ExtraDataBrowserDataSet.ExtraDataDataTable dataTable, int productType)
        {
            // Ordering by OrdinalNumber and then by Id gives a fixed order even when two fields
            // share an ordinal number.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [ProductType], [OrdinalNumber], [DataType], [IsPrintable], [CategoryId] "
                + "FROM [dbo].[ExtraData] WHERE ([ProductType] = @ProductType) ORDER BY [OrdinalNumber], [Id]",
                Param("@ProductType", productType));
        }
    }

    public partial class CheckExtraDataSourceDataTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(ExtraDataBrowserDataSet.CheckExtraDataSourceDataDataTable dataTable, int extraDataId)
        {
            // COUNT(*) without GROUP BY always returns exactly one row. When no value refers to
            // the field, that row holds 0, so Rows[0] exists after a successful fill.
            return FillTable(dataTable,
                "SELECT COUNT(*) AS [Rows] FROM [dbo].[ExtraDataSourceData] WHERE ([ExtraDataId] = @ExtraDataId)",
                Param("@ExtraDataId", extraDataId));
        }
    }
}
