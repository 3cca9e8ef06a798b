/*
 * Keeps the attachments of one avatar in a DataTable bound to a read-only grid. LoadAttachments
 * fills the table from the database without file contents. Added files live as Added rows that
 * carry their bytes, and removed files as Deleted rows, until SaveAttachments turns those row
 * states into inserts and deletes on the caller's connection and transaction. Viewing and saving
 * take the bytes from the row for files not yet written and read stored files by Id otherwise. The
 * row states are the only record of pending changes.
 */
namespace Cobra.Conto.Link
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;
    using Cobra.Db;
    using Cobra.Util;

    /// <summary>
    /// The attachments of a record (its avatar): the files stored in dbo.FileStore and linked to
    /// the avatar by dbo.Attachment (FromAvatarId -> ToFileStoreId). Files can be added (button or
    /// dropped on the control), viewed, saved to disk and removed; the changes are written by
    /// SaveAttachments in the caller's transaction.
    /// </summary>
    public class AttachmentsControl : UserControl
    {
        private readonly CInputBrowser mGrid;
        private readonly ToolStrip mToolStrip;
        private readonly DataTable mTable;
        private readonly SqlTableAdapter mAdapter;
        private SqlConnection mConnection;

        public AttachmentsControl()
        {
            // The Id filled here is the FileStore Id (f.[Id]), while AttachmentId is the Id of the
            // link row; a delete needs both.
            mTable = SqlTableAdapter.NewIdentityTable("Attachment");
            mTable.Columns.Add("AttachmentId", typeof(int));
            mTable.Columns.Add("Name", typeof(string));
            mTable.Columns.Add("OriginalName", typeof(string));
            mTable.Columns.Add("FileExtension", typeof(string));
            mTable.Columns.Add("CreateDate", typeof(DateTime));
            // FileContent is never selected, so it stays null for loaded rows and is set only for
            // files added since then.
            mTable.Columns.Add("FileContent", typeof(byte[]));
            // Only a select is given: SaveAttachments writes the inserts and deletes itself
            // instead of going through the adapter.
            mAdapter = new SqlTableAdapter(
                "SELECT f.[Id], a.[Id] AS [AttachmentId], f.[Name], f.[OriginalName], f.[FileExtension], f.[CreateDate] " +
                "FROM [dbo].[Attachment] a INNER JOIN [dbo].[FileStore] f ON f.[Id] = a.[ToFileStoreId] " +
                "WHERE a.[FromAvatarId] = @AvatarId ORDER BY f.[Name]", null, null, null);

            mGrid = new CInputBrowser();
            mGrid.Name = "attachmentGrid";
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.MultiSelect = false;
            mGrid.RowHeadersVisible = false;
            mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The columns are declared by hand, so Id, AttachmentId, OriginalName and FileContent
            // stay out of the grid.
            mGrid.AutoGenerateColumns = false;
            mGrid.ShowSave = mGrid.ShowView = true;
            FileTypeColumn typeColumn = new FileTypeColumn();
            typeColumn.DataPropertyName = "FileExtension";
            typeColumn.HeaderText = "T";
            typeColumn.Width = 24;
            mGrid.Columns.Add(typeColumn);
            mGrid.Columns.Add(NewColumn("Name", "Megnevezés", 220, true));
            mGrid.Columns.Add(NewColumn("FileExtension", "Típus", 60, false));
            mGrid.Columns.Add(NewColumn("CreateDate", "Rögzítve", 120, false));
            mGrid.DataSource = mTable;
            mGrid.CellDoubleClick += new DataGridViewCellEventHandler(Grid_CellDoubleClick);

            mToolStrip = new ToolStrip();
            mToolStrip.Name = "attachmentToolStrip";
            mToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            mToolStrip.Items.Add(NewButton("Új csatolmány", "Fájl csatolása", ToolImages.Insert(), AddBtn_Click));
            mToolStrip.Items.Add(NewButton("Megtekintés", "A csatolt fájl megnyitása", ToolImages.Open(), ViewBtn_Click));
            mToolStrip.Items.Add(NewButton("Mentés", "A csatolt fájl mentése", ToolImages.Select(), SaveBtn_Click));
            mToolStrip.Items.Add(NewButton("Törlés", "A csatolmány törlése", ToolImages.Delete(), DeleteBtn_Click));

            Controls.Add(mGrid);
            Controls.Add(mToolStrip);
            Size = new Size(400, 200);
            DragEnter += new DragEventHandler(AttachmentsControl_DragEnter);
            DragDrop += new DragEventHandler(AttachmentsControl_DragDrop);
        }

        /// <summary>Lists the attachments of the avatar (its files' contents are read only when viewed or saved).</summary>
        public void LoadAttachments(int avatarId, SqlConnection connection)
        {
            // The connection is kept so that later view and save actions read file contents on it.
            mConnection = connection;
            mAdapter.Connection = connection;
            mAdapter.Fill(mTable, SqlTableAdapter.NewParam("@AvatarId", avatarId));
            // Marks the loaded rows Unchanged, so only later additions and deletions count as
            // changes.
            mTable.AcceptChanges();
        }

        /// <summary>Writes the added and removed attachments of the avatar on the caller's open connection and transaction.</summary>
        public void SaveAttachments(int avatarId, SqlConnection connection, SqlTransaction transaction)
        {
            // Commits any pending grid edit before the row states are read.
            mGrid.EndEdit();
            foreach (DataRow row in mTable.Rows)
            {
                // Deleted rows are read through their Original version, because their current
                // values can no longer be accessed.
                if (row.RowState == DataRowState.Deleted && !row.IsNull(mTable.Columns["AttachmentId"], DataRowVersion.Original))
                {
                    // The link is removed first, so the NOT EXISTS test that follows no longer
                    // sees it.
                    Execute(connection, transaction, "DELETE FROM [dbo].[Attachment] WHERE [Id] = @AttachmentId",
                        "@AttachmentId", row["AttachmentId", DataRowVersion.Original]);
                    // The file itself is removed only when it was stored for this avatar and no
                    // other attachment still points at it; otherwise it stays.
                    Execute(connection, transaction,
                        "DELETE FROM [dbo].[FileStore] WHERE [Id] = @Id AND [SrcAvatarId] = @AvatarId " +
                        "AND NOT EXISTS (SELECT [Id] FROM [dbo].[Attachment] WHERE [ToFileStoreId] = @Id)",
                        "@Id", row["Id", DataRowVersion.Original], "@AvatarId", avatarId);
                }
                else if (row.RowState == DataRowState.Added)
                {
                    // Inserts the file and returns its new Id through SCOPE_IDENTITY, which comes
                    // back as a decimal; Convert.ToInt32 turns it into the link's ToFileStoreId.
                    object id = Execute(connection, transaction,
                        "INSERT INTO [dbo].[FileStore] ([SrcAvatarId], [CreateDate], [AccessLevelId], [IsGenerated], [IsArchiveable], [IsArchived], " +
                        "[Name], [OriginalName], [FileExtension], [LinkedText], [FileContent]) " +
                        "VALUES (@AvatarId, GETDATE(), 0, 0, 0, 0, @Name, @OriginalName, @FileExtension, N'', @FileContent); SELECT SCOPE_IDENTITY()",
                        "@AvatarId", avatarId, "@Name", row["Name"], "@OriginalName", row["OriginalName"],
                        "@FileExtension", row["FileExtension"], "@FileContent", row["FileContent"]);
                    Execute(connection, transaction,
                        "INSERT INTO [dbo].[Attachment] ([FromAvatarId], [ToFileStoreId], [IsGenerated], [IsDefault]) VALUES (@AvatarId, @FileStoreId, 0, 0)",
                        "@AvatarId", avatarId, "@FileStoreId", Convert.ToInt32(id));
                }
            }
        }

        /// <summary>Whether attachments were added or removed since loading.</summary>
        public bool HasChanges()
        {
            return DataChanges.Exist(mTable);
        }

        private static object Execute(SqlConnection connection, SqlTransaction transaction, string sql, params object[] parameters)
        {
            using (SqlCommand command = new SqlCommand(sql, connection, transaction))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    SqlParameter parameter = command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                    if (parameters[i + 1] is byte[])
                        parameter.SqlDbType = SqlDbType.VarBinary;
                }
                return command.ExecuteScalar();
            }
        }

        private void AddFile(string fileName)
        {
            DataRow row = mTable.NewRow();
            // Example: "Report.v2.pdf" gives Name "Report.v2", OriginalName "Report.v2.pdf" and
            // FileExtension "PDF"; a file without an extension gets an empty one.
            row["Name"] = Path.GetFileNameWithoutExtension(fileName);
            row["OriginalName"] = Path.GetFileName(fileName);
            row["FileExtension"] = Path.GetExtension(fileName).TrimStart('.').ToUpperInvariant();
            row["CreateDate"] = DateTime.Now;
            // The whole file is read into memory here, and its bytes stay in the row until it is
            // saved.
            row["FileContent"] = File.ReadAllBytes(fileName);
            mTable.Rows.Add(row);
        }

        private DataRow CurrentDataRow
        {
            get
            {
                // The grid row's DataBoundItem is a DataRowView over mTable; the result is null
                // when no row is current.
                DataRowView view = mGrid.CurrentRow == null ? null : mGrid.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? null : view.Row;
            }
        }

        private SqlConnection ReadConnection
        {
            // Before LoadAttachments has run there is no kept connection, so a new one comes from
            // ConnectionManager.
            get { return mConnection ?? ConnectionManager.GetSqlConnection(); }
        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = "Minden fájl (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // Files read before a failing one stay added; the rest of the selection is
                    // dropped after the warning.
                    foreach (string fileName in dialog.FileNames)
                        AddFile(fileName);
                }
                catch (IOException exception)
                {
                    CMessageBox.Warning(this, "A fájl nem olvasható.", exception);
                }
            }
        }

        private void ViewBtn_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentDataRow;
            if (row == null)
                return;
            // Added rows have no stored Id yet, so they are shown from their in-memory bytes;
            // other rows are read by FileStore Id.
            if (row.RowState == DataRowState.Added)
                FileStoreUtils.View(this, (byte[])row["FileContent"], (string)row["FileExtension"]);
            else
                FileStoreUtils.View(this, (int)row["Id"], ReadConnection);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentDataRow;
            if (row == null)
                return;
            if (row.RowState == DataRowState.Added)
                FileStoreUtils.Save((byte[])row["FileContent"], (string)row["FileExtension"], (string)row["OriginalName"]);
            else
                FileStoreUtils.Save(this, (int)row["Id"], ReadConnection);
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentDataRow;
            if (row != null && CMessageBox.Show(this, "Biztosan törli a csatolmányt?" + Environment.NewLine + row["Name"], CMessageBox.CapConfirmation,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                row.Delete();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on the header (row -1) are ignored.
            if (e.RowIndex >= 0)
                ViewBtn_Click(sender, e);
        }

        private void AttachmentsControl_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; anything else gets the no-drop effect.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void AttachmentsControl_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames == null)
                return;
            try
            {
                // Dropped folders fail File.Exists and are skipped.
                foreach (string fileName in fileNames)
                    if (File.Exists(fileName))
                        AddFile(fileName);
            }
            catch (IOException exception)
            {
                CMessageBox.Warning(this, "A fájl nem olvasható.", exception);
            }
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

        private static ToolStripButton NewButton(string text, string toolTip, Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click);
            button.ToolTipText = toolTip;
            return button;
        }
    }
}
