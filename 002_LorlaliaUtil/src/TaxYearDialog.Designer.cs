using Cobra.Custom;
using Cobra.Conto.Standard;
using System;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Login;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Lorlalia.Util
{
    


    partial class TaxYearDialog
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
			System.Windows.Forms.Label currencyEvaluationModeLabel;
			System.Windows.Forms.Label currencyExchangeTypeLabel;
			System.Windows.Forms.Label salesExchanceTypeLabel;
			System.Windows.Forms.Label bookingExchangeTypeLabel;
			System.Windows.Forms.Label stockEvaluationModeLabel;
			System.Windows.Forms.Label parentTaxYearIdLabel;
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxYearDialog));
			this.nameLabel = new Cobra.Custom.CLabel();
			this.yearNumLabel = new Cobra.Custom.CLabel();
			this.startDateLabel = new Cobra.Custom.CLabel();
			this.endDateLabel = new Cobra.Custom.CLabel();
			this.voucherFormatLabel = new Cobra.Custom.CLabel();
			this.voucherDigitsLabel = new Cobra.Custom.CLabel();
			this.voucherFirstSepLabel = new Cobra.Custom.CLabel();
			this.voucherLasttSepLabel = new Cobra.Custom.CLabel();
			this.startDateEdit = new Cobra.Custom.DateEdit();
			this.taxYearBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.taxYearDataSet = new TaxYearDataSet();
			this.endDateEdit = new Cobra.Custom.DateEdit();
			this.voucherFormatCombo = new Cobra.Custom.CComboBox();
			this.formatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.nameTextEdit = new Cobra.Custom.TextEdit();
			this.yearNumEdit = new Cobra.Custom.IntegerEdit();
			this.voucherDigitsEdit = new Cobra.Custom.IntegerEdit();
			this.voucherFirstSepTextEdit = new Cobra.Custom.TextEdit();
			this.voucherLastSepTextEdit = new Cobra.Custom.TextEdit();
			this.taxYearTableAdapter = new TaxYearDataSetTableAdapters.TaxYearTableAdapter();
			this.tableAdapterManager = new Lorlalia.Util.TaxYearDataSetTableAdapters.TableAdapterManager();
			this.currencyTableAdapter = new Lorlalia.Util.TaxYearDataSetTableAdapters.CurrencyTableAdapter();
			this.currencyIdLabel = new Cobra.Custom.CLabel();
			this.currencyIdCComboBox = new Cobra.Custom.CComboBox();
			this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.voucherSablonCLabel = new Cobra.Custom.CLabel();
			this.voucherSablonTextEdit = new Cobra.Custom.TextEdit();
			this.VoucherGroup = new System.Windows.Forms.GroupBox();
			this.voucherSampleLabel = new Cobra.Custom.CLabel();
			this.taxCurrencyIdLabel = new Cobra.Custom.CLabel();
			this.taxCurrencyIdCComboBox = new Cobra.Custom.CComboBox();
			this.currencyBindingSourceTax = new System.Windows.Forms.BindingSource(this.components);
			this.isClosedCheckBox = new System.Windows.Forms.CheckBox();
			this.currencyEvaluationModeCombo = new Cobra.Custom.CComboBox();
			this.currencyExchangeTypeCombo = new Cobra.Custom.CComboBox();
			this.salesExchanceTypeCombo = new Cobra.Custom.CComboBox();
			this.bookingExchangeTypeCombo = new Cobra.Custom.CComboBox();
			this.prevTaxYearBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.prevTaxYearTableAdapter = new Lorlalia.Util.TaxYearDataSetTableAdapters.PrevTaxYearTableAdapter();
			this.ReferenceGroup = new System.Windows.Forms.GroupBox();
			this.cLabel1 = new Cobra.Custom.CLabel();
			this.cLabel2 = new Cobra.Custom.CLabel();
			this.referenceLastSepTextEdit = new Cobra.Custom.TextEdit();
			this.referenceSablonTextEdit = new Cobra.Custom.TextEdit();
			this.cLabel3 = new Cobra.Custom.CLabel();
			this.referenceFirstSepTextEdit = new Cobra.Custom.TextEdit();
			this.cLabel4 = new Cobra.Custom.CLabel();
			this.referenceFormatCombo = new Cobra.Custom.CComboBox();
			this.referenceDigitsEdit = new Cobra.Custom.IntegerEdit();
			this.cLabel5 = new Cobra.Custom.CLabel();
			this.stockEvaluationModeCombo = new Cobra.Custom.CComboBox();
			this.cLabel6 = new Cobra.Custom.CLabel();
			this.dateEdit1 = new Cobra.Custom.DateEdit();
			this.parallelBookingCheckBox = new System.Windows.Forms.CheckBox();
			this.LedgerRoundingCheckBox = new System.Windows.Forms.CheckBox();
			this.secondaryAccountAllowedCheckBox = new System.Windows.Forms.CheckBox();
			this.prevTaxYearImportButton = new Cobra.Custom.CButton();
			this.cashAccountingheckBox = new System.Windows.Forms.CheckBox();
			this.ledgerItemCollectorToSecondaryAccountCheckBox = new System.Windows.Forms.CheckBox();
			this.bankTransactionBookingCheckBox = new System.Windows.Forms.CheckBox();
			this.cLabel7 = new Cobra.Custom.CLabel();
			this.ledgerRoundingThresholdAmountEdit = new Cobra.Custom.DecimalEdit();
			this.UnvisiblePanel = new System.Windows.Forms.Panel();
			this.parentTaxYearIdCombo = new Cobra.Custom.CComboBox();
			this.MainGroupBox = new System.Windows.Forms.GroupBox();
			this.PrevTaxYearCombo = new Cobra.Custom.CComboBox();
			currencyEvaluationModeLabel = new System.Windows.Forms.Label();
			currencyExchangeTypeLabel = new System.Windows.Forms.Label();
			salesExchanceTypeLabel = new System.Windows.Forms.Label();
			bookingExchangeTypeLabel = new System.Windows.Forms.Label();
			stockEvaluationModeLabel = new System.Windows.Forms.Label();
			parentTaxYearIdLabel = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			this.FunctionPanel.SuspendLayout();
			this.DataPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.taxYearDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formatsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
			this.VoucherGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.currencyBindingSourceTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.prevTaxYearBindingSource)).BeginInit();
			this.ReferenceGroup.SuspendLayout();
			this.UnvisiblePanel.SuspendLayout();
			this.MainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Controls.Add(this.prevTaxYearImportButton);
			resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
			this.FunctionPanel.Controls.SetChildIndex(this.prevTaxYearImportButton, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
			// 
			// DataPanel
			// 
			resources.ApplyResources(this.DataPanel, "DataPanel");
			this.DataPanel.Controls.Add(this.MainGroupBox);
			this.DataPanel.Controls.Add(this.VoucherGroup);
			// 
			// ButtonsPanel
			// 
			resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
			// 
			// formManager
			// 
			this.formManager.FormChangeLog += new System.EventHandler(this.formManager_FormChangeLog);
			// 
			// FunctionSeparatorPanel
			// 
			resources.ApplyResources(this.FunctionSeparatorPanel, "FunctionSeparatorPanel");
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.UnvisiblePanel);
			this.MainPanel.Controls.Add(this.ReferenceGroup);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			this.MainPanel.Controls.SetChildIndex(this.FunctionPanel, 0);
			this.MainPanel.Controls.SetChildIndex(this.ReferenceGroup, 0);
			this.MainPanel.Controls.SetChildIndex(this.UnvisiblePanel, 0);
			this.MainPanel.Controls.SetChildIndex(this.DataPanel, 0);
			// 
			// currencyEvaluationModeLabel
			// 
			resources.ApplyResources(currencyEvaluationModeLabel, "currencyEvaluationModeLabel");
			currencyEvaluationModeLabel.Name = "currencyEvaluationModeLabel";
			// 
			// currencyExchangeTypeLabel
			// 
			resources.ApplyResources(currencyExchangeTypeLabel, "currencyExchangeTypeLabel");
			currencyExchangeTypeLabel.Name = "currencyExchangeTypeLabel";
			// 
			// salesExchanceTypeLabel
			// 
			resources.ApplyResources(salesExchanceTypeLabel, "salesExchanceTypeLabel");
			salesExchanceTypeLabel.Name = "salesExchanceTypeLabel";
			// 
			// bookingExchangeTypeLabel
			// 
			resources.ApplyResources(bookingExchangeTypeLabel, "bookingExchangeTypeLabel");
			bookingExchangeTypeLabel.Name = "bookingExchangeTypeLabel";
			// 
			// stockEvaluationModeLabel
			// 
			resources.ApplyResources(stockEvaluationModeLabel, "stockEvaluationModeLabel");
			stockEvaluationModeLabel.Name = "stockEvaluationModeLabel";
			// 
			// parentTaxYearIdLabel
			// 
			resources.ApplyResources(parentTaxYearIdLabel, "parentTaxYearIdLabel");
			parentTaxYearIdLabel.Name = "parentTaxYearIdLabel";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			// 
			// yearNumLabel
			// 
			resources.ApplyResources(this.yearNumLabel, "yearNumLabel");
			this.yearNumLabel.Name = "yearNumLabel";
			// 
			// startDateLabel
			// 
			resources.ApplyResources(this.startDateLabel, "startDateLabel");
			this.startDateLabel.Name = "startDateLabel";
			// 
			// endDateLabel
			// 
			resources.ApplyResources(this.endDateLabel, "endDateLabel");
			this.endDateLabel.Name = "endDateLabel";
			// 
			// voucherFormatLabel
			// 
			resources.ApplyResources(this.voucherFormatLabel, "voucherFormatLabel");
			this.voucherFormatLabel.Name = "voucherFormatLabel";
			// 
			// voucherDigitsLabel
			// 
			resources.ApplyResources(this.voucherDigitsLabel, "voucherDigitsLabel");
			this.voucherDigitsLabel.Name = "voucherDigitsLabel";
			// 
			// voucherFirstSepLabel
			// 
			resources.ApplyResources(this.voucherFirstSepLabel, "voucherFirstSepLabel");
			this.voucherFirstSepLabel.Name = "voucherFirstSepLabel";
			// 
			// voucherLasttSepLabel
			// 
			resources.ApplyResources(this.voucherLasttSepLabel, "voucherLasttSepLabel");
			this.voucherLasttSepLabel.Name = "voucherLasttSepLabel";
			// 
			// startDateEdit
			// 
			this.startDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.startDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "StartDate", true));
			this.startDateEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.startDateEdit, "startDateEdit");
			this.startDateEdit.Name = "startDateEdit";
			// 
			// taxYearBindingSource
			// 
			this.taxYearBindingSource.DataMember = "TaxYear";
			this.taxYearBindingSource.DataSource = this.taxYearDataSet;
			// 
			// taxYearDataSet
			// 
			this.taxYearDataSet.DataSetName = "TaxYearDataSet";
			this.taxYearDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// endDateEdit
			// 
			this.endDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.endDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "EndDate", true));
			this.endDateEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.endDateEdit, "endDateEdit");
			this.endDateEdit.Name = "endDateEdit";
			// 
			// voucherFormatCombo
			// 
			this.voucherFormatCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "VoucherFormat", true));
			this.voucherFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.voucherFormatCombo.FormattingEnabled = true;
			resources.ApplyResources(this.voucherFormatCombo, "voucherFormatCombo");
			this.voucherFormatCombo.Name = "voucherFormatCombo";
			this.voucherFormatCombo.SelectionChangeCommitted += new System.EventHandler(this.voucherFormatCombo_SelectionChangeCommitted);
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "Name", true));
			this.nameTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.nameTextEdit.GrayText = "Új adóév";
			resources.ApplyResources(this.nameTextEdit, "nameTextEdit");
			this.nameTextEdit.Name = "nameTextEdit";
			// 
			// yearNumEdit
			// 
			this.yearNumEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.yearNumEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "YearNum", true));
			this.yearNumEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.yearNumEdit.GroupSeparator = false;
			resources.ApplyResources(this.yearNumEdit, "yearNumEdit");
			this.yearNumEdit.Name = "yearNumEdit";
			this.yearNumEdit.Validated += new System.EventHandler(this.yearNumTextEdit_Validated);
			// 
			// voucherDigitsEdit
			// 
			this.voucherDigitsEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.voucherDigitsEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "VoucherDigits", true));
			this.voucherDigitsEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.voucherDigitsEdit.GroupSeparator = false;
			resources.ApplyResources(this.voucherDigitsEdit, "voucherDigitsEdit");
			this.voucherDigitsEdit.Name = "voucherDigitsEdit";
			this.voucherDigitsEdit.DataChangeCommitted += new System.EventHandler(this.voucherDigitsEdit_DataChangeCommitted);
			// 
			// voucherFirstSepTextEdit
			// 
			this.voucherFirstSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.voucherFirstSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "VoucherSepFirst", true));
			this.voucherFirstSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.voucherFirstSepTextEdit, "voucherFirstSepTextEdit");
			this.voucherFirstSepTextEdit.Name = "voucherFirstSepTextEdit";
			this.voucherFirstSepTextEdit.Validated += new System.EventHandler(this.voucherFirstSepTextEdit_Validated);
			// 
			// voucherLastSepTextEdit
			// 
			this.voucherLastSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.voucherLastSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "VoucherSepLast", true));
			this.voucherLastSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.voucherLastSepTextEdit, "voucherLastSepTextEdit");
			this.voucherLastSepTextEdit.Name = "voucherLastSepTextEdit";
			this.voucherLastSepTextEdit.Validated += new System.EventHandler(this.voucherLastSepTextEdit_Validated);
			// 
			// taxYearTableAdapter
			// 
			this.taxYearTableAdapter.ClearBeforeFill = true;
			// 
			// tableAdapterManager
			// 
			this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
			this.tableAdapterManager.TaxYearTableAdapter = this.taxYearTableAdapter;
			this.tableAdapterManager.UpdateOrder = Lorlalia.Util.TaxYearDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
			// 
			// currencyTableAdapter
			// 
			this.currencyTableAdapter.ClearBeforeFill = true;
			// 
			// currencyIdLabel
			// 
			this.currencyIdLabel.LinkStyle = true;
			resources.ApplyResources(this.currencyIdLabel, "currencyIdLabel");
			this.currencyIdLabel.Name = "currencyIdLabel";
			this.currencyIdLabel.Click += new System.EventHandler(this.currencyIdLabel_Click);
			// 
			// currencyIdCComboBox
			// 
			this.currencyIdCComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.currencyIdCComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.currencyIdCComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "CurrencyId", true));
			this.currencyIdCComboBox.DataSource = this.currencyBindingSource;
			this.currencyIdCComboBox.DisplayMember = "Id";
			this.currencyIdCComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.currencyIdCComboBox, "currencyIdCComboBox");
			this.currencyIdCComboBox.Name = "currencyIdCComboBox";
			this.currencyIdCComboBox.ValueMember = "Id";
			// 
			// currencyBindingSource
			// 
			this.currencyBindingSource.DataMember = "Currency";
			this.currencyBindingSource.DataSource = this.taxYearDataSet;
			// 
			// voucherSablonCLabel
			// 
			resources.ApplyResources(this.voucherSablonCLabel, "voucherSablonCLabel");
			this.voucherSablonCLabel.Name = "voucherSablonCLabel";
			// 
			// voucherSablonTextEdit
			// 
			this.voucherSablonTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.voucherSablonTextEdit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.voucherSablonTextEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			resources.ApplyResources(this.voucherSablonTextEdit, "voucherSablonTextEdit");
			this.voucherSablonTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.voucherSablonTextEdit.Name = "voucherSablonTextEdit";
			this.voucherSablonTextEdit.ReadOnly = true;
			this.voucherSablonTextEdit.TabStop = false;
			// 
			// VoucherGroup
			// 
			this.VoucherGroup.Controls.Add(this.voucherSampleLabel);
			this.VoucherGroup.Controls.Add(this.voucherFormatLabel);
			this.VoucherGroup.Controls.Add(this.voucherLastSepTextEdit);
			this.VoucherGroup.Controls.Add(this.voucherSablonTextEdit);
			this.VoucherGroup.Controls.Add(this.voucherLasttSepLabel);
			this.VoucherGroup.Controls.Add(this.voucherFirstSepTextEdit);
			this.VoucherGroup.Controls.Add(this.voucherFirstSepLabel);
			this.VoucherGroup.Controls.Add(this.voucherFormatCombo);
			this.VoucherGroup.Controls.Add(this.voucherDigitsEdit);
			this.VoucherGroup.Controls.Add(this.voucherDigitsLabel);
			resources.ApplyResources(this.VoucherGroup, "VoucherGroup");
			this.VoucherGroup.Name = "VoucherGroup";
			this.VoucherGroup.TabStop = false;
			// 
			// voucherSampleLabel
			// 
			resources.ApplyResources(this.voucherSampleLabel, "voucherSampleLabel");
			this.voucherSampleLabel.Name = "voucherSampleLabel";
			// 
			// taxCurrencyIdLabel
			// 
			this.taxCurrencyIdLabel.LinkStyle = true;
			resources.ApplyResources(this.taxCurrencyIdLabel, "taxCurrencyIdLabel");
			this.taxCurrencyIdLabel.Name = "taxCurrencyIdLabel";
			this.taxCurrencyIdLabel.Click += new System.EventHandler(this.taxCurrencyIdLabel_Click);
			// 
			// taxCurrencyIdCComboBox
			// 
			this.taxCurrencyIdCComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.taxCurrencyIdCComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.taxCurrencyIdCComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "TaxCurrencyId", true));
			this.taxCurrencyIdCComboBox.DataSource = this.currencyBindingSourceTax;
			this.taxCurrencyIdCComboBox.DisplayMember = "Id";
			this.taxCurrencyIdCComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.taxCurrencyIdCComboBox, "taxCurrencyIdCComboBox");
			this.taxCurrencyIdCComboBox.Name = "taxCurrencyIdCComboBox";
			this.taxCurrencyIdCComboBox.ValueMember = "Id";
			// 
			// currencyBindingSourceTax
			// 
			this.currencyBindingSourceTax.DataMember = "Currency";
			this.currencyBindingSourceTax.DataSource = this.taxYearDataSet;
			// 
			// isClosedCheckBox
			// 
			resources.ApplyResources(this.isClosedCheckBox, "isClosedCheckBox");
			this.isClosedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "IsClosed", true));
			this.isClosedCheckBox.Name = "isClosedCheckBox";
			this.isClosedCheckBox.UseVisualStyleBackColor = true;
			// 
			// currencyEvaluationModeCombo
			// 
			this.currencyEvaluationModeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "CurrencyEvaluationMode", true));
			this.currencyEvaluationModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.currencyEvaluationModeCombo.FormattingEnabled = true;
			resources.ApplyResources(this.currencyEvaluationModeCombo, "currencyEvaluationModeCombo");
			this.currencyEvaluationModeCombo.Name = "currencyEvaluationModeCombo";
			// 
			// currencyExchangeTypeCombo
			// 
			this.currencyExchangeTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "CurrencyExchangeType", true));
			this.currencyExchangeTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.currencyExchangeTypeCombo.FormattingEnabled = true;
			resources.ApplyResources(this.currencyExchangeTypeCombo, "currencyExchangeTypeCombo");
			this.currencyExchangeTypeCombo.Name = "currencyExchangeTypeCombo";
			// 
			// salesExchanceTypeCombo
			// 
			this.salesExchanceTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "SalesExchanceType", true));
			this.salesExchanceTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.salesExchanceTypeCombo.FormattingEnabled = true;
			resources.ApplyResources(this.salesExchanceTypeCombo, "salesExchanceTypeCombo");
			this.salesExchanceTypeCombo.Name = "salesExchanceTypeCombo";
			// 
			// bookingExchangeTypeCombo
			// 
			this.bookingExchangeTypeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "BookingExchangeType", true));
			this.bookingExchangeTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bookingExchangeTypeCombo.FormattingEnabled = true;
			resources.ApplyResources(this.bookingExchangeTypeCombo, "bookingExchangeTypeCombo");
			this.bookingExchangeTypeCombo.Name = "bookingExchangeTypeCombo";
			// 
			// prevTaxYearBindingSource
			// 
			this.prevTaxYearBindingSource.DataMember = "PrevTaxYear";
            this.prevTaxYearBindingSource.DataSource = this.taxYearDataSet;
			// 
			// prevTaxYearTableAdapter
			// 
			this.prevTaxYearTableAdapter.ClearBeforeFill = true;
			// 
			// ReferenceGroup
			// 
			this.ReferenceGroup.Controls.Add(this.cLabel1);
			this.ReferenceGroup.Controls.Add(this.cLabel2);
			this.ReferenceGroup.Controls.Add(this.referenceLastSepTextEdit);
			this.ReferenceGroup.Controls.Add(this.referenceSablonTextEdit);
			this.ReferenceGroup.Controls.Add(this.cLabel3);
			this.ReferenceGroup.Controls.Add(this.referenceFirstSepTextEdit);
			this.ReferenceGroup.Controls.Add(this.cLabel4);
			this.ReferenceGroup.Controls.Add(this.referenceFormatCombo);
			this.ReferenceGroup.Controls.Add(this.referenceDigitsEdit);
			this.ReferenceGroup.Controls.Add(this.cLabel5);
			resources.ApplyResources(this.ReferenceGroup, "ReferenceGroup");
			this.ReferenceGroup.Name = "ReferenceGroup";
			this.ReferenceGroup.TabStop = false;
			// 
			// cLabel1
			// 
			resources.ApplyResources(this.cLabel1, "cLabel1");
			this.cLabel1.Name = "cLabel1";
			// 
			// cLabel2
			// 
			resources.ApplyResources(this.cLabel2, "cLabel2");
			this.cLabel2.Name = "cLabel2";
			// 
			// referenceLastSepTextEdit
			// 
			this.referenceLastSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.referenceLastSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "ReferenceNumSepLast", true));
			this.referenceLastSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.referenceLastSepTextEdit, "referenceLastSepTextEdit");
			this.referenceLastSepTextEdit.Name = "referenceLastSepTextEdit";
			this.referenceLastSepTextEdit.Validated += new System.EventHandler(this.voucherLastSepTextEdit_Validated);
			// 
			// referenceSablonTextEdit
			// 
			this.referenceSablonTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.referenceSablonTextEdit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.referenceSablonTextEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			resources.ApplyResources(this.referenceSablonTextEdit, "referenceSablonTextEdit");
			this.referenceSablonTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.referenceSablonTextEdit.Name = "referenceSablonTextEdit";
			this.referenceSablonTextEdit.ReadOnly = true;
			this.referenceSablonTextEdit.TabStop = false;
			// 
			// cLabel3
			// 
			resources.ApplyResources(this.cLabel3, "cLabel3");
			this.cLabel3.Name = "cLabel3";
			// 
			// referenceFirstSepTextEdit
			// 
			this.referenceFirstSepTextEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.referenceFirstSepTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "ReferenceNumSepFirst", true));
			this.referenceFirstSepTextEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.referenceFirstSepTextEdit, "referenceFirstSepTextEdit");
			this.referenceFirstSepTextEdit.Name = "referenceFirstSepTextEdit";
			this.referenceFirstSepTextEdit.Validated += new System.EventHandler(this.voucherFirstSepTextEdit_Validated);
			// 
			// cLabel4
			// 
			resources.ApplyResources(this.cLabel4, "cLabel4");
			this.cLabel4.Name = "cLabel4";
			// 
			// referenceFormatCombo
			// 
			this.referenceFormatCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "ReferenceNumFormat", true));
			this.referenceFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.referenceFormatCombo.FormattingEnabled = true;
			resources.ApplyResources(this.referenceFormatCombo, "referenceFormatCombo");
			this.referenceFormatCombo.Name = "referenceFormatCombo";
			this.referenceFormatCombo.SelectionChangeCommitted += new System.EventHandler(this.voucherFormatCombo_SelectionChangeCommitted);
			// 
			// referenceDigitsEdit
			// 
			this.referenceDigitsEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.referenceDigitsEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "ReferenceNumDigits", true));
			this.referenceDigitsEdit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.referenceDigitsEdit.GroupSeparator = false;
			resources.ApplyResources(this.referenceDigitsEdit, "referenceDigitsEdit");
			this.referenceDigitsEdit.Name = "referenceDigitsEdit";
			this.referenceDigitsEdit.DataChangeCommitted += new System.EventHandler(this.voucherDigitsEdit_DataChangeCommitted);
			// 
			// cLabel5
			// 
			resources.ApplyResources(this.cLabel5, "cLabel5");
			this.cLabel5.Name = "cLabel5";
			// 
			// stockEvaluationModeCombo
			// 
			this.stockEvaluationModeCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "StockEvaluationMode", true));
			this.stockEvaluationModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stockEvaluationModeCombo.FormattingEnabled = true;
			resources.ApplyResources(this.stockEvaluationModeCombo, "stockEvaluationModeCombo");
			this.stockEvaluationModeCombo.Name = "stockEvaluationModeCombo";
			// 
			// cLabel6
			// 
			resources.ApplyResources(this.cLabel6, "cLabel6");
			this.cLabel6.Name = "cLabel6";
			// 
			// dateEdit1
			// 
			this.dateEdit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "FinanceLockDate", true));
			this.dateEdit1.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.dateEdit1, "dateEdit1");
			this.dateEdit1.Name = "dateEdit1";
			// 
			// parallelBookingCheckBox
			// 
			resources.ApplyResources(this.parallelBookingCheckBox, "parallelBookingCheckBox");
			this.parallelBookingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "ParallelBooking", true));
			this.parallelBookingCheckBox.Name = "parallelBookingCheckBox";
			this.parallelBookingCheckBox.UseVisualStyleBackColor = true;
			// 
			// LedgerRoundingCheckBox
			// 
			resources.ApplyResources(this.LedgerRoundingCheckBox, "LedgerRoundingCheckBox");
			this.LedgerRoundingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "LedgerRounding", true));
			this.LedgerRoundingCheckBox.Name = "LedgerRoundingCheckBox";
			this.LedgerRoundingCheckBox.UseVisualStyleBackColor = true;
			// 
			// secondaryAccountAllowedCheckBox
			// 
			resources.ApplyResources(this.secondaryAccountAllowedCheckBox, "secondaryAccountAllowedCheckBox");
			this.secondaryAccountAllowedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "SecondaryAccountAllowed", true));
			this.secondaryAccountAllowedCheckBox.Name = "secondaryAccountAllowedCheckBox";
			this.secondaryAccountAllowedCheckBox.UseVisualStyleBackColor = true;
			// 
			// prevTaxYearImportButton
			// 
			resources.ApplyResources(this.prevTaxYearImportButton, "prevTaxYearImportButton");
			this.prevTaxYearImportButton.Kind = Cobra.Custom.CButton.Kinds.Import;
			this.prevTaxYearImportButton.Name = "prevTaxYearImportButton";
			this.prevTaxYearImportButton.Click += new System.EventHandler(this.prevTaxYearImportButton_Click);
			// 
			// cashAccountingheckBox
			// 
			resources.ApplyResources(this.cashAccountingheckBox, "cashAccountingheckBox");
			this.cashAccountingheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "CashAccounting", true));
			this.cashAccountingheckBox.Name = "cashAccountingheckBox";
			this.cashAccountingheckBox.UseVisualStyleBackColor = true;
			// 
			// ledgerItemCollectorToSecondaryAccountCheckBox
			// 
			resources.ApplyResources(this.ledgerItemCollectorToSecondaryAccountCheckBox, "ledgerItemCollectorToSecondaryAccountCheckBox");
			this.ledgerItemCollectorToSecondaryAccountCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "LedgerItemCollectorToSecondaryAccount", true));
			this.ledgerItemCollectorToSecondaryAccountCheckBox.Name = "ledgerItemCollectorToSecondaryAccountCheckBox";
			this.ledgerItemCollectorToSecondaryAccountCheckBox.UseVisualStyleBackColor = true;
			// 
			// bankTransactionBookingCheckBox
			// 
			resources.ApplyResources(this.bankTransactionBookingCheckBox, "bankTransactionBookingCheckBox");
			this.bankTransactionBookingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.taxYearBindingSource, "BankTransactionBooking", true));
			this.bankTransactionBookingCheckBox.Name = "bankTransactionBookingCheckBox";
			this.bankTransactionBookingCheckBox.UseVisualStyleBackColor = true;
			// 
			// cLabel7
			// 
			resources.ApplyResources(this.cLabel7, "cLabel7");
			this.cLabel7.Name = "cLabel7";
			// 
			// ledgerRoundingThresholdAmountEdit
			// 
			this.ledgerRoundingThresholdAmountEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.ledgerRoundingThresholdAmountEdit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.taxYearBindingSource, "LedgerRoundingThresholdAmount", true));
			resources.ApplyResources(this.ledgerRoundingThresholdAmountEdit, "ledgerRoundingThresholdAmountEdit");
			this.ledgerRoundingThresholdAmountEdit.Name = "ledgerRoundingThresholdAmountEdit";
			this.ledgerRoundingThresholdAmountEdit.ZeroString = "0";
			// 
			// UnvisiblePanel
			// 
			this.UnvisiblePanel.Controls.Add(parentTaxYearIdLabel);
			this.UnvisiblePanel.Controls.Add(this.parentTaxYearIdCombo);
			this.UnvisiblePanel.Controls.Add(this.secondaryAccountAllowedCheckBox);
			this.UnvisiblePanel.Controls.Add(this.ledgerRoundingThresholdAmountEdit);
			this.UnvisiblePanel.Controls.Add(this.voucherSablonCLabel);
			this.UnvisiblePanel.Controls.Add(this.cLabel7);
			this.UnvisiblePanel.Controls.Add(this.parallelBookingCheckBox);
			this.UnvisiblePanel.Controls.Add(this.cashAccountingheckBox);
			this.UnvisiblePanel.Controls.Add(this.dateEdit1);
			this.UnvisiblePanel.Controls.Add(this.bankTransactionBookingCheckBox);
			this.UnvisiblePanel.Controls.Add(this.cLabel6);
			this.UnvisiblePanel.Controls.Add(this.LedgerRoundingCheckBox);
			this.UnvisiblePanel.Controls.Add(stockEvaluationModeLabel);
			this.UnvisiblePanel.Controls.Add(this.ledgerItemCollectorToSecondaryAccountCheckBox);
			this.UnvisiblePanel.Controls.Add(this.stockEvaluationModeCombo);
			this.UnvisiblePanel.Controls.Add(this.currencyExchangeTypeCombo);
			this.UnvisiblePanel.Controls.Add(this.currencyEvaluationModeCombo);
			this.UnvisiblePanel.Controls.Add(currencyEvaluationModeLabel);
			this.UnvisiblePanel.Controls.Add(currencyExchangeTypeLabel);
			this.UnvisiblePanel.Controls.Add(bookingExchangeTypeLabel);
			this.UnvisiblePanel.Controls.Add(this.salesExchanceTypeCombo);
			this.UnvisiblePanel.Controls.Add(this.bookingExchangeTypeCombo);
			this.UnvisiblePanel.Controls.Add(salesExchanceTypeLabel);
			resources.ApplyResources(this.UnvisiblePanel, "UnvisiblePanel");
			this.UnvisiblePanel.Name = "UnvisiblePanel";
			// 
			// parentTaxYearIdCombo
			// 
			this.parentTaxYearIdCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "ParentTaxYearId", true));
			this.parentTaxYearIdCombo.DataSource = this.prevTaxYearBindingSource;
			this.parentTaxYearIdCombo.DisplayMember = "Name";
			this.parentTaxYearIdCombo.FormattingEnabled = true;
			resources.ApplyResources(this.parentTaxYearIdCombo, "parentTaxYearIdCombo");
			this.parentTaxYearIdCombo.Name = "parentTaxYearIdCombo";
			this.parentTaxYearIdCombo.ValueMember = "Id";
			// 
			// MainGroupBox
			// 
			this.MainGroupBox.Controls.Add(this.PrevTaxYearCombo);
			this.MainGroupBox.Controls.Add(label1);
			this.MainGroupBox.Controls.Add(this.nameLabel);
			this.MainGroupBox.Controls.Add(this.endDateEdit);
			this.MainGroupBox.Controls.Add(this.endDateLabel);
			this.MainGroupBox.Controls.Add(this.startDateEdit);
			this.MainGroupBox.Controls.Add(this.startDateLabel);
			this.MainGroupBox.Controls.Add(this.isClosedCheckBox);
			this.MainGroupBox.Controls.Add(this.yearNumEdit);
			this.MainGroupBox.Controls.Add(this.taxCurrencyIdLabel);
			this.MainGroupBox.Controls.Add(this.yearNumLabel);
			this.MainGroupBox.Controls.Add(this.taxCurrencyIdCComboBox);
			this.MainGroupBox.Controls.Add(this.nameTextEdit);
			this.MainGroupBox.Controls.Add(this.currencyIdCComboBox);
			this.MainGroupBox.Controls.Add(this.currencyIdLabel);
			resources.ApplyResources(this.MainGroupBox, "MainGroupBox");
			this.MainGroupBox.Name = "MainGroupBox";
			this.MainGroupBox.TabStop = false;
			// 
			// PrevTaxYearCombo
			// 
			this.PrevTaxYearCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.taxYearBindingSource, "ParentTaxYearId", true));
			this.PrevTaxYearCombo.DataSource = this.prevTaxYearBindingSource;
			this.PrevTaxYearCombo.DisplayMember = "Name";
			this.PrevTaxYearCombo.FormattingEnabled = true;
			resources.ApplyResources(this.PrevTaxYearCombo, "PrevTaxYearCombo");
			this.PrevTaxYearCombo.Name = "PrevTaxYearCombo";
			this.PrevTaxYearCombo.ValueMember = "Id";
			// 
			// TaxYearDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "TaxYearDialog";
			this.Shown += new System.EventHandler(this.TaxYearDialog_Shown);
			this.Load += new System.EventHandler(this.TaxYearDialog_Load);
			this.FunctionPanel.ResumeLayout(false);
			this.DataPanel.ResumeLayout(false);
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.taxYearBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.taxYearDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formatsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
			this.VoucherGroup.ResumeLayout(false);
			this.VoucherGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.currencyBindingSourceTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.prevTaxYearBindingSource)).EndInit();
			this.ReferenceGroup.ResumeLayout(false);
			this.ReferenceGroup.PerformLayout();
			this.UnvisiblePanel.ResumeLayout(false);
			this.UnvisiblePanel.PerformLayout();
			this.MainGroupBox.ResumeLayout(false);
			this.MainGroupBox.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private TaxYearDataSet taxYearDataSet;
		private System.Windows.Forms.BindingSource taxYearBindingSource;
		private TaxYearDataSetTableAdapters.TaxYearTableAdapter taxYearTableAdapter;
		private TaxYearDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private Cobra.Custom.TextEdit nameTextEdit;
        private Cobra.Custom.IntegerEdit yearNumEdit;
        private Cobra.Custom.DateEdit startDateEdit;
        private Cobra.Custom.DateEdit endDateEdit;
        private Cobra.Custom.IntegerEdit voucherDigitsEdit;
        private Cobra.Custom.TextEdit voucherFirstSepTextEdit;
        private Cobra.Custom.TextEdit voucherLastSepTextEdit;
        private Cobra.Custom.CComboBox voucherFormatCombo;
        private BindingSource formatsBindingSource;
        private Cobra.Custom.CComboBox currencyIdCComboBox;
        private TaxYearDataSetTableAdapters.CurrencyTableAdapter currencyTableAdapter;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private Cobra.Custom.CLabel currencyIdLabel;
        private Cobra.Custom.CLabel nameLabel;
        private Cobra.Custom.CLabel yearNumLabel;
        private Cobra.Custom.CLabel startDateLabel;
        private Cobra.Custom.CLabel endDateLabel;
        private Cobra.Custom.CLabel voucherFormatLabel;
        private Cobra.Custom.CLabel voucherDigitsLabel;
        private Cobra.Custom.CLabel voucherFirstSepLabel;
        private Cobra.Custom.CLabel voucherLasttSepLabel;
        private Cobra.Custom.CLabel voucherSablonCLabel;
        private Cobra.Custom.TextEdit voucherSablonTextEdit;
        private System.Windows.Forms.GroupBox VoucherGroup;
        private Cobra.Custom.CLabel voucherSampleLabel;
        private Cobra.Custom.CComboBox taxCurrencyIdCComboBox;
        private Cobra.Custom.CLabel taxCurrencyIdLabel;
        private System.Windows.Forms.BindingSource currencyBindingSourceTax;
        private Cobra.Custom.CComboBox bookingExchangeTypeCombo;
        private Cobra.Custom.CComboBox salesExchanceTypeCombo;
        private Cobra.Custom.CComboBox currencyExchangeTypeCombo;
        private Cobra.Custom.CComboBox currencyEvaluationModeCombo;
        private CheckBox isClosedCheckBox;
        private BindingSource prevTaxYearBindingSource;
        private TaxYearDataSetTableAdapters.PrevTaxYearTableAdapter prevTaxYearTableAdapter;
        private GroupBox ReferenceGroup;
        private CLabel cLabel1;
        private CLabel cLabel2;
        private TextEdit referenceLastSepTextEdit;
        private TextEdit referenceSablonTextEdit;
        private CLabel cLabel3;
        private TextEdit referenceFirstSepTextEdit;
        private CLabel cLabel4;
        private CComboBox referenceFormatCombo;
        private IntegerEdit referenceDigitsEdit;
        private CLabel cLabel5;
        private CComboBox stockEvaluationModeCombo;
        private DateEdit dateEdit1;
        private CLabel cLabel6;
        private CheckBox parallelBookingCheckBox;
        private CheckBox LedgerRoundingCheckBox;
        private CheckBox secondaryAccountAllowedCheckBox;
        private CButton prevTaxYearImportButton;
        private CheckBox cashAccountingheckBox;
        private CheckBox ledgerItemCollectorToSecondaryAccountCheckBox;
        private CheckBox bankTransactionBookingCheckBox;
        private CLabel cLabel7;
        private DecimalEdit ledgerRoundingThresholdAmountEdit;
        private Panel UnvisiblePanel;
        private GroupBox MainGroupBox;
        private CComboBox parentTaxYearIdCombo;
        private CComboBox PrevTaxYearCombo;
    }
}
