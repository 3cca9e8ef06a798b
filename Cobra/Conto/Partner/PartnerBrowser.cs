/*
 * Lists every partner with its category name in a read-only grid and turns the grid's record
 * commands into actions. Insert and open hand an Id to PartnerDialog (0 means a new partner),
 * refresh reads the list again, and delete removes the current partner inside a transaction on the
 * form's connection. After each change the list is read again through Refill, which puts the
 * current cell back on a given Id. The screen type given to the constructor picks the window title
 * and goes to every PartnerDialog opened here.
 */
namespace Cobra.Conto.Partner
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;

    /// <summary>The partners (dbo.Partner): insert and open through PartnerDialog, delete (with the partner's contacts and addresses).</summary>
    internal class PartnerBrowser : BrowserBase
    {
        private readonly PartnerDialog.ScreenTypes mScreenType;
        private readonly CBrowserGrid mGrid;
        private readonly BrowserToolStrip mToolStrip;
        private readonly DataTable mPartners;
        private readonly SqlTableAdapter mPartnerAdapter;

        public PartnerBrowser(PartnerDialog.ScreenTypes screenType)
        {
            mScreenType = screenType;
            mPartners = new DataTable("Partner");
            // The list uses a left join, so a partner without a category still appears, with an
            // empty category name. Only a select and a delete statement are given. The delete
            // batch removes the partner's contacts and channel addresses before the partner row,
            // all keyed on the deleted row's original Id.
            mPartnerAdapter = new SqlTableAdapter(
                "SELECT p.[Id], p.[Name], c.[Name] AS [CategoryName] FROM [dbo].[Partner] p " +
                "LEFT OUTER JOIN [dbo].[Category] c ON c.[Id] = p.[CategoryId] ORDER BY p.[Name]", null, null,
                "DELETE FROM [dbo].[Contact] WHERE [PartnerId] = @Original_Id; DELETE FROM [dbo].[PartnerChannel] WHERE [PartnerId] = @Original_Id; " +
                "DELETE FROM [dbo].[Partner] WHERE [Id] = @Original_Id");
            mGrid = new CBrowserGrid();
            mGrid.Name = "Browser";
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.RowHeadersVisible = false;
            mGrid.AutoGenerateColumns = false;
            // The Id is kept as a hidden column. PartnerId and Refill read it from the bound row
            // view, not from the cell.
            IdentityColumn idColumn = new IdentityColumn();
            idColumn.DataPropertyName = "Id";
            idColumn.Visible = false;
            mGrid.Columns.Add(idColumn);
            mGrid.Columns.Add(NewColumn("Name", "Név", 220));
            mGrid.Columns.Add(NewColumn("CategoryName", "Kategória", 120));
            mGrid.RecInsertCommand += new EventHandler(Browser_RecInsertCommand);
            mGrid.RecOpenCommand += new EventHandler(Browser_RecOpenCommand);
            mGrid.RecDeleteCommand += new EventHandler(Browser_RecDeleteCommand);
            mGrid.RecRefreshCommand += new EventHandler(Browser_RecRefreshCommand);
            mGrid.RecSelectCommand += new EventHandler(Browser_RecSelectCommand);
            mToolStrip = new BrowserToolStrip();
            mToolStrip.Name = "browserToolStrip";
            mToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            mToolStrip.BrowserGrid = mGrid;
            DataPanel.Controls.Add(mGrid);
            DataPanel.Controls.Add(mToolStrip);
            // Supplier gets the suppliers' title; Customer and any other value get the partners'
            // title.
            Text = screenType == PartnerDialog.ScreenTypes.Supplier ? "Szállítók" : "Partnerek";
            ClientSize = new Size(720, 460);
            SetConnection();
        }

        /// <summary>Id of the current partner; 0: none.</summary>
        public int PartnerId
        {
            // Returns 0 when the grid has no current row, so callers can test for "none" without a
            // null check.
            get { return mGrid.CurrentRow == null ? 0 : (int)((DataRowView)mGrid.CurrentRow.DataBoundItem)["Id"]; }
        }

        protected override void SafeLoad()
        {
            // The table is filled before it is bound to the grid. With id 0, Refill looks for no
            // row to select.
            Refill(0);
            mGrid.DataSource = mPartners;
        }

        private void Refill(int id)
        {
            mPartnerAdapter.Fill(mPartners);
            InfoText = mPartners.Rows.Count + " partner";
            // The loop runs only for a positive id. It makes the Name cell (index 1) current,
            // because the Id column at index 0 is hidden and a DataGridView cannot make a hidden
            // cell current. For example, Refill(42) after saving partner 42 moves the selection to
            // that partner's row.
            for (int i = 0; id > 0 && i < mGrid.Rows.Count; i++)
                if ((int)((DataRowView)mGrid.Rows[i].DataBoundItem)["Id"] == id)
                    mGrid.CurrentCell = mGrid.Rows[i].Cells[1];
        }

        private void InvokeDetailDialog(int id)
        {
            RecResults result = RecResults.Cancel;
            using (PartnerDialog dialog = new PartnerDialog(id, mScreenType))
            {
                // Only OK reads the list again. It passes the dialog's Id, so a partner inserted
                // just now gets selected. A cancelled dialog leaves the list as it is and reports
                // Cancel.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Refill(dialog.Id);
                    result = RecResults.Ok;
                }
            }
            ShowRecDetailResult(result);
        }

        private void Browser_RecInsertCommand(object sender, EventArgs e)
        {
            InvokeDetailDialog(0);
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            // With no current row PartnerId is 0 and nothing opens; passing 0 would make the
            // dialog start a new partner instead.
            if (PartnerId > 0)
                InvokeDetailDialog(PartnerId);
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill(PartnerId);
        }

        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            // A select command acts as the OK button only while that button is shown.
            if (OkBtn.Visible)
                OkBtn_Click(sender, e);
        }

        private void Browser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (mGrid.CurrentRow == null)
                return;
            string info = mGrid.GetCurrentRecInfo();
            if (!ConfirmRecDelete(info))
                return;
            RecResults result = RecResults.Cancel;
            // The connection is opened here so the adapter's delete batch runs inside this
            // transaction. The finally block detaches the transaction and closes the connection on
            // success and on failure alike.
            Connection.Open();
            SqlTransaction transaction = Connection.BeginTransaction();
            try
            {
                ((DataRowView)mGrid.CurrentRow.DataBoundItem).Row.Delete();
                mPartnerAdapter.Transaction = transaction;
                mPartnerAdapter.Update(mPartners);
                transaction.Commit();
                result = RecResults.Ok;
            }
            catch (Exception exception)
            {
                // E.g. a partner that deals still refer to cannot be deleted.
                transaction.Rollback();
                CMessageBox.Warning(this, exception.Message);
            }
            finally
            {
                mPartnerAdapter.Transaction = null;
                Connection.Close();
            }
            // The list is read again whether the delete committed or was rolled back, and no row
            // is selected afterwards.
            Refill(0);
            ShowRecDeleteResult(result, info);
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Width = width;
            return column;
        }
    }
}
