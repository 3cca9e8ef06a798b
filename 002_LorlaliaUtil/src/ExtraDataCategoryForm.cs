/*
 * A grid dialog over dbo.ExtraDataCategory, built on GridEditDialog with a SqlTableAdapter that
 * carries the select, insert, update and delete statements. The insert reads back the new row
 * through SCOPE_IDENTITY. The dialog adds a required Name column to the identity table and rejects
 * blank names before saving.
 */
using System.Data;
using System.Drawing;
using Cobra.Base;
using Cobra.Conto.Admin;
using Cobra.Conto.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Az extra adatok kategóriái (dbo.ExtraDataCategory): felvitel, módosítás és törlés a
    /// rácsban; az OK egy tranzakcióban menti a változásokat.
    /// </summary>
    public class ExtraDataCategoryForm : GridEditDialog
    {
        private readonly DataTable categoryTable;

        /// <summary>
        /// The identity table is created here and passed on to the private constructor. That
        /// constructor can then give the same instance to the base class and also keep it in
        /// categoryTable, which a field initializer could not do before the base constructor runs.
        /// </summary>
        public ExtraDataCategoryForm()
            : this(SqlTableAdapter.NewIdentityTable("ExtraDataCategory"))
        {
        }

        private ExtraDataCategoryForm(DataTable table)
            : base("Extra adat kategóriák", table, new SqlTableAdapter(
                "SELECT [Id], [Name] FROM [dbo].[ExtraDataCategory] ORDER BY [Name]",
                "INSERT INTO [dbo].[ExtraDataCategory] ([Name]) VALUES (@Name); SELECT [Id], [Name] FROM [dbo].[ExtraDataCategory] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[ExtraDataCategory] SET [Name] = @Name WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[ExtraDataCategory] WHERE [Id] = @Original_Id"))
        {
            categoryTable = table;
            DataColumn nameColumn = categoryTable.Columns.Add("Name", typeof(string));
            nameColumn.Caption = "Kategória";
            nameColumn.MaxLength = 100;
            // AllowDBNull false together with an empty default means a new grid row starts with ""
            // instead of null, so the string cast in OnValidate does not fail on new rows.
            nameColumn.AllowDBNull = false;
            nameColumn.DefaultValue = string.Empty;
            ClientSize = new Size(400, 380);
        }

        protected override void OnValidate()
        {
            // Deleted rows are skipped because reading their current values throws a
            // DeletedRowInaccessibleException. Trim makes a name such as "   " count as empty.
            foreach (DataRow row in categoryTable.Rows)
                if (row.RowState != DataRowState.Deleted && ((string)row["Name"]).Trim().Length == 0)
                    throw new InvalidValueException("A kategória neve nem lehet üres.");
        }
    }
}
