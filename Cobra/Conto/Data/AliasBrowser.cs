/*
 * Edits a copy of AppConfig.Aliases in a grid, with an extra Current check box column that marks
 * the alias named by AppConfig.CurrentAlias. The click handler keeps exactly one row current.
 * OnValidate requires Name, Server and Catalog on every row that is not deleted. AcceptChanges
 * rebuilds the Aliases element of the settings XML from the rows that remain, rewrites or removes
 * Parameters/CurrentAlias, and saves the file. The Current flags and all other edits stay in
 * mAliases, which is accepted after each save and rejected on cancel.
 */
namespace Cobra.Conto.Data
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Cobra.Base;
    using Cobra.Config;

    /// <summary>
    /// The database aliases of the settings file (AppConfig.FileName, Aliases/Alias) and the
    /// current one (Parameters/CurrentAlias). The aliases can be edited unless
    /// AppConfig.ReadOnlyAliases; the current alias can always be chosen. OK writes the file;
    /// the program connects through the new settings at its next start.
    /// </summary>
    public class AliasBrowser : DialogBase
    {
        /// <summary>
        /// This column exists only in the copy; AcceptChanges stores it as Parameters/CurrentAlias,
        /// not as an attribute of Alias.
        /// </summary>
        private const string CurrentColumn = "Current";
        private readonly DataTable mAliases;
        private readonly DataGridView mGrid;
        private readonly bool mReadOnlyAliases;

        public AliasBrowser()
        {
            Text = "Adatbázis aliasok";
#pragma warning disable 0618
            mReadOnlyAliases = AppConfig.ReadOnlyAliases;
#pragma warning restore 0618
            // Copy gives a separate table, so edits reach AppConfig only through the file that
            // AcceptChanges writes.
            mAliases = AppConfig.Aliases.Copy();
            // The default is false, so a row the user adds is not current until the user clicks
            // it.
            mAliases.Columns.Add(CurrentColumn, typeof(bool)).DefaultValue = false;
            // The row whose Name equals the current alias's Name is flagged. When there is no
            // current alias, every flag is false.
            foreach (DataRow row in mAliases.Rows)
                row[CurrentColumn] = AppConfig.CurrentAlias != null && (string)row["Name"] == (string)AppConfig.CurrentAlias["Name"];
            // Accepting here keeps the Current flags from counting as edits. Without it,
            // HasChanges would report changes right after opening.
            mAliases.AcceptChanges();
            // These defaults fill the rows the user adds, for example a Timeout of 30.
            mAliases.Columns["Timeout"].DefaultValue = 30;
            mAliases.Columns["OneUser"].DefaultValue = false;
            mAliases.Columns["ForeignLicense"].DefaultValue = false;

            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.AutoGenerateColumns = false;
            mGrid.AllowUserToAddRows = !mReadOnlyAliases;
            mGrid.AllowUserToDeleteRows = !mReadOnlyAliases;
            // The Current column is never read-only, so the current alias can be chosen even when
            // the aliases are locked.
            AddColumn(new DataGridViewCheckBoxColumn(), CurrentColumn, "Aktuális", 60, false);
            AddColumn(new DataGridViewTextBoxColumn(), "Name", "Név", 120, mReadOnlyAliases);
            AddColumn(new DataGridViewTextBoxColumn(), "Server", "Szerver", 130, mReadOnlyAliases);
            AddColumn(new DataGridViewTextBoxColumn(), "Catalog", "Adatbázis", 110, mReadOnlyAliases);
            AddColumn(new DataGridViewTextBoxColumn(), "Timeout", "Időkorlát", 60, mReadOnlyAliases);
            AddColumn(new DataGridViewCheckBoxColumn(), "OneUser", "Egy felhasználós", 70, mReadOnlyAliases);
            AddColumn(new DataGridViewCheckBoxColumn(), "ForeignLicense", "Idegen licenc", 70, mReadOnlyAliases);
            AddColumn(new DataGridViewTextBoxColumn(), "UserID", "SQL felhasználó", 90, mReadOnlyAliases);
            AddColumn(new DataGridViewTextBoxColumn(), "Password", "SQL jelszó", 80, mReadOnlyAliases);
            mGrid.DataSource = mAliases;
            mGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(Grid_CellFormatting);
            mGrid.CellContentClick += new DataGridViewCellEventHandler(Grid_CellContentClick);
            // A value that the column's type cannot hold shows a warning instead of the grid's own
            // error dialog.
            mGrid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { CMessageBox.Warning(this, e.Exception.Message); };
            DataPanel.Controls.Add(mGrid);
            ClientSize = new Size(860, 360);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Name and DataPropertyName are both set to the data field, so the handlers find columns
        /// by field name, such as Password or Current.
        /// </summary>
        private void AddColumn(DataGridViewColumn column, string name, string header, int width, bool readOnly)
        {
            column.Name = name;
            column.DataPropertyName = name;
            column.HeaderText = header;
            column.Width = width;
            column.ReadOnly = readOnly;
            mGrid.Columns.Add(column);
        }

        /// <summary>The SQL password is shown masked.</summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // RowIndex >= 0 skips the header. The displayed text becomes one asterisk per
            // character ("abc" shows as "***"), while the stored value stays unchanged.
            if (e.RowIndex >= 0 && mGrid.Columns[e.ColumnIndex].Name == "Password" && e.Value is string)
            {
                e.Value = new string('*', ((string)e.Value).Length);
                e.FormattingApplied = true;
            }
        }

        /// <summary>Only one alias is current.</summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and clicks in other columns are ignored.
            if (e.RowIndex < 0 || mGrid.Columns[e.ColumnIndex].Name != CurrentColumn)
                return;
            // EndEdit commits the check box's toggle first. The loop below then overwrites every
            // flag, setting the clicked row true and all others false. Clicking the current row
            // again therefore leaves it current instead of clearing it.
            mGrid.EndEdit();
            DataRowView current = mGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (current == null)
                return;
            foreach (DataRow row in mAliases.Rows)
            {
                // Deleted rows are skipped because writing to a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                    row[CurrentColumn] = row == current.Row;
            }
        }

        protected override bool HasChanges()
        {
            // Pending grid and binding edits are pushed into the table first. GetChanges returns
            // null only when no row is added, modified or deleted, and a Current click counts as a
            // change.
            mGrid.EndEdit();
            BindingContext[mAliases].EndCurrentEdit();
            return mAliases.GetChanges() != null;
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in mAliases.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                foreach (string column in new string[] { "Name", "Server", "Catalog" })
                {
                    // A null value, or one that is only whitespace, fails. For example, a Server
                    // of "  " is rejected.
                    if (row.IsNull(column) || ((string)row[column]).Trim().Length == 0)
                        throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }
            }
        }

        /// <summary>
        /// An existing settings file is loaded so that its other elements survive the save. A
        /// skeleton with a configuration root is created only when the file is missing.
        /// </summary>
        protected override void AcceptChanges()
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, the document does not load external DTDs or entities.
            document.XmlResolver = null;
            if (File.Exists(AppConfig.FileName))
            {
                document.Load(AppConfig.FileName);
            }
            else
            {
                document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", "yes"));
                document.AppendChild(document.CreateComment("Cobra configuration file"));
                document.AppendChild(document.CreateElement("configuration"));
            }
            XmlElement root = document.DocumentElement;
            XmlElement parameters = root["Parameters"];
            if (parameters == null)
                parameters = (XmlElement)root.PrependChild(document.CreateElement("Parameters"));
            XmlElement currentAlias = parameters["CurrentAlias"];
            // The Aliases element is rebuilt from scratch and moves to the end of the root.
            XmlElement aliases = root["Aliases"];
            if (aliases != null)
                root.RemoveChild(aliases);
            aliases = (XmlElement)root.AppendChild(document.CreateElement("Aliases"));
            string current = null;
            foreach (DataRow row in mAliases.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                XmlElement alias = (XmlElement)aliases.AppendChild(document.CreateElement("Alias"));
                foreach (string column in new string[] { "Name", "Server", "Catalog", "Timeout", "OneUser", "ForeignLicense", "UserID", "Password" })
                {
                    // Null or empty values get no attribute; for example, an alias with no
                    // password has no Password attribute. Convert.ToString writes booleans as
                    // True/False and the timeout as digits.
                    if (!row.IsNull(column) && row[column].ToString().Length > 0)
                        alias.SetAttribute(column, Convert.ToString(row[column]));
                }
                // If more than one row were flagged, the last one would win. The click handler
                // keeps it to one.
                if (!row.IsNull(CurrentColumn) && (bool)row[CurrentColumn])
                    current = (string)row["Name"];
            }
            if (current != null)
            {
                if (currentAlias == null)
                    currentAlias = (XmlElement)parameters.AppendChild(document.CreateElement("CurrentAlias"));
                currentAlias.InnerText = current;
            }
            else if (currentAlias != null)
            {
                parameters.RemoveChild(currentAlias);
            }
            document.Save(AppConfig.FileName);
            // Accepting after the file is saved makes HasChanges false. If Save throws, this line
            // is not reached and the edits remain pending.
            mAliases.AcceptChanges();
            CMessageBox.Success(this, "Az adatbázis beállítások mentve. A változás a program újraindítása után lép életbe.");
        }

        protected override void RejectChanges()
        {
            // This restores the last accepted state, including the Current flags.
            mAliases.RejectChanges();
        }
    }
}
