namespace Sales
{
    partial class SettingDialog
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
            this.GroupBox = new System.Windows.Forms.GroupBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.LinkLabel();
            this.phoneCombo = new Cobra.Custom.CComboBox();
            this.paramTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingParamDataSet = new Sales.SettingParamDataSet();
            this.channelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingDataSet = new Sales.SettingDataSet();
            this.emailCombo = new Cobra.Custom.CComboBox();
            this.channelBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.colorLinkLabel = new System.Windows.Forms.LinkLabel();
            this.channelTableAdapter = new Sales.SettingDataSetTableAdapters.ChannelTableAdapter();
            this.pluginParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pluginParamTableAdapter = new Sales.SettingDataSetTableAdapters.PluginParamTableAdapter();
            this.otherGroupBox = new System.Windows.Forms.GroupBox();
            this.isEventAutoDateheckBox = new System.Windows.Forms.CheckBox();
            this.isStatusAutoDateCheckBox = new System.Windows.Forms.CheckBox();
            this.isMakeEvntCheckBox = new System.Windows.Forms.CheckBox();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingParamDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource1)).BeginInit();
            this.colorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pluginParamBindingSource)).BeginInit();
            this.otherGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 214);
            this.FunctionPanel.Size = new System.Drawing.Size(247, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.GroupBox);
            this.DataPanel.Controls.Add(this.colorGroupBox);
            this.DataPanel.Controls.Add(this.otherGroupBox);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(247, 214);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(60, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(247, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(247, 253);
            // 
            // GroupBox
            // 
            this.GroupBox.Controls.Add(this.emailLabel);
            this.GroupBox.Controls.Add(this.phoneLabel);
            this.GroupBox.Controls.Add(this.phoneCombo);
            this.GroupBox.Controls.Add(this.emailCombo);
            this.GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox.Location = new System.Drawing.Point(6, 134);
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size(235, 74);
            this.GroupBox.TabIndex = 14;
            this.GroupBox.TabStop = false;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(4, 45);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(41, 13);
            this.emailLabel.TabIndex = 5;
            this.emailLabel.Text = "Email:*";
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(4, 18);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(53, 13);
            this.phoneLabel.TabIndex = 4;
            this.phoneLabel.TabStop = true;
            this.phoneLabel.Text = "Telefon:*";
            this.phoneLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.phoneLabel_LinkClicked);
            // 
            // phoneCombo
            // 
            this.phoneCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.phoneCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.phoneCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.paramTableBindingSource, "PhoneChannelId", true));
            this.phoneCombo.DataSource = this.channelBindingSource;
            this.phoneCombo.DisplayMember = "Name";
            this.phoneCombo.FormattingEnabled = true;
            this.phoneCombo.Location = new System.Drawing.Point(112, 15);
            this.phoneCombo.Name = "phoneCombo";
            this.phoneCombo.Size = new System.Drawing.Size(113, 21);
            this.phoneCombo.TabIndex = 1;
            this.phoneCombo.ValueMember = "Id";
            // 
            // paramTableBindingSource
            // 
            this.paramTableBindingSource.DataMember = "ParamTable";
            this.paramTableBindingSource.DataSource = this.settingParamDataSet;
            // 
            // settingParamDataSet
            // 
            this.settingParamDataSet.DataSetName = "SettingParamDataSet";
            this.settingParamDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // channelBindingSource
            // 
            this.channelBindingSource.DataMember = "Channel";
            this.channelBindingSource.DataSource = this.settingDataSet;
            // 
            // settingDataSet
            // 
            this.settingDataSet.DataSetName = "SettingDataSet";
            this.settingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // emailCombo
            // 
            this.emailCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.emailCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.emailCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.paramTableBindingSource, "EmailChannelId", true));
            this.emailCombo.DataSource = this.channelBindingSource1;
            this.emailCombo.DisplayMember = "Name";
            this.emailCombo.FormattingEnabled = true;
            this.emailCombo.Location = new System.Drawing.Point(112, 42);
            this.emailCombo.Name = "emailCombo";
            this.emailCombo.Size = new System.Drawing.Size(113, 21);
            this.emailCombo.TabIndex = 3;
            this.emailCombo.ValueMember = "Id";
            // 
            // channelBindingSource1
            // 
            this.channelBindingSource1.DataMember = "Channel";
            this.channelBindingSource1.DataSource = this.settingDataSet;
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Controls.Add(this.colorPanel);
            this.colorGroupBox.Controls.Add(this.colorLinkLabel);
            this.colorGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorGroupBox.Location = new System.Drawing.Point(6, 85);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new System.Drawing.Size(235, 49);
            this.colorGroupBox.TabIndex = 15;
            this.colorGroupBox.TabStop = false;
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = System.Drawing.Color.LightGray;
            this.colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorPanel.Location = new System.Drawing.Point(112, 17);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(113, 22);
            this.colorPanel.TabIndex = 145;
            // 
            // colorLinkLabel
            // 
            this.colorLinkLabel.AutoSize = true;
            this.colorLinkLabel.Location = new System.Drawing.Point(6, 20);
            this.colorLinkLabel.Name = "colorLinkLabel";
            this.colorLinkLabel.Size = new System.Drawing.Size(92, 13);
            this.colorLinkLabel.TabIndex = 144;
            this.colorLinkLabel.TabStop = true;
            this.colorLinkLabel.Text = "Grafikon alapszín:";
            this.colorLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.colorLinkLabel_LinkClicked);
            // 
            // channelTableAdapter
            // 
            this.channelTableAdapter.ClearBeforeFill = true;
            // 
            // pluginParamBindingSource
            // 
            this.pluginParamBindingSource.DataMember = "PluginParam";
            this.pluginParamBindingSource.DataSource = this.settingDataSet;
            // 
            // pluginParamTableAdapter
            // 
            this.pluginParamTableAdapter.ClearBeforeFill = true;
            // 
            // otherGroupBox
            // 
            this.otherGroupBox.Controls.Add(this.isMakeEvntCheckBox);
            this.otherGroupBox.Controls.Add(this.isEventAutoDateheckBox);
            this.otherGroupBox.Controls.Add(this.isStatusAutoDateCheckBox);
            this.otherGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.otherGroupBox.Location = new System.Drawing.Point(6, 0);
            this.otherGroupBox.Name = "otherGroupBox";
            this.otherGroupBox.Size = new System.Drawing.Size(235, 85);
            this.otherGroupBox.TabIndex = 6;
            this.otherGroupBox.TabStop = false;
            // 
            // isEventAutoDateheckBox
            // 
            this.isEventAutoDateheckBox.AutoSize = true;
            this.isEventAutoDateheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.paramTableBindingSource, "IsEventAutoDate", true));
            this.isEventAutoDateheckBox.Location = new System.Drawing.Point(7, 36);
            this.isEventAutoDateheckBox.Name = "isEventAutoDateheckBox";
            this.isEventAutoDateheckBox.Size = new System.Drawing.Size(141, 17);
            this.isEventAutoDateheckBox.TabIndex = 2;
            this.isEventAutoDateheckBox.Text = "Esemény napi dátummal";
            this.isEventAutoDateheckBox.UseVisualStyleBackColor = true;
            // 
            // isStatusAutoDateCheckBox
            // 
            this.isStatusAutoDateCheckBox.AutoSize = true;
            this.isStatusAutoDateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.paramTableBindingSource, "IsStatusAutoDate", true));
            this.isStatusAutoDateCheckBox.Location = new System.Drawing.Point(7, 13);
            this.isStatusAutoDateCheckBox.Name = "isStatusAutoDateCheckBox";
            this.isStatusAutoDateCheckBox.Size = new System.Drawing.Size(166, 17);
            this.isStatusAutoDateCheckBox.TabIndex = 1;
            this.isStatusAutoDateCheckBox.Text = "Státusz váltás napi dátummal";
            this.isStatusAutoDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // isMakeEvntCheckBox
            // 
            this.isMakeEvntCheckBox.AutoSize = true;
            this.isMakeEvntCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.paramTableBindingSource, "IsMakeEvent", true));
            this.isMakeEvntCheckBox.Location = new System.Drawing.Point(7, 59);
            this.isMakeEvntCheckBox.Name = "isMakeEvntCheckBox";
            this.isMakeEvntCheckBox.Size = new System.Drawing.Size(194, 17);
            this.isMakeEvntCheckBox.TabIndex = 3;
            this.isMakeEvntCheckBox.Text = "Státusz váltás esemény rögzítéssel";
            this.isMakeEvntCheckBox.UseVisualStyleBackColor = true;
            // 
            // SettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 308);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "SettingDialog";
            this.Text = "Program beállítások";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.GroupBox.ResumeLayout(false);
            this.GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingParamDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.channelBindingSource1)).EndInit();
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pluginParamBindingSource)).EndInit();
            this.otherGroupBox.ResumeLayout(false);
            this.otherGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox GroupBox;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.LinkLabel phoneLabel;
        private Cobra.Custom.CComboBox phoneCombo;
        private Cobra.Custom.CComboBox emailCombo;
        private System.Windows.Forms.GroupBox colorGroupBox;
        private System.Windows.Forms.BindingSource paramTableBindingSource;
        private Sales.SettingParamDataSet settingParamDataSet;
        private System.Windows.Forms.Panel colorPanel;
        private System.Windows.Forms.LinkLabel colorLinkLabel;
        private Sales.SettingDataSet settingDataSet;
        private System.Windows.Forms.BindingSource channelBindingSource;
        private Sales.SettingDataSetTableAdapters.ChannelTableAdapter channelTableAdapter;
        private System.Windows.Forms.BindingSource channelBindingSource1;
        private System.Windows.Forms.BindingSource pluginParamBindingSource;
        private Sales.SettingDataSetTableAdapters.PluginParamTableAdapter pluginParamTableAdapter;
        private System.Windows.Forms.GroupBox otherGroupBox;
        private System.Windows.Forms.CheckBox isStatusAutoDateCheckBox;
        private System.Windows.Forms.CheckBox isEventAutoDateheckBox;
        private System.Windows.Forms.CheckBox isMakeEvntCheckBox;
    }
}
