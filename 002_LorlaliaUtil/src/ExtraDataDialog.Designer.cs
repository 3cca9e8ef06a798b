namespace Lorlalia.Util
{
    partial class ExtraDataDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.HeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.CategoryLabel = new System.Windows.Forms.LinkLabel();
            this.CategoryCombo = new Cobra.Custom.CComboBox();
            this.extraDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extraDataDialogDataSet = new Lorlalia.Util.ExtraDataDialogDataSet();
            this.extraDataCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IsPrintableCheckBox = new System.Windows.Forms.CheckBox();
            this.OrdinalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OrdinalLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DataTypeCombo = new Cobra.Custom.CComboBox();
            this.DataTypeLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.ComboGroupBox = new System.Windows.Forms.GroupBox();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.comboValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.extraColumn = new Cobra.Custom.IdentityColumn();
            this.extraDataComboValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip = new Cobra.Custom.DataGridToolStrip();
            this.extraDataComboValueTableAdapter = new Lorlalia.Util.ExtraDataDialogDataSetTableAdapters.ExtraDataComboValueTableAdapter();
            this.extraDataTableAdapter = new Lorlalia.Util.ExtraDataDialogDataSetTableAdapters.ExtraDataTableAdapter();
            this.extraDataCategoryTableAdapter = new Lorlalia.Util.ExtraDataDialogDataSetTableAdapters.ExtraDataCategoryTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.HeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataDialogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrdinalNumericUpDown)).BeginInit();
            this.ComboGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataComboValueBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 357);
            this.FunctionPanel.Size = new System.Drawing.Size(314, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer1);
            this.DataPanel.Size = new System.Drawing.Size(314, 357);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(127, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(314, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(314, 396);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.HeaderGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ComboGroupBox);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.splitContainer1.Size = new System.Drawing.Size(314, 357);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 0;
            // 
            // HeaderGroupBox
            // 
            this.HeaderGroupBox.Controls.Add(this.CategoryLabel);
            this.HeaderGroupBox.Controls.Add(this.CategoryCombo);
            this.HeaderGroupBox.Controls.Add(this.IsPrintableCheckBox);
            this.HeaderGroupBox.Controls.Add(this.OrdinalNumericUpDown);
            this.HeaderGroupBox.Controls.Add(this.OrdinalLabel);
            this.HeaderGroupBox.Controls.Add(this.label1);
            this.HeaderGroupBox.Controls.Add(this.DataTypeCombo);
            this.HeaderGroupBox.Controls.Add(this.DataTypeLabel);
            this.HeaderGroupBox.Controls.Add(this.NameTextBox);
            this.HeaderGroupBox.Controls.Add(this.NameLabel);
            this.HeaderGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderGroupBox.Location = new System.Drawing.Point(6, 0);
            this.HeaderGroupBox.Name = "HeaderGroupBox";
            this.HeaderGroupBox.Size = new System.Drawing.Size(302, 148);
            this.HeaderGroupBox.TabIndex = 3;
            this.HeaderGroupBox.TabStop = false;
            // 
            // CategoryLabel
            // 
            this.CategoryLabel.AutoSize = true;
            this.CategoryLabel.Location = new System.Drawing.Point(4, 97);
            this.CategoryLabel.Name = "CategoryLabel";
            this.CategoryLabel.Size = new System.Drawing.Size(57, 13);
            this.CategoryLabel.TabIndex = 10;
            this.CategoryLabel.TabStop = true;
            this.CategoryLabel.Text = "Kategória:";
            this.CategoryLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CategoryLabel_LinkClicked);
            // 
            // CategoryCombo
            // 
            this.CategoryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.CategoryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CategoryCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.extraDataBindingSource, "CategoryId", true));
            this.CategoryCombo.DataSource = this.extraDataCategoryBindingSource;
            this.CategoryCombo.DisplayMember = "Name";
            this.CategoryCombo.FormattingEnabled = true;
            this.CategoryCombo.Location = new System.Drawing.Point(88, 94);
            this.CategoryCombo.Name = "CategoryCombo";
            this.CategoryCombo.Size = new System.Drawing.Size(207, 21);
            this.CategoryCombo.TabIndex = 9;
            this.CategoryCombo.ValueMember = "Id";
            // 
            // extraDataBindingSource
            // 
            this.extraDataBindingSource.DataMember = "ExtraData";
            this.extraDataBindingSource.DataSource = this.extraDataDialogDataSet;
            // 
            // extraDataDialogDataSet
            // 
            this.extraDataDialogDataSet.DataSetName = "ExtraDataDialogDataSet";
            this.extraDataDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // extraDataCategoryBindingSource
            // 
            this.extraDataCategoryBindingSource.DataMember = "ExtraDataCategory";
            this.extraDataCategoryBindingSource.DataSource = this.extraDataDialogDataSet;
            // 
            // IsPrintableCheckBox
            // 
            this.IsPrintableCheckBox.AutoSize = true;
            this.IsPrintableCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.extraDataBindingSource, "IsPrintable", true));
            this.IsPrintableCheckBox.Location = new System.Drawing.Point(88, 125);
            this.IsPrintableCheckBox.Name = "IsPrintableCheckBox";
            this.IsPrintableCheckBox.Size = new System.Drawing.Size(97, 17);
            this.IsPrintableCheckBox.TabIndex = 7;
            this.IsPrintableCheckBox.Text = "Nyomtatandó*";
            this.IsPrintableCheckBox.UseVisualStyleBackColor = true;
            // 
            // OrdinalNumericUpDown
            // 
            this.OrdinalNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.extraDataBindingSource, "OrdinalNumber", true));
            this.OrdinalNumericUpDown.Location = new System.Drawing.Point(88, 13);
            this.OrdinalNumericUpDown.Name = "OrdinalNumericUpDown";
            this.OrdinalNumericUpDown.Size = new System.Drawing.Size(52, 21);
            this.OrdinalNumericUpDown.TabIndex = 6;
            // 
            // OrdinalLabel
            // 
            this.OrdinalLabel.AutoSize = true;
            this.OrdinalLabel.Location = new System.Drawing.Point(4, 15);
            this.OrdinalLabel.Name = "OrdinalLabel";
            this.OrdinalLabel.Size = new System.Drawing.Size(82, 13);
            this.OrdinalLabel.TabIndex = 5;
            this.OrdinalLabel.Text = "Sorrend szám:*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(198, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "(max. 16 karakter)";
            // 
            // DataTypeCombo
            // 
            this.DataTypeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.DataTypeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.DataTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.extraDataBindingSource, "DataType", true));
            this.DataTypeCombo.DisplayMember = "Id";
            this.DataTypeCombo.FormattingEnabled = true;
            this.DataTypeCombo.Location = new System.Drawing.Point(88, 67);
            this.DataTypeCombo.Name = "DataTypeCombo";
            this.DataTypeCombo.Size = new System.Drawing.Size(207, 21);
            this.DataTypeCombo.TabIndex = 3;
            this.DataTypeCombo.ValueMember = "Id";
            this.DataTypeCombo.SelectionChangeCommitted += new System.EventHandler(this.DataTypeCombo_SelectionChangeCommitted);
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.AutoSize = true;
            this.DataTypeLabel.Location = new System.Drawing.Point(4, 70);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.Size = new System.Drawing.Size(66, 13);
            this.DataTypeLabel.TabIndex = 2;
            this.DataTypeLabel.Text = "Adat típus:*";
            // 
            // NameTextBox
            // 
            this.NameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extraDataBindingSource, "Name", true));
            this.NameTextBox.Location = new System.Drawing.Point(88, 40);
            this.NameTextBox.MaxLength = 16;
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(104, 21);
            this.NameTextBox.TabIndex = 1;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(4, 43);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(77, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Megnevezés:*";
            // 
            // ComboGroupBox
            // 
            this.ComboGroupBox.Controls.Add(this.Grid);
            this.ComboGroupBox.Controls.Add(this.panel1);
            this.ComboGroupBox.Controls.Add(this.dataGridToolStrip);
            this.ComboGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboGroupBox.Enabled = false;
            this.ComboGroupBox.Location = new System.Drawing.Point(6, 0);
            this.ComboGroupBox.Name = "ComboGroupBox";
            this.ComboGroupBox.Size = new System.Drawing.Size(302, 205);
            this.ComboGroupBox.TabIndex = 6;
            this.ComboGroupBox.TabStop = false;
            this.ComboGroupBox.Text = "Lenyíló adattípus adatok";
            // 
            // Grid
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.comboValueColumn,
            this.idColumn,
            this.extraColumn});
            this.Grid.DataSource = this.extraDataComboValueBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 17);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(296, 159);
            this.Grid.TabIndex = 3;
            // 
            // comboValueColumn
            // 
            this.comboValueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.comboValueColumn.DataPropertyName = "ComboValue";
            this.comboValueColumn.HeaderText = "Megnevezés";
            this.comboValueColumn.Name = "comboValueColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // extraColumn
            // 
            this.extraColumn.DataPropertyName = "ExtraDataId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.extraColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.extraColumn.HeaderText = "ExtraDataId";
            this.extraColumn.Name = "extraColumn";
            this.extraColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.extraColumn.Visible = false;
            this.extraColumn.Width = 30;
            // 
            // extraDataComboValueBindingSource
            // 
            this.extraDataComboValueBindingSource.DataMember = "fExtraDataComboValueExtraData";
            this.extraDataComboValueBindingSource.DataSource = this.extraDataBindingSource;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 1);
            this.panel1.TabIndex = 5;
            // 
            // dataGridToolStrip
            // 
            this.dataGridToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip.DataGrid = this.Grid;
            this.dataGridToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip.ImagesOnly = true;
            this.dataGridToolStrip.Location = new System.Drawing.Point(3, 177);
            this.dataGridToolStrip.Name = "dataGridToolStrip";
            this.dataGridToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip.Size = new System.Drawing.Size(296, 25);
            this.dataGridToolStrip.TabIndex = 4;
            this.dataGridToolStrip.Text = "dataGridToolStrip1";
            // 
            // extraDataComboValueTableAdapter
            // 
            this.extraDataComboValueTableAdapter.ClearBeforeFill = true;
            // 
            // extraDataTableAdapter
            // 
            this.extraDataTableAdapter.ClearBeforeFill = true;
            // 
            // extraDataCategoryTableAdapter
            // 
            this.extraDataCategoryTableAdapter.ClearBeforeFill = true;
            // 
            // ExtraDataDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 451);
            this.Name = "ExtraDataDialog";
            this.Text = "Egyedi adat";
            this.Load += new System.EventHandler(this.ExtraDataDialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.HeaderGroupBox.ResumeLayout(false);
            this.HeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataDialogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrdinalNumericUpDown)).EndInit();
            this.ComboGroupBox.ResumeLayout(false);
            this.ComboGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraDataComboValueBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cobra.Custom.CDataGrid Grid;
        private System.Windows.Forms.BindingSource extraDataComboValueBindingSource;
        private ExtraDataDialogDataSet extraDataDialogDataSet;
        private ExtraDataDialogDataSetTableAdapters.ExtraDataComboValueTableAdapter extraDataComboValueTableAdapter;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.BindingSource extraDataBindingSource;
        private ExtraDataDialogDataSetTableAdapters.ExtraDataTableAdapter extraDataTableAdapter;
        private System.Windows.Forms.Label DataTypeLabel;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip;
        private System.Windows.Forms.GroupBox HeaderGroupBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox ComboGroupBox;
        private Cobra.Custom.CComboBox DataTypeCombo;
        private System.Windows.Forms.DataGridViewTextBoxColumn comboValueColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private Cobra.Custom.IdentityColumn extraColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown OrdinalNumericUpDown;
        private System.Windows.Forms.Label OrdinalLabel;
        private System.Windows.Forms.CheckBox IsPrintableCheckBox;
        private Cobra.Custom.CComboBox CategoryCombo;
        private System.Windows.Forms.BindingSource extraDataCategoryBindingSource;
        private ExtraDataDialogDataSetTableAdapters.ExtraDataCategoryTableAdapter extraDataCategoryTableAdapter;
        private System.Windows.Forms.LinkLabel CategoryLabel;
    }
}
