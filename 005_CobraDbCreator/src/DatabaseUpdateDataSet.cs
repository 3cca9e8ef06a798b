/*
 * Two typed tables back a product-and-revision view. The ProductDatabaseRevison adapter fills one
 * row per product id that has any revision, and the LorlaliaDatabaseRevison adapter fills the
 * revisions of one given product, newest first. Both adapters pass only a query, plus a parameter
 * for revisions, to FillTable and return its count. ProductName is not queried, so names in the
 * product table stay null until the caller sets them.
 */
namespace Cobra.Db.Creator
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of DatabaseUpdate: the products whose database revisions are recorded, and the
    /// recorded revisions of the chosen product.
    /// </summary>
    public partial class DatabaseUpdateDataSet : DataSet
    {
        /// <summary>
        /// Created in the constructor; the two properties below return these same instances.
        /// </summary>
        private ProductDatabaseRevisonDataTable tableProductDatabaseRevison;
        private LorlaliaDatabaseRevisonDataTable tableLorlaliaDatabaseRevison;

        public DatabaseUpdateDataSet()
        {
            DataSetName = "DatabaseUpdateDataSet";
            tableProductDatabaseRevison = new ProductDatabaseRevisonDataTable();
            Tables.Add(tableProductDatabaseRevison);
            tableLorlaliaDatabaseRevison = new LorlaliaDatabaseRevisonDataTable();
            Tables.Add(tableLorlaliaDatabaseRevison);
        }

        public ProductDatabaseRevisonDataTable ProductDatabaseRevison
        {
            get { return tableProductDatabaseRevison; }
        }

        public LorlaliaDatabaseRevisonDataTable LorlaliaDatabaseRevison
        {
            get { return tableLorlaliaDatabaseRevison; }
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
                // The key on ProductId rejects duplicate ids, which is why the product query asks
                // for DISTINCT ids.
                PrimaryKey = new DataColumn[] { productId };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductDatabaseRevisonRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductDatabaseRevisonRow);
            }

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
            /// ProductName stays DBNull after Fill, and this getter throws InvalidCastException if
            /// it is read before a name is set.
            /// </summary>
            public string ProductName { get { return (string)this["ProductName"]; } set { this["ProductName"] = value; } }
        }

        /// <summary>The recorded revisions of one product, the latest first.</summary>
        public partial class LorlaliaDatabaseRevisonDataTable : TypedTableBase<LorlaliaDatabaseRevisonRow>
        {
            public LorlaliaDatabaseRevisonDataTable()
            {
                TableName = "LorlaliaDatabaseRevison";
                // No primary key is set on this table, so nothing in it stops two rows from having
                // the same Revision.
                Columns.Add("Revision", typeof(int));
                Columns.Add("ProductId", typeof(int));
                Columns.Add("Performed", typeof(DateTime));
            }

            /// <summary>
            /// LorlaliaDatabaseRevisonRow has no typed properties, so values are read through the
            /// row indexer or through this column, which is looked up by name on each call.
            /// </summary>
            public DataColumn RevisionColumn { get { return Columns["Revision"]; } }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LorlaliaDatabaseRevisonRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LorlaliaDatabaseRevisonRow);
            }

            protected override DataTable CreateInstance()
            {
                return new LorlaliaDatabaseRevisonDataTable();
            }
        }

        public partial class LorlaliaDatabaseRevisonRow : DataRow
        {
            internal LorlaliaDatabaseRevisonRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Cobra.Db.Creator.DatabaseUpdateDataSetTableAdapters
{
    using Cobra.Db;

    public partial class ProductDatabaseRevisonTableAdapter : TableAdapterBase
    {
        public int Fill(DatabaseUpdateDataSet.ProductDatabaseRevisonDataTable dataTable)
        {
            // The revision table holds several rows per product, and DISTINCT reduces them to one
            // per id. For example, rows for products 1, 1 and 2 give ids 1 and 2, in ascending
            // order.
            return FillTable(dataTable, "SELECT DISTINCT [ProductId] FROM [dbo].[LorlaliaDatabaseRevison] ORDER BY [ProductId]");
        }
    }

    public partial class LorlaliaDatabaseRevisonTableAdapter : TableAdapterBase
    {
        public int Fill(DatabaseUpdateDataSet.LorlaliaDatabaseRevisonDataTable dataTable, int productId)
        {
            // The id goes in as the @ProductId parameter rather than into the query text. Sorting
            // by Revision descending puts the latest first, for example 12, 11, 10.
            return FillTable(dataTable,
                "SELECT [Revision], [ProductId], [Performed] FROM [dbo].[LorlaliaDatabaseRevison] WHERE [ProductId] = @ProductId ORDER BY [Revision] DESC",
                Param("@ProductId", productId));
        }
    }
}
