/*
 * Holds one extra-data field, the values of its pick list and the category list, with table
 * adapters that move them to and from the database. The constructor builds the three typed tables
 * and ties the values to the field through a cascading relation, so a new field's negative
 * placeholder Id can be carried over to its values. The field adapter loads one field by Id and
 * saves it with insert and update SQL. The value adapter loads one field's values and can insert,
 * update and delete them, while the category adapter only loads.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of ExtraDataDialog: one extra-data field (ExtraData), the values of its
    /// pick list (ExtraDataComboValue, related through fExtraDataComboValueExtraData, so a new
    /// field's Id reaches its values when the database gives it) and the categories.
    /// </summary>
    public partial class ExtraDataDialogDataSet : DataSet
    {
        public ExtraDataDialogDataSet()
        {
            DataSetName = "ExtraDataDialogDataSet";
            ExtraDataDataTable extraData = new ExtraDataDataTable();
            ExtraDataComboValueDataTable extraDataComboValue = new ExtraDataComboValueDataTable();
            Tables.Add(extraData);
            Tables.Add(extraDataComboValue);
            Tables.Add(new ExtraDataCategoryDataTable());
            // Passing true creates a unique constraint on ExtraData.Id and a foreign key
            // constraint on ExtraDataId whose update and delete rules default to Cascade. If a new
            // field's Id changes from -1 to 57, its values' ExtraDataId becomes 57 too, and
            // deleting the field row deletes its value rows. While constraints are enforced, a
            // value row whose ExtraDataId matches no ExtraData row is rejected.
            Relations.Add(new DataRelation("fExtraDataComboValueExtraData",
                extraData.Columns["Id"], extraDataComboValue.Columns["ExtraDataId"], true));
        }

        public ExtraDataDataTable ExtraData
        {
            get { return (ExtraDataDataTable)Tables["ExtraData"]; }
        }

        public ExtraDataComboValueDataTable ExtraDataComboValue
        {
            get { return (ExtraDataComboValueDataTable)Tables["ExtraDataComboValue"]; }
        }

        public ExtraDataCategoryDataTable ExtraDataCategory
        {
            get { return (ExtraDataCategoryDataTable)Tables["ExtraDataCategory"]; }
        }

        public partial class ExtraDataDataTable : DataTable
        {
            public ExtraDataDataTable()
            {
                TableName = "ExtraData";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // Seed -1 and step -1 give new rows -1, -2, -3 and so on, so they cannot collide
                // with the positive Ids loaded from the database.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("ProductType", typeof(int)).AllowDBNull = false;
                Columns.Add("OrdinalNumber", typeof(int)).AllowDBNull = false;
                Columns.Add("DataType", typeof(int)).AllowDBNull = false;
                Columns.Add("IsPrintable", typeof(bool)).AllowDBNull = false;
                // CategoryId is the only nullable column, so a field may have no category.
                Columns.Add("CategoryId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            public DataColumn IdColumn { get { return Columns["Id"]; } }

            public ExtraDataRow NewExtraDataRow() { return (ExtraDataRow)NewRow(); }
            public void AddExtraDataRow(ExtraDataRow row) { Rows.Add(row); }
            /// <summary>
            /// These overrides make NewRow and the rows a fill creates ExtraDataRow instances,
            /// which the cast in NewExtraDataRow relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExtraDataRow(builder); }
            protected override Type GetRowType() { return typeof(ExtraDataRow); }
            /// <summary>
            /// DataTable.Clone and Copy create the new table through CreateInstance, so copies stay
            /// ExtraDataDataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new ExtraDataDataTable(); }
        }

        public partial class ExtraDataRow : DataRow
        {
            internal ExtraDataRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Every column read here disallows DBNull, so these direct casts hold for any row that
            /// was added.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public int ProductType { get { return (int)this["ProductType"]; } set { this["ProductType"] = value; } }
            public int OrdinalNumber { get { return (int)this["OrdinalNumber"]; } set { this["OrdinalNumber"] = value; } }
            public int DataType { get { return (int)this["DataType"]; } set { this["DataType"] = value; } }
            public bool IsPrintable { get { return (bool)this["IsPrintable"]; } set { this["IsPrintable"] = value; } }
        }

        public partial class ExtraDataComboValueDataTable : DataTable
        {
            public ExtraDataComboValueDataTable()
            {
                TableName = "ExtraDataComboValue";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // ExtraDataId is required, and the relation keeps it equal to the Id of a field
                // row in this set.
                Columns.Add("ExtraDataId", typeof(int)).AllowDBNull = false;
                Columns.Add("ComboValue", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// No row overrides here, so value rows are plain DataRow objects read by column name.
            /// </summary>
            protected override DataTable CreateInstance() { return new ExtraDataComboValueDataTable(); }
        }

        public partial class ExtraDataCategoryDataTable : DataTable
        {
            public ExtraDataCategoryDataTable()
            {
                TableName = "ExtraDataCategory";
                // There is no AutoIncrement because category Ids only come from the database;
                // nothing in this set saves categories.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new ExtraDataCategoryDataTable(); }
        }
    }
}

namespace Lorlalia.Util.ExtraDataDialogDataSetTableAdapters
{
    public partial class ExtraDataTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>
        /// This column list is shared: Fill uses it to load one field, and the insert and update
        /// end by re-reading the row through it.
        /// </summary>
        private const string SelectColumns =
            "SELECT [Id], [Name], [ProductType], [OrdinalNumber], [DataType], [IsPrintable], [CategoryId] FROM [dbo].[ExtraData] ";

        protected override string InsertSql
        {
            get
            {
                // SCOPE_IDENTITY returns the identity made by this INSERT in the same scope, so
                // the trailing SELECT returns the stored row with its real database Id.
                return "INSERT INTO [dbo].[ExtraData] ([Name], [ProductType], [OrdinalNumber], [DataType], [IsPrintable], [CategoryId]) "
                    + "VALUES (@Name, @ProductType, @OrdinalNumber, @DataType, @IsPrintable, @CategoryId); "
                    + SelectColumns + "WHERE ([Id] = SCOPE_IDENTITY())";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // The row is found by @Original_Id, the key it had when loaded, and Id is not in
                // the SET list, so the follow-up SELECT by @Id returns the same row as stored.
                return "UPDATE [dbo].[ExtraData] SET [Name] = @Name, [ProductType] = @ProductType, [OrdinalNumber] = @OrdinalNumber, "
                    + "[DataType] = @DataType, [IsPrintable] = @IsPrintable, [CategoryId] = @CategoryId WHERE ([Id] = @Original_Id); "
                    + SelectColumns + "WHERE ([Id] = @Id)";
            }
        }

        public int Fill(ExtraDataDialogDataSet.ExtraDataDataTable dataTable, int id)
        {
            // Since Id is the key, this loads at most one row.
            return FillTable(dataTable, SelectColumns + "WHERE ([Id] = @Id)", Param("@Id", id));
        }

        public int Update(ExtraDataDialogDataSet.ExtraDataDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public partial class ExtraDataComboValueTableAdapter : Cobra.Db.TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // @ExtraDataId is inserted as it stands, so a new field must be inserted first and
                // its real Id must reach its values before they are saved.
                return "INSERT INTO [dbo].[ExtraDataComboValue] ([ExtraDataId], [ComboValue]) VALUES (@ExtraDataId, @ComboValue); "
                    + "SELECT [Id], [ExtraDataId], [ComboValue] FROM [dbo].[ExtraDataComboValue] WHERE ([Id] = SCOPE_IDENTITY())";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                return "UPDATE [dbo].[ExtraDataComboValue] SET [ExtraDataId] = @ExtraDataId, [ComboValue] = @ComboValue "
                    + "WHERE ([Id] = @Original_Id)";
            }
        }

        protected override string DeleteSql
        {
            get { return "DELETE FROM [dbo].[ExtraDataComboValue] WHERE ([Id] = @Original_Id)"; }
        }

        public int Fill(ExtraDataDialogDataSet.ExtraDataComboValueDataTable dataTable, int extraDataId)
        {
            // ORDER BY [Id] lists the values in the order their identities were created.
            return FillTable(dataTable,
                "SELECT [Id], [ExtraDataId], [ComboValue] FROM [dbo].[ExtraDataComboValue] "
                + "WHERE ([ExtraDataId] = @ExtraDataId) ORDER BY [Id]",
                Param("@ExtraDataId", extraDataId));
        }
    }

    public partial class ExtraDataCategoryTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(ExtraDataDialogDataSet.ExtraDataCategoryDataTable dataTable)
        {
            return FillTable(dataTable, "SELECT [Id], [Name] FROM [dbo].[ExtraDataCategory] ORDER BY [Name]");
        }
    }
}
