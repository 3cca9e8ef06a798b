using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Custom;
using Cobra.Db;

namespace Sales.SalesForms
{
    /// <summary>
    /// Az események kategóriái (dbo.SalesCategory): felvitel, módosítás és törlés a rácsban; az OK
    /// egy tranzakcióban menti a változásokat.
    /// </summary>
    public class CategoryForm : DialogBase
    {
        private readonly CDataGrid categoryGrid;
        private readonly DataGridToolStrip categoryToolStrip;
        private readonly DataTable categoryTable;
        private readonly SalesCategoryTableAdapter salesCategoryTableAdapter;

        public CategoryForm()
        {
            categoryTable = new DataTable("SalesCategory");
            DataColumn idColumn = categoryTable.Columns.Add("Id", typeof(int));
            idColumn.AutoIncrement = true;
            idColumn.AutoIncrementSeed = -1;
            idColumn.AutoIncrementStep = -1;
            categoryTable.PrimaryKey = new DataColumn[] { idColumn };
            DataColumn nameColumn = categoryTable.Columns.Add("Name", typeof(string));
            nameColumn.AllowDBNull = false;
            nameColumn.DefaultValue = string.Empty;
            salesCategoryTableAdapter = new SalesCategoryTableAdapter();

            categoryGrid = new CDataGrid();
            categoryGrid.Name = "categoryGrid";
            categoryGrid.Dock = DockStyle.Fill;
            categoryGrid.AllowUserToAddRows = false;
            categoryGrid.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn nameGridColumn = new DataGridViewTextBoxColumn();
            nameGridColumn.DataPropertyName = "Name";
            nameGridColumn.HeaderText = "Kategória";
            nameGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            categoryGrid.Columns.Add(nameGridColumn);
            categoryToolStrip = new DataGridToolStrip();
            categoryToolStrip.Name = "categoryToolStrip";
            categoryToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            categoryToolStrip.DataGrid = categoryGrid;
            DataPanel.Controls.Add(categoryGrid);
            DataPanel.Controls.Add(categoryToolStrip);
            Text = "Kategóriák";
            ClientSize = new Size(400, 380);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        protected override void SafeLoad()
        {
            salesCategoryTableAdapter.Fill(categoryTable);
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
            // A binding writing back an unchanged name does not count as a change.
            foreach (DataRow row in categoryTable.Rows)
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Deleted
                    || (row.RowState == DataRowState.Modified && !Equals(row["Name", DataRowVersion.Original], row["Name"])))
                    return true;
            return false;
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
                salesCategoryTableAdapter.Transaction = transaction;
                salesCategoryTableAdapter.Update(table);
                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                salesCategoryTableAdapter.Transaction = null;
                connection.Close();
            }
            categoryTable.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            categoryTable.RejectChanges();
        }

        private class SalesCategoryTableAdapter : TableAdapterBase
        {
            protected override string InsertSql
            {
                get { return "INSERT INTO [dbo].[SalesCategory] ([Name]) VALUES (@Name); SELECT [Id], [Name] FROM [dbo].[SalesCategory] WHERE [Id] = SCOPE_IDENTITY()"; }
            }

            protected override string UpdateSql
            {
                get { return "UPDATE [dbo].[SalesCategory] SET [Name] = @Name WHERE [Id] = @Original_Id"; }
            }

            protected override string DeleteSql
            {
                get { return "DELETE FROM [dbo].[SalesCategory] WHERE [Id] = @Original_Id"; }
            }

            public int Fill(DataTable table)
            {
                return FillTable(table, "SELECT [Id], [Name] FROM [dbo].[SalesCategory] ORDER BY [Name]");
            }

            public int Update(DataTable table)
            {
                return UpdateTable(table);
            }
        }
    }
}
