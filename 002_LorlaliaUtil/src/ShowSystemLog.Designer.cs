namespace Lorlalia.Util
{
    partial class ShowSystemLog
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
            this.UserFileCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.showSystemLogDataSet = new ShowSystemLogDataSet();
            this.ResposibleUserLabel = new System.Windows.Forms.Label();
            this.contoUserTableAdapter = new Lorlalia.Util.ShowSystemLogDataSetTableAdapters.ContoUserTableAdapter();
            this.LogTextBox = new System.Windows.Forms.TextBox();
            this.LogToolStrip = new System.Windows.Forms.ToolStrip();
            this.LogRefreshBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveLogBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.LogNrLabel = new System.Windows.Forms.ToolStripLabel();
            this.LogNrToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.ToDate = new Cobra.Custom.DateEdit();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDate = new Cobra.Custom.DateEdit();
            this.HeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.SubjectTextLabel = new System.Windows.Forms.Label();
            this.NameTextLabel = new System.Windows.Forms.Label();
            this.PartnerTextLabel = new System.Windows.Forms.Label();
            this.VoucherNumTextLabel = new System.Windows.Forms.Label();
            this.PartnerLabel = new System.Windows.Forms.Label();
            this.SubjectLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.VoucherNumLabel = new System.Windows.Forms.Label();
            this.SystemLabel = new System.Windows.Forms.Label();
            this.SystemNameEdit = new Cobra.Custom.TextEdit();
            this.systemLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.systemLogTableAdapter = new Lorlalia.Util.ShowSystemLogDataSetTableAdapters.SystemLogTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.SelectPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showSystemLogDataSet)).BeginInit();
            this.LogToolStrip.SuspendLayout();
            this.HeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemLogBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 551);
            this.FunctionPanel.Size = new System.Drawing.Size(801, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.LogTextBox);
            this.DataPanel.Location = new System.Drawing.Point(0, 72);
            this.DataPanel.Size = new System.Drawing.Size(801, 415);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(614, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.SystemNameEdit);
            this.FilterPanel.Controls.Add(this.SystemLabel);
            this.FilterPanel.Controls.Add(this.FromDateLabel);
            this.FilterPanel.Controls.Add(this.ToDate);
            this.FilterPanel.Controls.Add(this.ToDateLabel);
            this.FilterPanel.Controls.Add(this.FromDate);
            this.FilterPanel.Controls.Add(this.UserFileCombo);
            this.FilterPanel.Controls.Add(this.ResposibleUserLabel);
            this.FilterPanel.Controls.Add(this.LogToolStrip);
            this.FilterPanel.Location = new System.Drawing.Point(0, 487);
            this.FilterPanel.Size = new System.Drawing.Size(801, 64);
            this.FilterPanel.Controls.SetChildIndex(this.LogToolStrip, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ResposibleUserLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.UserFileCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.FromDate, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ToDateLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.ToDate, 0);
            this.FilterPanel.Controls.SetChildIndex(this.FromDateLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.SystemLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.SystemNameEdit, 0);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Controls.Add(this.HeaderGroupBox);
            this.SelectPanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.SelectPanel.Size = new System.Drawing.Size(801, 72);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(801, 590);
            // 
            // UserFileCombo
            // 
            this.UserFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.UserFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.UserFileCombo.DataSource = this.contoUserBindingSource;
            this.UserFileCombo.DisplayMember = "FullName";
            this.UserFileCombo.FormattingEnabled = true;
            this.UserFileCombo.Location = new System.Drawing.Point(418, 35);
            this.UserFileCombo.Name = "UserFileCombo";
            this.UserFileCombo.Size = new System.Drawing.Size(155, 21);
            this.UserFileCombo.TabIndex = 57;
            this.UserFileCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.showSystemLogDataSet;
            // 
            // showSystemLogDataSet
            // 
            this.showSystemLogDataSet.DataSetName = "ShowSystemLogDataSet";
            this.showSystemLogDataSet.EnforceConstraints = false;
            this.showSystemLogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ResposibleUserLabel
            // 
            this.ResposibleUserLabel.AutoSize = true;
            this.ResposibleUserLabel.Location = new System.Drawing.Point(345, 38);
            this.ResposibleUserLabel.Name = "ResposibleUserLabel";
            this.ResposibleUserLabel.Size = new System.Drawing.Size(67, 13);
            this.ResposibleUserLabel.TabIndex = 56;
            this.ResposibleUserLabel.Text = "Felhasználó:";
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // LogTextBox
            // 
            this.LogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogTextBox.Location = new System.Drawing.Point(0, 0);
            this.LogTextBox.Multiline = true;
            this.LogTextBox.Name = "LogTextBox";
            this.LogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LogTextBox.Size = new System.Drawing.Size(801, 415);
            this.LogTextBox.TabIndex = 0;
            // 
            // LogToolStrip
            // 
            this.LogToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.LogToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LogToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogRefreshBtn,
            this.toolStripSeparator1,
            this.SaveLogBtn,
            this.toolStripSeparator2,
            this.LogNrLabel,
            this.LogNrToolStripLabel});
            this.LogToolStrip.Location = new System.Drawing.Point(0, 1);
            this.LogToolStrip.Name = "LogToolStrip";
            this.LogToolStrip.Size = new System.Drawing.Size(801, 25);
            this.LogToolStrip.TabIndex = 58;
            this.LogToolStrip.Text = "toolStrip1";
            // 
            // LogRefreshBtn
            // 
            this.LogRefreshBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LogRefreshBtn.Name = "LogRefreshBtn";
            this.LogRefreshBtn.Size = new System.Drawing.Size(50, 22);
            this.LogRefreshBtn.Text = "Frissítés";
            this.LogRefreshBtn.Click += new System.EventHandler(this.LogRefreshBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // SaveLogBtn
            // 
            this.SaveLogBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveLogBtn.Name = "SaveLogBtn";
            this.SaveLogBtn.Size = new System.Drawing.Size(76, 22);
            this.SaveLogBtn.Text = "Mentés fájlba";
            this.SaveLogBtn.Click += new System.EventHandler(this.SaveLogBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // LogNrLabel
            // 
            this.LogNrLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LogNrLabel.Name = "LogNrLabel";
            this.LogNrLabel.Size = new System.Drawing.Size(13, 22);
            this.LogNrLabel.Text = "0";
            // 
            // LogNrToolStripLabel
            // 
            this.LogNrToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LogNrToolStripLabel.Name = "LogNrToolStripLabel";
            this.LogNrToolStripLabel.Size = new System.Drawing.Size(79, 22);
            this.LogNrToolStripLabel.Text = "Tételek száma:";
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FromDateLabel.Location = new System.Drawing.Point(579, 37);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(48, 13);
            this.FromDateLabel.TabIndex = 74;
            this.FromDateLabel.Text = "Időszak:";
            // 
            // ToDate
            // 
            this.ToDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.ToDate.Location = new System.Drawing.Point(720, 34);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(75, 21);
            this.ToDate.TabIndex = 73;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ToDateLabel.Location = new System.Drawing.Point(708, 38);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(11, 13);
            this.ToDateLabel.TabIndex = 75;
            this.ToDateLabel.Text = "-";
            // 
            // FromDate
            // 
            this.FromDate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.FromDate.Location = new System.Drawing.Point(630, 34);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(75, 21);
            this.FromDate.TabIndex = 72;
            // 
            // HeaderGroupBox
            // 
            this.HeaderGroupBox.Controls.Add(this.SubjectTextLabel);
            this.HeaderGroupBox.Controls.Add(this.NameTextLabel);
            this.HeaderGroupBox.Controls.Add(this.PartnerTextLabel);
            this.HeaderGroupBox.Controls.Add(this.VoucherNumTextLabel);
            this.HeaderGroupBox.Controls.Add(this.PartnerLabel);
            this.HeaderGroupBox.Controls.Add(this.SubjectLabel);
            this.HeaderGroupBox.Controls.Add(this.NameLabel);
            this.HeaderGroupBox.Controls.Add(this.VoucherNumLabel);
            this.HeaderGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderGroupBox.Location = new System.Drawing.Point(6, 3);
            this.HeaderGroupBox.Name = "HeaderGroupBox";
            this.HeaderGroupBox.Size = new System.Drawing.Size(789, 61);
            this.HeaderGroupBox.TabIndex = 1;
            this.HeaderGroupBox.TabStop = false;
            this.HeaderGroupBox.Text = "Szerződés adatok";
            // 
            // SubjectTextLabel
            // 
            this.SubjectTextLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.SubjectTextLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.SubjectTextLabel.Location = new System.Drawing.Point(463, 39);
            this.SubjectTextLabel.Name = "SubjectTextLabel";
            this.SubjectTextLabel.Size = new System.Drawing.Size(320, 19);
            this.SubjectTextLabel.TabIndex = 7;
            this.SubjectTextLabel.Text = "label1";
            // 
            // NameTextLabel
            // 
            this.NameTextLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NameTextLabel.Location = new System.Drawing.Point(96, 39);
            this.NameTextLabel.Name = "NameTextLabel";
            this.NameTextLabel.Size = new System.Drawing.Size(306, 19);
            this.NameTextLabel.TabIndex = 6;
            this.NameTextLabel.Text = "label1";
            // 
            // PartnerTextLabel
            // 
            this.PartnerTextLabel.AutoSize = true;
            this.PartnerTextLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.PartnerTextLabel.Location = new System.Drawing.Point(463, 17);
            this.PartnerTextLabel.Name = "PartnerTextLabel";
            this.PartnerTextLabel.Size = new System.Drawing.Size(43, 14);
            this.PartnerTextLabel.TabIndex = 5;
            this.PartnerTextLabel.Text = "label1";
            // 
            // VoucherNumTextLabel
            // 
            this.VoucherNumTextLabel.AutoSize = true;
            this.VoucherNumTextLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.VoucherNumTextLabel.Location = new System.Drawing.Point(96, 18);
            this.VoucherNumTextLabel.Name = "VoucherNumTextLabel";
            this.VoucherNumTextLabel.Size = new System.Drawing.Size(43, 14);
            this.VoucherNumTextLabel.TabIndex = 4;
            this.VoucherNumTextLabel.Text = "label1";
            // 
            // PartnerLabel
            // 
            this.PartnerLabel.AutoSize = true;
            this.PartnerLabel.Location = new System.Drawing.Point(410, 18);
            this.PartnerLabel.Name = "PartnerLabel";
            this.PartnerLabel.Size = new System.Drawing.Size(47, 13);
            this.PartnerLabel.TabIndex = 3;
            this.PartnerLabel.Text = "Partner:";
            // 
            // SubjectLabel
            // 
            this.SubjectLabel.AutoSize = true;
            this.SubjectLabel.Location = new System.Drawing.Point(410, 40);
            this.SubjectLabel.Name = "SubjectLabel";
            this.SubjectLabel.Size = new System.Drawing.Size(39, 13);
            this.SubjectLabel.TabIndex = 2;
            this.SubjectLabel.Text = "Tárgy:";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(6, 40);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(71, 13);
            this.NameLabel.TabIndex = 1;
            this.NameLabel.Text = "Megnevezés:";
            // 
            // VoucherNumLabel
            // 
            this.VoucherNumLabel.AutoSize = true;
            this.VoucherNumLabel.Location = new System.Drawing.Point(6, 18);
            this.VoucherNumLabel.Name = "VoucherNumLabel";
            this.VoucherNumLabel.Size = new System.Drawing.Size(84, 13);
            this.VoucherNumLabel.TabIndex = 0;
            this.VoucherNumLabel.Text = "Szerződésszám:";
            // 
            // SystemLabel
            // 
            this.SystemLabel.AutoSize = true;
            this.SystemLabel.Location = new System.Drawing.Point(2, 36);
            this.SystemLabel.Name = "SystemLabel";
            this.SystemLabel.Size = new System.Drawing.Size(60, 13);
            this.SystemLabel.TabIndex = 76;
            this.SystemLabel.Text = "Szerződés:";
            // 
            // SystemNameEdit
            // 
            this.SystemNameEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.SystemNameEdit.Location = new System.Drawing.Point(68, 34);
            this.SystemNameEdit.Name = "SystemNameEdit";
            this.SystemNameEdit.Size = new System.Drawing.Size(267, 21);
            this.SystemNameEdit.TabIndex = 77;
            // 
            // systemLogBindingSource
            // 
            this.systemLogBindingSource.DataMember = "SystemLog";
            this.systemLogBindingSource.DataSource = this.showSystemLogDataSet;
            // 
            // systemLogTableAdapter
            // 
            this.systemLogTableAdapter.ClearBeforeFill = true;
            // 
            // ShowSystemLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 645);
            this.MinimumSize = new System.Drawing.Size(255, 192);
            this.Name = "ShowSystemLog";
            this.ShowInfoLabel = false;
            this.Text = "Szerződés napló";
            this.Load += new System.EventHandler(this.ShowSystemLog_Load);
            this.Shown += new System.EventHandler(this.ShowSystemLog_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.SelectPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showSystemLogDataSet)).EndInit();
            this.LogToolStrip.ResumeLayout(false);
            this.LogToolStrip.PerformLayout();
            this.HeaderGroupBox.ResumeLayout(false);
            this.HeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemLogBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Cobra.Custom.CComboBox UserFileCombo;
        private System.Windows.Forms.Label ResposibleUserLabel;
        private ShowSystemLogDataSet showSystemLogDataSet;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private Lorlalia.Util.ShowSystemLogDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.TextBox LogTextBox;
        private System.Windows.Forms.ToolStrip LogToolStrip;
        private System.Windows.Forms.ToolStripButton LogRefreshBtn;
        private System.Windows.Forms.Label FromDateLabel;
        private Cobra.Custom.DateEdit ToDate;
        private System.Windows.Forms.Label ToDateLabel;
        private Cobra.Custom.DateEdit FromDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SaveLogBtn;
        private System.Windows.Forms.GroupBox HeaderGroupBox;
        private System.Windows.Forms.Label SubjectTextLabel;
        private System.Windows.Forms.Label NameTextLabel;
        private System.Windows.Forms.Label PartnerTextLabel;
        private System.Windows.Forms.Label VoucherNumTextLabel;
        private System.Windows.Forms.Label PartnerLabel;
        private System.Windows.Forms.Label SubjectLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label VoucherNumLabel;
        private System.Windows.Forms.Label SystemLabel;
        private Cobra.Custom.TextEdit SystemNameEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel LogNrToolStripLabel;
        private System.Windows.Forms.ToolStripLabel LogNrLabel;
        private System.Windows.Forms.BindingSource systemLogBindingSource;
        private Lorlalia.Util.ShowSystemLogDataSetTableAdapters.SystemLogTableAdapter systemLogTableAdapter;
    }
}
