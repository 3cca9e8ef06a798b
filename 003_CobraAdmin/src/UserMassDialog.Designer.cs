namespace Cobra.Admin
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class UserMassDialog : Cobra.Base.DialogBase
    {
        private Cobra.Conto.Admin.LicenseDataSetTableAdapters.TableAdapterManager tableAdapterManager;

        private Cobra.Custom.CDataGrid Grid;

        private System.Windows.Forms.BindingSource contoUserBindingSource;

        private UserMassDialogDataSet userMassDialogDataSet;

        private Cobra.Admin.UserMassDialogDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;

        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn loginNameColumn;

        private System.Windows.Forms.DataGridViewTextBoxColumn passwordColumn;

        private Cobra.Custom.IdentityColumn idColumn;

        private Cobra.Custom.IdentityColumn avatarIdColumn;

        private Panel panel1;
        private BindingSource userPasswordBindingSource;
        private Cobra.Admin.UserMassDialogDataSetTableAdapters.UserPasswordTableAdapter userPasswordTableAdapter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Cobra.Custom.IdentityColumn identityColumn1;
        private Cobra.Custom.IdentityColumn identityColumn2;
        private Cobra.Custom.DataGridToolStrip FuncRightsToolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton generatePasswordBtn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton copyClipboardBtn;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMassDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.avatarIdColumn = new Cobra.Custom.IdentityColumn();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userMassDialogDataSet = new Cobra.Admin.UserMassDialogDataSet();
            this.contoUserTableAdapter = new Cobra.Admin.UserMassDialogDataSetTableAdapters.ContoUserTableAdapter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.userPasswordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userPasswordTableAdapter = new Cobra.Admin.UserMassDialogDataSetTableAdapters.UserPasswordTableAdapter();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identityColumn1 = new Cobra.Custom.IdentityColumn();
            this.identityColumn2 = new Cobra.Custom.IdentityColumn();
            this.tableAdapterManager = new Cobra.Conto.Admin.LicenseDataSetTableAdapters.TableAdapterManager();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.generatePasswordBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyClipboardBtn = new System.Windows.Forms.ToolStripButton();
            this.FuncRightsToolStrip = new Cobra.Custom.DataGridToolStrip();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMassDialogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuncRightsToolStrip)).BeginInit();
            this.FuncRightsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            resources.ApplyResources(this.DataPanel, "DataPanel");
            this.DataPanel.Controls.Add(this.Grid);
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.FuncRightsToolStrip);
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // FunctionSeparatorPanel
            // 
            resources.ApplyResources(this.FunctionSeparatorPanel, "FunctionSeparatorPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullNameColumn,
            this.loginNameColumn,
            this.passwordColumn,
            this.idColumn,
            this.avatarIdColumn});
            this.Grid.DataSource = this.contoUserBindingSource;
            resources.ApplyResources(this.Grid, "Grid");
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fullNameColumn.DataPropertyName = "FullName";
            resources.ApplyResources(this.fullNameColumn, "fullNameColumn");
            this.fullNameColumn.Name = "fullNameColumn";
            // 
            // loginNameColumn
            // 
            this.loginNameColumn.DataPropertyName = "LoginName";
            resources.ApplyResources(this.loginNameColumn, "loginNameColumn");
            this.loginNameColumn.Name = "loginNameColumn";
            // 
            // passwordColumn
            // 
            this.passwordColumn.DataPropertyName = "Password";
            resources.ApplyResources(this.passwordColumn, "passwordColumn");
            this.passwordColumn.Name = "passwordColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.avatarIdColumn, "avatarIdColumn");
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.userMassDialogDataSet;
            // 
            // userMassDialogDataSet
            // 
            this.userMassDialogDataSet.DataSetName = "UserMassDialogDataSet";
            this.userMassDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // userPasswordBindingSource
            // 
            this.userPasswordBindingSource.DataMember = "UserPassword";
            this.userPasswordBindingSource.DataSource = this.userMassDialogDataSet;
            // 
            // userPasswordTableAdapter
            // 
            this.userPasswordTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FullName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "LoginName";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Password";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // identityColumn1
            // 
            this.identityColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.identityColumn1, "identityColumn1");
            this.identityColumn1.Name = "identityColumn1";
            this.identityColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // identityColumn2
            // 
            this.identityColumn2.DataPropertyName = "AvatarId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identityColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.identityColumn2, "identityColumn2");
            this.identityColumn2.Name = "identityColumn2";
            this.identityColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.Connection = null;
            this.tableAdapterManager.LicenseInfoTableAdapter = null;
            this.tableAdapterManager.LicenseValueTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = Cobra.Conto.Admin.LicenseDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // generatePasswordBtn
            // 
            this.generatePasswordBtn.Image = global::Cobra.Admin.Properties.Resources.jelszo_uj;
            resources.ApplyResources(this.generatePasswordBtn, "generatePasswordBtn");
            this.generatePasswordBtn.Name = "generatePasswordBtn";
            this.generatePasswordBtn.Click += new System.EventHandler(this.generatePasswordBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // copyClipboardBtn
            // 
            this.copyClipboardBtn.Image = global::Cobra.Admin.Properties.Resources.clipdoard_add;
            resources.ApplyResources(this.copyClipboardBtn, "copyClipboardBtn");
            this.copyClipboardBtn.Name = "copyClipboardBtn";
            this.copyClipboardBtn.Click += new System.EventHandler(this.copyClipboardBtn_Click);
            // 
            // FuncRightsToolStrip
            // 
            this.FuncRightsToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.FuncRightsToolStrip.DataGrid = this.Grid;
            resources.ApplyResources(this.FuncRightsToolStrip, "FuncRightsToolStrip");
            this.FuncRightsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FuncRightsToolStrip.ImagesOnly = true;
            this.FuncRightsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.generatePasswordBtn,
            this.toolStripSeparator2,
            this.copyClipboardBtn});
            this.FuncRightsToolStrip.Name = "FuncRightsToolStrip";
            this.FuncRightsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.Name = "UserMassDialog";
            this.ShowInfoLabel = false;
            this.Load += new System.EventHandler(this.UserMassDialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMassDialogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuncRightsToolStrip)).EndInit();
            this.FuncRightsToolStrip.ResumeLayout(false);
            this.FuncRightsToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
