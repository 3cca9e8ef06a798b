/*
 * Lists a fixed set of four culture names in a read-only grid and lets the user pick one.
 * UILanguageId is read from the current grid row when there is one and from the stored value
 * otherwise. Setting it stores the value and moves the current cell to the matching row. The same
 * selection runs again when data binding completes, since the rows may not exist yet when the
 * property is set before the form is shown.
 */
namespace Cobra.Conto.Frame
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>Choice of the user interface language (UILanguageId: culture name, e.g. "hu-HU").</summary>
    public class UILangBrowser : BrowserBase
    {
        private readonly DataGridView mGrid;
        private readonly DataTable mLanguages = new DataTable("UILanguage");
        private string mUILanguageId = string.Empty;

        public UILangBrowser()
        {
            Text = "A munkafelület nyelve";
            mLanguages.Columns.Add("Id", typeof(string));
            mLanguages.Columns.Add("Name", typeof(string));
            mLanguages.Rows.Add("hu-HU", "magyar");
            mLanguages.Rows.Add("en-US", "English (United States)");
            mLanguages.Rows.Add("en-GB", "English (United Kingdom)");
            mLanguages.Rows.Add("de-DE", "Deutsch");
            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.MultiSelect = false;
            mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            mGrid.DataSource = mLanguages;
            mGrid.CellDoubleClick += new DataGridViewCellEventHandler(Grid_CellDoubleClick);
            mGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(Grid_DataBindingComplete);
            DataPanel.Controls.Add(mGrid);
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>The chosen language; setting it selects that row.</summary>
        public string UILanguageId
        {
            get
            {
                DataGridViewRow row = mGrid.CurrentRow;
                // Example: with the hu-HU row current this returns "hu-HU", even if "de-DE" was
                // set earlier.
                return row == null ? mUILanguageId : (string)row.Cells["Id"].Value;
            }
            set
            {
                // Null becomes empty, which matches no row, so the current row stays as it is.
                mUILanguageId = value ?? string.Empty;
                SelectLanguage();
            }
        }

        private void SelectLanguage()
        {
            foreach (DataGridViewRow row in mGrid.Rows)
            {
                if ((string)row.Cells["Id"].Value == mUILanguageId)
                {
                    // Setting CurrentCell also makes that row the CurrentRow that the getter
                    // reads.
                    mGrid.CurrentCell = row.Cells["Name"];
                    return;
                }
            }
        }

        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            mGrid.Columns["Id"].HeaderText = "Kód";
            mGrid.Columns["Id"].FillWeight = 30;
            mGrid.Columns["Name"].HeaderText = "Nyelv";
            SelectLanguage();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header and is ignored; the Modal check keeps a double click from
            // acting as OK when the form was not shown modally.
            if (e.RowIndex >= 0 && Modal)
                OkBtn_Click(sender, e);
        }
    }
}
