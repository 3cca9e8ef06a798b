namespace Sales
{
    partial class SalesFrame
    {
        private System.Windows.Forms.Panel mainMenuPanel;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label productlabel;
        private System.Windows.Forms.ToolStrip mainMenuToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton SettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem GeneralSettingsBtn;
        private System.Windows.Forms.ToolStripMenuItem DatabaseSettingsBtn;
        private System.Windows.Forms.ToolStripMenuItem PaswordModifingBtn;
        private System.Windows.Forms.ToolStripMenuItem ConfirmExitBtn;
        private System.Windows.Forms.ToolStripDropDownButton HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem AboutBtn;
        private System.Windows.Forms.ToolStripMenuItem ErrorLogMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenErrorLogBtn;
        private System.Windows.Forms.ToolStripMenuItem DeleteErrorLogBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Cobra.Custom.IdentityColumn identityColumn1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton maintenanceMenu;
        private System.Windows.Forms.ToolStripMenuItem reportFormtLoadBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.BindingSource queryNrBindingSource;
        private System.Windows.Forms.ToolStripMenuItem licenceBtn;
        private System.Windows.Forms.ToolStripDropDownButton BasedataMenu;
        private System.Windows.Forms.ToolStripMenuItem PartnerBtn;
        private System.Windows.Forms.ToolStripMenuItem CategoryBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton salesDataMenu;
        private System.Windows.Forms.ToolStripMenuItem salesBrowserBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem salesFileBtn;
        private System.Windows.Forms.GroupBox todoGroupBox;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.Panel sepPanel;
        private System.Windows.Forms.Panel toolStripPanel;
        private System.Windows.Forms.Panel panel5;
        private Cobra.Custom.BrowserToolStrip browserToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripDropDownButton CloseTodoBtn;
        private System.Windows.Forms.ToolStripMenuItem todoEventBtn;
        private System.Windows.Forms.ToolStripMenuItem closeNewDealineBtn;
        private System.Windows.Forms.ToolStripMenuItem closeBtn;
        private System.Windows.Forms.Panel notePanel;
        private System.Windows.Forms.TextBox noteTextBox;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Panel filterPanel;
        private Cobra.Custom.DateEdit refDateEdit;
        private System.Windows.Forms.Label refDateLabel;
        private Cobra.Custom.CComboBox userCombo;
        private System.Windows.Forms.Label responsibleLabel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel panel4;
        private SalesFrameDataSet salesFrameDataSet;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private Sales.SalesFrameDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.BindingSource salesTodoBindingSource;
        private Sales.SalesFrameDataSetTableAdapters.SalesTodoTableAdapter salesTodoTableAdapter;
        private Cobra.Custom.DateColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn namexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private Cobra.Custom.DateColumn deadlineColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isClosedColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private Cobra.Custom.IdentityColumn salesFileIdColumn;
        private Cobra.Custom.IdentityColumn salesIdColumn;
        private System.Windows.Forms.BindingSource closeTodoBindingSource;
        private Sales.SalesFrameDataSetTableAdapters.CloseTodoTableAdapter closeTodoTableAdapter;
        private System.Windows.Forms.ToolStripMenuItem extraDataBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem queryBuiderBtn;
        private System.Windows.Forms.ToolStripMenuItem closedSalesBtn;
        private System.Windows.Forms.ToolStripDropDownButton evaluationMenu;
        private System.Windows.Forms.ToolStripMenuItem CloseDeletedBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem averagePeriodBtn;
        private System.Windows.Forms.ToolStripMenuItem partnerTurnoverBtn;
        private System.Windows.Forms.ToolStripMenuItem byInterestBtn;
        private System.Windows.Forms.ToolStripMenuItem programParamBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.Panel fomenuImagePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label titleLabel2;
        private System.Windows.Forms.ToolStripMenuItem docuMenuBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesFrame));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainMenuPanel = new System.Windows.Forms.Panel();
            this.todoGroupBox = new System.Windows.Forms.GroupBox();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.dateColumn = new Cobra.Custom.DateColumn();
            this.namexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deadlineColumn = new Cobra.Custom.DateColumn();
            this.isClosedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.salesFileIdColumn = new Cobra.Custom.IdentityColumn();
            this.salesIdColumn = new Cobra.Custom.IdentityColumn();
            this.salesTodoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesFrameDataSet = new SalesFrameDataSet();
            this.sepPanel = new System.Windows.Forms.Panel();
            this.toolStripPanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.browserToolStrip = new Cobra.Custom.BrowserToolStrip();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseTodoBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.todoEventBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.closeNewDealineBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.closeBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.notePanel = new System.Windows.Forms.Panel();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.noteLabel = new System.Windows.Forms.Label();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.refDateEdit = new Cobra.Custom.DateEdit();
            this.refDateLabel = new System.Windows.Forms.Label();
            this.userCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.responsibleLabel = new System.Windows.Forms.Label();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.fomenuImagePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.productlabel = new System.Windows.Forms.Label();
            this.titleLabel2 = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.mainMenuToolStrip = new System.Windows.Forms.ToolStrip();
            this.salesDataMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.salesBrowserBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.closedSalesBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.salesFileBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.evaluationMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.CloseDeletedBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.averagePeriodBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.partnerTurnoverBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.byInterestBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.BasedataMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.PartnerBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.CategoryBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.maintenanceMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.reportFormtLoadBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.queryBuiderBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SettingsMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.programParamBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.extraDataBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.GeneralSettingsBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.DatabaseSettingsBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.PaswordModifingBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ConfirmExitBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.AboutBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.docuMenuBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.licenceBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ErrorLogMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenErrorLogBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteErrorLogBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit = new System.Windows.Forms.ToolStripButton();
            this.queryNrBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identityColumn1 = new Cobra.Custom.IdentityColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.contoUserTableAdapter = new Sales.SalesFrameDataSetTableAdapters.ContoUserTableAdapter();
            this.salesTodoTableAdapter = new Sales.SalesFrameDataSetTableAdapters.SalesTodoTableAdapter();
            this.closeTodoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.closeTodoTableAdapter = new Sales.SalesFrameDataSetTableAdapters.CloseTodoTableAdapter();
            this.MainPanel.SuspendLayout();
            this.mainMenuPanel.SuspendLayout();
            this.todoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFrameDataSet)).BeginInit();
            this.toolStripPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).BeginInit();
            this.browserToolStrip.SuspendLayout();
            this.notePanel.SuspendLayout();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            this.fomenuImagePanel.SuspendLayout();
            this.mainMenuToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryNrBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeTodoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.mainMenuPanel);
            this.MainPanel.Controls.Add(this.panel4);
            this.MainPanel.Controls.Add(this.mainMenuToolStrip);
            this.MainPanel.Size = new System.Drawing.Size(909, 564);
            // 
            // mainMenuPanel
            // 
            this.mainMenuPanel.BackgroundImage = global::Sales.Properties.Resources.xxx;
            this.mainMenuPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainMenuPanel.Controls.Add(this.todoGroupBox);
            this.mainMenuPanel.Controls.Add(this.leftPanel);
            this.mainMenuPanel.Controls.Add(this.fomenuImagePanel);
            this.mainMenuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainMenuPanel.Location = new System.Drawing.Point(0, 26);
            this.mainMenuPanel.Name = "mainMenuPanel";
            this.mainMenuPanel.Padding = new System.Windows.Forms.Padding(3, 0, 6, 6);
            this.mainMenuPanel.Size = new System.Drawing.Size(909, 538);
            this.mainMenuPanel.TabIndex = 2;
            // 
            // todoGroupBox
            // 
            this.todoGroupBox.Controls.Add(this.Browser);
            this.todoGroupBox.Controls.Add(this.sepPanel);
            this.todoGroupBox.Controls.Add(this.toolStripPanel);
            this.todoGroupBox.Controls.Add(this.notePanel);
            this.todoGroupBox.Controls.Add(this.filterPanel);
            this.todoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todoGroupBox.Location = new System.Drawing.Point(409, 0);
            this.todoGroupBox.Name = "todoGroupBox";
            this.todoGroupBox.Size = new System.Drawing.Size(494, 532);
            this.todoGroupBox.TabIndex = 4;
            this.todoGroupBox.TabStop = false;
            this.todoGroupBox.Text = "Teendők";
            // 
            // Browser
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(237, 232, 216);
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
            this.dateColumn,
            this.namexColumn,
            this.fullNameColumn,
            this.deadlineColumn,
            this.isClosedColumn,
            this.idColumn,
            this.salesFileIdColumn,
            this.salesIdColumn});
            this.Browser.DataSource = this.salesTodoBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(3, 17);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.RowTemplate.Height = 19;
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpenMulti = true;
            this.Browser.Size = new System.Drawing.Size(488, 376);
            this.Browser.TabIndex = 3;
            this.Browser.TopCount = 100;
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.HeaderText = "Dátum";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dateColumn.Width = 70;
            // 
            // namexColumn
            // 
            this.namexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.namexColumn.DataPropertyName = "Name";
            this.namexColumn.HeaderText = "Megnevezés";
            this.namexColumn.Name = "namexColumn";
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Felelős";
            this.fullNameColumn.Name = "fullNameColumn";
            // 
            // deadlineColumn
            // 
            this.deadlineColumn.DataPropertyName = "Deadline";
            this.deadlineColumn.HeaderText = "Határidő";
            this.deadlineColumn.Name = "deadlineColumn";
            this.deadlineColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.deadlineColumn.Width = 70;
            // 
            // isClosedColumn
            // 
            this.isClosedColumn.DataPropertyName = "IsClosed";
            this.isClosedColumn.HeaderText = "L";
            this.isClosedColumn.Name = "isClosedColumn";
            this.isClosedColumn.ToolTipText = "Lezárva";
            this.isClosedColumn.Width = 30;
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
            this.idColumn.Width = 35;
            // 
            // salesFileIdColumn
            // 
            this.salesFileIdColumn.DataPropertyName = "SalesFileId";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesFileIdColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.salesFileIdColumn.HeaderText = "SalesFileId";
            this.salesFileIdColumn.Name = "salesFileIdColumn";
            this.salesFileIdColumn.Visible = false;
            this.salesFileIdColumn.Width = 35;
            // 
            // salesIdColumn
            // 
            this.salesIdColumn.DataPropertyName = "SalesId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.salesIdColumn.HeaderText = "SalesId";
            this.salesIdColumn.Name = "salesIdColumn";
            this.salesIdColumn.Visible = false;
            this.salesIdColumn.Width = 35;
            // 
            // salesTodoBindingSource
            // 
            this.salesTodoBindingSource.DataMember = "SalesTodo";
            this.salesTodoBindingSource.DataSource = this.salesFrameDataSet;
            // 
            // salesFrameDataSet
            // 
            this.salesFrameDataSet.DataSetName = "SalesFrameDataSet";
            this.salesFrameDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sepPanel
            // 
            this.sepPanel.BackColor = System.Drawing.Color.FromArgb(168, 173, 150);
            this.sepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sepPanel.Location = new System.Drawing.Point(3, 393);
            this.sepPanel.Name = "sepPanel";
            this.sepPanel.Size = new System.Drawing.Size(488, 1);
            this.sepPanel.TabIndex = 10;
            // 
            // toolStripPanel
            // 
            this.toolStripPanel.Controls.Add(this.panel5);
            this.toolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripPanel.Location = new System.Drawing.Point(3, 394);
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.Size = new System.Drawing.Size(488, 26);
            this.toolStripPanel.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.browserToolStrip);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(488, 26);
            this.panel5.TabIndex = 13;
            // 
            // browserToolStrip
            // 
            this.browserToolStrip.BackColor = System.Drawing.Color.FromArgb(249, 247, 242);
            this.browserToolStrip.BrowserGrid = this.Browser;
            this.browserToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator10,
            this.CloseTodoBtn});
            this.browserToolStrip.Location = new System.Drawing.Point(0, 0);
            this.browserToolStrip.Name = "browserToolStrip";
            this.browserToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserToolStrip.Size = new System.Drawing.Size(488, 26);
            this.browserToolStrip.TabIndex = 8;
            this.browserToolStrip.Text = "browserToolStrip1";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 26);
            // 
            // CloseTodoBtn
            // 
            this.CloseTodoBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.todoEventBtn,
            this.closeNewDealineBtn,
            this.closeBtn});
            this.CloseTodoBtn.Image = global::Sales.Properties.Resources.closed_worksheet;
            this.CloseTodoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseTodoBtn.Name = "CloseTodoBtn";
            this.CloseTodoBtn.Size = new System.Drawing.Size(120, 23);
            this.CloseTodoBtn.Text = "Teendő lezárása";
            // 
            // todoEventBtn
            // 
            this.todoEventBtn.Name = "todoEventBtn";
            this.todoEventBtn.Size = new System.Drawing.Size(179, 22);
            this.todoEventBtn.Text = "Esemény rögzítéssel";
            this.todoEventBtn.Click += new System.EventHandler(this.todoEventBtn_Click);
            // 
            // closeNewDealineBtn
            // 
            this.closeNewDealineBtn.Name = "closeNewDealineBtn";
            this.closeNewDealineBtn.Size = new System.Drawing.Size(179, 22);
            this.closeNewDealineBtn.Text = "Új határidővel";
            this.closeNewDealineBtn.Click += new System.EventHandler(this.closeNewDealineBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(179, 22);
            this.closeBtn.Text = "Lezárással";
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // notePanel
            // 
            this.notePanel.Controls.Add(this.noteTextBox);
            this.notePanel.Controls.Add(this.noteLabel);
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notePanel.Location = new System.Drawing.Point(3, 420);
            this.notePanel.Name = "notePanel";
            this.notePanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.notePanel.Size = new System.Drawing.Size(488, 77);
            this.notePanel.TabIndex = 9;
            // 
            // noteTextBox
            // 
            this.noteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesTodoBindingSource, "Note", true));
            this.noteTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.noteTextBox.Location = new System.Drawing.Point(0, 22);
            this.noteTextBox.Multiline = true;
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.noteTextBox.Size = new System.Drawing.Size(488, 49);
            this.noteTextBox.TabIndex = 13;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new System.Drawing.Point(-1, 6);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(68, 13);
            this.noteLabel.TabIndex = 11;
            this.noteLabel.Text = "Megjegyzés:";
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.refDateEdit);
            this.filterPanel.Controls.Add(this.refDateLabel);
            this.filterPanel.Controls.Add(this.userCombo);
            this.filterPanel.Controls.Add(this.responsibleLabel);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.filterPanel.Location = new System.Drawing.Point(3, 497);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(488, 32);
            this.filterPanel.TabIndex = 11;
            // 
            // refDateEdit
            // 
            this.refDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.refDateEdit.Location = new System.Drawing.Point(377, 5);
            this.refDateEdit.Name = "refDateEdit";
            this.refDateEdit.Size = new System.Drawing.Size(80, 21);
            this.refDateEdit.TabIndex = 82;
            // 
            // refDateLabel
            // 
            this.refDateLabel.AutoSize = true;
            this.refDateLabel.Location = new System.Drawing.Point(272, 7);
            this.refDateLabel.Name = "refDateLabel";
            this.refDateLabel.Size = new System.Drawing.Size(99, 13);
            this.refDateLabel.TabIndex = 81;
            this.refDateLabel.Text = "Viszonyítási dátum:";
            // 
            // userCombo
            // 
            this.userCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.userCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.userCombo.DataSource = this.contoUserBindingSource;
            this.userCombo.DisplayMember = "FullName";
            this.userCombo.FormattingEnabled = true;
            this.userCombo.Location = new System.Drawing.Point(51, 4);
            this.userCombo.Name = "userCombo";
            this.userCombo.Size = new System.Drawing.Size(200, 21);
            this.userCombo.TabIndex = 80;
            this.userCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.salesFrameDataSet;
            // 
            // responsibleLabel
            // 
            this.responsibleLabel.AutoSize = true;
            this.responsibleLabel.Location = new System.Drawing.Point(1, 7);
            this.responsibleLabel.Name = "responsibleLabel";
            this.responsibleLabel.Size = new System.Drawing.Size(44, 13);
            this.responsibleLabel.TabIndex = 0;
            this.responsibleLabel.Text = "Felelős:";
            // 
            // leftPanel
            // 
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(403, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(6, 532);
            this.leftPanel.TabIndex = 0;
            // 
            // fomenuImagePanel
            // 
            this.fomenuImagePanel.BackgroundImage = global::Sales.Properties.Resources.sales;
            this.fomenuImagePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fomenuImagePanel.Controls.Add(this.label1);
            this.fomenuImagePanel.Controls.Add(this.titleLabel);
            this.fomenuImagePanel.Controls.Add(this.productlabel);
            this.fomenuImagePanel.Controls.Add(this.titleLabel2);
            this.fomenuImagePanel.Controls.Add(this.copyrightLabel);
            this.fomenuImagePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.fomenuImagePanel.Location = new System.Drawing.Point(3, 0);
            this.fomenuImagePanel.Name = "fomenuImagePanel";
            this.fomenuImagePanel.Size = new System.Drawing.Size(400, 532);
            this.fomenuImagePanel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Lucida Bright", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 357);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 19);
            this.label1.TabIndex = 9;
            this.label1.Text = "elreLix";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(0, 376);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(400, 55);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = "title";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // productlabel
            // 
            this.productlabel.BackColor = System.Drawing.Color.Transparent;
            this.productlabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.productlabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.productlabel.ForeColor = System.Drawing.Color.White;
            this.productlabel.Location = new System.Drawing.Point(0, 431);
            this.productlabel.Name = "productlabel";
            this.productlabel.Size = new System.Drawing.Size(400, 25);
            this.productlabel.TabIndex = 8;
            this.productlabel.Text = "product";
            this.productlabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // titleLabel2
            // 
            this.titleLabel2.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.titleLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.titleLabel2.ForeColor = System.Drawing.Color.White;
            this.titleLabel2.Location = new System.Drawing.Point(0, 456);
            this.titleLabel2.Name = "titleLabel2";
            this.titleLabel2.Size = new System.Drawing.Size(400, 41);
            this.titleLabel2.TabIndex = 5;
            this.titleLabel2.Text = "értékesítési folyamatokat kezelő és\r\nértékelő program";
            this.titleLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyrightLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.copyrightLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.copyrightLabel.ForeColor = System.Drawing.Color.White;
            this.copyrightLabel.Location = new System.Drawing.Point(0, 497);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(400, 35);
            this.copyrightLabel.TabIndex = 7;
            this.copyrightLabel.Text = "copyright";
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mainMenuToolStrip
            // 
            this.mainMenuToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainMenuToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainMenuToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesDataMenu,
            this.toolStripSeparator7,
            this.evaluationMenu,
            this.toolStripSeparator11,
            this.BasedataMenu,
            this.toolStripSeparator3,
            this.maintenanceMenu,
            this.toolStripSeparator2,
            this.SettingsMenu,
            this.toolStripSeparator1,
            this.HelpMenu,
            this.toolStripSeparator12,
            this.Exit});
            this.mainMenuToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuToolStrip.Name = "mainMenuToolStrip";
            this.mainMenuToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenuToolStrip.Size = new System.Drawing.Size(909, 25);
            this.mainMenuToolStrip.TabIndex = 3;
            this.mainMenuToolStrip.Text = "toolStrip1";
            // 
            // salesDataMenu
            // 
            this.salesDataMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.salesDataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesBrowserBtn,
            this.closedSalesBtn,
            this.toolStripSeparator8,
            this.salesFileBtn});
            this.salesDataMenu.Image = ((System.Drawing.Image)(resources.GetObject("salesDataMenu.Image")));
            this.salesDataMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.salesDataMenu.Name = "salesDataMenu";
            this.salesDataMenu.Size = new System.Drawing.Size(112, 22);
            this.salesDataMenu.Text = "Értékesítési adatok";
            // 
            // salesBrowserBtn
            // 
            this.salesBrowserBtn.Image = global::Sales.Properties.Resources.modify_mode;
            this.salesBrowserBtn.Name = "salesBrowserBtn";
            this.salesBrowserBtn.Size = new System.Drawing.Size(204, 22);
            this.salesBrowserBtn.Text = "Élő értékesítési ügyletek";
            this.salesBrowserBtn.Click += new System.EventHandler(this.salesBrowseBtn_Click);
            // 
            // closedSalesBtn
            // 
            this.closedSalesBtn.Image = global::Sales.Properties.Resources.modify_mode;
            this.closedSalesBtn.Name = "closedSalesBtn";
            this.closedSalesBtn.Size = new System.Drawing.Size(204, 22);
            this.closedSalesBtn.Text = "Lezárt értékesítési ügyletek";
            this.closedSalesBtn.Click += new System.EventHandler(this.closedSalesBtn_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(201, 6);
            // 
            // salesFileBtn
            // 
            this.salesFileBtn.Image = global::Sales.Properties.Resources.modify_mode;
            this.salesFileBtn.Name = "salesFileBtn";
            this.salesFileBtn.Size = new System.Drawing.Size(204, 22);
            this.salesFileBtn.Text = "Állományok";
            this.salesFileBtn.Click += new System.EventHandler(this.salesFileBtn_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // evaluationMenu
            // 
            this.evaluationMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.evaluationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseDeletedBtn,
            this.averagePeriodBtn,
            this.partnerTurnoverBtn,
            this.byInterestBtn});
            this.evaluationMenu.Image = ((System.Drawing.Image)(resources.GetObject("evaluationMenu.Image")));
            this.evaluationMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.evaluationMenu.Name = "evaluationMenu";
            this.evaluationMenu.Size = new System.Drawing.Size(84, 22);
            this.evaluationMenu.Text = "Kiértékelések";
            // 
            // CloseDeletedBtn
            // 
            this.CloseDeletedBtn.Image = global::Sales.Properties.Resources.Summary;
            this.CloseDeletedBtn.Name = "CloseDeletedBtn";
            this.CloseDeletedBtn.Size = new System.Drawing.Size(218, 22);
            this.CloseDeletedBtn.Text = "Teljesített értékesítések [%]";
            this.CloseDeletedBtn.Click += new System.EventHandler(this.CloseDeletedBtn_Click);
            // 
            // averagePeriodBtn
            // 
            this.averagePeriodBtn.Image = global::Sales.Properties.Resources.Summary;
            this.averagePeriodBtn.Name = "averagePeriodBtn";
            this.averagePeriodBtn.Size = new System.Drawing.Size(218, 22);
            this.averagePeriodBtn.Text = "Értékesítési időszak statisztika";
            this.averagePeriodBtn.Click += new System.EventHandler(this.averagePeriodBtn_Click);
            // 
            // partnerTurnoverBtn
            // 
            this.partnerTurnoverBtn.Image = global::Sales.Properties.Resources.Summary;
            this.partnerTurnoverBtn.Name = "partnerTurnoverBtn";
            this.partnerTurnoverBtn.Size = new System.Drawing.Size(218, 22);
            this.partnerTurnoverBtn.Text = "Partner/értékesítő összesítő";
            this.partnerTurnoverBtn.Click += new System.EventHandler(this.partnerTurnoverBtn_Click);
            // 
            // byInterestBtn
            // 
            this.byInterestBtn.Image = global::Sales.Properties.Resources.Summary;
            this.byInterestBtn.Name = "byInterestBtn";
            this.byInterestBtn.Size = new System.Drawing.Size(218, 22);
            this.byInterestBtn.Text = "Kapcsolat forrás statisztika";
            this.byInterestBtn.Click += new System.EventHandler(this.byInterestBtn_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // BasedataMenu
            // 
            this.BasedataMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BasedataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PartnerBtn,
            this.CategoryBtn});
            this.BasedataMenu.Image = ((System.Drawing.Image)(resources.GetObject("BasedataMenu.Image")));
            this.BasedataMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BasedataMenu.Name = "BasedataMenu";
            this.BasedataMenu.Size = new System.Drawing.Size(79, 22);
            this.BasedataMenu.Text = "Törzsadatok";
            // 
            // PartnerBtn
            // 
            this.PartnerBtn.Image = global::Sales.Properties.Resources.partner;
            this.PartnerBtn.Name = "PartnerBtn";
            this.PartnerBtn.Size = new System.Drawing.Size(164, 22);
            this.PartnerBtn.Text = "Partner";
            this.PartnerBtn.Click += new System.EventHandler(this.PartnerBtn_Click);
            // 
            // CategoryBtn
            // 
            this.CategoryBtn.Image = global::Sales.Properties.Resources.modify_mode;
            this.CategoryBtn.Name = "CategoryBtn";
            this.CategoryBtn.Size = new System.Drawing.Size(164, 22);
            this.CategoryBtn.Text = "Esemény kategória";
            this.CategoryBtn.Click += new System.EventHandler(this.CategoryBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // maintenanceMenu
            // 
            this.maintenanceMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportFormtLoadBtn,
            this.toolStripSeparator9,
            this.queryBuiderBtn});
            this.maintenanceMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.maintenanceMenu.Name = "maintenanceMenu";
            this.maintenanceMenu.Size = new System.Drawing.Size(80, 22);
            this.maintenanceMenu.Text = "Karbantartás";
            // 
            // reportFormtLoadBtn
            // 
            this.reportFormtLoadBtn.Image = global::Sales.Properties.Resources.list_loading;
            this.reportFormtLoadBtn.Name = "reportFormtLoadBtn";
            this.reportFormtLoadBtn.Size = new System.Drawing.Size(182, 22);
            this.reportFormtLoadBtn.Text = "Lista formátum betöltés";
            this.reportFormtLoadBtn.Click += new System.EventHandler(this.reportFormtLoadBtn_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(179, 6);
            // 
            // queryBuiderBtn
            // 
            this.queryBuiderBtn.Image = global::Sales.Properties.Resources.data_load;
            this.queryBuiderBtn.Name = "queryBuiderBtn";
            this.queryBuiderBtn.Size = new System.Drawing.Size(182, 22);
            this.queryBuiderBtn.Text = "Egyedi lekérdezések";
            this.queryBuiderBtn.Click += new System.EventHandler(this.queryBuilderBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programParamBtn,
            this.toolStripSeparator13,
            this.extraDataBtn,
            this.toolStripSeparator4,
            this.GeneralSettingsBtn,
            this.DatabaseSettingsBtn,
            this.PaswordModifingBtn,
            this.toolStripSeparator5,
            this.ConfirmExitBtn});
            this.SettingsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SettingsMenu.Name = "SettingsMenu";
            this.SettingsMenu.Size = new System.Drawing.Size(73, 22);
            this.SettingsMenu.Text = "Beállítások";
            // 
            // programParamBtn
            // 
            this.programParamBtn.Image = global::Sales.Properties.Resources.gear;
            this.programParamBtn.Name = "programParamBtn";
            this.programParamBtn.Size = new System.Drawing.Size(179, 22);
            this.programParamBtn.Text = "Program beállítások";
            this.programParamBtn.Click += new System.EventHandler(this.programParamBtn_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(176, 6);
            // 
            // extraDataBtn
            // 
            this.extraDataBtn.Image = global::Sales.Properties.Resources.gear;
            this.extraDataBtn.Name = "extraDataBtn";
            this.extraDataBtn.Size = new System.Drawing.Size(179, 22);
            this.extraDataBtn.Text = "Egyedi adatok";
            this.extraDataBtn.Click += new System.EventHandler(this.extraDataBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // GeneralSettingsBtn
            // 
            this.GeneralSettingsBtn.Image = global::Sales.Properties.Resources.gear;
            this.GeneralSettingsBtn.Name = "GeneralSettingsBtn";
            this.GeneralSettingsBtn.Size = new System.Drawing.Size(179, 22);
            this.GeneralSettingsBtn.Text = "Kezelési beállítások";
            this.GeneralSettingsBtn.Click += new System.EventHandler(this.GeneralSettingsBtn_Click);
            // 
            // DatabaseSettingsBtn
            // 
            this.DatabaseSettingsBtn.Image = global::Sales.Properties.Resources.gear;
            this.DatabaseSettingsBtn.Name = "DatabaseSettingsBtn";
            this.DatabaseSettingsBtn.Size = new System.Drawing.Size(179, 22);
            this.DatabaseSettingsBtn.Text = "Adatbázis beállítások";
            this.DatabaseSettingsBtn.Click += new System.EventHandler(this.DatabaseSettingsBtn_Click);
            // 
            // PaswordModifingBtn
            // 
            this.PaswordModifingBtn.Image = global::Sales.Properties.Resources.gear;
            this.PaswordModifingBtn.Name = "PaswordModifingBtn";
            this.PaswordModifingBtn.Size = new System.Drawing.Size(179, 22);
            this.PaswordModifingBtn.Text = "Saját jelszó módosítás";
            this.PaswordModifingBtn.Click += new System.EventHandler(this.PaswordModifingBtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(176, 6);
            // 
            // ConfirmExitBtn
            // 
            this.ConfirmExitBtn.Name = "ConfirmExitBtn";
            this.ConfirmExitBtn.Size = new System.Drawing.Size(179, 22);
            this.ConfirmExitBtn.Text = "Kilépéskor rákérdezés";
            this.ConfirmExitBtn.Click += new System.EventHandler(this.ConfirmExitBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutBtn,
            this.docuMenuBtn,
            this.toolStripSeparator14,
            this.licenceBtn,
            this.toolStripSeparator6,
            this.ErrorLogMenu});
            this.HelpMenu.Image = ((System.Drawing.Image)(resources.GetObject("HelpMenu.Image")));
            this.HelpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Size = new System.Drawing.Size(45, 22);
            this.HelpMenu.Text = "Súgó";
            // 
            // AboutBtn
            // 
            this.AboutBtn.Image = global::Sales.Properties.Resources.info;
            this.AboutBtn.Name = "AboutBtn";
            this.AboutBtn.Size = new System.Drawing.Size(195, 22);
            this.AboutBtn.Text = "Névjegy";
            this.AboutBtn.Click += new System.EventHandler(this.AboutBtn_Click);
            // 
            // docuMenuBtn
            // 
            this.docuMenuBtn.Image = global::Sales.Properties.Resources.search;
            this.docuMenuBtn.Name = "docuMenuBtn";
            this.docuMenuBtn.Size = new System.Drawing.Size(195, 22);
            this.docuMenuBtn.Text = "Program dokumentáció(k)";
            this.docuMenuBtn.Click += new System.EventHandler(this.docuMenuBtn_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(192, 6);
            // 
            // licenceBtn
            // 
            this.licenceBtn.Image = global::Sales.Properties.Resources.unaccounted;
            this.licenceBtn.Name = "licenceBtn";
            this.licenceBtn.Size = new System.Drawing.Size(195, 22);
            this.licenceBtn.Text = "Licenc ellenőrzés";
            this.licenceBtn.Click += new System.EventHandler(this.licenceBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(192, 6);
            // 
            // ErrorLogMenu
            // 
            this.ErrorLogMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenErrorLogBtn,
            this.DeleteErrorLogBtn});
            this.ErrorLogMenu.Name = "ErrorLogMenu";
            this.ErrorLogMenu.Size = new System.Drawing.Size(195, 22);
            this.ErrorLogMenu.Text = "Hibanapló";
            // 
            // OpenErrorLogBtn
            // 
            this.OpenErrorLogBtn.Image = global::Sales.Properties.Resources.open;
            this.OpenErrorLogBtn.Name = "OpenErrorLogBtn";
            this.OpenErrorLogBtn.Size = new System.Drawing.Size(122, 22);
            this.OpenErrorLogBtn.Text = "Megnyitás";
            this.OpenErrorLogBtn.Click += new System.EventHandler(this.OpenErrorLogBtn_Click);
            // 
            // DeleteErrorLogBtn
            // 
            this.DeleteErrorLogBtn.Image = global::Sales.Properties.Resources.delete;
            this.DeleteErrorLogBtn.Name = "DeleteErrorLogBtn";
            this.DeleteErrorLogBtn.Size = new System.Drawing.Size(122, 22);
            this.DeleteErrorLogBtn.Text = "Törlés";
            this.DeleteErrorLogBtn.Click += new System.EventHandler(this.DeleteErrorLogBtn_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // Exit
            // 
            this.Exit.Image = global::Sales.Properties.Resources.end_of_program;
            this.Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(61, 22);
            this.Exit.Text = "Kilépés";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Todo";
            this.dataGridViewTextBoxColumn1.HeaderText = "Teendő";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // identityColumn1
            // 
            this.identityColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.identityColumn1.HeaderText = "Id";
            this.identityColumn1.Name = "identityColumn1";
            this.identityColumn1.ReadOnly = true;
            this.identityColumn1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(168, 173, 150);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(909, 1);
            this.panel4.TabIndex = 12;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // salesTodoTableAdapter
            // 
            this.salesTodoTableAdapter.ClearBeforeFill = true;
            // 
            // closeTodoBindingSource
            // 
            this.closeTodoBindingSource.DataMember = "CloseTodo";
            this.closeTodoBindingSource.DataSource = this.salesFrameDataSet;
            // 
            // closeTodoTableAdapter
            // 
            this.closeTodoTableAdapter.ClearBeforeFill = true;
            // 
            // SalesFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 641);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(925, 680);
            this.MinimumSize = new System.Drawing.Size(925, 680);
            this.Name = "SalesFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Értékesítés kezelő";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PartnerFrame_FormClosed);
            this.Load += new System.EventHandler(this.PartnerFrame_Load);
            this.Shown += new System.EventHandler(this.PartnerFrame_Shown);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.mainMenuPanel.ResumeLayout(false);
            this.todoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFrameDataSet)).EndInit();
            this.toolStripPanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip)).EndInit();
            this.browserToolStrip.ResumeLayout(false);
            this.browserToolStrip.PerformLayout();
            this.notePanel.ResumeLayout(false);
            this.notePanel.PerformLayout();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            this.fomenuImagePanel.ResumeLayout(false);
            this.mainMenuToolStrip.ResumeLayout(false);
            this.mainMenuToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryNrBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeTodoBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
