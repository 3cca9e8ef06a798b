namespace Sales.SalesForms
{
    partial class EvaluationDialog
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.leftGroupBox = new System.Windows.Forms.GroupBox();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new Cobra.Custom.DecimalColumn();
            this.resultColumn = new Cobra.Custom.DecimalColumn();
            this.resultPercentColumn = new Cobra.Custom.DecimalColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processingResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.evaluationDataSet = new Sales.SalesForms.EvaluationDataSet();
            this.FiltersPanel = new System.Windows.Forms.Panel();
            this.selesmanGroupBox = new System.Windows.Forms.GroupBox();
            this.userCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesmanCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.valueRadioBtn = new System.Windows.Forms.RadioButton();
            this.quantityRadioBtn = new System.Windows.Forms.RadioButton();
            this.rentDateLabel = new System.Windows.Forms.Label();
            this.toDateEdit = new Cobra.Custom.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.fromDateEdit = new Cobra.Custom.DateEdit();
            this.SepPanel2 = new System.Windows.Forms.Panel();
            this.browserTools = new Cobra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.colorSelectBtn = new System.Windows.Forms.ToolStripButton();
            this.SepPanel = new System.Windows.Forms.Panel();
            this.rightGroupBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.Percent20Label = new System.Windows.Forms.Label();
            this.Percent40Label = new System.Windows.Forms.Label();
            this.Percent60Label = new System.Windows.Forms.Label();
            this.Percent80Label = new System.Windows.Forms.Label();
            this.Percent100Label = new System.Windows.Forms.Label();
            this.Line100 = new System.Windows.Forms.Panel();
            this.Line90 = new System.Windows.Forms.Panel();
            this.Line80 = new System.Windows.Forms.Panel();
            this.Line70 = new System.Windows.Forms.Panel();
            this.Line60 = new System.Windows.Forms.Panel();
            this.Line50 = new System.Windows.Forms.Panel();
            this.Line40 = new System.Windows.Forms.Panel();
            this.Line30 = new System.Windows.Forms.Panel();
            this.Line20 = new System.Windows.Forms.Panel();
            this.Line10 = new System.Windows.Forms.Panel();
            this.LineYPanel = new System.Windows.Forms.Panel();
            this.LineXPanel = new System.Windows.Forms.Panel();
            this.HeaderLlabel = new System.Windows.Forms.Label();
            this.printBtnPanel = new System.Windows.Forms.Panel();
            this.toClipboardBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.valueQuantityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.valueQuantityTableAdapter = new Sales.SalesForms.EvaluationDataSetTableAdapters.ValueQuantityTableAdapter();
            this.contoUserTableAdapter = new Sales.SalesForms.EvaluationDataSetTableAdapters.ContoUserTableAdapter();
            this.MainPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.leftGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processingResultBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evaluationDataSet)).BeginInit();
            this.FiltersPanel.SuspendLayout();
            this.selesmanGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserTools)).BeginInit();
            this.browserTools.SuspendLayout();
            this.rightGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.printBtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueQuantityBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.splitContainer1);
            this.MainPanel.Size = new System.Drawing.Size(895, 475);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.leftGroupBox);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6, 0, 3, 6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rightGroupBox);
            this.splitContainer1.Panel2.Controls.Add(this.printBtnPanel);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3, 0, 6, 6);
            this.splitContainer1.Size = new System.Drawing.Size(895, 475);
            this.splitContainer1.SplitterDistance = 334;
            this.splitContainer1.TabIndex = 4;
            // 
            // leftGroupBox
            // 
            this.leftGroupBox.Controls.Add(this.Browser);
            this.leftGroupBox.Controls.Add(this.FiltersPanel);
            this.leftGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftGroupBox.Location = new System.Drawing.Point(6, 0);
            this.leftGroupBox.Name = "leftGroupBox";
            this.leftGroupBox.Size = new System.Drawing.Size(325, 469);
            this.leftGroupBox.TabIndex = 3;
            this.leftGroupBox.TabStop = false;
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
            this.nameColumn,
            this.totalColumn,
            this.resultColumn,
            this.resultPercentColumn,
            this.colorColumn});
            this.Browser.DataSource = this.processingResultBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(3, 17);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ReadOnly = true;
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.Size = new System.Drawing.Size(319, 297);
            this.Browser.TabIndex = 2;
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = "Total";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.totalColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.totalColumn.HeaderText = "Összesen";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.ReadOnly = true;
            this.totalColumn.Visible = false;
            this.totalColumn.Width = 85;
            // 
            // resultColumn
            // 
            this.resultColumn.DataPropertyName = "Result";
            this.resultColumn.Decimals = 0;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.resultColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.resultColumn.HeaderText = "Aktuális érték";
            this.resultColumn.Name = "resultColumn";
            this.resultColumn.ReadOnly = true;
            this.resultColumn.Width = 85;
            // 
            // resultPercentColumn
            // 
            this.resultPercentColumn.DataPropertyName = "ResultPercent";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.resultPercentColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.resultPercentColumn.HeaderText = "[%]";
            this.resultPercentColumn.Name = "resultPercentColumn";
            this.resultPercentColumn.ReadOnly = true;
            this.resultPercentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.resultPercentColumn.Width = 54;
            // 
            // colorColumn
            // 
            this.colorColumn.DataPropertyName = "Color";
            this.colorColumn.HeaderText = "Szín";
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.ReadOnly = true;
            this.colorColumn.Width = 33;
            // 
            // processingResultBindingSource
            // 
            this.processingResultBindingSource.DataMember = "ProcessingResult";
            this.processingResultBindingSource.DataSource = this.evaluationDataSet;
            // 
            // evaluationDataSet
            // 
            this.evaluationDataSet.DataSetName = "EvaluationDataSet";
            this.evaluationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FiltersPanel
            // 
            this.FiltersPanel.Controls.Add(this.selesmanGroupBox);
            this.FiltersPanel.Controls.Add(this.groupBox);
            this.FiltersPanel.Controls.Add(this.rentDateLabel);
            this.FiltersPanel.Controls.Add(this.toDateEdit);
            this.FiltersPanel.Controls.Add(this.label1);
            this.FiltersPanel.Controls.Add(this.fromDateEdit);
            this.FiltersPanel.Controls.Add(this.SepPanel2);
            this.FiltersPanel.Controls.Add(this.browserTools);
            this.FiltersPanel.Controls.Add(this.SepPanel);
            this.FiltersPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FiltersPanel.Location = new System.Drawing.Point(3, 314);
            this.FiltersPanel.Name = "FiltersPanel";
            this.FiltersPanel.Size = new System.Drawing.Size(319, 152);
            this.FiltersPanel.TabIndex = 0;
            // 
            // selesmanGroupBox
            // 
            this.selesmanGroupBox.Controls.Add(this.userCombo);
            this.selesmanGroupBox.Controls.Add(this.salesmanCheckBox);
            this.selesmanGroupBox.Location = new System.Drawing.Point(143, 61);
            this.selesmanGroupBox.Name = "selesmanGroupBox";
            this.selesmanGroupBox.Size = new System.Drawing.Size(159, 67);
            this.selesmanGroupBox.TabIndex = 123;
            this.selesmanGroupBox.TabStop = false;
            // 
            // userCombo
            // 
            this.userCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.userCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.userCombo.DataSource = this.contoUserBindingSource;
            this.userCombo.DisplayMember = "FullName";
            this.userCombo.Enabled = false;
            this.userCombo.FormattingEnabled = true;
            this.userCombo.Location = new System.Drawing.Point(6, 38);
            this.userCombo.Name = "userCombo";
            this.userCombo.Size = new System.Drawing.Size(137, 21);
            this.userCombo.TabIndex = 110;
            this.userCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.evaluationDataSet;
            // 
            // salesmanCheckBox
            // 
            this.salesmanCheckBox.AutoSize = true;
            this.salesmanCheckBox.Location = new System.Drawing.Point(6, 13);
            this.salesmanCheckBox.Name = "salesmanCheckBox";
            this.salesmanCheckBox.Size = new System.Drawing.Size(113, 17);
            this.salesmanCheckBox.TabIndex = 0;
            this.salesmanCheckBox.Text = "Értékesítő szerint:";
            this.salesmanCheckBox.UseVisualStyleBackColor = true;
            this.salesmanCheckBox.CheckedChanged += new System.EventHandler(this.salesmanCheckBox_CheckedChanged);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.valueRadioBtn);
            this.groupBox.Controls.Add(this.quantityRadioBtn);
            this.groupBox.Location = new System.Drawing.Point(6, 60);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(131, 68);
            this.groupBox.TabIndex = 122;
            this.groupBox.TabStop = false;
            // 
            // valueRadioBtn
            // 
            this.valueRadioBtn.AutoSize = true;
            this.valueRadioBtn.Checked = true;
            this.valueRadioBtn.Location = new System.Drawing.Point(6, 13);
            this.valueRadioBtn.Name = "valueRadioBtn";
            this.valueRadioBtn.Size = new System.Drawing.Size(85, 17);
            this.valueRadioBtn.TabIndex = 104;
            this.valueRadioBtn.TabStop = true;
            this.valueRadioBtn.Text = "Érték szerint";
            this.valueRadioBtn.UseVisualStyleBackColor = true;
            this.valueRadioBtn.CheckedChanged += new System.EventHandler(this.valueRadioBtn_CheckedChanged);
            // 
            // quantityRadioBtn
            // 
            this.quantityRadioBtn.AutoSize = true;
            this.quantityRadioBtn.Location = new System.Drawing.Point(6, 40);
            this.quantityRadioBtn.Name = "quantityRadioBtn";
            this.quantityRadioBtn.Size = new System.Drawing.Size(111, 17);
            this.quantityRadioBtn.TabIndex = 105;
            this.quantityRadioBtn.Text = "Mennyiség szerint";
            this.quantityRadioBtn.UseVisualStyleBackColor = true;
            // 
            // rentDateLabel
            // 
            this.rentDateLabel.AutoSize = true;
            this.rentDateLabel.Location = new System.Drawing.Point(3, 37);
            this.rentDateLabel.Name = "rentDateLabel";
            this.rentDateLabel.Size = new System.Drawing.Size(48, 13);
            this.rentDateLabel.TabIndex = 102;
            this.rentDateLabel.Text = "Időszak:";
            // 
            // toDateEdit
            // 
            this.toDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.toDateEdit.Location = new System.Drawing.Point(157, 33);
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Size = new System.Drawing.Size(80, 21);
            this.toDateEdit.TabIndex = 101;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(140, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "-";
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.fromDateEdit.Location = new System.Drawing.Point(57, 33);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Size = new System.Drawing.Size(80, 21);
            this.fromDateEdit.TabIndex = 100;
            // 
            // SepPanel2
            // 
            this.SepPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.SepPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.SepPanel2.Location = new System.Drawing.Point(0, 26);
            this.SepPanel2.Name = "SepPanel2";
            this.SepPanel2.Size = new System.Drawing.Size(319, 1);
            this.SepPanel2.TabIndex = 11;
            // 
            // browserTools
            // 
            this.browserTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserTools.BrowserGrid = this.Browser;
            this.browserTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.colorSelectBtn});
            this.browserTools.Location = new System.Drawing.Point(0, 1);
            this.browserTools.Name = "browserTools";
            this.browserTools.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserTools.Size = new System.Drawing.Size(319, 25);
            this.browserTools.TabIndex = 2;
            this.browserTools.Text = "browserToolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // colorSelectBtn
            // 
            this.colorSelectBtn.Image = global::Sales.Properties.Resources.water_change;
            this.colorSelectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.colorSelectBtn.Name = "colorSelectBtn";
            this.colorSelectBtn.Size = new System.Drawing.Size(48, 22);
            this.colorSelectBtn.Text = "Szín";
            this.colorSelectBtn.Click += new System.EventHandler(this.colorSelectBtn_Click);
            // 
            // SepPanel
            // 
            this.SepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.SepPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SepPanel.Location = new System.Drawing.Point(0, 0);
            this.SepPanel.Name = "SepPanel";
            this.SepPanel.Size = new System.Drawing.Size(319, 1);
            this.SepPanel.TabIndex = 0;
            // 
            // rightGroupBox
            // 
            this.rightGroupBox.Controls.Add(this.panel1);
            this.rightGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightGroupBox.Location = new System.Drawing.Point(3, 0);
            this.rightGroupBox.Name = "rightGroupBox";
            this.rightGroupBox.Size = new System.Drawing.Size(548, 428);
            this.rightGroupBox.TabIndex = 115;
            this.rightGroupBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.NumberLabel);
            this.panel1.Controls.Add(this.Percent20Label);
            this.panel1.Controls.Add(this.Percent40Label);
            this.panel1.Controls.Add(this.Percent60Label);
            this.panel1.Controls.Add(this.Percent80Label);
            this.panel1.Controls.Add(this.Percent100Label);
            this.panel1.Controls.Add(this.Line100);
            this.panel1.Controls.Add(this.Line90);
            this.panel1.Controls.Add(this.Line80);
            this.panel1.Controls.Add(this.Line70);
            this.panel1.Controls.Add(this.Line60);
            this.panel1.Controls.Add(this.Line50);
            this.panel1.Controls.Add(this.Line40);
            this.panel1.Controls.Add(this.Line30);
            this.panel1.Controls.Add(this.Line20);
            this.panel1.Controls.Add(this.Line10);
            this.panel1.Controls.Add(this.LineYPanel);
            this.panel1.Controls.Add(this.LineXPanel);
            this.panel1.Controls.Add(this.HeaderLlabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 408);
            this.panel1.TabIndex = 0;
            // 
            // NumberLabel
            // 
            this.NumberLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NumberLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NumberLabel.Location = new System.Drawing.Point(0, 23);
            this.NumberLabel.Name = "NumberLabel";
            this.NumberLabel.Size = new System.Drawing.Size(542, 23);
            this.NumberLabel.TabIndex = 18;
            this.NumberLabel.Text = "Feldolgozott ügyletek száma: 0";
            this.NumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NumberLabel.Visible = false;
            // 
            // Percent20Label
            // 
            this.Percent20Label.AutoSize = true;
            this.Percent20Label.Location = new System.Drawing.Point(21, 306);
            this.Percent20Label.Name = "Percent20Label";
            this.Percent20Label.Size = new System.Drawing.Size(33, 13);
            this.Percent20Label.TabIndex = 17;
            this.Percent20Label.Text = "20 %";
            // 
            // Percent40Label
            // 
            this.Percent40Label.AutoSize = true;
            this.Percent40Label.Location = new System.Drawing.Point(21, 246);
            this.Percent40Label.Name = "Percent40Label";
            this.Percent40Label.Size = new System.Drawing.Size(33, 13);
            this.Percent40Label.TabIndex = 16;
            this.Percent40Label.Text = "40 %";
            // 
            // Percent60Label
            // 
            this.Percent60Label.AutoSize = true;
            this.Percent60Label.Location = new System.Drawing.Point(21, 186);
            this.Percent60Label.Name = "Percent60Label";
            this.Percent60Label.Size = new System.Drawing.Size(33, 13);
            this.Percent60Label.TabIndex = 15;
            this.Percent60Label.Text = "60 %";
            // 
            // Percent80Label
            // 
            this.Percent80Label.AutoSize = true;
            this.Percent80Label.Location = new System.Drawing.Point(21, 126);
            this.Percent80Label.Name = "Percent80Label";
            this.Percent80Label.Size = new System.Drawing.Size(33, 13);
            this.Percent80Label.TabIndex = 14;
            this.Percent80Label.Text = "80 %";
            // 
            // Percent100Label
            // 
            this.Percent100Label.AutoSize = true;
            this.Percent100Label.Location = new System.Drawing.Point(15, 66);
            this.Percent100Label.Name = "Percent100Label";
            this.Percent100Label.Size = new System.Drawing.Size(39, 13);
            this.Percent100Label.TabIndex = 13;
            this.Percent100Label.Text = "100 %";
            // 
            // Line100
            // 
            this.Line100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line100.Location = new System.Drawing.Point(60, 75);
            this.Line100.Name = "Line100";
            this.Line100.Size = new System.Drawing.Size(450, 1);
            this.Line100.TabIndex = 12;
            // 
            // Line90
            // 
            this.Line90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line90.Location = new System.Drawing.Point(60, 105);
            this.Line90.Name = "Line90";
            this.Line90.Size = new System.Drawing.Size(450, 1);
            this.Line90.TabIndex = 11;
            // 
            // Line80
            // 
            this.Line80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line80.Location = new System.Drawing.Point(60, 135);
            this.Line80.Name = "Line80";
            this.Line80.Size = new System.Drawing.Size(450, 1);
            this.Line80.TabIndex = 10;
            // 
            // Line70
            // 
            this.Line70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line70.Location = new System.Drawing.Point(60, 165);
            this.Line70.Name = "Line70";
            this.Line70.Size = new System.Drawing.Size(450, 1);
            this.Line70.TabIndex = 9;
            // 
            // Line60
            // 
            this.Line60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line60.Location = new System.Drawing.Point(60, 195);
            this.Line60.Name = "Line60";
            this.Line60.Size = new System.Drawing.Size(450, 1);
            this.Line60.TabIndex = 8;
            // 
            // Line50
            // 
            this.Line50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line50.Location = new System.Drawing.Point(60, 225);
            this.Line50.Name = "Line50";
            this.Line50.Size = new System.Drawing.Size(450, 1);
            this.Line50.TabIndex = 7;
            // 
            // Line40
            // 
            this.Line40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line40.Location = new System.Drawing.Point(60, 255);
            this.Line40.Name = "Line40";
            this.Line40.Size = new System.Drawing.Size(450, 1);
            this.Line40.TabIndex = 6;
            // 
            // Line30
            // 
            this.Line30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line30.Location = new System.Drawing.Point(60, 285);
            this.Line30.Name = "Line30";
            this.Line30.Size = new System.Drawing.Size(450, 1);
            this.Line30.TabIndex = 5;
            // 
            // Line20
            // 
            this.Line20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line20.Location = new System.Drawing.Point(60, 315);
            this.Line20.Name = "Line20";
            this.Line20.Size = new System.Drawing.Size(450, 1);
            this.Line20.TabIndex = 4;
            // 
            // Line10
            // 
            this.Line10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Line10.Location = new System.Drawing.Point(60, 345);
            this.Line10.Name = "Line10";
            this.Line10.Size = new System.Drawing.Size(450, 1);
            this.Line10.TabIndex = 3;
            // 
            // LineYPanel
            // 
            this.LineYPanel.BackColor = System.Drawing.Color.Black;
            this.LineYPanel.Location = new System.Drawing.Point(60, 51);
            this.LineYPanel.Name = "LineYPanel";
            this.LineYPanel.Size = new System.Drawing.Size(1, 325);
            this.LineYPanel.TabIndex = 2;
            // 
            // LineXPanel
            // 
            this.LineXPanel.BackColor = System.Drawing.Color.Black;
            this.LineXPanel.Location = new System.Drawing.Point(60, 375);
            this.LineXPanel.Name = "LineXPanel";
            this.LineXPanel.Size = new System.Drawing.Size(450, 1);
            this.LineXPanel.TabIndex = 1;
            // 
            // HeaderLlabel
            // 
            this.HeaderLlabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderLlabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HeaderLlabel.Location = new System.Drawing.Point(0, 0);
            this.HeaderLlabel.Name = "HeaderLlabel";
            this.HeaderLlabel.Size = new System.Drawing.Size(542, 23);
            this.HeaderLlabel.TabIndex = 0;
            this.HeaderLlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // printBtnPanel
            // 
            this.printBtnPanel.Controls.Add(this.toClipboardBtn);
            this.printBtnPanel.Controls.Add(this.panel2);
            this.printBtnPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.printBtnPanel.Location = new System.Drawing.Point(3, 428);
            this.printBtnPanel.Name = "printBtnPanel";
            this.printBtnPanel.Size = new System.Drawing.Size(548, 41);
            this.printBtnPanel.TabIndex = 19;
            // 
            // toClipboardBtn
            // 
            this.toClipboardBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toClipboardBtn.Image = global::Sales.Properties.Resources.save;
            this.toClipboardBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toClipboardBtn.Location = new System.Drawing.Point(422, 6);
            this.toClipboardBtn.Name = "toClipboardBtn";
            this.toClipboardBtn.Size = new System.Drawing.Size(123, 30);
            this.toClipboardBtn.TabIndex = 21;
            this.toClipboardBtn.Text = "Mentés vágólapra";
            this.toClipboardBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toClipboardBtn.UseVisualStyleBackColor = true;
            this.toClipboardBtn.Click += new System.EventHandler(this.toClipboardBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(548, 1);
            this.panel2.TabIndex = 20;
            // 
            // valueQuantityBindingSource
            // 
            this.valueQuantityBindingSource.DataMember = "ValueQuantity";
            this.valueQuantityBindingSource.DataSource = this.evaluationDataSet;
            // 
            // valueQuantityTableAdapter
            // 
            this.valueQuantityTableAdapter.ClearBeforeFill = true;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // EvaluationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 530);
            this.MaximumSize = new System.Drawing.Size(1000, 630);
            this.MinimumSize = new System.Drawing.Size(263, 94);
            this.Name = "EvaluationDialog";
            this.Text = "Teljesített/Meghiúsult ügyletek";
            this.Load += new System.EventHandler(this.EvaluationDialog_Load);
            this.MainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.leftGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.processingResultBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.evaluationDataSet)).EndInit();
            this.FiltersPanel.ResumeLayout(false);
            this.FiltersPanel.PerformLayout();
            this.selesmanGroupBox.ResumeLayout(false);
            this.selesmanGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserTools)).EndInit();
            this.browserTools.ResumeLayout(false);
            this.browserTools.PerformLayout();
            this.rightGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.printBtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.valueQuantityBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.Panel FiltersPanel;
        private Cobra.Custom.BrowserToolStrip browserTools;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label Percent20Label;
        private System.Windows.Forms.Label Percent40Label;
        private System.Windows.Forms.Label Percent60Label;
        private System.Windows.Forms.Label Percent80Label;
        private System.Windows.Forms.Label Percent100Label;
        private System.Windows.Forms.Panel Line100;
        private System.Windows.Forms.Panel Line90;
        private System.Windows.Forms.Panel Line80;
        private System.Windows.Forms.Panel Line70;
        private System.Windows.Forms.Panel Line60;
        private System.Windows.Forms.Panel Line50;
        private System.Windows.Forms.Panel Line40;
        private System.Windows.Forms.Panel Line30;
        private System.Windows.Forms.Panel Line20;
        private System.Windows.Forms.Panel Line10;
        private System.Windows.Forms.Panel LineYPanel;
        private System.Windows.Forms.Panel LineXPanel;
        private System.Windows.Forms.Label HeaderLlabel;
        private System.Windows.Forms.Panel SepPanel2;
        private System.Windows.Forms.Panel printBtnPanel;        
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label rentDateLabel;
        private Cobra.Custom.DateEdit toDateEdit;
        private System.Windows.Forms.Label label1;
        private Cobra.Custom.DateEdit fromDateEdit;
        private System.Windows.Forms.BindingSource processingResultBindingSource;        
        private EvaluationDataSet evaluationDataSet;
        private System.Windows.Forms.BindingSource valueQuantityBindingSource;
        private SalesForms.EvaluationDataSetTableAdapters.ValueQuantityTableAdapter valueQuantityTableAdapter;
        private System.Windows.Forms.GroupBox leftGroupBox;
        private System.Windows.Forms.GroupBox rightGroupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private Cobra.Custom.DecimalColumn totalColumn;
        private Cobra.Custom.DecimalColumn resultColumn;
        private Cobra.Custom.DecimalColumn resultPercentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton colorSelectBtn;
        private System.Windows.Forms.Button toClipboardBtn;
        private System.Windows.Forms.GroupBox selesmanGroupBox;
        private Cobra.Custom.CComboBox userCombo;
        private System.Windows.Forms.CheckBox salesmanCheckBox;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.RadioButton valueRadioBtn;
        private System.Windows.Forms.RadioButton quantityRadioBtn;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private SalesForms.EvaluationDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
    }
}
