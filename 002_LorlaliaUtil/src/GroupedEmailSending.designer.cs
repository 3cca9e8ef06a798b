namespace Lorlalia.Util
{
    partial class GroupedEmailSending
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupedEmailSending));
            this.addressBookFillUpBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.addressBookLabel = new System.Windows.Forms.Label();
            this.emailCombo = new Cobra.Custom.CComboBox();
            this.addressBookBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.emailAddressBookDataSet = new Lorlalia.Util.EmailAddressBookDataSet();
            this.OpenDialogBtn = new System.Windows.Forms.Button();
            this.importDataFillupBtn = new System.Windows.Forms.Button();
            this.pathLabel = new Cobra.Custom.TextLabel();
            this.TextFilePathEditEdit = new Cobra.Custom.TextEdit();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailCoulumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addresseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dueDateEdit = new Cobra.Custom.DateEdit();
            this.duedateLabel = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridToolStrip1 = new Cobra.Custom.DataGridToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllRowBtn = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.HelpGroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.FiemLabel = new System.Windows.Forms.Label();
            this.FirmLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.addressBookPage = new System.Windows.Forms.TabPage();
            this.toAddingCheckBox = new System.Windows.Forms.CheckBox();
            this.partnerPage = new System.Windows.Forms.TabPage();
            this.rowsLabel2 = new System.Windows.Forms.Label();
            this.RefreshPartnerChannelBtn = new System.Windows.Forms.Button();
            this.partnerCategoryCombo = new Cobra.Custom.CComboBox();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupedEmailSendingDataSet = new Lorlalia.Util.GroupedEmailSendingDataSet();
            this.panel6 = new System.Windows.Forms.Panel();
            this.partnerCategoryLabel = new System.Windows.Forms.Label();
            this.partnerChannelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.importPage = new System.Windows.Forms.TabPage();
            this.rowsLabel3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.sablonPanel = new System.Windows.Forms.Panel();
            this.rowsLabel1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.emailTemplateCombo = new Cobra.Custom.CComboBox();
            this.lorlaliaEmailTemplateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.templateLabel = new Cobra.Custom.TextLabel();
            this.CloseCheckBox = new System.Windows.Forms.CheckBox();
            this.categoryTableAdapter = new Lorlalia.Util.GroupedEmailSendingDataSetTableAdapters.CategoryTableAdapter();
            this.addressBookItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.partnerChannelTableAdapter = new Lorlalia.Util.GroupedEmailSendingDataSetTableAdapters.PartnerChannelTableAdapter();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.sendPage = new System.Windows.Forms.TabPage();
            this.showPage = new System.Windows.Forms.TabPage();
            this.htmlEditor = new LiveSwitch.TextControl.Editor();
            this.FunctionPanel = new System.Windows.Forms.Panel();
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.ActionBtn = new Cobra.Custom.CButton();
            this.FunctionSeparatorPanel = new System.Windows.Forms.Panel();
            this.ButtomPanel = new System.Windows.Forms.Panel();
            this.lorlaliaEmailTemplateTableAdapter = new Lorlalia.Util.GroupedEmailSendingDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBookDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            this.dataGridToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.HelpGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.addressBookPage.SuspendLayout();
            this.partnerPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupedEmailSendingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerChannelBindingSource)).BeginInit();
            this.importPage.SuspendLayout();
            this.sablonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookItemBindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.sendPage.SuspendLayout();
            this.showPage.SuspendLayout();
            this.FunctionPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.tabControl1);
            this.MainPanel.Controls.Add(this.FunctionPanel);
            this.MainPanel.Controls.Add(this.ButtomPanel);
            this.MainPanel.Size = new System.Drawing.Size(984, 606);
            // 
            // addressBookFillUpBtn
            // 
            this.addressBookFillUpBtn.Image = global::Lorlalia.Util.Properties.Resources.data_load;
            this.addressBookFillUpBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addressBookFillUpBtn.Location = new System.Drawing.Point(373, 7);
            this.addressBookFillUpBtn.Name = "addressBookFillUpBtn";
            this.addressBookFillUpBtn.Size = new System.Drawing.Size(75, 24);
            this.addressBookFillUpBtn.TabIndex = 87;
            this.addressBookFillUpBtn.Text = "Feltöltés";
            this.addressBookFillUpBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addressBookFillUpBtn.UseVisualStyleBackColor = true;
            this.addressBookFillUpBtn.Click += new System.EventHandler(this.addressBookFillUpBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel2.Location = new System.Drawing.Point(327, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(40, 1);
            this.panel2.TabIndex = 86;
            // 
            // addressBookLabel
            // 
            this.addressBookLabel.AutoSize = true;
            this.addressBookLabel.Location = new System.Drawing.Point(6, 12);
            this.addressBookLabel.Name = "addressBookLabel";
            this.addressBookLabel.Size = new System.Drawing.Size(67, 13);
            this.addressBookLabel.TabIndex = 84;
            this.addressBookLabel.Text = "Email címtár:";
            // 
            // emailCombo
            // 
            this.emailCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.emailCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.emailCombo.DataSource = this.addressBookBindingSource;
            this.emailCombo.DisplayMember = "Name";
            this.emailCombo.FormattingEnabled = true;
            this.emailCombo.Location = new System.Drawing.Point(84, 9);
            this.emailCombo.Name = "emailCombo";
            this.emailCombo.Size = new System.Drawing.Size(236, 21);
            this.emailCombo.TabIndex = 83;
            this.emailCombo.ValueMember = "Id";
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
            // OpenDialogBtn
            // 
            this.OpenDialogBtn.Location = new System.Drawing.Point(293, 7);
            this.OpenDialogBtn.Name = "OpenDialogBtn";
            this.OpenDialogBtn.Size = new System.Drawing.Size(27, 23);
            this.OpenDialogBtn.TabIndex = 82;
            this.OpenDialogBtn.Text = "...";
            this.OpenDialogBtn.UseVisualStyleBackColor = true;
            this.OpenDialogBtn.Click += new System.EventHandler(this.OpenDialogBtn_Click);
            // 
            // importDataFillupBtn
            // 
            this.importDataFillupBtn.Image = global::Lorlalia.Util.Properties.Resources.data_load;
            this.importDataFillupBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importDataFillupBtn.Location = new System.Drawing.Point(374, 7);
            this.importDataFillupBtn.Name = "importDataFillupBtn";
            this.importDataFillupBtn.Size = new System.Drawing.Size(75, 24);
            this.importDataFillupBtn.TabIndex = 81;
            this.importDataFillupBtn.Text = "Feltöltés";
            this.importDataFillupBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importDataFillupBtn.UseVisualStyleBackColor = true;
            this.importDataFillupBtn.Click += new System.EventHandler(this.importDataFillupBtn_Click);
            // 
            // pathLabel
            // 
            this.pathLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pathLabel.Location = new System.Drawing.Point(6, 13);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(90, 13);
            this.pathLabel.TabIndex = 4;
            this.pathLabel.Text = "Import text fájl:*";
            // 
            // TextFilePathEditEdit
            // 
            this.TextFilePathEditEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.TextFilePathEditEdit.Location = new System.Drawing.Point(97, 8);
            this.TextFilePathEditEdit.Name = "TextFilePathEditEdit";
            this.TextFilePathEditEdit.Size = new System.Drawing.Size(190, 21);
            this.TextFilePathEditEdit.TabIndex = 2;
            this.TextFilePathEditEdit.EditLookup += new System.EventHandler(this.TextFilePathEditEdit_EditLookup);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.emailCoulumn,
            this.addresseColumn});
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 64);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ShowInsert = false;
            this.Grid.Size = new System.Drawing.Size(617, 444);
            this.Grid.TabIndex = 61;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "Címzett";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 150;
            // 
            // emailCoulumn
            // 
            this.emailCoulumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.emailCoulumn.HeaderText = "Email cím";
            this.emailCoulumn.Name = "emailCoulumn";
            // 
            // addresseColumn
            // 
            this.addresseColumn.HeaderText = "Megszólítás";
            this.addresseColumn.Name = "addresseColumn";
            this.addresseColumn.Width = 150;
            // 
            // dueDateEdit
            // 
            this.dueDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.dueDateEdit.Location = new System.Drawing.Point(587, 7);
            this.dueDateEdit.Name = "dueDateEdit";
            this.dueDateEdit.Size = new System.Drawing.Size(75, 21);
            this.dueDateEdit.TabIndex = 63;
            // 
            // duedateLabel
            // 
            this.duedateLabel.AutoSize = true;
            this.duedateLabel.Location = new System.Drawing.Point(513, 10);
            this.duedateLabel.Name = "duedateLabel";
            this.duedateLabel.Size = new System.Drawing.Size(68, 13);
            this.duedateLabel.TabIndex = 6;
            this.duedateLabel.Text = "Küldés ideje:";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Email cím";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 175;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Név";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.deleteAllRowBtn});
            this.dataGridToolStrip1.Location = new System.Drawing.Point(0, 1);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(507, 25);
            this.dataGridToolStrip1.TabIndex = 63;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteAllRowBtn
            // 
            this.deleteAllRowBtn.Image = global::Lorlalia.Util.Properties.Resources.delete;
            this.deleteAllRowBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteAllRowBtn.Name = "deleteAllRowBtn";
            this.deleteAllRowBtn.Size = new System.Drawing.Size(100, 22);
            this.deleteAllRowBtn.Text = "Összes törlése";
            this.deleteAllRowBtn.Click += new System.EventHandler(this.deleteAllRowBtn_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 508);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(617, 1);
            this.panel4.TabIndex = 64;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.HelpGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 3, 3, 6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Grid);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl);
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.sablonPanel);
            this.splitContainer1.Size = new System.Drawing.Size(970, 535);
            this.splitContainer1.SplitterDistance = 349;
            this.splitContainer1.TabIndex = 65;
            // 
            // HelpGroupBox
            // 
            this.HelpGroupBox.Controls.Add(this.label4);
            this.HelpGroupBox.Controls.Add(this.linkLabel4);
            this.HelpGroupBox.Controls.Add(this.label2);
            this.HelpGroupBox.Controls.Add(this.linkLabel2);
            this.HelpGroupBox.Controls.Add(this.label3);
            this.HelpGroupBox.Controls.Add(this.linkLabel3);
            this.HelpGroupBox.Controls.Add(this.FiemLabel);
            this.HelpGroupBox.Controls.Add(this.FirmLinkLabel);
            this.HelpGroupBox.Controls.Add(this.label1);
            this.HelpGroupBox.Controls.Add(this.linkLabel1);
            this.HelpGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpGroupBox.Location = new System.Drawing.Point(6, 3);
            this.HelpGroupBox.Name = "HelpGroupBox";
            this.HelpGroupBox.Size = new System.Drawing.Size(340, 526);
            this.HelpGroupBox.TabIndex = 1;
            this.HelpGroupBox.TabStop = false;
            this.HelpGroupBox.Text = "Magyarázat";
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 456);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(334, 71);
            this.label4.TabIndex = 29;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // linkLabel4
            // 
            this.linkLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel4.Location = new System.Drawing.Point(3, 438);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(334, 18);
            this.linkLabel4.TabIndex = 28;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "5. Megszólítás megadása";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 401);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(334, 37);
            this.label2.TabIndex = 23;
            this.label2.Text = "Csoportos email küldésről lévén szó, minden megadott címre ugyanaz, az \"Email sabl" +
                "on\" mezőben kiválasztott sablonhoz megadott tartalom kerül elküldésre. ";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel2.Location = new System.Drawing.Point(3, 383);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(334, 18);
            this.linkLabel2.TabIndex = 22;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "4. Üzenet megadása";
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(3, 357);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(334, 26);
            this.label3.TabIndex = 25;
            this.label3.Text = "A hiányzó adatokat a táblázatban közvetlen beírással is meg lehet adni. ";
            // 
            // linkLabel3
            // 
            this.linkLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel3.Location = new System.Drawing.Point(3, 339);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(334, 18);
            this.linkLabel3.TabIndex = 24;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "3. Hiányzó adatok megadása";
            // 
            // FiemLabel
            // 
            this.FiemLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FiemLabel.Location = new System.Drawing.Point(3, 146);
            this.FiemLabel.Name = "FiemLabel";
            this.FiemLabel.Size = new System.Drawing.Size(334, 193);
            this.FiemLabel.TabIndex = 19;
            this.FiemLabel.Text = resources.GetString("FiemLabel.Text");
            // 
            // FirmLinkLabel
            // 
            this.FirmLinkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FirmLinkLabel.Location = new System.Drawing.Point(3, 128);
            this.FirmLinkLabel.Name = "FirmLinkLabel";
            this.FirmLinkLabel.Size = new System.Drawing.Size(334, 18);
            this.FirmLinkLabel.TabIndex = 18;
            this.FirmLinkLabel.TabStop = true;
            this.FirmLinkLabel.Text = "2. Import fájl szerkezete";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(334, 93);
            this.label1.TabIndex = 27;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // linkLabel1
            // 
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel1.Location = new System.Drawing.Point(3, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(334, 18);
            this.linkLabel1.TabIndex = 26;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "1. Adatok kiválasztása";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.addressBookPage);
            this.tabControl.Controls.Add(this.partnerPage);
            this.tabControl.Controls.Add(this.importPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(617, 64);
            this.tabControl.TabIndex = 85;
            // 
            // addressBookPage
            // 
            this.addressBookPage.Controls.Add(this.toAddingCheckBox);
            this.addressBookPage.Controls.Add(this.addressBookFillUpBtn);
            this.addressBookPage.Controls.Add(this.emailCombo);
            this.addressBookPage.Controls.Add(this.addressBookLabel);
            this.addressBookPage.Controls.Add(this.panel2);
            this.addressBookPage.Location = new System.Drawing.Point(4, 22);
            this.addressBookPage.Name = "addressBookPage";
            this.addressBookPage.Padding = new System.Windows.Forms.Padding(3);
            this.addressBookPage.Size = new System.Drawing.Size(609, 38);
            this.addressBookPage.TabIndex = 1;
            this.addressBookPage.Text = "Email cimtárból";
            this.addressBookPage.UseVisualStyleBackColor = true;
            // 
            // toAddingCheckBox
            // 
            this.toAddingCheckBox.AutoSize = true;
            this.toAddingCheckBox.Location = new System.Drawing.Point(469, 11);
            this.toAddingCheckBox.Name = "toAddingCheckBox";
            this.toAddingCheckBox.Size = new System.Drawing.Size(134, 17);
            this.toAddingCheckBox.TabIndex = 87;
            this.toAddingCheckBox.Text = "Feltöltés hozzáadással";
            this.toAddingCheckBox.UseVisualStyleBackColor = true;
            // 
            // partnerPage
            // 
            this.partnerPage.Controls.Add(this.rowsLabel2);
            this.partnerPage.Controls.Add(this.RefreshPartnerChannelBtn);
            this.partnerPage.Controls.Add(this.partnerCategoryCombo);
            this.partnerPage.Controls.Add(this.panel6);
            this.partnerPage.Controls.Add(this.partnerCategoryLabel);
            this.partnerPage.Location = new System.Drawing.Point(4, 22);
            this.partnerPage.Name = "partnerPage";
            this.partnerPage.Size = new System.Drawing.Size(17, 38);
            this.partnerPage.TabIndex = 2;
            this.partnerPage.Text = "Partner adatokból";
            this.partnerPage.UseVisualStyleBackColor = true;
            // 
            // rowsLabel2
            // 
            this.rowsLabel2.Location = new System.Drawing.Point(454, 12);
            this.rowsLabel2.Name = "rowsLabel2";
            this.rowsLabel2.Size = new System.Drawing.Size(145, 13);
            this.rowsLabel2.TabIndex = 93;
            this.rowsLabel2.Text = "Sorok száma: 0";
            this.rowsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RefreshPartnerChannelBtn
            // 
            this.RefreshPartnerChannelBtn.Image = global::Lorlalia.Util.Properties.Resources.data_load;
            this.RefreshPartnerChannelBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RefreshPartnerChannelBtn.Location = new System.Drawing.Point(373, 7);
            this.RefreshPartnerChannelBtn.Name = "RefreshPartnerChannelBtn";
            this.RefreshPartnerChannelBtn.Size = new System.Drawing.Size(75, 24);
            this.RefreshPartnerChannelBtn.TabIndex = 92;
            this.RefreshPartnerChannelBtn.Text = "Feltöltés";
            this.RefreshPartnerChannelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RefreshPartnerChannelBtn.UseVisualStyleBackColor = true;
            this.RefreshPartnerChannelBtn.Click += new System.EventHandler(this.RefreshPartnerChannelBtn_Click);
            // 
            // partnerCategoryCombo
            // 
            this.partnerCategoryCombo.DataSource = this.categoryBindingSource;
            this.partnerCategoryCombo.DisplayMember = "Name";
            this.partnerCategoryCombo.FormattingEnabled = true;
            this.partnerCategoryCombo.Location = new System.Drawing.Point(69, 9);
            this.partnerCategoryCombo.Name = "partnerCategoryCombo";
            this.partnerCategoryCombo.Size = new System.Drawing.Size(242, 21);
            this.partnerCategoryCombo.TabIndex = 90;
            this.partnerCategoryCombo.ValueMember = "Id";
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataMember = "Category";
            this.categoryBindingSource.DataSource = this.groupedEmailSendingDataSet;
            // 
            // groupedEmailSendingDataSet
            // 
            this.groupedEmailSendingDataSet.DataSetName = "GroupedEmailSendingDataSet";
            this.groupedEmailSendingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel6.Location = new System.Drawing.Point(323, 19);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(40, 1);
            this.panel6.TabIndex = 91;
            // 
            // partnerCategoryLabel
            // 
            this.partnerCategoryLabel.AutoSize = true;
            this.partnerCategoryLabel.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.partnerChannelBindingSource, "PartnerName", true));
            this.partnerCategoryLabel.Location = new System.Drawing.Point(6, 12);
            this.partnerCategoryLabel.Name = "partnerCategoryLabel";
            this.partnerCategoryLabel.Size = new System.Drawing.Size(57, 13);
            this.partnerCategoryLabel.TabIndex = 89;
            this.partnerCategoryLabel.Text = "Kategória:";
            // 
            // partnerChannelBindingSource
            // 
            this.partnerChannelBindingSource.DataMember = "PartnerChannel";
            this.partnerChannelBindingSource.DataSource = this.groupedEmailSendingDataSet;
            // 
            // importPage
            // 
            this.importPage.Controls.Add(this.rowsLabel3);
            this.importPage.Controls.Add(this.importDataFillupBtn);
            this.importPage.Controls.Add(this.OpenDialogBtn);
            this.importPage.Controls.Add(this.panel3);
            this.importPage.Controls.Add(this.pathLabel);
            this.importPage.Controls.Add(this.TextFilePathEditEdit);
            this.importPage.Location = new System.Drawing.Point(4, 22);
            this.importPage.Name = "importPage";
            this.importPage.Padding = new System.Windows.Forms.Padding(3);
            this.importPage.Size = new System.Drawing.Size(17, 38);
            this.importPage.TabIndex = 0;
            this.importPage.Text = "Külső (text) fájlból";
            this.importPage.UseVisualStyleBackColor = true;
            // 
            // rowsLabel3
            // 
            this.rowsLabel3.Location = new System.Drawing.Point(455, 12);
            this.rowsLabel3.Name = "rowsLabel3";
            this.rowsLabel3.Size = new System.Drawing.Size(145, 13);
            this.rowsLabel3.TabIndex = 89;
            this.rowsLabel3.Text = "Sorok száma: 0";
            this.rowsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel3.Location = new System.Drawing.Point(327, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(40, 1);
            this.panel3.TabIndex = 86;
            // 
            // sablonPanel
            // 
            this.sablonPanel.Controls.Add(this.dataGridToolStrip1);
            this.sablonPanel.Controls.Add(this.rowsLabel1);
            this.sablonPanel.Controls.Add(this.panel1);
            this.sablonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sablonPanel.Location = new System.Drawing.Point(0, 509);
            this.sablonPanel.Name = "sablonPanel";
            this.sablonPanel.Size = new System.Drawing.Size(617, 26);
            this.sablonPanel.TabIndex = 87;
            // 
            // rowsLabel1
            // 
            this.rowsLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.rowsLabel1.Location = new System.Drawing.Point(507, 1);
            this.rowsLabel1.Name = "rowsLabel1";
            this.rowsLabel1.Size = new System.Drawing.Size(110, 25);
            this.rowsLabel1.TabIndex = 88;
            this.rowsLabel1.Text = "Sorok száma: 0";
            this.rowsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(617, 1);
            this.panel1.TabIndex = 86;
            // 
            // emailTemplateCombo
            // 
            this.emailTemplateCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.emailTemplateCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.emailTemplateCombo.DataSource = this.lorlaliaEmailTemplateBindingSource;
            this.emailTemplateCombo.DisplayMember = "Name";
            this.emailTemplateCombo.FormattingEnabled = true;
            this.emailTemplateCombo.Location = new System.Drawing.Point(301, 7);
            this.emailTemplateCombo.Name = "emailTemplateCombo";
            this.emailTemplateCombo.Size = new System.Drawing.Size(206, 21);
            this.emailTemplateCombo.TabIndex = 64;
            this.emailTemplateCombo.ValueMember = "Id";
            this.emailTemplateCombo.SelectionChangeCommitted += new System.EventHandler(this.emailTemplateCombo_SelectionChangeCommitted);
            // 
            // lorlaliaEmailTemplateBindingSource
            // 
            this.lorlaliaEmailTemplateBindingSource.DataMember = "LorlaliaEmailTemplate";
            this.lorlaliaEmailTemplateBindingSource.DataSource = this.groupedEmailSendingDataSet;
            // 
            // templateLabel
            // 
            this.templateLabel.Location = new System.Drawing.Point(220, 11);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(75, 13);
            this.templateLabel.TabIndex = 65;
            this.templateLabel.Text = "Email sablon:*";
            // 
            // CloseCheckBox
            // 
            this.CloseCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseCheckBox.AutoSize = true;
            this.CloseCheckBox.Location = new System.Drawing.Point(684, 10);
            this.CloseCheckBox.Name = "CloseCheckBox";
            this.CloseCheckBox.Size = new System.Drawing.Size(201, 17);
            this.CloseCheckBox.TabIndex = 7;
            this.CloseCheckBox.Text = "Sikeres művelet után ablak bezárása";
            this.CloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // categoryTableAdapter
            // 
            this.categoryTableAdapter.ClearBeforeFill = true;
            // 
            // addressBookItemBindingSource
            // 
            this.addressBookItemBindingSource.DataMember = "AddressBookItem";
            this.addressBookItemBindingSource.DataSource = this.emailAddressBookDataSet;
            // 
            // partnerChannelTableAdapter
            // 
            this.partnerChannelTableAdapter.ClearBeforeFill = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.sendPage);
            this.tabControl1.Controls.Add(this.showPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 567);
            this.tabControl1.TabIndex = 86;
            // 
            // sendPage
            // 
            this.sendPage.Controls.Add(this.splitContainer1);
            this.sendPage.Location = new System.Drawing.Point(4, 22);
            this.sendPage.Name = "sendPage";
            this.sendPage.Padding = new System.Windows.Forms.Padding(3);
            this.sendPage.Size = new System.Drawing.Size(976, 541);
            this.sendPage.TabIndex = 0;
            this.sendPage.Text = "Hírlevél küldés";
            this.sendPage.UseVisualStyleBackColor = true;
            // 
            // showPage
            // 
            this.showPage.Controls.Add(this.htmlEditor);
            this.showPage.Location = new System.Drawing.Point(4, 22);
            this.showPage.Name = "showPage";
            this.showPage.Padding = new System.Windows.Forms.Padding(3);
            this.showPage.Size = new System.Drawing.Size(384, 146);
            this.showPage.TabIndex = 1;
            this.showPage.Text = "Hírlevél nézet";
            this.showPage.UseVisualStyleBackColor = true;
            // 
            // htmlEditor
            // 
            this.htmlEditor.BackColor = System.Drawing.SystemColors.Control;
            this.htmlEditor.BodyBackgroundColor = System.Drawing.Color.White;
            this.htmlEditor.BodyHtml = null;
            this.htmlEditor.BodyText = null;
            this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditor.DocumentText = resources.GetString("htmlEditor.DocumentText");
            this.htmlEditor.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.htmlEditor.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.htmlEditor.FontSize = LiveSwitch.TextControl.FontSize.Three;
            this.htmlEditor.Html = null;
            this.htmlEditor.InnerHtml = null;
            this.htmlEditor.Location = new System.Drawing.Point(3, 3);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.ShowToolStrip = false;
            this.htmlEditor.Size = new System.Drawing.Size(378, 140);
            this.htmlEditor.TabIndex = 2;
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(221)))), ((int)(((byte)(199)))));
            this.FunctionPanel.Controls.Add(this.CloseCheckBox);
            this.FunctionPanel.Controls.Add(this.emailTemplateCombo);
            this.FunctionPanel.Controls.Add(this.templateLabel);
            this.FunctionPanel.Controls.Add(this.ButtonsPanel);
            this.FunctionPanel.Controls.Add(this.dueDateEdit);
            this.FunctionPanel.Controls.Add(this.FunctionSeparatorPanel);
            this.FunctionPanel.Controls.Add(this.duedateLabel);
            this.FunctionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FunctionPanel.Location = new System.Drawing.Point(0, 567);
            this.FunctionPanel.Name = "FunctionPanel";
            this.FunctionPanel.Size = new System.Drawing.Size(984, 39);
            this.FunctionPanel.TabIndex = 88;
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.ActionBtn);
            this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonsPanel.Location = new System.Drawing.Point(891, 1);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(93, 38);
            this.ButtonsPanel.TabIndex = 0;
            // 
            // ActionBtn
            // 
            this.ActionBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ActionBtn.Kind = Cobra.Custom.CButton.Kinds.Apply;
            this.ActionBtn.Location = new System.Drawing.Point(5, 4);
            this.ActionBtn.Name = "ActionBtn";
            this.ActionBtn.Size = new System.Drawing.Size(84, 30);
            this.ActionBtn.TabIndex = 0;
            this.ActionBtn.Click += new System.EventHandler(this.ActionBtn_Click);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.FunctionSeparatorPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FunctionSeparatorPanel.Location = new System.Drawing.Point(0, 0);
            this.FunctionSeparatorPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FunctionSeparatorPanel.Name = "FunctionSeparatorPanel";
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(984, 1);
            this.FunctionSeparatorPanel.TabIndex = 5;
            // 
            // ButtomPanel
            // 
            this.ButtomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtomPanel.Location = new System.Drawing.Point(0, 0);
            this.ButtomPanel.Name = "ButtomPanel";
            this.ButtomPanel.Size = new System.Drawing.Size(984, 606);
            this.ButtomPanel.TabIndex = 87;
            // 
            // lorlaliaEmailTemplateTableAdapter
            // 
            this.lorlaliaEmailTemplateTableAdapter.ClearBeforeFill = true;
            // 
            // GroupedEmailSending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.MinimumSize = new System.Drawing.Size(263, 94);
            this.Name = "GroupedEmailSending";
            this.Text = "Csoportos hírlevél küldés";
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addressBookBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressBookDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            this.dataGridToolStrip1.ResumeLayout(false);
            this.dataGridToolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.HelpGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.addressBookPage.ResumeLayout(false);
            this.addressBookPage.PerformLayout();
            this.partnerPage.ResumeLayout(false);
            this.partnerPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupedEmailSendingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerChannelBindingSource)).EndInit();
            this.importPage.ResumeLayout(false);
            this.importPage.PerformLayout();
            this.sablonPanel.ResumeLayout(false);
            this.sablonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaEmailTemplateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookItemBindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.sendPage.ResumeLayout(false);
            this.showPage.ResumeLayout(false);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
