/*
 * Edits the category list in a grid dialog. Rows are loaded from and written to dbo.SalesCategory
 * through four SQL statements handed to the base class, and OnValidate rejects any remaining row
 * with a blank name.
 */
using System.Data;
using System.Drawing;
using Cobra.Base;
using Cobra.Conto.Admin;
using Cobra.Conto.Data;

namespace Sales.SalesForms
{
    /// <summary>
    /// Az események kategóriái (dbo.SalesCategory): felvitel, módosítás és törlés a rácsban; az OK
    /// egy tranzakcióban menti a változásokat.
    /// </summary>
    public class CategoryForm : GridEditDialog
    {
        private readonly DataTable categoryTable;

        /// <summary>
        /// Chains to the private constructor so that one table object reaches both the base class
        /// and the categoryTable field, which a constructor initializer could not set by itself.
        /// </summary>
        public CategoryForm()
            : this(SqlTableAdapter.NewIdentityTable("SalesCategory"))
        {
        }

        /// <summary>
        /// The INSERT ends with a SELECT by SCOPE_IDENTITY, which returns the new row with the Id
        /// the server gave it.
        /// </summary>
        private CategoryForm(DataTable table)
            : base("Kategóriák", table, new SqlTableAdapter(
                "SELECT [Id], [Name] FROM [dbo].[SalesCategory] ORDER BY [Name]",
                "INSERT INTO [dbo].[SalesCategory] ([Name]) VALUES (@Name); SELECT [Id], [Name] FROM [dbo].[SalesCategory] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[SalesCategory] SET [Name] = @Name WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[SalesCategory] WHERE [Id] = @Original_Id"))
        {
            categoryTable = table;
            DataColumn nameColumn = categoryTable.Columns.Add("Name", typeof(string));
            nameColumn.Caption = "Kategória";
            nameColumn.AllowDBNull = false;
            // The empty-string default keeps new rows from holding DBNull, and the string cast in
            // OnValidate relies on that.
            nameColumn.DefaultValue = string.Empty;
            ClientSize = new Size(400, 380);
        }

        protected override void OnValidate()
        {
            // Deleted rows are skipped because their current values cannot be read. A name of only
            // spaces trims to length 0 and is rejected like an empty one.
            foreach (DataRow row in categoryTable.Rows)
                if (row.RowState != DataRowState.Deleted && ((string)row["Name"]).Trim().Length == 0)
                    throw new InvalidValueException("A kategória neve nem lehet üres.");
        }
    }
}
