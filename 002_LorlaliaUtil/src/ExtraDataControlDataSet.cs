/*
 * Holds three tables for editing the extra data of one record: the field definitions of a product
 * type, the values of one pick list, and the stored values of one record. ExtraDataSourceData is
 * keyed by the pair of ExtraDataId and SrcAvatarId, so each field has at most one stored value per
 * record. Rows are found with FindByExtraDataIdSrcAvatarId and created through the typed row
 * helpers. Only ExtraDataSourceDataTableAdapter has insert and update statements, so stored values
 * are the only data written back. The DataSet defines no relations, so the three tables are linked
 * only by matching Id values.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of ExtraDataControl: the field definitions (ExtraData), the values of one
    /// pick list (ExtraDataComboValue) and the values stored for one record
    /// (ExtraDataSourceData, keyed by ExtraDataId and SrcAvatarId).
    /// </summary>
    public partial class ExtraDataControlDataSet : DataSet
    {
        public ExtraDataControlDataSet()
        {
            DataSetName = "ExtraDataControlDataSet";
            Tables.Add(new ExtraDataDataTable());
            Tables.Add(new ExtraDataComboValueDataTable());
            Tables.Add(new ExtraDataSourceDataDataTable());
        }

        public ExtraDataDataTable ExtraData
        {
            get { return (ExtraDataDataTable)Tables["ExtraData"]; }
        }

        public ExtraDataComboValueDataTable ExtraDataComboValue
        {
            get { return (ExtraDataComboValueDataTable)Tables["ExtraDataComboValue"]; }
        }

        public ExtraDataSourceDataDataTable ExtraDataSourceData
        {
            get { return (ExtraDataSourceDataDataTable)Tables["ExtraDataSourceData"]; }
        }

        public partial class ExtraDataDataTable : DataTable
        {
            public ExtraDataDataTable()
            {
                TableName = "ExtraData";
                // The Id primary key rejects duplicate field definitions.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("ProductType", typeof(int));
                Columns.Add("OrdinalNumber", typeof(int));
                Columns.Add("DataType", typeof(int));
                Columns.Add("IsPrintable", typeof(bool));
                Columns.Add("CategoryId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExtraDataRow(builder); }
            protected override Type GetRowType() { return typeof(ExtraDataRow); }
            protected override DataTable CreateInstance() { return new ExtraDataDataTable(); }
        }

        public partial class ExtraDataRow : DataRow
        {
            internal ExtraDataRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only four of the seven columns have typed properties; read ProductType,
            /// OrdinalNumber and CategoryId through the indexer. Each getter casts directly and
            /// throws an InvalidCastException on DBNull.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int DataType { get { return (int)this["DataType"]; } set { this["DataType"] = value; } }
            public bool IsPrintable { get { return (bool)this["IsPrintable"]; } set { this["IsPrintable"] = value; } }
        }

        public partial class ExtraDataComboValueDataTable : DataTable
        {
            public ExtraDataComboValueDataTable()
            {
                TableName = "ExtraDataComboValue";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // ExtraDataId holds the Id of an ExtraData row, but no constraint enforces that
                // link.
                Columns.Add("ExtraDataId", typeof(int));
                Columns.Add("ComboValue", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExtraDataComboValueRow(builder); }
            protected override Type GetRowType() { return typeof(ExtraDataComboValueRow); }
            protected override DataTable CreateInstance() { return new ExtraDataComboValueDataTable(); }
        }

        public partial class ExtraDataComboValueRow : DataRow
        {
            internal ExtraDataComboValueRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// These getters have no null checks, so a DBNull ComboValue throws an
            /// InvalidCastException when read.
            /// </summary>
            public int ExtraDataId { get { return (int)this["ExtraDataId"]; } set { this["ExtraDataId"] = value; } }
            public string ComboValue { get { return (string)this["ComboValue"]; } set { this["ComboValue"] = value; } }
        }

        public partial class ExtraDataSourceDataDataTable : DataTable
        {
            public ExtraDataSourceDataDataTable()
            {
                TableName = "ExtraDataSourceData";
                DataColumn extraDataId = Columns.Add("ExtraDataId", typeof(int));
                extraDataId.AllowDBNull = false;
                DataColumn srcAvatarId = Columns.Add("SrcAvatarId", typeof(int));
                srcAvatarId.AllowDBNull = false;
                Columns.Add("Value", typeof(string));
                Columns.Add("ComboValue", typeof(string));
                // The composite key allows one row per field and record. Adding a second row with
                // the same ExtraDataId and SrcAvatarId throws a ConstraintException.
                PrimaryKey = new DataColumn[] { extraDataId, srcAvatarId };
            }

            public ExtraDataSourceDataRow FindByExtraDataIdSrcAvatarId(int extraDataId, int srcAvatarId)
            {
                // Rows.Find takes the key values in primary-key column order and returns null if
                // no row matches. For example, FindByExtraDataIdSrcAvatarId(5, 12) looks for the
                // value of field 5 on record 12, and a null result means that field has no stored
                // value yet.
                return (ExtraDataSourceDataRow)Rows.Find(new object[] { extraDataId, srcAvatarId });
            }

            /// <summary>
            /// The returned row is detached. Both key columns must be set before
            /// AddExtraDataSourceDataRow, because they may not be null and together must be unique.
            /// </summary>
            public ExtraDataSourceDataRow NewExtraDataSourceDataRow() { return (ExtraDataSourceDataRow)NewRow(); }
            public void AddExtraDataSourceDataRow(ExtraDataSourceDataRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExtraDataSourceDataRow(builder); }
            protected override Type GetRowType() { return typeof(ExtraDataSourceDataRow); }
            protected override DataTable CreateInstance() { return new ExtraDataSourceDataDataTable(); }
        }

        public partial class ExtraDataSourceDataRow : DataRow
        {
            internal ExtraDataSourceDataRow(DataRowBuilder rb) : base(rb) { }

            public int ExtraDataId { get { return (int)this["ExtraDataId"]; } set { this["ExtraDataId"] = value; } }
            public int SrcAvatarId { get { return (int)this["SrcAvatarId"]; } set { this["SrcAvatarId"] = value; } }
            public string Value { get { return (string)this["Value"]; } set { this["Value"] = value; } }
            /// <summary>
            /// ComboValue has no null check, so test it with IsNull("ComboValue") before reading it
            /// through this property.
            /// </summary>
            public string ComboValue { get { return (string)this["ComboValue"]; } set { this["ComboValue"] = value; } }

            /// <summary>
            /// Value can be DBNull after loading or after SetValueNull, and the Value getter would
            /// then throw. Call IsValueNull first.
            /// </summary>
            public bool IsValueNull() { return IsNull("Value"); }
            /// <summary>
            /// Setting Convert.DBNull clears the value while keeping the row, so an update writes
            /// NULL rather than deleting the row.
            /// </summary>
            public void SetValueNull() { this["Value"] = Convert.DBNull; }
        }
    }
}

namespace Lorlalia.Util.ExtraDataControlDataSetTableAdapters
{
    public partial class ExtraDataTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>
        /// The fields of a product; allCategories = 1 gives every category, otherwise only the
        /// fields of categoryId.
        /// </summary>
        public int Fill(ExtraDataControlDataSet.ExtraDataDataTable dataTable, int productType, int allCategories, int categoryId)
        {
            // When @AllCategories is 1, the OR is always true and every field of the product type
            // is returned, whatever categoryId is. With allCategories 0 and categoryId 3, only
            // fields whose CategoryId is 3 are returned. Fields with a NULL CategoryId appear only
            // in the first case, because NULL = 3 is not true in SQL.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [ProductType], [OrdinalNumber], [DataType], [IsPrintable], [CategoryId] "
                + "FROM [dbo].[ExtraData] WHERE ([ProductType] = @ProductType) "
                + "AND ((@AllCategories = 1) OR ([CategoryId] = @CategoryId)) ORDER BY [OrdinalNumber], [Id]",
                Param("@ProductType", productType), Param("@AllCategories", allCategories), Param("@CategoryId", categoryId));
        }
    }

    public partial class ExtraDataComboValueTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(ExtraDataControlDataSet.ExtraDataComboValueDataTable dataTable, int extraDataId)
        {
            // Values are listed by Id, so a pick list shows its entries in Id order.
            return FillTable(dataTable,
                "SELECT [Id], [ExtraDataId], [ComboValue] FROM [dbo].[ExtraDataComboValue] "
                + "WHERE ([ExtraDataId] = @ExtraDataId) ORDER BY [Id]",
                Param("@ExtraDataId", extraDataId));
        }
    }

    public partial class ExtraDataSourceDataTableAdapter : Cobra.Db.TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // Both key columns come from the row itself, so no identity is generated and no
                // row needs to be read back after the insert.
                return "INSERT INTO [dbo].[ExtraDataSourceData] ([ExtraDataId], [SrcAvatarId], [Value], [ComboValue]) "
                    + "VALUES (@ExtraDataId, @SrcAvatarId, @Value, @ComboValue)";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // The row is located by its original key values, and only Value and ComboValue are
                // changed. Changing ExtraDataId or SrcAvatarId on a loaded row therefore does not
                // move it in the database.
                return "UPDATE [dbo].[ExtraDataSourceData] SET [Value] = @Value, [ComboValue] = @ComboValue "
                    + "WHERE ([ExtraDataId] = @Original_ExtraDataId) AND ([SrcAvatarId] = @Original_SrcAvatarId)";
            }
        }

        public int Fill(ExtraDataControlDataSet.ExtraDataSourceDataDataTable dataTable, int srcAvatarId)
        {
            // This loads every stored value of the record, for all fields and categories, even
            // when ExtraData was filled for a single category.
            return FillTable(dataTable,
                "SELECT [ExtraDataId], [SrcAvatarId], [Value], [ComboValue] FROM [dbo].[ExtraDataSourceData] "
                + "WHERE ([SrcAvatarId] = @SrcAvatarId)",
                Param("@SrcAvatarId", srcAvatarId));
        }

        public int Update(ExtraDataControlDataSet.ExtraDataSourceDataDataTable dataTable)
        {
            // The pending rows in the table are saved through the base UpdateTable, which is given
            // the InsertSql and UpdateSql statements above.
            return UpdateTable(dataTable);
        }
    }
}
