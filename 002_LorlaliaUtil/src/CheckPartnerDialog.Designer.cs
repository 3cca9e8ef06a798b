namespace Lorlalia.Util
{
    partial class CheckPartnerDialog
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.browserPanel = new System.Windows.Forms.Panel();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new Cobra.Custom.IdentityColumn();
            this.partnerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkPartnerDataSet = new Lorlalia.Util.CheckPartnerDataSet();
            this.sepPanel = new System.Windows.Forms.Panel();
            this.partnerTableAdapter = new Lorlalia.Util.CheckPartnerDataSetTableAdapters.PartnerTableAdapter();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.isPartnerPanel = new System.Windows.Forms.Panel();
            this.isPartnerLabel = new System.Windows.Forms.Label();
            this.iconPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttomPanel = new System.Windows.Forms.Panel();
            this.yesBtn = new System.Windows.Forms.Button();
            this.noBtn = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identityColumn1 = new Cobra.Custom.IdentityColumn();
            this.systemDefaultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.systemDefaultTableAdapter = new Lorlalia.Util.CheckPartnerDataSetTableAdapters.SystemDefaultTableAdapter();
            this.browserPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPartnerDataSet)).BeginInit();
            this.MainPanel.SuspendLayout();
            this.isPartnerPanel.SuspendLayout();
            this.buttomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.systemDefaultBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // browserPanel
            // 
            this.browserPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.browserPanel.Controls.Add(this.Browser);
            this.browserPanel.Controls.Add(this.sepPanel);
            this.browserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserPanel.Location = new System.Drawing.Point(0, 0);
            this.browserPanel.Name = "browserPanel";
            this.browserPanel.Size = new System.Drawing.Size(271, 221);
            this.browserPanel.TabIndex = 1;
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
            this.Browser.ColumnHeadersVisible = false;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.Browser.DataSource = this.partnerBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.Size = new System.Drawing.Size(271, 220);
            this.Browser.TabIndex = 7;
            this.Browser.TopCount = 10000;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Név";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 35;
            // 
            // partnerBindingSource
            // 
            this.partnerBindingSource.DataMember = "Partner";
            this.partnerBindingSource.DataSource = this.checkPartnerDataSet;
            // 
            // checkPartnerDataSet
            // 
            this.checkPartnerDataSet.DataSetName = "CheckPartnerDataSet";
            this.checkPartnerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sepPanel
            // 
            this.sepPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(175)))), ((int)(((byte)(150)))));
            this.sepPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sepPanel.Location = new System.Drawing.Point(0, 220);
            this.sepPanel.Name = "sepPanel";
            this.sepPanel.Size = new System.Drawing.Size(271, 1);
            this.sepPanel.TabIndex = 2;
            // 
            // partnerTableAdapter
            // 
            this.partnerTableAdapter.ClearBeforeFill = true;
            // 
            // MainPanel
            // 
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.Controls.Add(this.browserPanel);
            this.MainPanel.Controls.Add(this.isPartnerPanel);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(273, 332);
            this.MainPanel.TabIndex = 8;
            // 
            // isPartnerPanel
            // 
            this.isPartnerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.isPartnerPanel.Controls.Add(this.isPartnerLabel);
            this.isPartnerPanel.Controls.Add(this.iconPanel);
            this.isPartnerPanel.Controls.Add(this.panel1);
            this.isPartnerPanel.Controls.Add(this.buttomPanel);
            this.isPartnerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.isPartnerPanel.Location = new System.Drawing.Point(0, 221);
            this.isPartnerPanel.Name = "isPartnerPanel";
            this.isPartnerPanel.Size = new System.Drawing.Size(271, 109);
            this.isPartnerPanel.TabIndex = 2;
            // 
            // isPartnerLabel
            // 
            this.isPartnerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isPartnerLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.isPartnerLabel.Location = new System.Drawing.Point(63, 0);
            this.isPartnerLabel.Name = "isPartnerLabel";
            this.isPartnerLabel.Size = new System.Drawing.Size(208, 69);
            this.isPartnerLabel.TabIndex = 0;
            this.isPartnerLabel.Text = "Van <{0}> karaktersorozatot tartalmazó partnernév\r\nAdatrögzítést folytatni?";
            this.isPartnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iconPanel
            // 
            this.iconPanel.BackgroundImage = global::Lorlalia.Util.Properties.Resources.msg_question;
            this.iconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.iconPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.iconPanel.Location = new System.Drawing.Point(0, 0);
            this.iconPanel.Name = "iconPanel";
            this.iconPanel.Size = new System.Drawing.Size(63, 69);
            this.iconPanel.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(175)))), ((int)(((byte)(150)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(271, 1);
            this.panel1.TabIndex = 6;
            // 
            // buttomPanel
            // 
            this.buttomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(221)))), ((int)(((byte)(199)))));
            this.buttomPanel.Controls.Add(this.yesBtn);
            this.buttomPanel.Controls.Add(this.noBtn);
            this.buttomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttomPanel.Location = new System.Drawing.Point(0, 70);
            this.buttomPanel.Name = "buttomPanel";
            this.buttomPanel.Size = new System.Drawing.Size(271, 39);
            this.buttomPanel.TabIndex = 5;
            // 
            // yesBtn
            // 
            this.yesBtn.Image = global::Lorlalia.Util.Properties.Resources.Ok;
            this.yesBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.yesBtn.Location = new System.Drawing.Point(66, 8);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.Size = new System.Drawing.Size(70, 23);
            this.yesBtn.TabIndex = 2;
            this.yesBtn.Text = "Igen";
            this.yesBtn.UseVisualStyleBackColor = true;
            this.yesBtn.Click += new System.EventHandler(this.yesBtn_Click);
            // 
            // noBtn
            // 
            this.noBtn.Image = global::Lorlalia.Util.Properties.Resources.cancel;
            this.noBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.noBtn.Location = new System.Drawing.Point(142, 8);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(70, 23);
            this.noBtn.TabIndex = 3;
            this.noBtn.Text = "Nem";
            this.noBtn.UseVisualStyleBackColor = true;
            this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "Név";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // identityColumn1
            // 
            this.identityColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.identityColumn1.HeaderText = "Id";
            this.identityColumn1.Name = "identityColumn1";
            this.identityColumn1.ReadOnly = true;
            this.identityColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.identityColumn1.Visible = false;
            this.identityColumn1.Width = 35;
            // 
            // systemDefaultBindingSource
            // 
            this.systemDefaultBindingSource.DataMember = "SystemDefault";
            this.systemDefaultBindingSource.DataSource = this.checkPartnerDataSet;
            // 
            // systemDefaultTableAdapter
            // 
            this.systemDefaultTableAdapter.ClearBeforeFill = true;
            // 
            // CheckPartnerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 332);
            this.Controls.Add(this.MainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CheckPartnerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Partner ellenőrzés";
            this.Load += new System.EventHandler(this.CheckPartnerDialog_Load);
            this.Shown += new System.EventHandler(this.CheckPartnerDialog_Shown);
            this.browserPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPartnerDataSet)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.isPartnerPanel.ResumeLayout(false);
            this.buttomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.systemDefaultBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel browserPanel;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.BindingSource partnerBindingSource;
        private CheckPartnerDataSet checkPartnerDataSet;
        private Lorlalia.Util.CheckPartnerDataSetTableAdapters.PartnerTableAdapter partnerTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private Cobra.Custom.IdentityColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Panel sepPanel;
        private System.Windows.Forms.Panel isPartnerPanel;
        private System.Windows.Forms.Label isPartnerLabel;
        private System.Windows.Forms.Button yesBtn;
        private System.Windows.Forms.Button noBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Cobra.Custom.IdentityColumn identityColumn1;
        private System.Windows.Forms.Panel iconPanel;
        private System.Windows.Forms.Panel buttomPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource systemDefaultBindingSource;
        private Lorlalia.Util.CheckPartnerDataSetTableAdapters.SystemDefaultTableAdapter systemDefaultTableAdapter;
    }
}
