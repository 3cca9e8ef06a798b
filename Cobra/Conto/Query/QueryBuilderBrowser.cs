/*
 * Lists the stored queries by name and lets the user create, change, delete and run them. Insert
 * and open pass an Id to QueryDialog (0 for a new query), and after OK the list is read again with
 * the saved query selected. Delete sends the current row's DELETE through the adapter, and the Run
 * button passes the current row's name and SQL text to QueryDialog.Run. In read-only mode the
 * insert, open and delete commands are hidden and no new query is started on show, but Run stays
 * available.
 */
namespace Cobra.Conto.Query
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;

    /// <summary>
    /// The stored queries (dbo.Query: name and SQL text): a query is made or changed in
    /// QueryDialog, deleted, and run ("Futtatás") with its result shown in a grid.
    /// </summary>
    public class QueryBuilderBrowser : BrowserBase
    {
        private readonly bool mReadOnly;
        private readonly CBrowserGrid mGrid;
        private readonly BrowserToolStrip mToolStrip;
        private readonly DataTable mQueries;
        private readonly SqlTableAdapter mQueryAdapter;

        /// <param name="readOnly">true: the queries can only be run, not made, changed or deleted.</param>
        public QueryBuilderBrowser(bool readOnly)
        {
            mReadOnly = readOnly;
            mQueries = new DataTable("Query");
            // Only a select and a delete statement are given. The grid never writes rows back, and
            // the delete runs without an explicit transaction.
            mQueryAdapter = new SqlTableAdapter("SELECT [Id], [Name], [QueryText] FROM [dbo].[Query] ORDER BY [Name]", null, null,
                "DELETE FROM [dbo].[Query] WHERE [Id] = @Original_Id");
            mGrid = new CBrowserGrid();
            mGrid.Name = "Browser";
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.RowHeadersVisible = false;
            mGrid.AutoGenerateColumns = false;
            // The commands are hidden, not disabled; a new query on show is also suppressed in
            // read-only mode by OnShown.
            mGrid.ShowInsert = mGrid.ShowDelete = !readOnly;
            mGrid.ShowOpen = !readOnly;
            mGrid.Columns.Add(NewColumn("Name", "Megnevezés", 200, false));
            // The query text column fills the width left over after the 200-pixel name column.
            mGrid.Columns.Add(NewColumn("QueryText", "Lekérdezés", 300, true));
            mGrid.RecInsertCommand += new EventHandler(Browser_RecInsertCommand);
            mGrid.RecOpenCommand += new EventHandler(Browser_RecOpenCommand);
            mGrid.RecDeleteCommand += new EventHandler(Browser_RecDeleteCommand);
            mGrid.RecRefreshCommand += new EventHandler(Browser_RecRefreshCommand);
            mToolStrip = new BrowserToolStrip();
            mToolStrip.Name = "browserToolStrip";
            mToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            mToolStrip.BrowserGrid = mGrid;
            // The Run button is added in both modes, so a read-only browser can still run queries.
            ToolStripButton runBtn = new ToolStripButton("Futtatás", ToolImages.Select(), new EventHandler(RunBtn_Click));
            runBtn.Name = "runBtn";
            runBtn.ToolTipText = "A kijelölt lekérdezés futtatása";
            mToolStrip.Items.Add(runBtn);
            DataPanel.Controls.Add(mGrid);
            DataPanel.Controls.Add(mToolStrip);
            Text = "Lekérdezések";
            ClientSize = new Size(640, 420);
            SetConnection();
        }

        /// <summary>When set, a new query is begun as soon as the browser is shown.</summary>
        public bool IsNewQuery { get; set; }

        protected override void SafeLoad()
        {
            Refill(0);
            mGrid.DataSource = mQueries;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The dialog opens only after the form is shown, so it appears over the loaded list.
            // Read-only mode ignores IsNewQuery.
            if (IsNewQuery && !mReadOnly)
                InvokeDetailDialog(0);
        }

        private DataRow CurrentQuery
        {
            // Returns the DataRow behind the current grid row, or null when there is none. Open,
            // refresh, delete and run all read it.
            get { return mGrid.CurrentRow == null ? null : ((DataRowView)mGrid.CurrentRow.DataBoundItem).Row; }
        }

        private void Refill(int id)
        {
            mQueryAdapter.Fill(mQueries);
            // The loop runs only for a positive id. Cell 0 is the Name column; the grid has no Id
            // column, so the Id is read from the bound row view.
            for (int i = 0; id > 0 && i < mGrid.Rows.Count; i++)
                if ((int)((DataRowView)mGrid.Rows[i].DataBoundItem)["Id"] == id)
                    mGrid.CurrentCell = mGrid.Rows[i].Cells[0];
        }

        private void InvokeDetailDialog(int id)
        {
            RecResults result = RecResults.Cancel;
            using (QueryDialog dialog = new QueryDialog(id))
            {
                // Only OK reads the list again, passing the dialog's Id so a query inserted just
                // now gets selected.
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
            if (CurrentQuery != null)
                InvokeDetailDialog((int)CurrentQuery["Id"]);
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            // Keeps the selection on the same query across the refresh, or selects nothing when
            // there is no current row.
            Refill(CurrentQuery == null ? 0 : (int)CurrentQuery["Id"]);
        }

        private void Browser_RecDeleteCommand(object sender, EventArgs e)
        {
            DataRow row = CurrentQuery;
            if (row == null)
                return;
            string info = mGrid.GetCurrentRecInfo();
            if (!ConfirmRecDelete(info))
                return;
            RecResults result = RecResults.Cancel;
            try
            {
                // The row is only marked as deleted here; Update sends its DELETE. Only a
                // SqlException is caught and shown, and any other exception propagates.
                row.Delete();
                mQueryAdapter.Update(mQueries);
                result = RecResults.Ok;
            }
            catch (SqlException exception)
            {
                CMessageBox.Warning(this, exception.Message);
            }
            // The list is read again after a delete, successful or not, with no row selected.
            Refill(0);
            ShowRecDeleteResult(result, info);
        }

        private void RunBtn_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentQuery;
            // Nothing runs when there is no current row. The name and SQL text are read from the
            // row and passed to QueryDialog.Run.
            if (row != null)
                QueryDialog.Run(this, (string)row["Name"], (string)row["QueryText"]);
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header, int width, bool fill)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Width = width;
            if (fill)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            return column;
        }
    }
}
