namespace Lorlalia.Util {
    partial class TaxYearBrowser {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Container components such as the binding source are disposed only on an explicit
            // Dispose call, never from a finalizer, where managed objects may already be gone.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base class runs in both cases so that it can release what it owns.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxYearBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.taxYearBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.taxYearBrowserDataSet = new Lorlalia.Util.TaxYearBrowserDataSet();
            this.taxYearTableAdapter = new Lorlalia.Util.TaxYearBrowserDataSetTableAdapters.TaxYearTableAdapter();
            this.browserTools = new Cobra.Custom.BrowserToolStrip();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.NameColumn = new Cobra.Custom.TextColumn();
            this.YearNumColumn = new Cobra.Custom.TextColumn();
            this.StartDateColumn = new Cobra.Custom.DateColumn();
            this.EndDateColumn = new Cobra.Custom.DateColumn();
            this.isClosedColumn = new Cobra.Custom.LockStateColumn();
            this.IdColumn = new Cobra.Custom.IdentityColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxYearBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            resources.ApplyResources(this.DataPanel, "DataPanel");
            this.DataPanel.Controls.Add(this.Browser);
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            this.formManager.FormChangeLog += new System.EventHandler(this.formManager_FormChangeLog);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.browserTools);
            resources.ApplyResources(this.FilterPanel, "FilterPanel");
            this.FilterPanel.Controls.SetChildIndex(this.browserTools, 0);
            // 
            // SelectPanel
            // 
            resources.ApplyResources(this.SelectPanel, "SelectPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // taxYearBindingSource
            // 
            this.taxYearBindingSource.DataMember = "TaxYear";
            this.taxYearBindingSource.DataSource = this.taxYearBrowserDataSet;
            // 
            // taxYearBrowserDataSet
            // 
            this.taxYearBrowserDataSet.DataSetName = "TaxYearBrowserDataSet";
            this.taxYearBrowserDataSet.EnforceConstraints = false;
            this.taxYearBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // taxYearTableAdapter
            // 
            this.taxYearTableAdapter.ClearBeforeFill = true;
            // 
            // browserTools
            // 
            this.browserTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserTools.BrowserGrid = this.Browser;
            this.browserTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            resources.ApplyResources(this.browserTools, "browserTools");
            this.browserTools.Name = "browserTools";
            this.browserTools.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // Browser
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.YearNumColumn,
            this.StartDateColumn,
            this.EndDateColumn,
            this.isClosedColumn,
            this.IdColumn});
            this.Browser.DataSource = this.taxYearBindingSource;
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ReadOnly = true;
            this.Browser.RecSelectCommand += new System.EventHandler(this.Browser_RecSelectCommand);
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecOpenMultiCommand += new System.EventHandler(this.Browser_RecOpenMultiCommand);
            this.Browser.RecInsertCommand += new System.EventHandler(this.Browser_RecInsertCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.Browser.RecDeleteCommand += new System.EventHandler(this.Browser_RecDeleteCommand);
            this.Browser.Sorted += new System.EventHandler(this.Browser_Sorted);
            this.Browser.RecInsertMultiCommand += new System.EventHandler(this.Browser_RecInsertMultiCommand);
            // 
            // NameColumn
            // 
            this.NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // YearNumColumn
            // 
            this.YearNumColumn.DataPropertyName = "YearNum";
            resources.ApplyResources(this.YearNumColumn, "YearNumColumn");
            this.YearNumColumn.Name = "YearNumColumn";
            this.YearNumColumn.ReadOnly = true;
            this.YearNumColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // StartDateColumn
            // 
            this.StartDateColumn.DataPropertyName = "StartDate";
            resources.ApplyResources(this.StartDateColumn, "StartDateColumn");
            this.StartDateColumn.Name = "StartDateColumn";
            this.StartDateColumn.ReadOnly = true;
            this.StartDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // EndDateColumn
            // 
            this.EndDateColumn.DataPropertyName = "EndDate";
            resources.ApplyResources(this.EndDateColumn, "EndDateColumn");
            this.EndDateColumn.Name = "EndDateColumn";
            this.EndDateColumn.ReadOnly = true;
            this.EndDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // isClosedColumn
            // 
            this.isClosedColumn.DataPropertyName = "IsClosed";
            resources.ApplyResources(this.isClosedColumn, "isClosedColumn");
            this.isClosedColumn.Name = "isClosedColumn";
            this.isClosedColumn.ReadOnly = true;
            // 
            // IdColumn
            // 
            this.IdColumn.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IdColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.IdColumn, "IdColumn");
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            this.IdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TaxYearBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "TaxYearBrowser";
            this.Load += new System.EventHandler(this.Form_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxYearBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browserTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Lorlalia.Util.TaxYearBrowserDataSet taxYearBrowserDataSet;
        private System.Windows.Forms.BindingSource taxYearBindingSource;
        private Lorlalia.Util.TaxYearBrowserDataSetTableAdapters.TaxYearTableAdapter taxYearTableAdapter;
        private Cobra.Custom.CBrowserGrid Browser;
        private Cobra.Custom.BrowserToolStrip browserTools;
        private Cobra.Custom.TextColumn NameColumn;
        private Cobra.Custom.TextColumn YearNumColumn;
        private Cobra.Custom.DateColumn StartDateColumn;
        private Cobra.Custom.DateColumn EndDateColumn;
        private Cobra.Custom.LockStateColumn isClosedColumn;
        private Cobra.Custom.IdentityColumn IdColumn;
    }
}
