/*
 * Shows a filterable grid of sales records and routes the grid's insert, open, delete, refresh and
 * select commands to dialogs or database actions. The constructor fixes the archive flag. The Load
 * handler uses that flag to fill the sales file list, binds the status and initiated lookups, and
 * then loads the grid. Refill is the one path that reloads the grid from the file, partner and
 * status filters. After a dialog returns OK, callers run Refill and then SetPrimaryKey so the
 * cursor lands back on the affected record. Deletion runs in its own transaction on the shared
 * Connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Conto.Link;
using Cobra.Custom;
using Cobra.Base;
using Cobra.Context;
using Cobra.Util;
using Lorlalia.Util;
using Cobra.Conto.Query;

namespace Sales.SalesForms
{
    public class SalesBrowser : BrowserBase
    {
        SettingsValue settingsValue = new SettingsValue();
        /// <summary>
        /// Set once in the constructor; it chooses which sales files are loaded and makes detail
        /// dialogs read-only.
        /// </summary>
        private bool mIsArchive = false;

        public SalesBrowser(bool pIsArchive)
        {
            InitializeComponent();
            // The Load handler reads mIsArchive, and Load runs after construction, so the flag is
            // already set when it is first used.
            SetConnection();
            mIsArchive = pIsArchive;
        }

        private void SalesBrowser_Load(object sender, EventArgs e)
        {
            settingsValue.Load();
            // The sales file list must be filled before Refill, because Refill needs a selected
            // file and stops without one.
            salesFileTableAdapter.Fill(salesBrowserDataSet.SalesFile,mIsArchive);
            statusCombo.DataSource = SalesEnums.Status.Names;
            statusCombo.ValueMember = SalesEnums.Status.ValueMember;
            statusCombo.DisplayMember = SalesEnums.Status.DisplayMember;
            // Starts with no status selected, so choosing "by status" without picking one triggers
            // the warning in Refill.
            statusCombo.SelectedIndex = -1;
            
            // The hidden status column and the visible status column share the StatusId field;
            // this lookup lets the hidden one resolve ids to names.
            statusIdColumn.DataSource = SalesEnums.Status.Names;
            statusIdColumn.ValueMember = SalesEnums.Status.ValueMember;
            statusIdColumn.DisplayMember = SalesEnums.Status.DisplayMember;            

            initiatedIdColumn.DataSource = SalesEnums.Initiated.Names;
            initiatedIdColumn.ValueMember = SalesEnums.Initiated.ValueMember;
            initiatedIdColumn.DisplayMember = SalesEnums.Initiated.DisplayMember;
                      

            Refill();
            if (mIsArchive)
            {
                // Archive view is browse-only: insert and delete commands are hidden, and dialogs
                // open read-only.
                Browser.ShowInsert = Browser.ShowDelete = false;
            }
        }

        /// <summary>
        /// Reloads the grid from the current filters; it does nothing but warn when a required
        /// filter is missing.
        /// </summary>
        private void Refill()
        {
            int lStatus;
            if (fileCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Állomány nincs kiválasztva");
                return;
            }
            if (selectedRadioBtn.Checked && statusCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Státusz nincs kiválasztva");
                return;                
            }
             
            // -1 stands for all statuses; for example, with the "all" button checked the status
            // passed is -1, and with "by status" checked and status 3 picked it is 3.
            lStatus = -1;
            if (selectedRadioBtn.Checked)
                lStatus = (int)statusCombo.SelectedValue;
            // Passes the grid's current top count with the partner, status and file filters; the
            // adapter clears the table before filling.
            salesBrowserTableAdapter.Fill(salesBrowserDataSet.SalesBrowser, Browser.CurrentTopCount, PartnerEdit.PartnerId, lStatus, (int)fileCombo.SelectedValue);
        }

        private void SetPrimaryKey(int pId)
        {
            Browser.SuspendLayout();
            // Moves the binding cursor to the row whose Id column equals pId, so the grid
            // selection follows the record after a reload.
            salesBrowserBindingSource.Position = salesBrowserBindingSource.Find(idColumn.DataPropertyName, pId);
            Browser.ResumeLayout(false);
        }

        /// <summary>
        /// pId 0 means a new record. Returns true only when the dialog closes with OK, after the
        /// grid is reloaded and positioned on the dialog's Id.
        /// </summary>
        private bool InvokeDetailDialog(int pId)
        {
            bool lInsertFlag = false;
            // The licence record check applies only to inserts; opening an existing record skips
            // it.
            if (pId == 0 && LorlaLiaLicence.Licence.CheckRecordNumber.IsRecordLimited(19, Connection))
            {
                CMessageBox.Warning(this, "Demó módban több tétel nem rögzíthető");
                return lInsertFlag;
            }
            if (fileCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Állomány nincs kiválasztva");
                return lInsertFlag;
            }

            SalesDialog lDialog = new SalesDialog(pId, (int)fileCombo.SelectedValue);
            // Archive records open read-only, and a new record is always tied to the selected
            // sales file.
            lDialog.IsReadOnly = mIsArchive;
            if (lDialog.ShowDialog() == DialogResult.OK)
            {
                Refill();
                SetPrimaryKey(lDialog.Id);
                lInsertFlag = true;
            }
            return lInsertFlag;
        }

        private void Browser_RecInsertCommand(object sender, EventArgs e)
        {
            InvokeDetailDialog(0);
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            // Does nothing when no row is current, which avoids reading cells of a missing row.
            if (Browser.CurrentRow != null)
            {
                InvokeDetailDialog((int)Browser.CurrentRow.Cells[idColumn.Index].Value);
            }
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Browser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            // Record info is captured before deleting, because the row is gone after the reload
            // and the result message still needs it.
            string lCurrentRecord = Browser.GetCurrentRecInfo();
            if (!ConfirmRecDelete(lCurrentRecord))
                return;
            RecResults lDeleteResult = RecResults.Failed;
            SqlTransaction lTransaction;
            bool lCloseFlag = false;
            // The connection is opened only if it was closed, and lCloseFlag makes the finally
            // block close it only in that case, restoring its earlier state.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                lCloseFlag = true;
            }
            
            lTransaction = Connection.BeginTransaction();
            try
            {
                using (SqlCommand lCommand = new SqlCommand())
                {
                    lCommand.Connection = Connection;
                    lCommand.Transaction = lTransaction;
                    lCommand.Parameters.Clear();
                    lCommand.CommandText = "DELETE FROM Avatar WHERE (Id = @Id)";
                    // The row is deleted by its AvatarId cell, not by its Id cell.
                    lCommand.Parameters.Add(new SqlParameter("@Id", (int)Browser.CurrentRow.Cells[avatarIdColumn.Index].Value));
                    lCommand.ExecuteNonQuery();
                    lDeleteResult = RecResults.Success;
                    // Commit follows the successful execute; any exception rolls back, marks the
                    // result failed and shows the message.
                    lTransaction.Commit();
                }
            }
            catch (Exception e1)
            {
                lTransaction.Rollback();
                lDeleteResult = RecResults.Failed;
                CMessageBox.Warning(this, e1.Message);
            }
            finally
            {
                if (lCloseFlag)
                {
                    Connection.Close();
                }
            }
            // The grid reloads after success or failure, so it shows the database's state either
            // way.
            Browser.SuspendLayout();
            Refill();
            Browser.ResumeLayout(false);
            ShowRecDeleteResult(lDeleteResult, lCurrentRecord);
        }

        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            // Selecting a row acts as OK only when the OK button is shown.
            if (OkBtn.Visible)
            {
                OkBtn_Click(sender, e);
            }
        }

        private void eventLogBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            // Loads events for the current row's Id; if there are none, the user is warned and no
            // dialog opens.
            showEventTableAdapter.Fill(salesBrowserDataSet.ShowEvent, (int)Browser.CurrentRow.Cells[idColumn.Index].Value);
            if (salesBrowserDataSet.ShowEvent.Rows.Count == 0)
            {
                CMessageBox.Warning(this, "Az ügylethez nincs esemény rögzítve");
                return;
            }

            EventHistory lEventHistory = new EventHistory();
            lEventHistory.ShowEvents = salesBrowserDataSet.ShowEvent;
            lEventHistory.ShowDialog();
        }

        private void statusChangeBtn_Click(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            // Status, Id and SalesFileId come from hidden columns, which still hold the bound row
            // values.
            int lSalesStatus = (int)Browser.CurrentRow.Cells[statusIdColumn.Index].Value;
            int lId = (int)Browser.CurrentRow.Cells[idColumn.Index].Value;
            int lSalesFileId = (int)Browser.CurrentRow.Cells[salesFileIdColumn.Index].Value;
            StatusChangeForm lStatusForm = new StatusChangeForm(lId, lSalesStatus, lSalesFileId);

            if (lStatusForm.ShowDialog() == DialogResult.OK)
            {
                Browser.SuspendLayout();
                // After a status change, the grid reloads and returns to the same record by Id.
                Refill();
                SetPrimaryKey(lId);
                Browser.ResumeLayout(false);
            }
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private CBrowserGrid Browser;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordinalNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherNumColumn;
        private DateColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subjectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partnerNameColumn;
        private DecimalColumn valueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn initiatedIdColumn;
        /// <summary>
        /// Hidden in the grid, but the status-change handler reads its cell value.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn statusIdColumn;
        /// <summary>
        /// Bound to the same StatusId field and shown as the narrow visible status column.
        /// </summary>
        private SalesStatusColumnColumn statusIdColumn2;
        /// <summary>
        /// Hidden; it gives the record key used to open, reposition and fetch the event log.
        /// </summary>
        private IdentityColumn idColumn;
        /// <summary>
        /// Hidden; its value is the key used by the delete statement.
        /// </summary>
        private IdentityColumn avatarIdColumn;
        private IdentityColumn salesFileIdColumn;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.ordinalNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voucherNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new Cobra.Custom.DateColumn();
            this.subjectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partnerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new Cobra.Custom.DecimalColumn();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initiatedIdColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.statusIdColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.statusIdColumn2 = new Sales.SalesForms.SalesStatusColumnColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.avatarIdColumn = new Cobra.Custom.IdentityColumn();
            this.salesFileIdColumn = new Cobra.Custom.IdentityColumn();
            this.salesBrowserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesBrowserDataSet = new Sales.SalesForms.SalesBrowserDataSet();
            this.browserToolStrip1 = new Cobra.Custom.BrowserToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.eventLogBtn = new System.Windows.Forms.ToolStripButton();
            this.statusChangeBtn = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.partnerLabel = new Cobra.Custom.TextLabel();
            this.PartnerEdit = new Cobra.Conto.Partner.PartnerEdit();
            this.salesBrowserTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.SalesBrowserTableAdapter();
            this.fileCombo = new Cobra.Custom.CComboBox();
            this.salesFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fileLlabel = new System.Windows.Forms.Label();
            this.salesFileTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.SalesFileTableAdapter();
            this.showEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.showEventTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.ShowEventTableAdapter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.statusCombo = new Cobra.Custom.CComboBox();
            this.selectedRadioBtn = new System.Windows.Forms.RadioButton();
            this.AllRadioBtn = new System.Windows.Forms.RadioButton();
            this.salesStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesStatusTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.SalesStatusTableAdapter();
            this.checkSalesStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkSalesStatusTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.CheckSalesStatusTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.FilterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            this.browserToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showEventBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSalesStatusBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 517);
            this.FunctionPanel.Size = new System.Drawing.Size(909, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.browserToolStrip1);
            this.DataPanel.Size = new System.Drawing.Size(909, 432);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(722, 1);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Controls.Add(this.groupBox1);
            this.FilterPanel.Controls.Add(this.fileCombo);
            this.FilterPanel.Controls.Add(this.fileLlabel);
            this.FilterPanel.Controls.Add(this.PartnerEdit);
            this.FilterPanel.Controls.Add(this.partnerLabel);
            this.FilterPanel.Location = new System.Drawing.Point(0, 472);
            this.FilterPanel.Size = new System.Drawing.Size(909, 45);
            this.FilterPanel.Controls.SetChildIndex(this.partnerLabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.PartnerEdit, 0);
            this.FilterPanel.Controls.SetChildIndex(this.fileLlabel, 0);
            this.FilterPanel.Controls.SetChildIndex(this.fileCombo, 0);
            this.FilterPanel.Controls.SetChildIndex(this.groupBox1, 0);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new System.Drawing.Size(909, 40);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(909, 556);
            // 
            // browserToolStrip1
            // 
            this.browserToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
            this.browserToolStrip1.BrowserGrid = this.Browser;
            this.browserToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.browserToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browserToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.statusChangeBtn,
            this.toolStripSeparator2,
            this.eventLogBtn});
            this.browserToolStrip1.Location = new System.Drawing.Point(0, 407);
            this.browserToolStrip1.Name = "browserToolStrip1";
            this.browserToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.browserToolStrip1.Size = new System.Drawing.Size(909, 25);
            this.browserToolStrip1.TabIndex = 54;
            this.browserToolStrip1.Text = "browserToolStrip1";
            // 
            // Browser
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = System.Drawing.Color.White;
            this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ordinalNumberColumn,
            this.voucherNumColumn,
            this.dateColumn,
            this.subjectColumn,
            this.partnerNameColumn,
            this.valueColumn,
            this.fullNameColumn,
            this.initiatedIdColumn,
            this.statusIdColumn,
            this.statusIdColumn2,
            this.idColumn,
            this.avatarIdColumn,
            this.salesFileIdColumn});
            this.Browser.DataSource = this.salesBrowserBindingSource;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowOpenMulti = true;
            this.Browser.Size = new System.Drawing.Size(909, 406);
            this.Browser.TabIndex = 56;
            this.Browser.TopCount = 100;
            this.Browser.RecInsertCommand += new System.EventHandler(this.Browser_RecInsertCommand);
            this.Browser.RecOpenCommand += new System.EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecDeleteCommand += new System.EventHandler(this.Browser_RecDeleteCommand);
            this.Browser.RecRefreshCommand += new System.EventHandler(this.Browser_RecRefreshCommand);
            this.Browser.RecSelectCommand += new System.EventHandler(this.Browser_RecSelectCommand);
            // 
            // ordinalNumberColumn
            // 
            this.ordinalNumberColumn.DataPropertyName = "OrdinalNumber";
            this.ordinalNumberColumn.HeaderText = "Sorsz.";
            this.ordinalNumberColumn.Name = "ordinalNumberColumn";
            this.ordinalNumberColumn.Width = 44;
            // 
            // voucherNumColumn
            // 
            this.voucherNumColumn.DataPropertyName = "VoucherNum";
            this.voucherNumColumn.HeaderText = "Referenciaszám";
            this.voucherNumColumn.Name = "voucherNumColumn";
            this.voucherNumColumn.Width = 95;
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.HeaderText = "Dátum";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dateColumn.Width = 70;
            // 
            // subjectColumn
            // 
            this.subjectColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.subjectColumn.DataPropertyName = "Subject";
            this.subjectColumn.HeaderText = "Megnevezés";
            this.subjectColumn.Name = "subjectColumn";
            // 
            // partnerNameColumn
            // 
            this.partnerNameColumn.DataPropertyName = "PartnerName";
            this.partnerNameColumn.HeaderText = "Partner";
            this.partnerNameColumn.Name = "partnerNameColumn";
            this.partnerNameColumn.Width = 150;
            // 
            // valueColumn
            // 
            this.valueColumn.DataPropertyName = "Value";
            this.valueColumn.Decimals = 0;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.valueColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.valueColumn.HeaderText = "Érték";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.Width = 80;
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Értékesítő";
            this.fullNameColumn.Name = "fullNameColumn";
            // 
            // initiatedIdColumn
            // 
            this.initiatedIdColumn.DataPropertyName = "InitiatedId";
            this.initiatedIdColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.initiatedIdColumn.DisplayStyleForCurrentCellOnly = true;
            this.initiatedIdColumn.HeaderText = "Indítás";
            this.initiatedIdColumn.Name = "initiatedIdColumn";
            this.initiatedIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.initiatedIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.initiatedIdColumn.Width = 90;
            // 
            // statusIdColumn
            // 
            this.statusIdColumn.DataPropertyName = "StatusId";
            this.statusIdColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.statusIdColumn.DisplayStyleForCurrentCellOnly = true;
            this.statusIdColumn.HeaderText = "Státusz";
            this.statusIdColumn.Name = "statusIdColumn";
            this.statusIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.statusIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.statusIdColumn.Visible = false;
            // 
            // statusIdColumn2
            // 
            this.statusIdColumn2.DataPropertyName = "StatusId";
            this.statusIdColumn2.HeaderText = "S";
            this.statusIdColumn2.Name = "statusIdColumn2";
            this.statusIdColumn2.ToolTipText = "Státusz";
            this.statusIdColumn2.Width = 30;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 35;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.avatarIdColumn.HeaderText = "AvatarId";
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.avatarIdColumn.Visible = false;
            this.avatarIdColumn.Width = 35;
            // 
            // salesFileIdColumn
            // 
            this.salesFileIdColumn.DataPropertyName = "SalesFileId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.salesFileIdColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.salesFileIdColumn.HeaderText = "SalesFileId";
            this.salesFileIdColumn.Name = "salesFileIdColumn";
            this.salesFileIdColumn.Visible = false;
            this.salesFileIdColumn.Width = 35;
            // 
            // salesBrowserBindingSource
            // 
            this.salesBrowserBindingSource.DataMember = "SalesBrowser";
            this.salesBrowserBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // salesBrowserDataSet
            // 
            this.salesBrowserDataSet.DataSetName = "SalesBrowserDataSet";
            this.salesBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // eventLogBtn
            // 
            this.eventLogBtn.Image = global::Sales.Properties.Resources.Kereses;
            this.eventLogBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.eventLogBtn.Name = "eventLogBtn";
            this.eventLogBtn.Size = new System.Drawing.Size(107, 22);
            this.eventLogBtn.Text = "Esemény napló";
            this.eventLogBtn.Click += new System.EventHandler(this.eventLogBtn_Click);
            // 
            // statusChangeBtn
            // 
            this.statusChangeBtn.Image = global::Sales.Properties.Resources.rename;
            this.statusChangeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statusChangeBtn.Name = "statusChangeBtn";
            this.statusChangeBtn.Size = new System.Drawing.Size(97, 22);
            this.statusChangeBtn.Text = "Státusz váltás";
            this.statusChangeBtn.Click += new System.EventHandler(this.statusChangeBtn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 406);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(909, 1);
            this.panel1.TabIndex = 55;
            // 
            // partnerLabel
            // 
            this.partnerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.partnerLabel.Location = new System.Drawing.Point(243, 15);
            this.partnerLabel.Name = "partnerLabel";
            this.partnerLabel.Size = new System.Drawing.Size(47, 13);
            this.partnerLabel.TabIndex = 54;
            this.partnerLabel.Text = "Partner:";
            // 
            // PartnerEdit
            // 
            this.PartnerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.PartnerEdit.Location = new System.Drawing.Point(296, 13);
            this.PartnerEdit.Name = "PartnerEdit";
            this.PartnerEdit.Size = new System.Drawing.Size(182, 21);
            this.PartnerEdit.TabIndex = 92;
            // 
            // salesBrowserTableAdapter
            // 
            this.salesBrowserTableAdapter.ClearBeforeFill = true;
            // 
            // fileCombo
            // 
            this.fileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.fileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.fileCombo.DataSource = this.salesFileBindingSource;
            this.fileCombo.DisplayMember = "Name";
            this.fileCombo.FormattingEnabled = true;
            this.fileCombo.Location = new System.Drawing.Point(69, 13);
            this.fileCombo.Name = "fileCombo";
            this.fileCombo.Size = new System.Drawing.Size(159, 21);
            this.fileCombo.TabIndex = 109;
            this.fileCombo.ValueMember = "Id";
            // 
            // salesFileBindingSource
            // 
            this.salesFileBindingSource.DataMember = "SalesFile";
            this.salesFileBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // fileLlabel
            // 
            this.fileLlabel.AutoSize = true;
            this.fileLlabel.Location = new System.Drawing.Point(9, 16);
            this.fileLlabel.Name = "fileLlabel";
            this.fileLlabel.Size = new System.Drawing.Size(54, 13);
            this.fileLlabel.TabIndex = 108;
            this.fileLlabel.Text = "Állomány:";
            // 
            // salesFileTableAdapter
            // 
            this.salesFileTableAdapter.ClearBeforeFill = true;
            // 
            // showEventBindingSource
            // 
            this.showEventBindingSource.DataMember = "ShowEvent";
            this.showEventBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // showEventTableAdapter
            // 
            this.showEventTableAdapter.ClearBeforeFill = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.statusCombo);
            this.groupBox1.Controls.Add(this.selectedRadioBtn);
            this.groupBox1.Controls.Add(this.AllRadioBtn);
            this.groupBox1.Location = new System.Drawing.Point(484, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 36);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            // 
            // statusCombo
            // 
            this.statusCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.statusCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.statusCombo.DisplayMember = "Name";
            this.statusCombo.FormattingEnabled = true;
            this.statusCombo.Location = new System.Drawing.Point(167, 9);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.Size = new System.Drawing.Size(142, 21);
            this.statusCombo.TabIndex = 97;
            this.statusCombo.ValueMember = "Id";
            // 
            // selectedRadioBtn
            // 
            this.selectedRadioBtn.AutoSize = true;
            this.selectedRadioBtn.Location = new System.Drawing.Point(59, 12);
            this.selectedRadioBtn.Name = "selectedRadioBtn";
            this.selectedRadioBtn.Size = new System.Drawing.Size(100, 17);
            this.selectedRadioBtn.TabIndex = 101;
            this.selectedRadioBtn.Text = "Státusz szerint:";
            this.selectedRadioBtn.UseVisualStyleBackColor = true;
            // 
            // AllRadioBtn
            // 
            this.AllRadioBtn.AutoSize = true;
            this.AllRadioBtn.Checked = true;
            this.AllRadioBtn.Location = new System.Drawing.Point(5, 12);
            this.AllRadioBtn.Name = "AllRadioBtn";
            this.AllRadioBtn.Size = new System.Drawing.Size(47, 17);
            this.AllRadioBtn.TabIndex = 3;
            this.AllRadioBtn.TabStop = true;
            this.AllRadioBtn.Text = "Mind";
            this.AllRadioBtn.UseVisualStyleBackColor = true;
            // 
            // salesStatusBindingSource
            // 
            this.salesStatusBindingSource.DataMember = "SalesStatus";
            this.salesStatusBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // salesStatusTableAdapter
            // 
            this.salesStatusTableAdapter.ClearBeforeFill = true;
            // 
            // checkSalesStatusBindingSource
            // 
            this.checkSalesStatusBindingSource.DataMember = "CheckSalesStatus";
            this.checkSalesStatusBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // checkSalesStatusTableAdapter
            // 
            this.checkSalesStatusTableAdapter.ClearBeforeFill = true;
            // 
            // SalesBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 611);
            this.MinimumSize = new System.Drawing.Size(263, 178);
            this.Name = "SalesBrowser";
            this.Text = "Értékesítési adatok";
            this.Load += new System.EventHandler(this.SalesBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.FilterPanel.ResumeLayout(false);
            this.FilterPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
            this.browserToolStrip1.ResumeLayout(false);
            this.browserToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showEventBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSalesStatusBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Feeds the grid from the SalesBrowser table, and SetPrimaryKey moves its Position.
        /// </summary>
        private BindingSource salesBrowserBindingSource;
        private SalesBrowserDataSet salesBrowserDataSet;
        private Panel panel1;
        private BrowserToolStrip browserToolStrip1;
        private TextLabel partnerLabel;
        private SalesBrowserDataSetTableAdapters.SalesBrowserTableAdapter salesBrowserTableAdapter;
        /// <summary>
        /// Its PartnerId is the partner filter passed on each Refill.
        /// </summary>
        Cobra.Conto.Partner.PartnerEdit PartnerEdit;
        /// <summary>
        /// Bound to the SalesFile table with Id as its value; a null selection blocks both Refill
        /// and the detail dialog.
        /// </summary>
        private CComboBox fileCombo;
        private Label fileLlabel;
        private BindingSource salesFileBindingSource;
        private SalesBrowserDataSetTableAdapters.SalesFileTableAdapter salesFileTableAdapter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton eventLogBtn;
        private BindingSource showEventBindingSource;
        private SalesBrowserDataSetTableAdapters.ShowEventTableAdapter showEventTableAdapter;
        private GroupBox groupBox1;
        private CComboBox statusCombo;
        /// <summary>
        /// When checked, Refill filters by the value in statusCombo and requires that value to be
        /// set; otherwise all statuses are loaded.
        /// </summary>
        private RadioButton selectedRadioBtn;
        private RadioButton AllRadioBtn;
        private BindingSource salesStatusBindingSource;
        private SalesBrowserDataSetTableAdapters.SalesStatusTableAdapter salesStatusTableAdapter;
        private ToolStripButton statusChangeBtn;
        private BindingSource checkSalesStatusBindingSource;
        private SalesBrowserDataSetTableAdapters.CheckSalesStatusTableAdapter checkSalesStatusTableAdapter;
        #endregion
    }
     
}
