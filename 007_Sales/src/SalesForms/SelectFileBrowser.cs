/*
 * Lists SalesFile rows by name in a grid so the user can pick one, then exposes the chosen row's
 * Id through FileId. The constructor stores the archive flag, and on Load the table adapter fills
 * the table with that flag as a query argument. The flag therefore has to be set before the form
 * loads. The grid reads the table through salesFileBindingSource, and only its select command is
 * wired; it acts as OK when OkBtn is visible.
 */
using System;
using System.Windows.Forms;
using Cobra.Base;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

namespace Sales.SalesForms
{
    /// <summary>
    /// Értékesítési bizonylatok számozási állományainak kiválasztása
    /// </summary>
    public class SelectFileBrowser : Cobra.Base.BrowserBase
    {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pIsArchive">Archív állományok szűrése</param>
        public SelectFileBrowser(bool pIsArchive)
            : base()
        {
            InitializeComponent();
            SetConnection();
            // Set after InitializeComponent but before Load, which is when the Fill uses it.
            mIsArchive = pIsArchive;
        }
        #endregion
        #region Events        
        /// <summary>
        /// Böngésző ablak betöltése esemény
        /// </summary>
        private void SalesFileBrowser_Load(object sender, EventArgs e)
        {
            // The flag is passed to the adapter's Fill, and ClearBeforeFill empties the table
            // before the rows are loaded.
            salesFileTableAdapter.Fill(selectFileBrowserDataSet.SalesFile, mIsArchive);
        }
        /// <summary>
        /// böngésző rekord választás kezelése
        /// </summary>
        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            if (OkBtn.Visible)
            {
                OkBtn_Click(sender, e);
            };
        }

        #endregion

        /// <summary>
        /// Az aktuális rekord értékesítési állományazonosítója
        /// </summary>
        public int FileId
        {
            // Returns 0 when no row is current, for example when the filtered list is empty.
            get { return (Browser.CurrentRow == null) ? 0 : (int)Browser.CurrentRow.Cells[idColumn.Index].Value; }
        }

        private bool mIsArchive = false;

        #region Designer
        private Cobra.Custom.CBrowserGrid Browser;
        private SelectFileBrowserDataSet selectFileBrowserDataSet;
        private System.Windows.Forms.BindingSource salesFileBindingSource;
        private Sales.SalesForms.SelectFileBrowserDataSetTableAdapters.SalesFileTableAdapter salesFileTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Erőforrások felszabadítása
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid with only a visible name column and a hidden Id column, both bound by
        /// DataPropertyName, with AutoGenerateColumns off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle idCellStyle = new DataGridViewCellStyle();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.salesFileBindingSource = new BindingSource(this.components);
            this.selectFileBrowserDataSet = new SelectFileBrowserDataSet();
            this.salesFileTableAdapter = new Sales.SalesForms.SelectFileBrowserDataSetTableAdapters.SalesFileTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileBrowserDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new Point(0, 279);
            this.FunctionPanel.Size = new Size(270, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Location = new Point(0, 1);
            this.DataPanel.Size = new Size(270, 277);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new Point(83, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new Point(0, 278);
            this.FilterPanel.Size = new Size(270, 1);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new Size(270, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new Size(270, 318);
            // 
            // Browser
            // 
            alternatingRowStyle.BackColor = Color.FromArgb(237, 232, 216);
            this.Browser.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = Color.White;
            this.Browser.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 8.25F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Browser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new DataGridViewColumn[] {
                this.nameColumn,
                this.idColumn});
            this.Browser.DataSource = this.salesFileBindingSource;
            this.Browser.Dock = DockStyle.Fill;
            this.Browser.Location = new Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.Size = new Size(270, 277);
            this.Browser.TabIndex = 9;
            this.Browser.RecSelectCommand += new EventHandler(this.Browser_RecSelectCommand);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            idCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = idCellStyle;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 35;
            // 
            // salesFileBindingSource
            // 
            this.salesFileBindingSource.DataMember = "SalesFile";
            this.salesFileBindingSource.DataSource = this.selectFileBrowserDataSet;
            // 
            // selectFileBrowserDataSet
            // 
            this.selectFileBrowserDataSet.DataSetName = "SelectFileBrowserDataSet";
            this.selectFileBrowserDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // salesFileTableAdapter
            // 
            this.salesFileTableAdapter.ClearBeforeFill = true;
            // 
            // SelectFileBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(270, 373);
            this.MinimumSize = new Size(263, 134);
            this.Name = "SelectFileBrowser";
            this.Text = "Archív állomány választása";
            this.Load += new EventHandler(this.SalesFileBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileBrowserDataSet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
