namespace Sales.SalesForms {
    partial class EventDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.categoryLinkLabel = new System.Windows.Forms.LinkLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.salesEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eventDialogDataSet = new Sales.SalesForms.EventDialogDataSet();
            this.nameLabel = new System.Windows.Forms.Label();
            this.categoryCombo = new Cobra.Custom.CComboBox();
            this.salesCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.EventDateEdit = new Cobra.Custom.DateEdit();
            this.EventDateLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.salesEventTableAdapter = new Sales.SalesForms.EventDialogDataSetTableAdapters.SalesEventTableAdapter();
            this.salesCategoryTableAdapter = new Sales.SalesForms.EventDialogDataSetTableAdapters.SalesCategoryTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDialogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesCategoryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 185);
            this.FunctionPanel.Size = new System.Drawing.Size(490, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.groupBox1);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(490, 185);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(303, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(490, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(490, 224);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.categoryLinkLabel);
            this.groupBox1.Controls.Add(this.nameTextBox);
            this.groupBox1.Controls.Add(this.nameLabel);
            this.groupBox1.Controls.Add(this.categoryCombo);
            this.groupBox1.Controls.Add(this.descriptionTextBox);
            this.groupBox1.Controls.Add(this.EventDateEdit);
            this.groupBox1.Controls.Add(this.EventDateLabel);
            this.groupBox1.Controls.Add(this.descriptionLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(478, 179);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // categoryLinkLabel
            // 
            this.categoryLinkLabel.AutoSize = true;
            this.categoryLinkLabel.Location = new System.Drawing.Point(8, 70);
            this.categoryLinkLabel.Name = "categoryLinkLabel";
            this.categoryLinkLabel.Size = new System.Drawing.Size(63, 13);
            this.categoryLinkLabel.TabIndex = 97;
            this.categoryLinkLabel.TabStop = true;
            this.categoryLinkLabel.Text = "Kategória:*";
            this.categoryLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.categoryLinkLabel_LinkClicked);
            // 
            // nameTextBox
            // 
            this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesEventBindingSource, "Name", true));
            this.nameTextBox.Location = new System.Drawing.Point(86, 14);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(383, 21);
            this.nameTextBox.TabIndex = 0;
            // 
            // salesEventBindingSource
            // 
            this.salesEventBindingSource.DataMember = "SalesEvent";
            this.salesEventBindingSource.DataSource = this.eventDialogDataSet;
            // 
            // eventDialogDataSet
            // 
            this.eventDialogDataSet.DataSetName = "EventDialogDataSet";
            this.eventDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(8, 17);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(60, 13);
            this.nameLabel.TabIndex = 95;
            this.nameLabel.Text = "Esemény:*";
            // 
            // categoryCombo
            // 
            this.categoryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.categoryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.categoryCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesEventBindingSource, "SalesCategoryId", true));
            this.categoryCombo.DataSource = this.salesCategoryBindingSource;
            this.categoryCombo.DisplayMember = "Name";
            this.categoryCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.categoryCombo.FormattingEnabled = true;
            this.categoryCombo.Location = new System.Drawing.Point(86, 67);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(188, 21);
            this.categoryCombo.TabIndex = 2;
            this.categoryCombo.ValueMember = "Id";
            // 
            // salesCategoryBindingSource
            // 
            this.salesCategoryBindingSource.DataMember = "SalesCategory";
            this.salesCategoryBindingSource.DataSource = this.eventDialogDataSet;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.AcceptsReturn = true;
            this.descriptionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesEventBindingSource, "Description", true));
            this.descriptionTextBox.Location = new System.Drawing.Point(86, 94);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextBox.Size = new System.Drawing.Size(383, 75);
            this.descriptionTextBox.TabIndex = 3;
            // 
            // EventDateEdit
            // 
            this.EventDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.EventDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesEventBindingSource, "Date", true));
            this.EventDateEdit.Enabled = false;
            this.EventDateEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EventDateEdit.Location = new System.Drawing.Point(86, 40);
            this.EventDateEdit.Name = "EventDateEdit";
            this.EventDateEdit.Size = new System.Drawing.Size(80, 21);
            this.EventDateEdit.TabIndex = 1;
            this.EventDateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EventDateLabel
            // 
            this.EventDateLabel.AutoSize = true;
            this.EventDateLabel.Location = new System.Drawing.Point(8, 44);
            this.EventDateLabel.Name = "EventDateLabel";
            this.EventDateLabel.Size = new System.Drawing.Size(55, 13);
            this.EventDateLabel.TabIndex = 91;
            this.EventDateLabel.Text = "Időpont:*";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(8, 94);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(39, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Leírás:";
            // 
            // salesEventTableAdapter
            // 
            this.salesEventTableAdapter.ClearBeforeFill = true;
            // 
            // salesCategoryTableAdapter
            // 
            this.salesCategoryTableAdapter.ClearBeforeFill = true;
            // 
            // EventDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 279);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "EventDialog";
            this.Text = "Esemény";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.Shown += new System.EventHandler(this.Dialog_Shown);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDialogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesCategoryBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Cobra.Custom.DateEdit EventDateEdit;
        private System.Windows.Forms.Label EventDateLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private Cobra.Custom.CComboBox categoryCombo;
        private System.Windows.Forms.BindingSource salesEventBindingSource;
        private EventDialogDataSet eventDialogDataSet;
        private Sales.SalesForms.EventDialogDataSetTableAdapters.SalesEventTableAdapter salesEventTableAdapter;
        private System.Windows.Forms.BindingSource salesCategoryBindingSource;
        private Sales.SalesForms.EventDialogDataSetTableAdapters.SalesCategoryTableAdapter salesCategoryTableAdapter;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.LinkLabel categoryLinkLabel;
    }
}
