using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Custom;
using Cobra.Db;

namespace Lorlalia.Util
{
    /// <summary>
    /// Az extra adatok kategóriái (dbo.ExtraDataCategory): felvitel, módosítás és törlés a
    /// rácsban; az OK egy tranzakcióban menti a változásokat.
    /// </summary>
    public class ExtraDataCategoryForm : DialogBase
    {
        private readonly CDataGrid categoryGrid;
        private readonly DataGridToolStrip categoryToolStrip;
        private readonly DataTable categoryTable;
        private readonly ExtraDataCategoryTableAdapter extraDataCategoryTableAdapter;

        public ExtraDataCategoryForm()
        {
            categoryTable = new DataTable("ExtraDataCategory");
            DataColumn idColumn = categoryTable.Columns.Add("Id", typeof(int));
            idColumn.AutoIncrement = true;
            idColumn.AutoIncrementSeed = -1;
            idColumn.AutoIncrementStep = -1;
            categoryTable.PrimaryKey = new DataColumn[] { idColumn };
            DataColumn nameColumn = categoryTable.Columns.Add("Name", typeof(string));
            nameColumn.AllowDBNull = false;
            nameColumn.DefaultValue = string.Empty;
            extraDataCategoryTableAdapter = new ExtraDataCategoryTableAdapter();

            categoryGrid = new CDataGrid();
            categoryGrid.Name = "categoryGrid";
            categoryGrid.Dock = DockStyle.Fill;
            categoryGrid.AllowUserToAddRows = false;
            categoryGrid.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn nameGridColumn = new DataGridViewTextBoxColumn();
            nameGridColumn.DataPropertyName = "Name";
            nameGridColumn.HeaderText = "Kategória";
            nameGridColumn.MaxInputLength = 100;
            nameGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            categoryGrid.Columns.Add(nameGridColumn);
            categoryToolStrip = new DataGridToolStrip();
            categoryToolStrip.Name = "categoryToolStrip";
            categoryToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            categoryToolStrip.DataGrid = categoryGrid;
            DataPanel.Controls.Add(categoryGrid);
            DataPanel.Controls.Add(categoryToolStrip);
            Text = "Extra adat kategóriák";
            ClientSize = new Size(400, 380);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        protected override void SafeLoad()
        {
            extraDataCategoryTableAdapter.Fill(categoryTable);
            categoryGrid.DataSource = categoryTable;
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in categoryTable.Rows)
                if (row.RowState != DataRowState.Deleted && ((string)row["Name"]).Trim().Length == 0)
                    throw new InvalidValueException("A kategória neve nem lehet üres.");
        }

        protected override bool HasChanges()
        {
            categoryGrid.EndEdit();
            ((CurrencyManager)BindingContext[categoryTable]).EndCurrentEdit();
            return categoryTable.GetChanges() != null;
        }

        protected override void AcceptChanges()
        {
            // Copy: a failed save leaves the rows and their states unchanged for another try.
            DataTable table = categoryTable.Copy();
            SqlConnection connection = Connection;
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                extraDataCategoryTableAdapter.Transaction = transaction;
                extraDataCategoryTableAdapter.Update(table);
                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                extraDataCategoryTableAdapter.Transaction = null;
                connection.Close();
            }
            categoryTable.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            categoryTable.RejectChanges();
        }

        private class ExtraDataCategoryTableAdapter : TableAdapterBase
        {
            protected override string InsertSql
            {
                get { return "INSERT INTO [dbo].[ExtraDataCategory] ([Name]) VALUES (@Name); SELECT [Id], [Name] FROM [dbo].[ExtraDataCategory] WHERE [Id] = SCOPE_IDENTITY()"; }
            }

            protected override string UpdateSql
            {
                get { return "UPDATE [dbo].[ExtraDataCategory] SET [Name] = @Name WHERE [Id] = @Original_Id"; }
            }

            protected override string DeleteSql
            {
                get { return "DELETE FROM [dbo].[ExtraDataCategory] WHERE [Id] = @Original_Id"; }
            }

            public int Fill(DataTable table)
            {
                return FillTable(table, "SELECT [Id], [Name] FROM [dbo].[ExtraDataCategory] ORDER BY [Name]");
            }

            public int Update(DataTable table)
            {
                return UpdateTable(table);
            }
        }
    }
}
