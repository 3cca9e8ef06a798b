namespace Lorlalia.ReportLoader
{
    partial class DocumentsBrowser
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.showDocuBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveDocuBtn = new System.Windows.Forms.ToolStripButton();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.fileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileExtensionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extensionColum = new Cobra.Conto.Link.FileExtensionColumn();
            this.fileFullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.documentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.documentsDataSet = new DocumentsDataSet();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 236);
            this.FunctionPanel.Size = new System.Drawing.Size(371, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Location = new System.Drawing.Point(0, 1);
            this.DataPanel.Size = new System.Drawing.Size(371, 208);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(184, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.toolStrip1);
            this.FilterPanel.Location = new System.Drawing.Point(0, 209);
            this.FilterPanel.Size = new System.Drawing.Size(371, 27);
            this.FilterPanel.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new System.Drawing.Size(371, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(371, 275);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDocuBtn,
            this.toolStripSeparator1,
            this.saveDocuBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(371, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // showDocuBtn
            // 
            this.showDocuBtn.Image = global::Lorlalia.ReportLoader.Properties.Resources.Kereses;
            this.showDocuBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showDocuBtn.Name = "showDocuBtn";
            this.showDocuBtn.Size = new System.Drawing.Size(57, 22);
            this.showDocuBtn.Text = "Nézet";
            this.showDocuBtn.Click += new System.EventHandler(this.showDocuBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // saveDocuBtn
            // 
            this.saveDocuBtn.Image = global::Lorlalia.ReportLoader.Properties.Resources.save;
            this.saveDocuBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveDocuBtn.Name = "saveDocuBtn";
            this.saveDocuBtn.Size = new System.Drawing.Size(66, 22);
            this.saveDocuBtn.Text = "Mentés";
            this.saveDocuBtn.Click += new System.EventHandler(this.saveDocuBtn_Click);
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
            this.fileNameColumn,
            this.fileExtensionColumn,
            this.extensionColum,
            this.fileFullNameColumn});
            this.Browser.DataSource = this.documentsBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.ShowRefresh = false;
            this.Browser.Size = new System.Drawing.Size(371, 208);
            this.Browser.TabIndex = 1;
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileNameColumn.DataPropertyName = "FileName";
            this.fileNameColumn.HeaderText = "Megnevezés";
            this.fileNameColumn.Name = "fileNameColumn";
            // 
            // fileExtensionColumn
            // 
            this.fileExtensionColumn.DataPropertyName = "FileExtension";
            this.fileExtensionColumn.HeaderText = "Típus";
            this.fileExtensionColumn.Name = "fileExtensionColumn";
            this.fileExtensionColumn.Width = 40;
            // 
            // extensionColum
            // 
            this.extensionColum.DataPropertyName = "ExtensionColum";
            this.extensionColum.HeaderText = "";
            this.extensionColum.Name = "extensionColum";
            this.extensionColum.Width = 20;
            // 
            // fileFullNameColumn
            // 
            this.fileFullNameColumn.DataPropertyName = "FileFullName";
            this.fileFullNameColumn.HeaderText = "FileFullName";
            this.fileFullNameColumn.Name = "fileFullNameColumn";
            this.fileFullNameColumn.Visible = false;
            // 
            // documentsBindingSource
            // 
            this.documentsBindingSource.DataMember = "Documents";
            this.documentsBindingSource.DataSource = this.documentsDataSet;
            // 
            // documentsDataSet
            // 
            this.documentsDataSet.DataSetName = "DocumentsDataSet";
            this.documentsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DocumentsBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 330);
            this.MinimumSize = new System.Drawing.Size(263, 160);
            this.Name = "DocumentsBrowser";
            this.Text = "Dokumentumok";
            this.Load += new System.EventHandler(this.DocumentsBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton showDocuBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton saveDocuBtn;
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.BindingSource documentsBindingSource;
        private DocumentsDataSet documentsDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileExtensionColumn;
        private Cobra.Conto.Link.FileExtensionColumn extensionColum;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileFullNameColumn;
    }
}
