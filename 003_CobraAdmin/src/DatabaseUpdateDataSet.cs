/*
 * Lists each product that has recorded database revisions, one row per ProductId, read through the
 * adapter's DISTINCT query; every row's ProductName starts out empty.
 */
namespace Cobra.Admin
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of DatabaseUpdate: the products whose database revisions are recorded.
    /// </summary>
    public partial class DatabaseUpdateDataSet : DataSet
    {
        /// <summary>
        /// Kept in a field so that the property returns the table without a lookup by name.
        /// </summary>
        private ProductDatabaseRevisonDataTable tableProductDatabaseRevison;

        public DatabaseUpdateDataSet()
        {
            DataSetName = "DatabaseUpdateDataSet";
            tableProductDatabaseRevison = new ProductDatabaseRevisonDataTable();
            Tables.Add(tableProductDatabaseRevison);
        }

        public ProductDatabaseRevisonDataTable ProductDatabaseRevison
        {
            get { return tableProductDatabaseRevison; }
        }

        /// <summary>
        /// The products that have a recorded database revision; ProductName is not a database
        /// column, the form fills it from the licence's product names.
        /// </summary>
        public partial class ProductDatabaseRevisonDataTable : TypedTableBase<ProductDatabaseRevisonRow>
        {
            public ProductDatabaseRevisonDataTable()
            {
                TableName = "ProductDatabaseRevison";
                DataColumn productId = Columns.Add("ProductId", typeof(int));
                Columns.Add("ProductName", typeof(string));
                // The key makes ProductId non-null and unique, so each product can appear only
                // once.
                PrimaryKey = new DataColumn[] { productId };
            }

            /// <summary>
            /// Makes the rows the table creates ProductDatabaseRevisonRow, which TypedTableBase
            /// then enumerates as that type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductDatabaseRevisonRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductDatabaseRevisonRow);
            }

            /// <summary>
            /// Clone and Copy create their table through this, so copies stay typed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ProductDatabaseRevisonDataTable();
            }
        }

        public partial class ProductDatabaseRevisonRow : DataRow
        {
            internal ProductDatabaseRevisonRow(DataRowBuilder rb) : base(rb) { }

            public int ProductId { get { return (int)this["ProductId"]; } set { this["ProductId"] = value; } }
            /// <summary>
            /// Fill never sets ProductName, so this getter throws InvalidCastException on a row
            /// until a name has been assigned.
            /// </summary>
            public string ProductName { get { return (string)this["ProductName"]; } set { this["ProductName"] = value; } }
        }
    }
}

namespace Cobra.Admin.DatabaseUpdateDataSetTableAdapters
{
    using Cobra.Db;

    public partial class ProductDatabaseRevisonTableAdapter : TableAdapterBase
    {
        public int Fill(DatabaseUpdateDataSet.ProductDatabaseRevisonDataTable dataTable)
        {
            // DISTINCT yields one row per product from a revision table that may hold many for
            // each product, which the ProductId key requires.
            return FillTable(dataTable, "SELECT DISTINCT [ProductId] FROM [dbo].[LorlaliaDatabaseRevison] ORDER BY [ProductId]");
        }
    }
}
