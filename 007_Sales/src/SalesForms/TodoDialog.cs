using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sales.SalesForms {
    public class TodoDialog : Cobra.Base.DialogBase {

        TodoDialogDataSet.SalesTodoRow todoRow = null;
        int mTodoId = 0;
        int mSalesId = 0;
        /// <summary>
        /// Set by Dialog_Load when the requested id returns no row; ProductTodo_Shown then warns
        /// and closes the dialog.
        /// </summary>
        bool idError = false;

        CheckBox FinelizedCheckBox;
        CheckBox IsPackagingCheckBox;
        GroupBox groupBox1;
        Cobra.Custom.CComboBox UserFileCombo;
        Label ResposibleUserLabel;
        Label EventDateLabel;
        TextBox noteTextBox;
        Label NoteLabel;
        Cobra.Custom.DateEdit ToDateEdit;
        Label DateLabel;
        Cobra.Custom.TextEdit NameTextBox;
        Label NameLabel;
        BindingSource contoUserBindingSource;
        TodoDialogDataSet todoDataSet;
        Sales.SalesForms.TodoDialogDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        BindingSource salesTodoBindingSource;
        Sales.SalesForms.TodoDialogDataSetTableAdapters.SalesTodoTableAdapter salesTodoTableAdapter;
        Cobra.Custom.DateEdit FromDateEdit;
        bool mIsNewDeadline;
        public int TodoId {
            get {
                return mTodoId;
            }
        }

        public bool IsNewDeadline {
            get => mIsNewDeadline;
            set => mIsNewDeadline = value;
        }

        #region Constructors
        public TodoDialog(int pTodoId, int pSalesId) {
            InitializeComponent();
            SetConnection();
            mTodoId = pTodoId;
            mSalesId = pSalesId;
            IsNewDeadline = false;
        }
        public TodoDialog(int pTodoId, int pSalesId, bool pIsNewDeadline) {
            InitializeComponent();
            SetConnection();
            mTodoId = pTodoId;
            mSalesId = pSalesId;
            IsNewDeadline = pIsNewDeadline;
        }
        #endregion

        private void Dialog_Load(object sender, EventArgs e) {
            if (mTodoId > 0) {
                IsPackagingCheckBox.Enabled = UserFileCombo.Enabled = FromDateEdit.Enabled = NameTextBox.Enabled = ToDateEdit.Enabled = FinelizedCheckBox.Enabled = false;
            }
            if (mTodoId > 0 && IsNewDeadline) {
                ToDateEdit.Enabled = true;
                noteTextBox.Enabled = false;
            }
            contoUserTableAdapter.Fill(todoDataSet.ContoUser);
            // Preselects the logged-in user; for an existing row, the bound UserId may replace
            // this choice.
            UserFileCombo.SelectedValue = Cobra.Conto.Login.ContoUser.Id;

            if (mTodoId < 1) {
                // Relaxing these columns lets the empty row be added before the user fills them
                // in; OnValidate enforces them instead.
                todoDataSet.SalesTodo.UserIdColumn.AllowDBNull = true;
                todoDataSet.SalesTodo.NameColumn.AllowDBNull = true;
                todoDataSet.SalesTodo.DeadlineColumn.AllowDBNull = true;
                IsNewRec = true;

                todoRow = todoDataSet.SalesTodo.NewSalesTodoRow();
                todoRow.Date = DateTime.Now;
                todoRow.SalesId = mSalesId;
                todoRow.Note = string.Empty;
                todoRow.IsClosed = false;
                todoDataSet.SalesTodo.AddSalesTodoRow(todoRow);
            } else {
                // ClearBeforeFill is true, so the table holds only rows returned for mTodoId; zero
                // rows means the id is invalid.
                salesTodoTableAdapter.Fill(todoDataSet.SalesTodo, mTodoId);
                if (todoDataSet.SalesTodo.Rows.Count == 0) {
                    idError = true;
                    return;
                }
                todoRow = (TodoDialogDataSet.SalesTodoRow)todoDataSet.SalesTodo.Rows[0];
                if (todoRow.IsClosed) {
                    NameTextBox.Enabled = FromDateEdit.Enabled = ToDateEdit.Enabled = UserFileCombo.Enabled = FinelizedCheckBox.Enabled = false;
                }
                if (IsNewDeadline) ToDateEdit.Enabled = true;
            }
            // Runs in both branches, so a new-deadline request also overwrites the bound start
            // date with the current time.
            if (mIsNewDeadline) FromDateEdit.Value = DateTime.Now;
        }

        private void ProductTodo_Shown(object sender, EventArgs e) {
            if (idError) {
                Cobra.Base.CMessageBox.Warning(this, "Hibás belső azonosító");
                Close();
            }
        }

        protected override void OnValidate() {
            // Any missing required field throws the shared not-null message, which blocks the
            // save.
            if (NameTextBox.TextLength == 0
                || noteTextBox.TextLength == 0
                || UserFileCombo.SelectedValue == null
                || FromDateEdit.DataField.IsNull
                || ToDateEdit.DataField.IsNull)
            {
            throw new Exception(Cobra.Base.CMessageBox.MsgErrNotNull);
            }
        }

        protected override void AcceptChanges() {
            UpdateAll();
        }

        /// <summary>
        /// Runs on Connection in a single transaction, so the row write either commits fully or
        /// rolls back.
        /// </summary>
        private void UpdateAll() {
            SqlConnection cn = Connection;
            cn.Open();
            SqlTransaction transaction = cn.BeginTransaction();
            try {
                salesTodoTableAdapter.Connection = cn;
                salesTodoTableAdapter.Transaction = transaction;

                string log = Cobra.Conto.Data.ChangeLog.MakeRecordChangeLog(todoDataSet.SalesTodo);

                if (FinelizedCheckBox.Checked) {
                    todoRow.IsClosed = true;
                }
                salesTodoTableAdapter.Update(todoDataSet.SalesTodo);
                // The table holds exactly one row, so its Id is read back into mTodoId.
                mTodoId = (int)todoDataSet.SalesTodo.Rows[0][todoDataSet.SalesTodo.IdColumn];
                transaction.Commit();
                // Runs only after Commit succeeds, so a failed commit leaves the row changes in
                // place for a retry.
                todoDataSet.AcceptChanges();
            } catch (Exception ex) {
                // Rolls back and rethrows; finally always closes the connection it opened.
                transaction.Rollback();
                throw ex;
            } finally {
                cn.Close();
            }
        }

        protected override void RejectChanges() {
            todoDataSet.RejectChanges();
        }

        protected override bool HasChanges() {
            // Pushes any pending control edit into the row first; otherwise a value still being
            // typed would not count as a change.
            Cobra.Util.Developer.EndEditBinding(salesTodoBindingSource);
            return todoDataSet.HasChanges();
        }
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds SalesTodo's Name, Date, Deadline, UserId, Note and IsClosed to the controls. Fills
        /// the user combo from ContoUser, using Id as the value and FullName as the display text.
        /// Both check boxes start hidden.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FromDateEdit = new Cobra.Custom.DateEdit();
            this.salesTodoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.todoDataSet = new Sales.SalesForms.TodoDialogDataSet();
            this.UserFileCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ResposibleUserLabel = new System.Windows.Forms.Label();
            this.EventDateLabel = new System.Windows.Forms.Label();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.ToDateEdit = new Cobra.Custom.DateEdit();
            this.DateLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new Cobra.Custom.TextEdit();
            this.NameLabel = new System.Windows.Forms.Label();
            this.FinelizedCheckBox = new System.Windows.Forms.CheckBox();
            this.IsPackagingCheckBox = new System.Windows.Forms.CheckBox();
            this.contoUserTableAdapter = new Sales.SalesForms.TodoDialogDataSetTableAdapters.ContoUserTableAdapter();
            this.salesTodoTableAdapter = new Sales.SalesForms.TodoDialogDataSetTableAdapters.SalesTodoTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.FinelizedCheckBox);
            this.FunctionPanel.Controls.Add(this.IsPackagingCheckBox);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 237);
            this.FunctionPanel.Size = new System.Drawing.Size(522, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.IsPackagingCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FinelizedCheckBox, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.groupBox1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(522, 237);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(335, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(522, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(522, 276);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.FromDateEdit);
            this.groupBox1.Controls.Add(this.UserFileCombo);
            this.groupBox1.Controls.Add(this.ResposibleUserLabel);
            this.groupBox1.Controls.Add(this.EventDateLabel);
            this.groupBox1.Controls.Add(this.noteTextBox);
            this.groupBox1.Controls.Add(this.NoteLabel);
            this.groupBox1.Controls.Add(this.ToDateEdit);
            this.groupBox1.Controls.Add(this.DateLabel);
            this.groupBox1.Controls.Add(this.NameTextBox);
            this.groupBox1.Controls.Add(this.NameLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 231);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // FromDateEdit
            // 
            this.FromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.FromDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesTodoBindingSource, "Date", true));
            this.FromDateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FromDateEdit.Location = new System.Drawing.Point(108, 41);
            this.FromDateEdit.Name = "FromDateEdit";
            this.FromDateEdit.Size = new System.Drawing.Size(80, 21);
            this.FromDateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FromDateEdit.TabIndex = 93;
            // 
            // salesTodoBindingSource
            // 
            this.salesTodoBindingSource.DataMember = "SalesTodo";
            this.salesTodoBindingSource.DataSource = this.todoDataSet;
            // 
            // todoDataSet
            // 
            this.todoDataSet.DataSetName = "TodoDialogDataSet";
            this.todoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UserFileCombo
            // 
            this.UserFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.UserFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.UserFileCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesTodoBindingSource, "UserId", true));
            this.UserFileCombo.DataSource = this.contoUserBindingSource;
            this.UserFileCombo.DisplayMember = "FullName";
            this.UserFileCombo.FormattingEnabled = true;
            this.UserFileCombo.Location = new System.Drawing.Point(108, 95);
            this.UserFileCombo.Name = "UserFileCombo";
            this.UserFileCombo.Size = new System.Drawing.Size(200, 21);
            this.UserFileCombo.TabIndex = 3;
            this.UserFileCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.todoDataSet;
            // 
            // ResposibleUserLabel
            // 
            this.ResposibleUserLabel.AutoSize = true;
            this.ResposibleUserLabel.Location = new System.Drawing.Point(6, 98);
            this.ResposibleUserLabel.Name = "ResposibleUserLabel";
            this.ResposibleUserLabel.Size = new System.Drawing.Size(50, 13);
            this.ResposibleUserLabel.TabIndex = 92;
            this.ResposibleUserLabel.Text = "Felelős:*";
            // 
            // EventDateLabel
            // 
            this.EventDateLabel.AutoSize = true;
            this.EventDateLabel.Location = new System.Drawing.Point(6, 45);
            this.EventDateLabel.Name = "EventDateLabel";
            this.EventDateLabel.Size = new System.Drawing.Size(86, 13);
            this.EventDateLabel.TabIndex = 91;
            this.EventDateLabel.Text = "Induló időpont:*";
            // 
            // noteTextBox
            // 
            this.noteTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.noteTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesTodoBindingSource, "Note", true));
            this.noteTextBox.Location = new System.Drawing.Point(106, 122);
            this.noteTextBox.Multiline = true;
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.noteTextBox.Size = new System.Drawing.Size(392, 99);
            this.noteTextBox.TabIndex = 5;
            // 
            // NoteLabel
            // 
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NoteLabel.Location = new System.Drawing.Point(6, 125);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(87, 13);
            this.NoteLabel.TabIndex = 13;
            this.NoteLabel.Text = "Teendő leírása:*";
            // 
            // ToDateEdit
            // 
            this.ToDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ToDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesTodoBindingSource, "Deadline", true));
            this.ToDateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ToDateEdit.Location = new System.Drawing.Point(108, 68);
            this.ToDateEdit.Name = "ToDateEdit";
            this.ToDateEdit.Size = new System.Drawing.Size(80, 21);
            this.ToDateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToDateEdit.TabIndex = 2;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(6, 72);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(96, 13);
            this.DateLabel.TabIndex = 86;
            this.DateLabel.Text = "Teendő határidő:*";
            // 
            // NameTextBox
            // 
            this.NameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.NameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesTodoBindingSource, "Name", true));
            this.NameTextBox.Location = new System.Drawing.Point(108, 13);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(390, 21);
            this.NameTextBox.TabIndex = 0;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(6, 17);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(77, 13);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Megnevezés:*";
            // 
            // FinelizedCheckBox
            // 
            this.FinelizedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FinelizedCheckBox.AutoSize = true;
            this.FinelizedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.salesTodoBindingSource, "IsClosed", true));
            this.FinelizedCheckBox.Location = new System.Drawing.Point(245, 11);
            this.FinelizedCheckBox.Name = "FinelizedCheckBox";
            this.FinelizedCheckBox.Size = new System.Drawing.Size(76, 17);
            this.FinelizedCheckBox.TabIndex = 10;
            this.FinelizedCheckBox.Text = "Lezárással";
            this.FinelizedCheckBox.UseVisualStyleBackColor = true;
            this.FinelizedCheckBox.Visible = false;
            // 
            // IsPackagingCheckBox
            // 
            this.IsPackagingCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IsPackagingCheckBox.AutoSize = true;
            this.IsPackagingCheckBox.Location = new System.Drawing.Point(88, 11);
            this.IsPackagingCheckBox.Name = "IsPackagingCheckBox";
            this.IsPackagingCheckBox.Size = new System.Drawing.Size(143, 17);
            this.IsPackagingCheckBox.TabIndex = 11;
            this.IsPackagingCheckBox.Text = "Közlemény létrehozással";
            this.IsPackagingCheckBox.UseVisualStyleBackColor = true;
            this.IsPackagingCheckBox.Visible = false;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // salesTodoTableAdapter
            // 
            this.salesTodoTableAdapter.ClearBeforeFill = true;
            // 
            // TodoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 331);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "TodoDialog";
            this.Text = "Teendő";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.Shown += new System.EventHandler(this.ProductTodo_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesTodoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
