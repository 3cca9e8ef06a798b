namespace Lorlalia.Util
{
    partial class EmailAddressBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel SelectionPanel;
        private System.Windows.Forms.Button OpenDialogBtn;
        private System.Windows.Forms.Button importDataFillupBtn;
        private Cobra.Custom.TextLabel pathLabel;
        private Cobra.Custom.TextEdit TextFilePathEditEdit;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox InterestGroupBox;
        private Cobra.Custom.CDataGrid Grid;
        private System.Windows.Forms.Panel panel2;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip1;
        private System.Windows.Forms.GroupBox RateGroupBox;
        private Cobra.Custom.CDataGrid ItemGrid;
        private System.Windows.Forms.Panel panel1;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip;
        private System.Windows.Forms.BindingSource addressBookBindingSource;
        private EmailAddressBookDataSet emailAddressBookDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn1;
        private Cobra.Custom.IdentityColumn idColumn;
        private System.Windows.Forms.BindingSource addressBookItemBindingSource;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton EmailValidatingBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addresseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phonNumberColumn;
        private Cobra.Custom.IdentityColumn idItemColumn;
        private Cobra.Custom.IdentityColumn addressBookIdColumn;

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

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SelectionPanel = new System.Windows.Forms.Panel();
            this.OpenDialogBtn = new System.Windows.Forms.Button();
            this.importDataFillupBtn = new System.Windows.Forms.Button();
            this.pathLabel = new Cobra.Custom.TextLabel();
            this.TextFilePathEditEdit = new Cobra.Custom.TextEdit();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.InterestGroupBox = new System.Windows.Forms.GroupBox();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.nameColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.addressBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.emailAddressBookDataSet = new Lorlalia.Util.EmailAddressBookDataSet();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip1 = new Cobra.Custom.DataGridToolStrip();
            this.RateGroupBox = new System.Windows.Forms.GroupBox();
            this.ItemGrid = new Cobra.Custom.CDataGrid();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addresseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phonNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idItemColumn = new Cobra.Custom.IdentityColumn();
            this.addressBookIdColumn = new Cobra.Custom.IdentityColumn();
            this.addressBookItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridToolStrip = new Cobra.Custom.DataGridToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailValidatingBtn = new System.Windows.Forms.ToolStripButton();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SelectionPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.InterestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBookDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            this.RateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).BeginInit();
            this.dataGridToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 473);
            this.FunctionPanel.Size = new System.Drawing.Size(976, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer1);
            this.DataPanel.Controls.Add(this.SelectionPanel);
            this.DataPanel.Controls.Add(this.SepPanel);
            this.DataPanel.Size = new System.Drawing.Size(976, 473);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(789, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(976, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(976, 512);
            // 
            // SelectionPanel
            // 
            this.SelectionPanel.Controls.Add(this.OpenDialogBtn);
            this.SelectionPanel.Controls.Add(this.importDataFillupBtn);
            this.SelectionPanel.Controls.Add(this.pathLabel);
            this.SelectionPanel.Controls.Add(this.TextFilePathEditEdit);
            this.SelectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.SelectionPanel.Name = "SelectionPanel";
            this.SelectionPanel.Size = new System.Drawing.Size(976, 36);
            this.SelectionPanel.TabIndex = 61;
            // 
            // OpenDialogBtn
            // 
            this.OpenDialogBtn.Location = new System.Drawing.Point(289, 6);
            this.OpenDialogBtn.Name = "OpenDialogBtn";
            this.OpenDialogBtn.Size = new System.Drawing.Size(27, 23);
            this.OpenDialogBtn.TabIndex = 82;
            this.OpenDialogBtn.Text = "...";
            this.OpenDialogBtn.UseVisualStyleBackColor = true;
            this.OpenDialogBtn.Click += new System.EventHandler(this.OpenDialogBtn_Click);
            // 
            // importDataFillupBtn
            // 
            this.importDataFillupBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importDataFillupBtn.Image = global::Lorlalia.Util.Properties.Resources.data_load;
            this.importDataFillupBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importDataFillupBtn.Location = new System.Drawing.Point(895, 6);
            this.importDataFillupBtn.Name = "importDataFillupBtn";
            this.importDataFillupBtn.Size = new System.Drawing.Size(75, 25);
            this.importDataFillupBtn.TabIndex = 81;
            this.importDataFillupBtn.Text = "Feltöltés";
            this.importDataFillupBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importDataFillupBtn.UseVisualStyleBackColor = true;
            this.importDataFillupBtn.Click += new System.EventHandler(this.importDataFillupBtn_Click);
            // 
            // pathLabel
            // 
            this.pathLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pathLabel.Location = new System.Drawing.Point(2, 12);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(90, 13);
            this.pathLabel.TabIndex = 4;
            this.pathLabel.Text = "Import text fájl:*";
            // 
            // TextFilePathEditEdit
            // 
            this.TextFilePathEditEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.TextFilePathEditEdit.Location = new System.Drawing.Point(93, 7);
            this.TextFilePathEditEdit.Name = "TextFilePathEditEdit";
            this.TextFilePathEditEdit.Size = new System.Drawing.Size(190, 21);
            this.TextFilePathEditEdit.TabIndex = 2;
            this.TextFilePathEditEdit.EditLookup += new System.EventHandler(this.TextFilePathEditEdit_EditLookup);
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SepPanel.Location = new System.Drawing.Point(0, 472);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(976, 1);
            this.SepPanel.TabIndex = 63;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 36);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.InterestGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 3, 6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.RateGroupBox);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 6, 6);
            this.splitContainer1.Size = new System.Drawing.Size(976, 436);
            this.splitContainer1.SplitterDistance = 217;
            this.splitContainer1.TabIndex = 64;
            // 
            // InterestGroupBox
            // 
            this.InterestGroupBox.Controls.Add(this.Grid);
            this.InterestGroupBox.Controls.Add(this.panel2);
            this.InterestGroupBox.Controls.Add(this.dataGridToolStrip1);
            this.InterestGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InterestGroupBox.Location = new System.Drawing.Point(6, 0);
            this.InterestGroupBox.Name = "InterestGroupBox";
            this.InterestGroupBox.Size = new System.Drawing.Size(208, 430);
            this.InterestGroupBox.TabIndex = 62;
            this.InterestGroupBox.TabStop = false;
            this.InterestGroupBox.Text = "Email cím csoport";
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn1,
            this.idColumn});
            this.Grid.DataSource = this.addressBookBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 17);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(202, 384);
            this.Grid.TabIndex = 61;
            // 
            // nameColumn1
            // 
            this.nameColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn1.DataPropertyName = "Name";
            this.nameColumn1.HeaderText = "Megnevezés";
            this.nameColumn1.Name = "nameColumn1";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 30;
            // 
            // addressBookBindingSource
            // 
            this.addressBookBindingSource.DataMember = "AddressBook";
            this.addressBookBindingSource.DataSource = this.emailAddressBookDataSet;
            // 
            // emailAddressBookDataSet
            // 
            this.emailAddressBookDataSet.DataSetName = "EmailAddressBookDataSet";
            this.emailAddressBookDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 401);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(202, 1);
            this.panel2.TabIndex = 60;
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.ImagesOnly = true;
            this.dataGridToolStrip1.Location = new System.Drawing.Point(3, 402);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(202, 25);
            this.dataGridToolStrip1.TabIndex = 59;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // RateGroupBox
            // 
            this.RateGroupBox.Controls.Add(this.ItemGrid);
            this.RateGroupBox.Controls.Add(this.panel1);
            this.RateGroupBox.Controls.Add(this.dataGridToolStrip);
            this.RateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RateGroupBox.Location = new System.Drawing.Point(3, 0);
            this.RateGroupBox.Name = "RateGroupBox";
            this.RateGroupBox.Size = new System.Drawing.Size(746, 430);
            this.RateGroupBox.TabIndex = 62;
            this.RateGroupBox.TabStop = false;
            this.RateGroupBox.Text = "Email címek";
            // 
            // ItemGrid
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.ItemGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.ItemGrid.AutoGenerateColumns = false;
            this.ItemGrid.BackgroundColor = System.Drawing.Color.White;
            this.ItemGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ItemGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.ItemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.emailColumn,
            this.nameColumn,
            this.addresseColumn,
            this.phonNumberColumn,
            this.idItemColumn,
            this.addressBookIdColumn});
            this.ItemGrid.DataSource = this.addressBookItemBindingSource;
            this.ItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemGrid.Location = new System.Drawing.Point(3, 17);
            this.ItemGrid.MultiSelect = false;
            this.ItemGrid.Name = "ItemGrid";
            this.ItemGrid.Size = new System.Drawing.Size(740, 384);
            this.ItemGrid.TabIndex = 61;
            // 
            // emailColumn
            // 
            this.emailColumn.DataPropertyName = "EmailAddress";
            this.emailColumn.HeaderText = "Email cím";
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.Width = 165;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "PartnerName";
            this.nameColumn.HeaderText = "Név";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 135;
            // 
            // addresseColumn
            // 
            this.addresseColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.addresseColumn.DataPropertyName = "Addresse";
            this.addresseColumn.HeaderText = "Megszólítás";
            this.addresseColumn.Name = "addresseColumn";
            // 
            // phonNumberColumn
            // 
            this.phonNumberColumn.DataPropertyName = "PhonNumber";
            this.phonNumberColumn.HeaderText = "Telefon";
            this.phonNumberColumn.Name = "phonNumberColumn";
            // 
            // idItemColumn
            // 
            this.idItemColumn.DataPropertyName = "Id";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idItemColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.idItemColumn.HeaderText = "Id";
            this.idItemColumn.Name = "idItemColumn";
            this.idItemColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idItemColumn.Visible = false;
            this.idItemColumn.Width = 30;
            // 
            // addressBookIdColumn
            // 
            this.addressBookIdColumn.DataPropertyName = "AddressBookId";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.addressBookIdColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.addressBookIdColumn.HeaderText = "AddressBookId";
            this.addressBookIdColumn.Name = "addressBookIdColumn";
            this.addressBookIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.addressBookIdColumn.Visible = false;
            this.addressBookIdColumn.Width = 30;
            // 
            // addressBookItemBindingSource
            // 
            this.addressBookItemBindingSource.DataMember = "FK_AddressBook_AddressBookItem";
            this.addressBookItemBindingSource.DataSource = this.addressBookBindingSource;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 401);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 1);
            this.panel1.TabIndex = 60;
            // 
            // dataGridToolStrip
            // 
            this.dataGridToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip.DataGrid = this.ItemGrid;
            this.dataGridToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip.ImagesOnly = true;
            this.dataGridToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.EmailValidatingBtn});
            this.dataGridToolStrip.Location = new System.Drawing.Point(3, 402);
            this.dataGridToolStrip.Name = "dataGridToolStrip";
            this.dataGridToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip.Size = new System.Drawing.Size(740, 25);
            this.dataGridToolStrip.TabIndex = 59;
            this.dataGridToolStrip.Text = "dataGridToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // EmailValidatingBtn
            // 
            this.EmailValidatingBtn.Image = global::Lorlalia.Util.Properties.Resources.check;
            this.EmailValidatingBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EmailValidatingBtn.Name = "EmailValidatingBtn";
            this.EmailValidatingBtn.Size = new System.Drawing.Size(120, 22);
            this.EmailValidatingBtn.Text = "Email cím ellenőrzés";
            this.EmailValidatingBtn.Click += new System.EventHandler(this.EmailValidatingBtn_Click);
            // 
            // EmailAddressBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 567);
            this.Name = "EmailAddressBook";
            this.Text = "Email címtár";
            this.Load += new System.EventHandler(this.EmailAddressBook_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.SelectionPanel.ResumeLayout(false);
            this.SelectionPanel.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.InterestGroupBox.ResumeLayout(false);
            this.InterestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBookDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            this.RateGroupBox.ResumeLayout(false);
            this.RateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip)).EndInit();
            this.dataGridToolStrip.ResumeLayout(false);
            this.dataGridToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
