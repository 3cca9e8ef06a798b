/*
 * Tool strip with two fixed buttons that add and delete rows of the attached CDataGrid by calling
 * its InsertRow and DeleteCurrentRow. UpdateButtons recomputes both buttons' visibility and
 * display style whenever the grid, ImagesOnly or the grid's ShowInsert changes. Between BeginInit
 * and EndInit these updates are skipped, and EndInit runs UpdateButtons once afterwards.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Az adatrács (DataGrid) eszköztára: új sor és sor törlése. ImagesOnly esetén a gombok csak
    /// képet mutatnak. A tervező által hozzáadott elemek a saját gombok után következnek.
    /// </summary>
    public class DataGridToolStrip : ToolStrip, ISupportInitialize
    {
        private CDataGrid mDataGrid;
        private bool mImagesOnly;
        /// <summary>
        /// Set between BeginInit and EndInit, so that properties set during initialization do not
        /// refresh the buttons one by one.
        /// </summary>
        private bool mInitializing;
        private readonly ToolStripButton mInsertBtn;
        private readonly ToolStripButton mDeleteBtn;

        public DataGridToolStrip()
        {
            mInsertBtn = new ToolStripButton("Új sor", ToolImages.Insert());
            mInsertBtn.Name = "insertRowBtn";
            mInsertBtn.ToolTipText = "Új sor felvitele";
            mInsertBtn.Click += new EventHandler(InsertBtn_Click);
            mDeleteBtn = new ToolStripButton("Sor törlése", ToolImages.Delete());
            mDeleteBtn.Name = "deleteRowBtn";
            mDeleteBtn.ToolTipText = "Az aktuális sor törlése";
            mDeleteBtn.Click += new EventHandler(DeleteBtn_Click);
            // Added in the constructor, so these two buttons come before any items added to Items
            // later.
            Items.AddRange(new ToolStripItem[] { mInsertBtn, mDeleteBtn });
            UpdateButtons();
        }

        /// <summary>
        /// A rács, amelynek sorait a gombok kezelik.
        /// </summary>
        [DefaultValue(null)]
        public CDataGrid DataGrid
        {
            get { return mDataGrid; }
            set
            {
                if (mDataGrid != null)
                {
                    // Unsubscribing from the previous grid stops its ShowInsert changes from still
                    // updating this strip after the grid is replaced.
                    mDataGrid.CommandsChanged -= new EventHandler(DataGrid_CommandsChanged);
                }
                mDataGrid = value;
                if (mDataGrid != null)
                {
                    mDataGrid.CommandsChanged += new EventHandler(DataGrid_CommandsChanged);
                }
                UpdateButtons();
            }
        }

        /// <summary>
        /// A gombok csak képet mutatnak (a szöveg eszköztipp).
        /// </summary>
        [DefaultValue(false)]
        public bool ImagesOnly
        {
            get { return mImagesOnly; }
            set
            {
                mImagesOnly = value;
                UpdateButtons();
            }
        }

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            UpdateButtons();
        }

        private void InsertBtn_Click(object sender, EventArgs e)
        {
            // Clicks do nothing when no grid is attached or when the grid is read-only.
            if (mDataGrid != null && !mDataGrid.ReadOnly)
            {
                mDataGrid.InsertRow();
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (mDataGrid != null && !mDataGrid.ReadOnly)
            {
                mDataGrid.DeleteCurrentRow();
            }
        }

        private void DataGrid_CommandsChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // The update is deferred while initializing; EndInit calls this method once at the
            // end.
            if (mInitializing)
            {
                return;
            }
            // ImagesOnly true gives the Image style to both buttons, otherwise ImageAndText.
            ToolStripItemDisplayStyle lStyle = mImagesOnly ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            mInsertBtn.DisplayStyle = lStyle;
            mDeleteBtn.DisplayStyle = lStyle;
            // Insert shows only for a grid whose ShowInsert is true; delete shows for any grid.
            // With no grid, both buttons are hidden.
            mInsertBtn.Visible = mDataGrid != null && mDataGrid.ShowInsert;
            mDeleteBtn.Visible = mDataGrid != null;
        }
    }
}
