namespace Lorlalia.Util
{
  partial class ExtraDataBrowser
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.browserTools = new Cobra.Custom.BrowserToolStrip();
      this.Browser = new Cobra.Custom.CBrowserGrid();
      this.extraDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.extraDataBrowserDataSet = new Lorlalia.Util.ExtraDataBrowserDataSet();
      this.extraDataTableAdapter = new Lorlalia.Util.ExtraDataBrowserDataSetTableAdapters.ExtraDataTableAdapter();
      this.checkExtraDataSourceDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.checkExtraDataSourceDataTableAdapter = new Lorlalia.Util.ExtraDataBrowserDataSetTableAdapters.CheckExtraDataSourceDataTableAdapter();
      this.ordinalNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.isPrintableColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.idColumn = new Cobra.Custom.IdentityColumn();
      this.FunctionPanel.SuspendLayout();
      this.DataPanel.SuspendLayout();
      this.ButtonsPanel.SuspendLayout();
      this.FilterPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.browserTools)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.extraDataBrowserDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkExtraDataSourceDataBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // FunctionPanel
      // 
      this.FunctionPanel.Location = new System.Drawing.Point(0, 347);
      this.FunctionPanel.Size = new System.Drawing.Size(483, 39);
      // 
      // DataPanel
      // 
      this.DataPanel.Controls.Add(this.Browser);
      this.DataPanel.Size = new System.Drawing.Size(483, 281);
      // 
      // ButtonsPanel
      // 
      this.ButtonsPanel.Location = new System.Drawing.Point(296, 1);
      // 
      // FilterPanel
      // 
      this.FilterPanel.Controls.Add(this.browserTools);
      this.FilterPanel.Location = new System.Drawing.Point(0, 321);
      this.FilterPanel.Size = new System.Drawing.Size(483, 26);
      this.FilterPanel.Controls.SetChildIndex(this.browserTools, 0);
      // 
      // SelectPanel
      // 
      this.SelectPanel.Size = new System.Drawing.Size(483, 40);
      // 
      // MainPanel
      // 
      this.MainPanel.Size = new System.Drawing.Size(483, 386);
      // 
      // browserTools
      // 
      this.browserTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
      this.browserTools.BrowserGrid = this.Browser;
      this.browserTools.Dock = System.Windows.Forms.DockStyle.Fill;
      this.browserTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.browserTools.Location = new System.Drawing.Point(0, 1);
      this.browserTools.Name = "browserTools";
      this.browserTools.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.browserTools.Size = new System.Drawing.Size(483, 25);
      this.browserTools.TabIndex = 2;
      this.browserTools.Text = "browserToolStrip1";
      // 
      // Browser
      // 
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
      this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.Browser.AutoGenerateColumns = false;
      this.Browser.BackgroundColor = System.Drawing.Color.White;
      this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ordinalNumberColumn,
            this.nameColumn,
            this.dataTypeColumn,
            this.isPrintableColumn,
            this.idColumn});
      this.Browser.DataSource = this.extraDataBindingSource;
      this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Browser.Location = new System.Drawing.Point(0, 0);
      this.Browser.MultiSelect = false;
      this.Browser.Name = "Browser";
      this.Browser.ReadOnly = true;
      this.Browser.Size = new System.Drawing.Size(483, 281);
      this.Browser.TabIndex = 2;
      this.Browser.RecSelectCommand += new System.EventHandler(this.Browser_RecSelectCommand);
      this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
      this.Browser.RecOpenMultiCommand += new System.EventHandler(this.Browser_RecOpenMultiCommand);
      this.Browser.RecInsertCommand += new System.EventHandler(this.Browser_RecInsertCommand);
      this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
      this.Browser.RecDeleteCommand += new System.EventHandler(this.Browser_RecDeleteCommand);
      this.Browser.RecInsertMultiCommand += new System.EventHandler(this.Browser_RecInsertMultiCommand);
      // 
      // extraDataBindingSource
      // 
      this.extraDataBindingSource.DataMember = "ExtraData";
      this.extraDataBindingSource.DataSource = this.extraDataBrowserDataSet;
      // 
      // extraDataBrowserDataSet
      // 
      this.extraDataBrowserDataSet.DataSetName = "ExtraDataBrowserDataSet";
      this.extraDataBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // extraDataTableAdapter
      // 
      this.extraDataTableAdapter.ClearBeforeFill = true;
      // 
      // checkExtraDataSourceDataBindingSource
      // 
      this.checkExtraDataSourceDataBindingSource.DataMember = "CheckExtraDataSourceData";
      this.checkExtraDataSourceDataBindingSource.DataSource = this.extraDataBrowserDataSet;
      // 
      // checkExtraDataSourceDataTableAdapter
      // 
      this.checkExtraDataSourceDataTableAdapter.ClearBeforeFill = true;
      // 
      // ordinalNumberColumn
      // 
      this.ordinalNumberColumn.DataPropertyName = "OrdinalNumber";
      this.ordinalNumberColumn.HeaderText = "Sorsz.";
      this.ordinalNumberColumn.Name = "ordinalNumberColumn";
      this.ordinalNumberColumn.ReadOnly = true;
      this.ordinalNumberColumn.Width = 45;
      // 
      // nameColumn
      // 
      this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.nameColumn.DataPropertyName = "Name";
      this.nameColumn.HeaderText = "Megnevezés (adatmező cimke)";
      this.nameColumn.Name = "nameColumn";
      this.nameColumn.ReadOnly = true;
      // 
      // dataTypeColumn
      // 
      this.dataTypeColumn.DataPropertyName = "DataType";
      this.dataTypeColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
      this.dataTypeColumn.DisplayStyleForCurrentCellOnly = true;
      this.dataTypeColumn.HeaderText = "Adattípus";
      this.dataTypeColumn.Name = "dataTypeColumn";
      this.dataTypeColumn.ReadOnly = true;
      this.dataTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dataTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.dataTypeColumn.Width = 150;
      // 
      // isPrintableColumn
      // 
      this.isPrintableColumn.DataPropertyName = "IsPrintable";
      this.isPrintableColumn.HeaderText = "Ny";
      this.isPrintableColumn.Name = "isPrintableColumn";
      this.isPrintableColumn.ReadOnly = true;
      this.isPrintableColumn.ToolTipText = "Nyomtatandó";
      this.isPrintableColumn.Width = 30;
      // 
      // idColumn
      // 
      this.idColumn.DataPropertyName = "Id";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.idColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.idColumn.HeaderText = "Id";
      this.idColumn.Name = "idColumn";
      this.idColumn.ReadOnly = true;
      this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.idColumn.Visible = false;
      this.idColumn.Width = 30;
      // 
      // ExtraDataBrowser
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(483, 441);
      this.MinimumSize = new System.Drawing.Size(255, 154);
      this.Name = "ExtraDataBrowser";
      this.Text = "Egyedi adatok";
      this.FunctionPanel.ResumeLayout(false);
      this.DataPanel.ResumeLayout(false);
      this.ButtonsPanel.ResumeLayout(false);
      this.FilterPanel.ResumeLayout(false);
      this.FilterPanel.PerformLayout();
      this.MainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.browserTools)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.extraDataBrowserDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkExtraDataSourceDataBindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Cobra.Custom.BrowserToolStrip browserTools;

    private Cobra.Custom.CBrowserGrid Browser;

    private System.Windows.Forms.BindingSource extraDataBindingSource;

    private ExtraDataBrowserDataSet extraDataBrowserDataSet;

    private ExtraDataBrowserDataSetTableAdapters.ExtraDataTableAdapter extraDataTableAdapter;

    private System.Windows.Forms.BindingSource checkExtraDataSourceDataBindingSource;

    private ExtraDataBrowserDataSetTableAdapters.CheckExtraDataSourceDataTableAdapter checkExtraDataSourceDataTableAdapter;

    private System.Windows.Forms.DataGridViewTextBoxColumn ordinalNumberColumn;

    private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;

    private System.Windows.Forms.DataGridViewComboBoxColumn dataTypeColumn;

    private System.Windows.Forms.DataGridViewCheckBoxColumn isPrintableColumn;

    private Cobra.Custom.IdentityColumn idColumn;


  }
}
