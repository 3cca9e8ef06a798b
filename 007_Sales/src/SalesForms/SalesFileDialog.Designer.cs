using System;
namespace Sales.SalesForms
{
	partial class SalesFileDialog
	{
		/// <summary>
		/// Designer változó.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Felszabadít minden használt erőforrást.
		/// </summary>
		/// <param name="disposing">True, ha felszabadítandó az erőforrás</param>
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
		/// Windows Form Designer támogatáshoz szükséges metódus - ne módosítsa
		/// a metódus tartalmát a kód szerkesztőjével.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.nameGroupBox = new System.Windows.Forms.GroupBox();
            this.isArchiveCheckBox = new System.Windows.Forms.CheckBox();
            this.salesFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesFileDataSet = new Sales.SalesForms.SalesFileDataSet();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.dataGroupBox = new System.Windows.Forms.GroupBox();
            this.digitsIntegerEdit = new System.Windows.Forms.NumericUpDown();
            this.mintaTextLabel = new System.Windows.Forms.Label();
            this.mintaLabel = new System.Windows.Forms.Label();
            this.digitsLabel = new System.Windows.Forms.Label();
            this.yearNumTextBox = new System.Windows.Forms.TextBox();
            this.yearNumLabel = new System.Windows.Forms.Label();
            this.voucherSignTextBox = new System.Windows.Forms.TextBox();
            this.voucherSignLabel = new System.Windows.Forms.Label();
            this.salesFileTableAdapter = new Sales.SalesForms.SalesFileDataSetTableAdapters.SalesFileTableAdapter();
            this.countSalesFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.countSalesFileTableAdapter = new Sales.SalesForms.SalesFileDataSetTableAdapters.CountSalesFileTableAdapter();
            this.checkVoucherSignBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkVoucherSignTableAdapter = new Sales.SalesForms.SalesFileDataSetTableAdapters.CheckVoucherSignTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.nameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileDataSet)).BeginInit();
            this.dataGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitsIntegerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countSalesFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVoucherSignBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 163);
            this.FunctionPanel.Size = new System.Drawing.Size(364, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.dataGroupBox);
            this.DataPanel.Controls.Add(this.nameGroupBox);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(364, 163);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(177, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(364, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(364, 202);
            // 
            // nameGroupBox
            // 
            this.nameGroupBox.Controls.Add(this.isArchiveCheckBox);
            this.nameGroupBox.Controls.Add(this.nameTextBox);
            this.nameGroupBox.Controls.Add(this.nameLabel);
            this.nameGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameGroupBox.Location = new System.Drawing.Point(6, 0);
            this.nameGroupBox.Name = "nameGroupBox";
            this.nameGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.nameGroupBox.Size = new System.Drawing.Size(352, 50);
            this.nameGroupBox.TabIndex = 3;
            this.nameGroupBox.TabStop = false;
            // 
            // isArchiveCheckBox
            // 
            this.isArchiveCheckBox.AutoSize = true;
            this.isArchiveCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.salesFileBindingSource, "IsArchive", true));
            this.isArchiveCheckBox.Location = new System.Drawing.Point(289, 23);
            this.isArchiveCheckBox.Name = "isArchiveCheckBox";
            this.isArchiveCheckBox.Size = new System.Drawing.Size(56, 17);
            this.isArchiveCheckBox.TabIndex = 2;
            this.isArchiveCheckBox.Text = "Archív";
            this.isArchiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // salesFileBindingSource
            // 
            this.salesFileBindingSource.DataMember = "SalesFile";
            this.salesFileBindingSource.DataSource = this.salesFileDataSet;
            // 
            // salesFileDataSet
            // 
            this.salesFileDataSet.DataSetName = "SalesFileDataSet";
            this.salesFileDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // nameTextBox
            // 
            this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesFileBindingSource, "Name", true));
            this.nameTextBox.Location = new System.Drawing.Point(90, 20);
            this.nameTextBox.MaxLength = 80;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(192, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(7, 23);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(77, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Megnevezés:*";
            // 
            // dataGroupBox
            // 
            this.dataGroupBox.Controls.Add(this.digitsIntegerEdit);
            this.dataGroupBox.Controls.Add(this.mintaTextLabel);
            this.dataGroupBox.Controls.Add(this.mintaLabel);
            this.dataGroupBox.Controls.Add(this.digitsLabel);
            this.dataGroupBox.Controls.Add(this.yearNumTextBox);
            this.dataGroupBox.Controls.Add(this.yearNumLabel);
            this.dataGroupBox.Controls.Add(this.voucherSignTextBox);
            this.dataGroupBox.Controls.Add(this.voucherSignLabel);
            this.dataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGroupBox.Location = new System.Drawing.Point(6, 50);
            this.dataGroupBox.Name = "dataGroupBox";
            this.dataGroupBox.Size = new System.Drawing.Size(352, 107);
            this.dataGroupBox.TabIndex = 4;
            this.dataGroupBox.TabStop = false;
            // 
            // digitsIntegerEdit
            // 
            this.digitsIntegerEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesFileBindingSource, "Digits", true));
            this.digitsIntegerEdit.Location = new System.Drawing.Point(299, 15);
            this.digitsIntegerEdit.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.digitsIntegerEdit.Name = "digitsIntegerEdit";
            this.digitsIntegerEdit.Size = new System.Drawing.Size(45, 21);
            this.digitsIntegerEdit.TabIndex = 10;
            this.digitsIntegerEdit.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.digitsIntegerEdit.ValueChanged += new System.EventHandler(this.digitsIntegerEdit_ValueChanged);
            // 
            // mintaTextLabel
            // 
            this.mintaTextLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.mintaTextLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mintaTextLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mintaTextLabel.ForeColor = System.Drawing.Color.Gray;
            this.mintaTextLabel.Location = new System.Drawing.Point(90, 69);
            this.mintaTextLabel.Name = "mintaTextLabel";
            this.mintaTextLabel.Size = new System.Drawing.Size(125, 30);
            this.mintaTextLabel.TabIndex = 9;
            this.mintaTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mintaLabel
            // 
            this.mintaLabel.AutoSize = true;
            this.mintaLabel.Location = new System.Drawing.Point(7, 70);
            this.mintaLabel.Name = "mintaLabel";
            this.mintaLabel.Size = new System.Drawing.Size(37, 13);
            this.mintaLabel.TabIndex = 8;
            this.mintaLabel.Text = "Minta:";
            // 
            // digitsLabel
            // 
            this.digitsLabel.AutoSize = true;
            this.digitsLabel.Location = new System.Drawing.Point(147, 17);
            this.digitsLabel.Name = "digitsLabel";
            this.digitsLabel.Size = new System.Drawing.Size(149, 13);
            this.digitsLabel.TabIndex = 6;
            this.digitsLabel.Text = "Sorszám számjegyek száma:*";
            // 
            // yearNumTextBox
            // 
            this.yearNumTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesFileBindingSource, "YearNum", true));
            this.yearNumTextBox.Location = new System.Drawing.Point(90, 41);
            this.yearNumTextBox.MaxLength = 4;
            this.yearNumTextBox.Name = "yearNumTextBox";
            this.yearNumTextBox.Size = new System.Drawing.Size(45, 21);
            this.yearNumTextBox.TabIndex = 5;
            this.yearNumTextBox.TextChanged += new System.EventHandler(this.yearNumTextBox_TextChanged);
            // 
            // yearNumLabel
            // 
            this.yearNumLabel.AutoSize = true;
            this.yearNumLabel.Location = new System.Drawing.Point(7, 44);
            this.yearNumLabel.Name = "yearNumLabel";
            this.yearNumLabel.Size = new System.Drawing.Size(53, 13);
            this.yearNumLabel.TabIndex = 4;
            this.yearNumLabel.Text = "Évszám:*";
            // 
            // voucherSignTextBox
            // 
            this.voucherSignTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesFileBindingSource, "VoucherSign", true));
            this.voucherSignTextBox.Location = new System.Drawing.Point(90, 14);
            this.voucherSignTextBox.MaxLength = 5;
            this.voucherSignTextBox.Name = "voucherSignTextBox";
            this.voucherSignTextBox.Size = new System.Drawing.Size(45, 21);
            this.voucherSignTextBox.TabIndex = 3;
            this.voucherSignTextBox.TextChanged += new System.EventHandler(this.voucherSignTextBox_TextChanged);
            // 
            // voucherSignLabel
            // 
            this.voucherSignLabel.AutoSize = true;
            this.voucherSignLabel.Location = new System.Drawing.Point(7, 17);
            this.voucherSignLabel.Name = "voucherSignLabel";
            this.voucherSignLabel.Size = new System.Drawing.Size(47, 13);
            this.voucherSignLabel.TabIndex = 2;
            this.voucherSignLabel.Text = "Előtag:*";
            // 
            // salesFileTableAdapter
            // 
            this.salesFileTableAdapter.ClearBeforeFill = true;
            // 
            // countSalesFileBindingSource
            // 
            this.countSalesFileBindingSource.DataMember = "CountSalesFile";
            this.countSalesFileBindingSource.DataSource = this.salesFileDataSet;
            // 
            // countSalesFileTableAdapter
            // 
            this.countSalesFileTableAdapter.ClearBeforeFill = true;
            // 
            // checkVoucherSignBindingSource
            // 
            this.checkVoucherSignBindingSource.DataMember = "CheckVoucherSign";
            this.checkVoucherSignBindingSource.DataSource = this.salesFileDataSet;
            // 
            // checkVoucherSignTableAdapter
            // 
            this.checkVoucherSignTableAdapter.ClearBeforeFill = true;
            // 
            // SalesFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 257);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "SalesFileDialog";
            this.Text = "Értékesítés állomány";
            this.Load += new System.EventHandler(this.SalesFileForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.nameGroupBox.ResumeLayout(false);
            this.nameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileDataSet)).EndInit();
            this.dataGroupBox.ResumeLayout(false);
            this.dataGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitsIntegerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countSalesFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVoucherSignBindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.GroupBox dataGroupBox;
		private System.Windows.Forms.NumericUpDown digitsIntegerEdit;
		private System.Windows.Forms.Label mintaTextLabel;
		private System.Windows.Forms.Label mintaLabel;
		private System.Windows.Forms.Label digitsLabel;
		private System.Windows.Forms.TextBox yearNumTextBox;
		private System.Windows.Forms.Label yearNumLabel;
		private System.Windows.Forms.TextBox voucherSignTextBox;
		private System.Windows.Forms.Label voucherSignLabel;
		private System.Windows.Forms.GroupBox nameGroupBox;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.BindingSource salesFileBindingSource;
		private SalesFileDataSet salesFileDataSet;
		private Sales.SalesForms.SalesFileDataSetTableAdapters.SalesFileTableAdapter salesFileTableAdapter;
		private System.Windows.Forms.BindingSource countSalesFileBindingSource;
		private Sales.SalesForms.SalesFileDataSetTableAdapters.CountSalesFileTableAdapter countSalesFileTableAdapter;
		private System.Windows.Forms.BindingSource checkVoucherSignBindingSource;
		private Sales.SalesForms.SalesFileDataSetTableAdapters.CheckVoucherSignTableAdapter checkVoucherSignTableAdapter;
		private System.Windows.Forms.CheckBox isArchiveCheckBox;
	}
}
