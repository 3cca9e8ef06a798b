namespace Cobra.Db.Creator
{
    partial class ReportUploadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.isSelectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cobraCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.originalNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportTypeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportKindNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isMandatoryDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isBilingualDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.uploadDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportUploadDataSet = new Cobra.Db.Creator.ReportUploadDataSet();
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportTableAdapter = new Cobra.Db.Creator.ReportUploadDataSetTableAdapters.ReportTableAdapter();
            this.upgradeToolStrip = new System.Windows.Forms.ToolStrip();
            this.selectAllToolButton = new Cobra.Custom.SelectAllToolButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            ((Cobra.Base.BaseForm)this).MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportUploadDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            this.upgradeToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 508);
            this.FunctionPanel.Size = new System.Drawing.Size(906, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.upgradeToolStrip);
            this.DataPanel.Size = new System.Drawing.Size(906, 508);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(719, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(906, 1);
            // 
            // MainPanel
            // 
            ((Cobra.Base.BaseForm)this).MainPanel.Size = new System.Drawing.Size(906, 547);
            // 
            // Browser
            // 
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedDataGridViewCheckBoxColumn,
            this.cobraCodeDataGridViewTextBoxColumn,
            this.versionDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.originalNameDataGridViewTextBoxColumn,
            this.reportTypeNameDataGridViewTextBoxColumn,
            this.reportKindNameDataGridViewTextBoxColumn,
            this.isEnabledDataGridViewCheckBoxColumn,
            this.isMandatoryDataGridViewCheckBoxColumn,
            this.isBilingualDataGridViewCheckBoxColumn,
            this.uploadDateDataGridViewTextBoxColumn});
            this.Browser.DataSource = this.reportListBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(906, 483);
            this.Browser.TabIndex = 0;
            // 
            // isSelectedDataGridViewCheckBoxColumn
            // 
            this.isSelectedDataGridViewCheckBoxColumn.DataPropertyName = "IsSelected";
            this.isSelectedDataGridViewCheckBoxColumn.HeaderText = "Feltöltés";
            this.isSelectedDataGridViewCheckBoxColumn.Name = "isSelectedDataGridViewCheckBoxColumn";
            this.isSelectedDataGridViewCheckBoxColumn.Width = 70;
            // 
            // cobraCodeDataGridViewTextBoxColumn
            // 
            this.cobraCodeDataGridViewTextBoxColumn.DataPropertyName = "CobraCode";
            this.cobraCodeDataGridViewTextBoxColumn.HeaderText = "Azonosító";
            this.cobraCodeDataGridViewTextBoxColumn.Name = "cobraCodeDataGridViewTextBoxColumn";
            this.cobraCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.cobraCodeDataGridViewTextBoxColumn.Width = 70;
            // 
            // versionDataGridViewTextBoxColumn
            // 
            this.versionDataGridViewTextBoxColumn.DataPropertyName = "Version";
            this.versionDataGridViewTextBoxColumn.HeaderText = "Verzió";
            this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
            this.versionDataGridViewTextBoxColumn.ReadOnly = true;
            this.versionDataGridViewTextBoxColumn.Width = 60;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Név";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // originalNameDataGridViewTextBoxColumn
            // 
            this.originalNameDataGridViewTextBoxColumn.DataPropertyName = "OriginalName";
            this.originalNameDataGridViewTextBoxColumn.HeaderText = "Fájlnév";
            this.originalNameDataGridViewTextBoxColumn.Name = "originalNameDataGridViewTextBoxColumn";
            this.originalNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reportTypeNameDataGridViewTextBoxColumn
            // 
            this.reportTypeNameDataGridViewTextBoxColumn.DataPropertyName = "ReportTypeName";
            this.reportTypeNameDataGridViewTextBoxColumn.HeaderText = "Reporttípus";
            this.reportTypeNameDataGridViewTextBoxColumn.Name = "reportTypeNameDataGridViewTextBoxColumn";
            this.reportTypeNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.reportTypeNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // reportKindNameDataGridViewTextBoxColumn
            // 
            this.reportKindNameDataGridViewTextBoxColumn.DataPropertyName = "ReportKindName";
            this.reportKindNameDataGridViewTextBoxColumn.HeaderText = "Reportfajta";
            this.reportKindNameDataGridViewTextBoxColumn.Name = "reportKindNameDataGridViewTextBoxColumn";
            this.reportKindNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.reportKindNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // isEnabledDataGridViewCheckBoxColumn
            // 
            this.isEnabledDataGridViewCheckBoxColumn.DataPropertyName = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.HeaderText = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.Name = "isEnabledDataGridViewCheckBoxColumn";
            this.isEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isEnabledDataGridViewCheckBoxColumn.Visible = false;
            this.isEnabledDataGridViewCheckBoxColumn.Width = 50;
            // 
            // isMandatoryDataGridViewCheckBoxColumn
            // 
            this.isMandatoryDataGridViewCheckBoxColumn.DataPropertyName = "IsMandatory";
            this.isMandatoryDataGridViewCheckBoxColumn.HeaderText = "IsMandatory";
            this.isMandatoryDataGridViewCheckBoxColumn.Name = "isMandatoryDataGridViewCheckBoxColumn";
            this.isMandatoryDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isMandatoryDataGridViewCheckBoxColumn.Visible = false;
            this.isMandatoryDataGridViewCheckBoxColumn.Width = 50;
            // 
            // isBilingualDataGridViewCheckBoxColumn
            // 
            this.isBilingualDataGridViewCheckBoxColumn.DataPropertyName = "IsBilingual";
            this.isBilingualDataGridViewCheckBoxColumn.HeaderText = "Kétnyelvű";
            this.isBilingualDataGridViewCheckBoxColumn.Name = "isBilingualDataGridViewCheckBoxColumn";
            this.isBilingualDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isBilingualDataGridViewCheckBoxColumn.Width = 70;
            // 
            // uploadDateDataGridViewTextBoxColumn
            // 
            this.uploadDateDataGridViewTextBoxColumn.DataPropertyName = "UploadDate";
            this.uploadDateDataGridViewTextBoxColumn.HeaderText = "Dátum";
            this.uploadDateDataGridViewTextBoxColumn.Name = "uploadDateDataGridViewTextBoxColumn";
            this.uploadDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.uploadDateDataGridViewTextBoxColumn.Width = 90;
            // 
            // reportListBindingSource
            // 
            this.reportListBindingSource.DataMember = "ReportList";
            this.reportListBindingSource.DataSource = this.reportUploadDataSet;
            // 
            // reportUploadDataSet
            // 
            this.reportUploadDataSet.DataSetName = "ReportUploadDataSet";
            this.reportUploadDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportBindingSource
            // 
            this.reportBindingSource.DataMember = "Report";
            this.reportBindingSource.DataSource = this.reportUploadDataSet;
            // 
            // reportTableAdapter
            // 
            this.reportTableAdapter.ClearBeforeFill = true;
            // 
            // upgradeToolStrip
            // 
            this.upgradeToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.upgradeToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upgradeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.upgradeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolButton,
            this.toolStripSeparator1});
            this.upgradeToolStrip.Location = new System.Drawing.Point(0, 483);
            this.upgradeToolStrip.Name = "upgradeToolStrip";
            this.upgradeToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.upgradeToolStrip.Size = new System.Drawing.Size(906, 25);
            this.upgradeToolStrip.TabIndex = 4;
            this.upgradeToolStrip.Text = "toolStrip1";
            // 
            // selectAllToolButton
            // 
            this.selectAllToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectAllToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectAllToolButton.Name = "selectAllToolButton";
            this.selectAllToolButton.Size = new System.Drawing.Size(29, 22);
            this.selectAllToolButton.DeselectAll += new System.Action(this.selectAllToolButton_DeselectAll);
            this.selectAllToolButton.InvertSelection += new System.Action(this.selectAllToolButton_InvertSelection);
            this.selectAllToolButton.SelectAll += new System.Action(this.selectAllToolButton_SelectAll);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ReportUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(906, 602);
            this.MinimumSize = new System.Drawing.Size(263, 132);
            this.Name = "ReportUploadForm";
            this.Text = "Riportok feltöltése webservice alapján";
            this.Load += new System.EventHandler(this.ReportUploadForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            ((Cobra.Base.BaseForm)this).MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportUploadDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            this.upgradeToolStrip.ResumeLayout(false);
            this.upgradeToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.BindingSource reportListBindingSource;
        private ReportUploadDataSet reportUploadDataSet;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private Cobra.Db.Creator.ReportUploadDataSetTableAdapters.ReportTableAdapter reportTableAdapter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cobraCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn originalNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reportTypeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reportKindNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isMandatoryDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isBilingualDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uploadDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStrip upgradeToolStrip;
        private Cobra.Custom.SelectAllToolButton selectAllToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
