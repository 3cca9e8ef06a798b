/*
 * Lists the email templates of one product in a read-only grid. A typed table adapter fills a
 * DataSet, and a BindingSource feeds that DataSet to the grid. Grid command events drive all
 * editing. Insert and open show EmailTemplateDialog, and after OK the list is reloaded and the
 * cursor moved to the saved Id. Delete runs its own DELETE in a transaction, and refresh reloads.
 * mProductId is set once in the constructor. It filters every Refill and is passed to every
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Login;
using Cobra.Conto.MailSender;
using Cobra.Custom;
using Cobra.Db;
using Cobra.Util;
using System.Data.SqlClient;




namespace Lorlalia.Util
{
    public class EmailTemplateBrowser : BrowserBase
    {
        /// <summary>
        /// Product filter for Fill and the product passed to each EmailTemplateDialog; zero until
        /// the constructor assigns it.
        /// </summary>
        int mProductId = 0;
        BrowserToolStrip browserTools;
        CBrowserGrid Browser;
        System.Windows.Forms.BindingSource lorlaliaEmailTemplateBindingSource;
        EmailTemplateBrowserDataSet emailTemplateBrowserDataSet;
        Lorlalia.Util.EmailTemplateBrowserDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter lorlaliaEmailTemplateTableAdapter;
        System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        System.Windows.Forms.DataGridViewTextBoxColumn subjectColumn;
        IdentityColumn idColumn;
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nothing is loaded here; SafeLoad fills the list, by which time mProductId is set.
        /// </summary>
        public EmailTemplateBrowser(int AProdauctId)
        {
            InitializeComponent();
            SetConnection();

            mProductId = AProdauctId;

        }


        protected override void SafeLoad()
        {
            Refill();
        }

        private void Refill()
        {
            Browser.SuspendLayout();
            // ClearBeforeFill is true (set in InitializeComponent), so each Fill replaces the rows
            // rather than appending to them.
            lorlaliaEmailTemplateTableAdapter.Fill(emailTemplateBrowserDataSet.LorlaliaEmailTemplate, mProductId);
            Browser.ResumeLayout(false);
        }

        private void SetPrimaryKey(int pId)
        {
            Browser.SuspendLayout();
            // Find searches the Id property of the bound rows, and the binding position, and with
            // it the grid's current row, moves to the match.
            lorlaliaEmailTemplateBindingSource.Position = lorlaliaEmailTemplateBindingSource.Find(idColumn.DataPropertyName, pId);
            Browser.ResumeLayout(false);
        }


        /// <summary>
        /// Maps the dialog result: OK gives Changes, reloads and reselects the dialog's Id; Abort
        /// gives Cancel; anything else gives NoChanges. If the dialog throws, a warning is shown
        /// and the result stays None. The result is both displayed and returned, so the
        /// multi-record loops can decide whether to go on. The insert handlers pass 0 as AId.
        /// </summary>
        private RecResults InvokeDetailDialog(int AId)
        {
            EmailTemplateDialog _EmailTemplate;
            RecResults _Result = RecResults.None;
            try
            {
                using (_EmailTemplate = new EmailTemplateDialog(AId, mProductId))
                {
                    DialogResult r = _EmailTemplate.ShowDialog(this);
                    if (r == DialogResult.OK)
                    {
                        _Result = RecResults.Changes;
                        Refill();
                        SetPrimaryKey(_EmailTemplate.Id);
                    }
                    else if (r == DialogResult.Abort)
                        _Result = RecResults.Cancel;
                    else
                        _Result = RecResults.NoChanges;
                }
            }
            catch (Exception _ex)
            {
                CMessageBox.Warning(this, _ex.Message);
            }
            ShowRecDetailResult(_Result);
            return _Result;
        }

        private void Browser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            // The row description is taken before deleting, because it is still needed for the
            // result message after the row is gone.
            string s = Browser.GetCurrentRecInfo();
            if (ConfirmRecDelete(s))
            {
                RecResults r = RecResults.None;
                try
                {
                    bool wasClosed = false;
                    // The connection is opened only if closed, and wasClosed closes it again in
                    // finally, so an already open connection is left as it was.
                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                        wasClosed = true;
                    }
                    SqlTransaction tran = Connection.BeginTransaction();
                    try
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = Connection;
                            cmd.Transaction = tran;
                            cmd.CommandTimeout = 1000;
                            cmd.Parameters.Clear();
                            cmd.CommandText =
                                "DELETE FROM [dbo].[LorlaliaEmailTemplate] " +
                                "WHERE ([Id] = @Id) ";
                            // The key comes from the hidden idColumn of the current row.
                            cmd.Parameters.Add(new SqlParameter("@Id", (int)Browser.CurrentRow.Cells[idColumn.Index].Value));
                            cmd.ExecuteNonQuery();
                            r = RecResults.Changes;
                            tran.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        // r is reset so the result message reports no change before the exception
                        // reaches the outer handlers.
                        r = RecResults.None;
                        throw ex;
                    }
                    finally
                    {
                        if (wasClosed) Connection.Close();
                    }
                }
                catch (SqlException _SqlEx)
                {
                    // A SqlException is shown as a warning and any other exception as a save
                    // error; both are caught, so the reload below always runs.
                    CMessageBox.Warning(this, _SqlEx);
                }
                catch (Exception _ex)
                {
                    CMessageBox.Error(this, CMessageBox.MsgErrSave, _ex.Message);
                }

                // The list is reloaded whether or not the delete succeeded.
                Refill();
                SetPrimaryKey(0);
                ShowRecDeleteResult(r, s);
            }
        }

        private void Browser_RecInsertCommand(object sender, EventArgs e)
        {
            InvokeDetailDialog(0);
        }

        /// <summary>
        /// Keeps opening new-record dialogs while each one returns Changes; the first Cancel,
        /// NoChanges or None ends the loop.
        /// </summary>
        private void Browser_RecInsertMultiCommand(object sender, EventArgs e)
        {
            RecResults r = RecResults.Changes;
            while (r == RecResults.Changes)
            {
                r = InvokeDetailDialog(0);
            }
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            InvokeDetailDialog((int)Browser.CurrentRow.Cells[idColumn.Index].Value);
        }

        /// <summary>
        /// Opens each row in turn from the current one downward, stopping on Cancel or past the
        /// last row. Rows[i] is read after the previous dialog's Refill, so the walk follows the
        /// reloaded order.
        /// </summary>
        private void Browser_RecOpenMultiCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null)
                return;
            int i = Browser.CurrentRow.Index;
            RecResults r = RecResults.Changes;
            while (r != RecResults.Cancel && i < Browser.RowCount)
            {
                int id = (int)Browser.Rows[i].Cells[idColumn.Index].Value;
                // Moves the bound cursor onto the row before its dialog opens.
                lorlaliaEmailTemplateBindingSource.Position = lorlaliaEmailTemplateBindingSource.Find(idColumn.DataPropertyName, id);
                r = InvokeDetailDialog(id);
                i++;
            }
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            // Selecting a record acts as pressing OK, but only while the OK button is shown.
            if (OkBtn.Visible)
                OkBtn_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds the grid to the LorlaliaEmailTemplate member of the DataSet.
        /// It also wires each grid record command to its handler here, so a handler without its
        /// line here never runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            browserTools = new BrowserToolStrip();
            Browser = new CBrowserGrid();
            emailTemplateBrowserDataSet = new EmailTemplateBrowserDataSet();
            lorlaliaEmailTemplateBindingSource = new System.Windows.Forms.BindingSource(components);
            lorlaliaEmailTemplateTableAdapter = new Lorlalia.Util.EmailTemplateBrowserDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter();
            nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            subjectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            idColumn = new IdentityColumn();
            FunctionPanel.SuspendLayout();
            DataPanel.SuspendLayout();
            ButtonsPanel.SuspendLayout();
            FilterPanel.SuspendLayout();
            MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)browserTools).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Browser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emailTemplateBrowserDataSet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lorlaliaEmailTemplateBindingSource).BeginInit();
            SuspendLayout();
            // 
            // FunctionPanel
            // 
            FunctionPanel.Location = new Point(0, 347);
            FunctionPanel.Size = new Size(413, 39);
            // 
            // DataPanel
            // 
            DataPanel.Controls.Add(Browser);
            DataPanel.Size = new Size(413, 281);
            // 
            // ButtonsPanel
            // 
            ButtonsPanel.Location = new Point(226, 1);
            // 
            // FilterPanel
            // 
            FilterPanel.Controls.Add(browserTools);
            FilterPanel.Location = new Point(0, 321);
            FilterPanel.Size = new Size(413, 26);
            FilterPanel.Controls.SetChildIndex(browserTools, 0);
            // 
            // SelectPanel
            // 
            SelectPanel.Size = new Size(413, 40);
            // 
            // MainPanel
            // 
            MainPanel.Size = new Size(413, 386);
            // 
            // browserTools
            // 
            browserTools.BackColor = Color.FromArgb(249, 247, 242);
            browserTools.BrowserGrid = Browser;
            browserTools.Dock = DockStyle.Fill;
            browserTools.GripStyle = ToolStripGripStyle.Hidden;
            browserTools.Location = new Point(0, 1);
            browserTools.Name = "browserTools";
            browserTools.RenderMode = ToolStripRenderMode.System;
            browserTools.Size = new Size(413, 25);
            browserTools.TabIndex = 2;
            browserTools.Text = "browserToolStrip1";
            // 
            // Browser
            // 
            alternatingCellStyle.BackColor = Color.FromArgb(237, 232, 216);
            Browser.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            Browser.AutoGenerateColumns = false;
            Browser.BackgroundColor = Color.White;
            Browser.BorderStyle = BorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Tahoma", 8.25F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            Browser.ColumnHeadersDefaultCellStyle = headerCellStyle;
            Browser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Browser.Columns.AddRange(new DataGridViewColumn[] { nameColumn, subjectColumn, idColumn });
            Browser.DataSource = lorlaliaEmailTemplateBindingSource;
            Browser.Dock = DockStyle.Fill;
            Browser.Location = new Point(0, 0);
            Browser.MultiSelect = false;
            Browser.Name = "Browser";
            Browser.ReadOnly = true;
            Browser.Size = new Size(413, 281);
            Browser.TabIndex = 2;
            Browser.RecSelectCommand += new EventHandler(Browser_RecSelectCommand);
            Browser.RecOpenCommand += new EventHandler(Browser_RecOpenCommand);
            Browser.RecOpenMultiCommand += new EventHandler(Browser_RecOpenMultiCommand);
            Browser.RecInsertCommand += new EventHandler(Browser_RecInsertCommand);
            Browser.RecRefreshCommand += new EventHandler(Browser_RecRefreshCommand);
            Browser.RecDeleteCommand += new EventHandler(Browser_RecDeleteCommand);
            Browser.RecInsertMultiCommand += new EventHandler(Browser_RecInsertMultiCommand);
            // 
            // emailTemplateBrowserDataSet
            // 
            emailTemplateBrowserDataSet.DataSetName = "EmailTemplateBrowserDataSet";
            emailTemplateBrowserDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // lorlaliaEmailTemplateBindingSource
            // 
            lorlaliaEmailTemplateBindingSource.DataMember = "LorlaliaEmailTemplate";
            lorlaliaEmailTemplateBindingSource.DataSource = emailTemplateBrowserDataSet;
            // 
            // lorlaliaEmailTemplateTableAdapter
            // 
            lorlaliaEmailTemplateTableAdapter.ClearBeforeFill = true;
            // 
            // nameColumn
            // 
            nameColumn.DataPropertyName = "Name";
            nameColumn.HeaderText = "Megnevezés";
            nameColumn.Name = "nameColumn";
            nameColumn.ReadOnly = true;
            nameColumn.Width = 150;
            // 
            // subjectColumn
            // 
            subjectColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            subjectColumn.DataPropertyName = "Subject";
            subjectColumn.HeaderText = "Tárgy";
            subjectColumn.Name = "subjectColumn";
            subjectColumn.ReadOnly = true;
            // 
            // idColumn
            // 
            idColumn.DataPropertyName = "Id";
            idColumn.HeaderText = "Id";
            idColumn.Name = "idColumn";
            idColumn.ReadOnly = true;
            idColumn.Resizable = DataGridViewTriState.True;
            idColumn.Visible = false;
            idColumn.Width = 35;
            // 
            // EmailTemplateBrowser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(413, 441);
            MinimumSize = new Size(255, 154);
            Name = "EmailTemplateBrowser";
            Text = "Email sablonok";
            FunctionPanel.ResumeLayout(false);
            DataPanel.ResumeLayout(false);
            ButtonsPanel.ResumeLayout(false);
            FilterPanel.ResumeLayout(false);
            FilterPanel.PerformLayout();
            MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)browserTools).EndInit();
            ((System.ComponentModel.ISupportInitialize)Browser).EndInit();
            ((System.ComponentModel.ISupportInitialize)emailTemplateBrowserDataSet).EndInit();
            ((System.ComponentModel.ISupportInitialize)lorlaliaEmailTemplateBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
