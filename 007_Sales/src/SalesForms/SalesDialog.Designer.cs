namespace Sales.SalesForms
{
    partial class SalesDialog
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGroupBox = new System.Windows.Forms.GroupBox();
            this.valueDecimalEdit = new Cobra.Custom.DecimalEdit();
            this.salesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesDialogDataSet = new Sales.SalesForms.SalesDialogDataSet();
            this.valueLabel = new System.Windows.Forms.Label();
            this.salesUserCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesUserLabel = new System.Windows.Forms.Label();
            this.intiatedCombo = new Cobra.Custom.CComboBox();
            this.initatedLabel = new System.Windows.Forms.Label();
            this.dateEdit = new Cobra.Custom.DateEdit();
            this.rentDateLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.PartnerEdit = new Cobra.Conto.Partner.PartnerEdit();
            this.partnerLabel = new Cobra.Custom.TextLabel();
            this.voucherGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closingVoucherTextBox = new System.Windows.Forms.TextBox();
            this.statusTextLabel = new System.Windows.Forms.Label();
            this.referTextLabel = new System.Windows.Forms.Label();
            this.voucherLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ordinalTextLabel = new System.Windows.Forms.Label();
            this.ordinalLabel = new System.Windows.Forms.Label();
            this.closinDocuLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contactGroupBox = new System.Windows.Forms.GroupBox();
            this.contactTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.enailLabel = new System.Windows.Forms.Label();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.contactLabel = new System.Windows.Forms.Label();
            this.noteGroupBox = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.todoPage = new System.Windows.Forms.TabPage();
            this.todoBrowser = new Cobra.Custom.CBrowserGrid();
            this.dateColumn1 = new Cobra.Custom.DateColumn();
            this.namexColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deadlinexColumn = new Cobra.Custom.DateColumn();
            this.isClosedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.userIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTodoColumn = new Cobra.Custom.IdentityColumn();
            this.salesIdTodoColumn = new Cobra.Custom.IdentityColumn();
            this.salesTodoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.todoToolStrip = new Cobra.Custom.BrowserToolStrip();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.todoNoteTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.eventPage = new System.Windows.Forms.TabPage();
            this.eventBrowser = new Cobra.Custom.CBrowserGrid();
            this.dateColumn = new Cobra.Custom.DateColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEventColumn = new Cobra.Custom.IdentityColumn();
            this.salesIdEventColumn = new Cobra.Custom.IdentityColumn();
            this.salesEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.eventToolStrip = new Cobra.Custom.BrowserToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.notePanel = new System.Windows.Forms.Panel();
            this.eventTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.attechmentPage = new System.Windows.Forms.TabPage();
            this.attachmentsControl = new Cobra.Conto.Link.AttachmentsControl();
            this.statusPage = new System.Windows.Forms.TabPage();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.statusIdColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.changeDateColumn = new Cobra.Custom.DateColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.salesIdStatusColumn = new Cobra.Custom.IdentityColumn();
            this.salesStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.extraDataPage = new System.Windows.Forms.TabPage();
            this.extraDataPanel = new System.Windows.Forms.Panel();
            this.extraDataControl = new Lorlalia.Util.ExtraDataControl();
            this.contactEdit = new Cobra.Conto.Partner.ContactEdit();
            this.salesTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesTableAdapter();
            this.salesFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesFileTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesFileTableAdapter();
            this.salesEventTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesEventTableAdapter();
            this.salesTodoTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesTodoTableAdapter();
            this.salesStatusTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesStatusTableAdapter();
            this.contoUserTableAdapter = new Sales.SalesForms.SalesDialogDataSetTableAdapters.ContoUserTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.dataGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDialogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            this.voucherGroupBox.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contactGroupBox.SuspendLayout();
            this.noteGroupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.todoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.todoBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoToolStrip)).BeginInit();
            this.panel5.SuspendLayout();
            this.eventPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventToolStrip)).BeginInit();
            this.notePanel.SuspendLayout();
            this.attechmentPage.SuspendLayout();
            this.statusPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).BeginInit();
            this.extraDataPage.SuspendLayout();
            this.extraDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.contactEdit);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 433);
            this.FunctionPanel.Size = new System.Drawing.Size(884, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.contactEdit, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer1);
            this.DataPanel.Controls.Add(this.voucherGroupBox);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(884, 433);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(697, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(884, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(884, 472);
            // 
            // dataGroupBox
            // 
            this.dataGroupBox.Controls.Add(this.valueDecimalEdit);
            this.dataGroupBox.Controls.Add(this.valueLabel);
            this.dataGroupBox.Controls.Add(this.salesUserCombo);
            this.dataGroupBox.Controls.Add(this.salesUserLabel);
            this.dataGroupBox.Controls.Add(this.intiatedCombo);
            this.dataGroupBox.Controls.Add(this.initatedLabel);
            this.dataGroupBox.Controls.Add(this.dateEdit);
            this.dataGroupBox.Controls.Add(this.rentDateLabel);
            this.dataGroupBox.Controls.Add(this.subjectTextBox);
            this.dataGroupBox.Controls.Add(this.nameLabel);
            this.dataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGroupBox.Location = new System.Drawing.Point(0, 0);
            this.dataGroupBox.Name = "dataGroupBox";
            this.dataGroupBox.Size = new System.Drawing.Size(412, 150);
            this.dataGroupBox.TabIndex = 0;
            this.dataGroupBox.TabStop = false;
            // 
            // valueDecimalEdit
            // 
            this.valueDecimalEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.valueDecimalEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesBindingSource, "Value", true));
            this.valueDecimalEdit.Location = new System.Drawing.Point(103, 122);
            this.valueDecimalEdit.Name = "valueDecimalEdit";
            this.valueDecimalEdit.Size = new System.Drawing.Size(80, 21);
            this.valueDecimalEdit.TabIndex = 4;
            // 
            // salesBindingSource
            // 
            this.salesBindingSource.DataMember = "Sales";
            this.salesBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // salesDialogDataSet
            // 
            this.salesDialogDataSet.DataSetName = "SalesDialogDataSet";
            this.salesDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new System.Drawing.Point(6, 126);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(76, 13);
            this.valueLabel.TabIndex = 104;
            this.valueLabel.Text = "Ügylet értéke:";
            // 
            // salesUserCombo
            // 
            this.salesUserCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.salesUserCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.salesUserCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesBindingSource, "SalesUserId", true));
            this.salesUserCombo.DataSource = this.contoUserBindingSource;
            this.salesUserCombo.DisplayMember = "FullName";
            this.salesUserCombo.FormattingEnabled = true;
            this.salesUserCombo.Location = new System.Drawing.Point(103, 95);
            this.salesUserCombo.Name = "salesUserCombo";
            this.salesUserCombo.Size = new System.Drawing.Size(129, 21);
            this.salesUserCombo.TabIndex = 3;
            this.salesUserCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // salesUserLabel
            // 
            this.salesUserLabel.AutoSize = true;
            this.salesUserLabel.Location = new System.Drawing.Point(6, 98);
            this.salesUserLabel.Name = "salesUserLabel";
            this.salesUserLabel.Size = new System.Drawing.Size(59, 13);
            this.salesUserLabel.TabIndex = 107;
            this.salesUserLabel.Text = "Értékesítő:";
            // 
            // intiatedCombo
            // 
            this.intiatedCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.intiatedCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.intiatedCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesBindingSource, "InitiatedId", true));
            this.intiatedCombo.DisplayMember = "Name";
            this.intiatedCombo.FormattingEnabled = true;
            this.intiatedCombo.Location = new System.Drawing.Point(103, 68);
            this.intiatedCombo.Name = "intiatedCombo";
            this.intiatedCombo.Size = new System.Drawing.Size(129, 21);
            this.intiatedCombo.TabIndex = 2;
            this.intiatedCombo.ValueMember = "Id";
            // 
            // initatedLabel
            // 
            this.initatedLabel.AutoSize = true;
            this.initatedLabel.Location = new System.Drawing.Point(6, 71);
            this.initatedLabel.Name = "initatedLabel";
            this.initatedLabel.Size = new System.Drawing.Size(95, 13);
            this.initatedLabel.TabIndex = 103;
            this.initatedLabel.Text = "Kapcsolat forrás:*";
            // 
            // dateEdit
            // 
            this.dateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.dateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesBindingSource, "Date", true));
            this.dateEdit.Location = new System.Drawing.Point(103, 41);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Size = new System.Drawing.Size(80, 21);
            this.dateEdit.TabIndex = 1;
            // 
            // rentDateLabel
            // 
            this.rentDateLabel.AutoSize = true;
            this.rentDateLabel.Location = new System.Drawing.Point(6, 45);
            this.rentDateLabel.Name = "rentDateLabel";
            this.rentDateLabel.Size = new System.Drawing.Size(48, 13);
            this.rentDateLabel.TabIndex = 99;
            this.rentDateLabel.Text = "Dárum:*";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "Subject", true));
            this.subjectTextBox.Location = new System.Drawing.Point(103, 14);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(303, 21);
            this.subjectTextBox.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(6, 17);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Tárgy:*";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(227, 10);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(47, 13);
            this.statusLabel.TabIndex = 101;
            this.statusLabel.Text = "Státusz:";
            // 
            // PartnerEdit
            // 
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesBindingSource, "PartnerId", true));
            this.PartnerEdit.Location = new System.Drawing.Point(104, 14);
            this.PartnerEdit.Name = "PartnerEdit";
            this.PartnerEdit.Size = new System.Drawing.Size(302, 21);
            this.PartnerEdit.TabIndex = 0;
            // 
            // partnerLabel
            // 
            this.partnerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.partnerLabel.Location = new System.Drawing.Point(5, 16);
            this.partnerLabel.Name = "partnerLabel";
            this.partnerLabel.Size = new System.Drawing.Size(53, 13);
            this.partnerLabel.TabIndex = 56;
            this.partnerLabel.Text = "Partner:*";
            // 
            // voucherGroupBox
            // 
            this.voucherGroupBox.Controls.Add(this.label1);
            this.voucherGroupBox.Controls.Add(this.closingVoucherTextBox);
            this.voucherGroupBox.Controls.Add(this.statusTextLabel);
            this.voucherGroupBox.Controls.Add(this.referTextLabel);
            this.voucherGroupBox.Controls.Add(this.voucherLabel);
            this.voucherGroupBox.Controls.Add(this.textBox1);
            this.voucherGroupBox.Controls.Add(this.ordinalTextLabel);
            this.voucherGroupBox.Controls.Add(this.statusLabel);
            this.voucherGroupBox.Controls.Add(this.ordinalLabel);
            this.voucherGroupBox.Controls.Add(this.closinDocuLabel);
            this.voucherGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.voucherGroupBox.Location = new System.Drawing.Point(6, 0);
            this.voucherGroupBox.Name = "voucherGroupBox";
            this.voucherGroupBox.Size = new System.Drawing.Size(872, 54);
            this.voucherGroupBox.TabIndex = 104;
            this.voucherGroupBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(736, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "száma:";
            // 
            // closingVoucherTextBox
            // 
            this.closingVoucherTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "ClosingVoucher", true));
            this.closingVoucherTextBox.Location = new System.Drawing.Point(739, 25);
            this.closingVoucherTextBox.Name = "closingVoucherTextBox";
            this.closingVoucherTextBox.Size = new System.Drawing.Size(126, 21);
            this.closingVoucherTextBox.TabIndex = 108;
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.AutoSize = true;
            this.statusTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.statusTextLabel.Location = new System.Drawing.Point(227, 30);
            this.statusTextLabel.Name = "statusTextLabel";
            this.statusTextLabel.Size = new System.Drawing.Size(14, 16);
            this.statusTextLabel.TabIndex = 102;
            this.statusTextLabel.Text = "-";
            // 
            // referTextLabel
            // 
            this.referTextLabel.AutoSize = true;
            this.referTextLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "VoucherNum", true));
            this.referTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.referTextLabel.Location = new System.Drawing.Point(101, 30);
            this.referTextLabel.Name = "referTextLabel";
            this.referTextLabel.Size = new System.Drawing.Size(14, 16);
            this.referTextLabel.TabIndex = 3;
            this.referTextLabel.Text = "-";
            // 
            // voucherLabel
            // 
            this.voucherLabel.AutoSize = true;
            this.voucherLabel.Location = new System.Drawing.Point(101, 10);
            this.voucherLabel.Name = "voucherLabel";
            this.voucherLabel.Size = new System.Drawing.Size(87, 13);
            this.voucherLabel.TabIndex = 2;
            this.voucherLabel.Text = "Referenciaszám:";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "ClosingDocument", true));
            this.textBox1.Location = new System.Drawing.Point(419, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(314, 21);
            this.textBox1.TabIndex = 107;
            // 
            // ordinalTextLabel
            // 
            this.ordinalTextLabel.AutoSize = true;
            this.ordinalTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ordinalTextLabel.Location = new System.Drawing.Point(6, 30);
            this.ordinalTextLabel.Name = "ordinalTextLabel";
            this.ordinalTextLabel.Size = new System.Drawing.Size(14, 16);
            this.ordinalTextLabel.TabIndex = 1;
            this.ordinalTextLabel.Text = "-";
            // 
            // ordinalLabel
            // 
            this.ordinalLabel.AutoSize = true;
            this.ordinalLabel.Location = new System.Drawing.Point(6, 10);
            this.ordinalLabel.Name = "ordinalLabel";
            this.ordinalLabel.Size = new System.Drawing.Size(51, 13);
            this.ordinalLabel.TabIndex = 0;
            this.ordinalLabel.Text = "Sorszám:";
            // 
            // closinDocuLabel
            // 
            this.closinDocuLabel.AutoSize = true;
            this.closinDocuLabel.Location = new System.Drawing.Point(416, 10);
            this.closinDocuLabel.Name = "closinDocuLabel";
            this.closinDocuLabel.Size = new System.Drawing.Size(106, 13);
            this.closinDocuLabel.TabIndex = 106;
            this.closinDocuLabel.Text = "Záró bizonylat neve:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "Description", true));
            this.descriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionTextBox.Location = new System.Drawing.Point(3, 17);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextBox.Size = new System.Drawing.Size(406, 80);
            this.descriptionTextBox.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(6, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.contactGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.noteGroupBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.splitContainer1.Size = new System.Drawing.Size(872, 373);
            this.splitContainer1.SplitterDistance = 412;
            this.splitContainer1.TabIndex = 106;
            // 
            // contactGroupBox
            // 
            this.contactGroupBox.Controls.Add(this.contactTextBox);
            this.contactGroupBox.Controls.Add(this.emailTextBox);
            this.contactGroupBox.Controls.Add(this.enailLabel);
            this.contactGroupBox.Controls.Add(this.phoneTextBox);
            this.contactGroupBox.Controls.Add(this.phoneLabel);
            this.contactGroupBox.Controls.Add(this.contactLabel);
            this.contactGroupBox.Controls.Add(this.PartnerEdit);
            this.contactGroupBox.Controls.Add(this.partnerLabel);
            this.contactGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contactGroupBox.Location = new System.Drawing.Point(0, 150);
            this.contactGroupBox.Name = "contactGroupBox";
            this.contactGroupBox.Size = new System.Drawing.Size(412, 123);
            this.contactGroupBox.TabIndex = 1;
            this.contactGroupBox.TabStop = false;
            // 
            // contactTextBox
            // 
            this.contactTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "ContactName", true));
            this.contactTextBox.Location = new System.Drawing.Point(103, 41);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Size = new System.Drawing.Size(180, 21);
            this.contactTextBox.TabIndex = 2;
            // 
            // emailTextBox
            // 
            this.emailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "Email", true));
            this.emailTextBox.Location = new System.Drawing.Point(141, 95);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(142, 21);
            this.emailTextBox.TabIndex = 4;
            // 
            // enailLabel
            // 
            this.enailLabel.AutoSize = true;
            this.enailLabel.Location = new System.Drawing.Point(100, 98);
            this.enailLabel.Name = "enailLabel";
            this.enailLabel.Size = new System.Drawing.Size(35, 13);
            this.enailLabel.TabIndex = 4;
            this.enailLabel.Text = "Email:";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesBindingSource, "Phone", true));
            this.phoneTextBox.Location = new System.Drawing.Point(183, 68);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(100, 21);
            this.phoneTextBox.TabIndex = 3;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(100, 71);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(47, 13);
            this.phoneLabel.TabIndex = 2;
            this.phoneLabel.Text = "Telefon:";
            // 
            // contactLabel
            // 
            this.contactLabel.AutoSize = true;
            this.contactLabel.Location = new System.Drawing.Point(5, 44);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Size = new System.Drawing.Size(48, 13);
            this.contactLabel.TabIndex = 0;
            this.contactLabel.Text = "Kontakt:";
            // 
            // noteGroupBox
            // 
            this.noteGroupBox.Controls.Add(this.descriptionTextBox);
            this.noteGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.noteGroupBox.Location = new System.Drawing.Point(0, 273);
            this.noteGroupBox.Name = "noteGroupBox";
            this.noteGroupBox.Size = new System.Drawing.Size(412, 100);
            this.noteGroupBox.TabIndex = 2;
            this.noteGroupBox.TabStop = false;
            this.noteGroupBox.Text = "Megjegyzés";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.todoPage);
            this.tabControl1.Controls.Add(this.eventPage);
            this.tabControl1.Controls.Add(this.attechmentPage);
            this.tabControl1.Controls.Add(this.statusPage);
            this.tabControl1.Controls.Add(this.extraDataPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(453, 367);
            this.tabControl1.TabIndex = 0;
            // 
            // todoPage
            // 
            this.todoPage.Controls.Add(this.todoBrowser);
            this.todoPage.Controls.Add(this.panel7);
            this.todoPage.Controls.Add(this.todoToolStrip);
            this.todoPage.Controls.Add(this.panel3);
            this.todoPage.Controls.Add(this.panel5);
            this.todoPage.Location = new System.Drawing.Point(4, 22);
            this.todoPage.Name = "todoPage";
            this.todoPage.Padding = new System.Windows.Forms.Padding(3);
            this.todoPage.Size = new System.Drawing.Size(445, 341);
            this.todoPage.TabIndex = 0;
            this.todoPage.Text = "Teendők";
            this.todoPage.UseVisualStyleBackColor = true;
            // 
            // todoBrowser
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.todoBrowser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.todoBrowser.AutoGenerateColumns = false;
            this.todoBrowser.BackgroundColor = System.Drawing.Color.White;
            this.todoBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.todoBrowser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.todoBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.todoBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateColumn1,
            this.namexColumn1,
            this.deadlinexColumn,
            this.isClosedColumn,
            this.userIdDataGridViewTextBoxColumn,
            this.idTodoColumn,
            this.salesIdTodoColumn});
            this.todoBrowser.DataSource = this.salesTodoBindingSource;
            this.todoBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoBrowser.Location = new System.Drawing.Point(3, 3);
            this.todoBrowser.MultiSelect = false;
            this.todoBrowser.Name = "todoBrowser";
            this.todoBrowser.ShowDelete = false;
            this.todoBrowser.ShowRefresh = false;
            this.todoBrowser.Size = new System.Drawing.Size(439, 231);
            this.todoBrowser.TabIndex = 10;
            this.todoBrowser.RecInsertCommand += new System.EventHandler(this.todoBrowser_RecInsertCommand);
            this.todoBrowser.RecOpenCommand += new System.EventHandler(this.todoBrowser_RecOpenCommand);
            // 
            // dateColumn1
            // 
            this.dateColumn1.DataPropertyName = "Date";
            this.dateColumn1.HeaderText = "Dátum";
            this.dateColumn1.Name = "dateColumn1";
            this.dateColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dateColumn1.Width = 70;
            // 
            // namexColumn1
            // 
            this.namexColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.namexColumn1.DataPropertyName = "Name";
            this.namexColumn1.HeaderText = "Megnevezés";
            this.namexColumn1.Name = "namexColumn1";
            // 
            // deadlinexColumn
            // 
            this.deadlinexColumn.DataPropertyName = "Deadline";
            this.deadlinexColumn.HeaderText = "Határidő";
            this.deadlinexColumn.Name = "deadlinexColumn";
            this.deadlinexColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.deadlinexColumn.Width = 70;
            // 
            // isClosedColumn
            // 
            this.isClosedColumn.DataPropertyName = "IsClosed";
            this.isClosedColumn.HeaderText = "L";
            this.isClosedColumn.Name = "isClosedColumn";
            this.isClosedColumn.ToolTipText = "Lezárt";
            this.isClosedColumn.Width = 30;
            // 
            // userIdDataGridViewTextBoxColumn
            // 
            this.userIdDataGridViewTextBoxColumn.DataPropertyName = "UserId";
            this.userIdDataGridViewTextBoxColumn.HeaderText = "UserId";
            this.userIdDataGridViewTextBoxColumn.Name = "userIdDataGridViewTextBoxColumn";
            this.userIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTodoColumn
            // 
            this.idTodoColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idTodoColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.idTodoColumn.HeaderText = "Id";
            this.idTodoColumn.Name = "idTodoColumn";
            this.idTodoColumn.ReadOnly = true;
            this.idTodoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idTodoColumn.Visible = false;
            this.idTodoColumn.Width = 35;
            // 
            // salesIdTodoColumn
            // 
            this.salesIdTodoColumn.DataPropertyName = "SalesId";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesIdTodoColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.salesIdTodoColumn.HeaderText = "SalesId";
            this.salesIdTodoColumn.Name = "salesIdTodoColumn";
            this.salesIdTodoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.salesIdTodoColumn.Visible = false;
            this.salesIdTodoColumn.Width = 35;
            // 
            // salesTodoBindingSource
            // 
            this.salesTodoBindingSource.DataMember = "SalesTodo";
            this.salesTodoBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 234);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(439, 1);
            this.panel7.TabIndex = 9;
            // 
            // todoToolStrip
            // 
            this.todoToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.todoToolStrip.BrowserGrid = this.todoBrowser;
            this.todoToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.todoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.todoToolStrip.Location = new System.Drawing.Point(3, 235);
            this.todoToolStrip.Name = "todoToolStrip";
            this.todoToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.todoToolStrip.Size = new System.Drawing.Size(439, 25);
            this.todoToolStrip.TabIndex = 8;
            this.todoToolStrip.Text = "browserToolStrip3";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 260);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(439, 1);
            this.panel3.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.todoNoteTextBox);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 261);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.panel5.Size = new System.Drawing.Size(439, 77);
            this.panel5.TabIndex = 11;
            // 
            // todoNoteTextBox
            // 
            this.todoNoteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesTodoBindingSource, "Note", true));
            this.todoNoteTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.todoNoteTextBox.Location = new System.Drawing.Point(0, 22);
            this.todoNoteTextBox.Multiline = true;
            this.todoNoteTextBox.Name = "todoNoteTextBox";
            this.todoNoteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.todoNoteTextBox.Size = new System.Drawing.Size(439, 49);
            this.todoNoteTextBox.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-1, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Leírás:";
            // 
            // eventPage
            // 
            this.eventPage.Controls.Add(this.eventBrowser);
            this.eventPage.Controls.Add(this.panel2);
            this.eventPage.Controls.Add(this.eventToolStrip);
            this.eventPage.Controls.Add(this.panel1);
            this.eventPage.Controls.Add(this.notePanel);
            this.eventPage.Location = new System.Drawing.Point(4, 22);
            this.eventPage.Name = "eventPage";
            this.eventPage.Padding = new System.Windows.Forms.Padding(3);
            this.eventPage.Size = new System.Drawing.Size(445, 341);
            this.eventPage.TabIndex = 1;
            this.eventPage.Text = "Események";
            this.eventPage.UseVisualStyleBackColor = true;
            // 
            // eventBrowser
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.eventBrowser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.eventBrowser.AutoGenerateColumns = false;
            this.eventBrowser.BackgroundColor = System.Drawing.Color.White;
            this.eventBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.eventBrowser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.eventBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateColumn,
            this.nameColumn,
            this.categoryNameColumn,
            this.idEventColumn,
            this.salesIdEventColumn});
            this.eventBrowser.DataSource = this.salesEventBindingSource;
            this.eventBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventBrowser.Location = new System.Drawing.Point(3, 3);
            this.eventBrowser.MultiSelect = false;
            this.eventBrowser.Name = "eventBrowser";
            this.eventBrowser.ShowDelete = false;
            this.eventBrowser.ShowRefresh = false;
            this.eventBrowser.Size = new System.Drawing.Size(439, 231);
            this.eventBrowser.TabIndex = 9;
            this.eventBrowser.RecInsertCommand += new System.EventHandler(this.eventBrowser_RecInsertCommand);
            this.eventBrowser.RecOpenCommand += new System.EventHandler(this.eventBrowser_RecOpenCommand);
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.HeaderText = "Dátum";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dateColumn.Width = 70;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // categoryNameColumn
            // 
            this.categoryNameColumn.DataPropertyName = "CategoryName";
            this.categoryNameColumn.HeaderText = "Kategória";
            this.categoryNameColumn.Name = "categoryNameColumn";
            // 
            // idEventColumn
            // 
            this.idEventColumn.DataPropertyName = "Id";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idEventColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.idEventColumn.HeaderText = "Id";
            this.idEventColumn.Name = "idEventColumn";
            this.idEventColumn.ReadOnly = true;
            this.idEventColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idEventColumn.Visible = false;
            this.idEventColumn.Width = 35;
            // 
            // salesIdEventColumn
            // 
            this.salesIdEventColumn.DataPropertyName = "SalesId";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesIdEventColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.salesIdEventColumn.HeaderText = "SalesId";
            this.salesIdEventColumn.Name = "salesIdEventColumn";
            this.salesIdEventColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.salesIdEventColumn.Visible = false;
            this.salesIdEventColumn.Width = 35;
            // 
            // salesEventBindingSource
            // 
            this.salesEventBindingSource.DataMember = "SalesEvent";
            this.salesEventBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 234);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(439, 1);
            this.panel2.TabIndex = 8;
            // 
            // eventToolStrip
            // 
            this.eventToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.eventToolStrip.BrowserGrid = this.eventBrowser;
            this.eventToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.eventToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eventToolStrip.Location = new System.Drawing.Point(3, 235);
            this.eventToolStrip.Name = "eventToolStrip";
            this.eventToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.eventToolStrip.Size = new System.Drawing.Size(439, 25);
            this.eventToolStrip.TabIndex = 7;
            this.eventToolStrip.Text = "browserToolStrip2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 1);
            this.panel1.TabIndex = 11;
            // 
            // notePanel
            // 
            this.notePanel.Controls.Add(this.eventTextBox);
            this.notePanel.Controls.Add(this.label7);
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notePanel.Location = new System.Drawing.Point(3, 261);
            this.notePanel.Name = "notePanel";
            this.notePanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.notePanel.Size = new System.Drawing.Size(439, 77);
            this.notePanel.TabIndex = 10;
            // 
            // eventTextBox
            // 
            this.eventTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesEventBindingSource, "Description", true));
            this.eventTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.eventTextBox.Location = new System.Drawing.Point(0, 22);
            this.eventTextBox.Multiline = true;
            this.eventTextBox.Name = "eventTextBox";
            this.eventTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.eventTextBox.Size = new System.Drawing.Size(439, 49);
            this.eventTextBox.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-1, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Esemény:";
            // 
            // attechmentPage
            // 
            this.attechmentPage.Controls.Add(this.attachmentsControl);
            this.attechmentPage.Location = new System.Drawing.Point(4, 22);
            this.attechmentPage.Name = "attechmentPage";
            this.attechmentPage.Size = new System.Drawing.Size(14, 80);
            this.attechmentPage.TabIndex = 2;
            this.attechmentPage.Text = "Csatolmányok";
            this.attechmentPage.UseVisualStyleBackColor = true;
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowDrop = true;
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 0);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(14, 80);
            this.attachmentsControl.TabIndex = 3;
            // 
            // statusPage
            // 
            this.statusPage.Controls.Add(this.Browser);
            this.statusPage.Location = new System.Drawing.Point(4, 22);
            this.statusPage.Name = "statusPage";
            this.statusPage.Size = new System.Drawing.Size(14, 80);
            this.statusPage.TabIndex = 3;
            this.statusPage.Text = "Státusz változások";
            this.statusPage.UseVisualStyleBackColor = true;
            // 
            // Browser
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusIdColumn,
            this.changeDateColumn,
            this.idColumn,
            this.salesIdStatusColumn});
            this.Browser.DataSource = this.salesStatusBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(14, 80);
            this.Browser.TabIndex = 10;
            // 
            // statusIdColumn
            // 
            this.statusIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.statusIdColumn.DataPropertyName = "StatusId";
            this.statusIdColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.statusIdColumn.DisplayStyleForCurrentCellOnly = true;
            this.statusIdColumn.HeaderText = "Új státusz";
            this.statusIdColumn.Name = "statusIdColumn";
            this.statusIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.statusIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // changeDateColumn
            // 
            this.changeDateColumn.DataPropertyName = "ChangeDate";
            this.changeDateColumn.HeaderText = "Státuszváltás ideje";
            this.changeDateColumn.Name = "changeDateColumn";
            this.changeDateColumn.Width = 150;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 35;
            // 
            // salesIdStatusColumn
            // 
            this.salesIdStatusColumn.DataPropertyName = "SalesId";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesIdStatusColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.salesIdStatusColumn.HeaderText = "SalesId";
            this.salesIdStatusColumn.Name = "salesIdStatusColumn";
            this.salesIdStatusColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.salesIdStatusColumn.Visible = false;
            this.salesIdStatusColumn.Width = 35;
            // 
            // salesStatusBindingSource
            // 
            this.salesStatusBindingSource.DataMember = "SalesStatus";
            this.salesStatusBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // extraDataPage
            // 
            this.extraDataPage.Controls.Add(this.extraDataPanel);
            this.extraDataPage.Location = new System.Drawing.Point(4, 22);
            this.extraDataPage.Name = "extraDataPage";
            this.extraDataPage.Size = new System.Drawing.Size(14, 80);
            this.extraDataPage.TabIndex = 4;
            this.extraDataPage.Text = "Egyedi adatok";
            this.extraDataPage.UseVisualStyleBackColor = true;
            // 
            // extraDataPanel
            // 
            this.extraDataPanel.Controls.Add(this.extraDataControl);
            this.extraDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraDataPanel.Location = new System.Drawing.Point(0, 0);
            this.extraDataPanel.Name = "extraDataPanel";
            this.extraDataPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.extraDataPanel.Size = new System.Drawing.Size(14, 80);
            this.extraDataPanel.TabIndex = 4;
            // 
            // extraDataControl
            // 
            this.extraDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraDataControl.Location = new System.Drawing.Point(0, 6);
            this.extraDataControl.Name = "extraDataControl";
            this.extraDataControl.Size = new System.Drawing.Size(14, 74);
            this.extraDataControl.TabIndex = 3;
            // 
            // contactEdit
            // 
            this.contactEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.contactEdit.Location = new System.Drawing.Point(599, 10);
            this.contactEdit.Name = "contactEdit";
            this.contactEdit.Size = new System.Drawing.Size(92, 21);
            this.contactEdit.TabIndex = 0;
            this.contactEdit.Visible = false;
            // 
            // salesTableAdapter
            // 
            this.salesTableAdapter.ClearBeforeFill = true;
            // 
            // salesFileBindingSource
            // 
            this.salesFileBindingSource.DataMember = "SalesFile";
            this.salesFileBindingSource.DataSource = this.salesDialogDataSet;
            // 
            // salesFileTableAdapter
            // 
            this.salesFileTableAdapter.ClearBeforeFill = true;
            // 
            // salesEventTableAdapter
            // 
            this.salesEventTableAdapter.ClearBeforeFill = true;
            // 
            // salesTodoTableAdapter
            // 
            this.salesTodoTableAdapter.ClearBeforeFill = true;
            // 
            // salesStatusTableAdapter
            // 
            this.salesStatusTableAdapter.ClearBeforeFill = true;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // SalesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 527);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "SalesDialog";
            this.Text = "Értékesítési adat";
            this.Load += new System.EventHandler(this.SalesDialog_Load);
            this.Shown += new System.EventHandler(this.SalesDialog_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.dataGroupBox.ResumeLayout(false);
            this.dataGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesDialogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            this.voucherGroupBox.ResumeLayout(false);
            this.voucherGroupBox.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contactGroupBox.ResumeLayout(false);
            this.contactGroupBox.PerformLayout();
            this.noteGroupBox.ResumeLayout(false);
            this.noteGroupBox.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.todoPage.ResumeLayout(false);
            this.todoPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.todoBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoToolStrip)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.eventPage.ResumeLayout(false);
            this.eventPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventToolStrip)).EndInit();
            this.notePanel.ResumeLayout(false);
            this.notePanel.PerformLayout();
            this.attechmentPage.ResumeLayout(false);
            this.statusPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).EndInit();
            this.extraDataPage.ResumeLayout(false);
            this.extraDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox dataGroupBox;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.BindingSource salesBindingSource;
        private SalesDialogDataSet salesDialogDataSet;
        private System.Windows.Forms.Label nameLabel;
        private Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesTableAdapter salesTableAdapter;
        private Cobra.Custom.TextLabel partnerLabel;
        private Cobra.Conto.Partner.PartnerEdit PartnerEdit;
        private System.Windows.Forms.BindingSource salesFileBindingSource;
        private Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesFileTableAdapter salesFileTableAdapter;
        private Cobra.Custom.DateEdit dateEdit;
        private System.Windows.Forms.Label rentDateLabel;
        private System.Windows.Forms.Label statusLabel;
        private Cobra.Custom.CComboBox intiatedCombo;
        private System.Windows.Forms.Label initatedLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.GroupBox voucherGroupBox;
        private System.Windows.Forms.Label referTextLabel;
        private System.Windows.Forms.Label voucherLabel;
        private System.Windows.Forms.Label ordinalTextLabel;
        private System.Windows.Forms.Label ordinalLabel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage todoPage;
        private System.Windows.Forms.TabPage eventPage;
        private System.Windows.Forms.TabPage attechmentPage;
        private Cobra.Conto.Link.AttachmentsControl attachmentsControl;
        private Cobra.Custom.CBrowserGrid todoBrowser;
        private System.Windows.Forms.Panel panel7;
        private Cobra.Custom.BrowserToolStrip todoToolStrip;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox todoNoteTextBox;
        private System.Windows.Forms.Label label8;
        private Cobra.Custom.CBrowserGrid eventBrowser;
        private System.Windows.Forms.Panel panel2;
        private Cobra.Custom.BrowserToolStrip eventToolStrip;
        private System.Windows.Forms.Panel notePanel;
        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.Label label7;
        private Cobra.Conto.Partner.ContactEdit contactEdit;
        private System.Windows.Forms.GroupBox contactGroupBox;
        private System.Windows.Forms.TextBox contactTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label enailLabel;
        private System.Windows.Forms.TextBox phoneTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label contactLabel;
        private System.Windows.Forms.GroupBox noteGroupBox;






        private System.Windows.Forms.BindingSource salesTodoBindingSource;

        private System.Windows.Forms.BindingSource salesEventBindingSource;

        private Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesEventTableAdapter salesEventTableAdapter;
        private Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesTodoTableAdapter salesTodoTableAdapter;
        private Cobra.Custom.DateColumn dateColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn namexColumn1;
        private Cobra.Custom.DateColumn deadlinexColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isClosedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIdDataGridViewTextBoxColumn;
        private Cobra.Custom.IdentityColumn idTodoColumn;
        private Cobra.Custom.IdentityColumn salesIdTodoColumn;
        private Cobra.Custom.DateColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryNameColumn;
        private Cobra.Custom.IdentityColumn idEventColumn;
        private Cobra.Custom.IdentityColumn salesIdEventColumn;
        private System.Windows.Forms.TabPage statusPage;
        private Cobra.Custom.DecimalEdit valueDecimalEdit;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label statusTextLabel;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.BindingSource salesStatusBindingSource;
        private Sales.SalesForms.SalesDialogDataSetTableAdapters.SalesStatusTableAdapter salesStatusTableAdapter;
        private Cobra.Custom.DateColumn chamgeDateColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn statusIdColumn;
        private Cobra.Custom.DateColumn changeDateColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private Cobra.Custom.IdentityColumn salesIdStatusColumn;
        private Cobra.Custom.CComboBox salesUserCombo;
        private System.Windows.Forms.Label salesUserLabel;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private Sales.SalesForms.SalesDialogDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox closingVoucherTextBox;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label closinDocuLabel;
        private System.Windows.Forms.TabPage extraDataPage;
        private Lorlalia.Util.ExtraDataControl extraDataControl;
        private System.Windows.Forms.Panel extraDataPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
    }
}
