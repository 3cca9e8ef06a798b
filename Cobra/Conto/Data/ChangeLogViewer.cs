/*
 * Lists the SystemLog rows of one SystemId, passed in as the table type, in a read-only grid. The
 * constructor builds the adapter and the columns. SafeLoad fills mLog with the type as the
 * @SystemId parameter, binds the grid to it and shows the row count. The entries are the ones
 * written by ChangeLog.StoreTableChangeLog.
 */
namespace Cobra.Conto.Data
{
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>The change log of one table type: the SystemLog rows with that SystemId, newest first.</summary>
    internal class ChangeLogViewer : ViewerBase
    {
        private readonly int mTableType;
        private readonly DataGridView mGrid;
        private readonly DataTable mLog;
        private readonly SqlTableAdapter mLogAdapter;

        public ChangeLogViewer(int tableType)
        {
            mTableType = tableType;
            mLog = new DataTable("SystemLog");
            // Only the select SQL is given, so this adapter is used only to read. The LEFT OUTER
            // JOIN with ISNULL keeps entries whose ContoUserId is NULL, shown with an empty name.
            // Ordering by Id after LogDate settles entries that have the same time.
            mLogAdapter = new SqlTableAdapter(
                "SELECT l.[LogDate], ISNULL(u.[FullName], N'') AS [FullName], l.[LogText] FROM [dbo].[SystemLog] l " +
                "LEFT OUTER JOIN [dbo].[ContoUser] u ON u.[Id] = l.[ContoUserId] WHERE l.[SystemId] = @SystemId ORDER BY l.[LogDate] DESC, l.[Id] DESC",
                null, null, null);
            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.AutoGenerateColumns = false;
            // Whole-row autosizing together with wrapping in the Fill column shows multi-line log
            // texts in full.
            mGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            mGrid.Columns.Add(NewColumn("LogDate", "Időpont", 120));
            mGrid.Columns.Add(NewColumn("FullName", "Felhasználó", 120));
            DataGridViewTextBoxColumn text = NewColumn("LogText", "Változás", 300);
            text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            text.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            mGrid.Columns.Add(text);
            DataPanel.Controls.Add(mGrid);
            Text = "Változásnapló";
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        protected override void SafeLoad()
        {
            // The table type is bound to @SystemId, so only that type's entries are loaded.
            mLogAdapter.Fill(mLog, SqlTableAdapter.NewParam("@SystemId", mTableType));
            mGrid.DataSource = mLog;
            // The status text is the number of loaded rows followed by a label.
            InfoText = mLog.Rows.Count + " bejegyzés";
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
