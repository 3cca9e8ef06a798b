/*
 * Shows the SalesFile rows in a grid and lets the user add, edit, delete, refresh or pick one.
 * Rows are loaded by salesFileTableAdapter into salesFileBrowserDataSet.SalesFile, which the grid
 * reads through salesFileBindingSource. Every path that can change data ends in Refill, so the
 * grid is reloaded from the database. Insert and edit open SalesFileDialog with an Id, where 0
 * means a new record. Delete runs its own SQL DELETE inside a transaction on the base class
 * Connection.
 */
using System;
using System.Windows.Forms;
using Cobra.Base;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;

namespace Sales.SalesForms
{
    /// <summary>
    /// Értékesítési bizonylatok számozási állományainak képernyő böngészője.
    /// </summary>
    public class SalesFileBrowser : Cobra.Base.BrowserBase
    {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SalesFileBrowser() : base()
        {
            InitializeComponent();
            // Runs once here, after the controls exist and before the Load event triggers the
            // first Refill.
            SetConnection();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Frissítés a browser tábla sorainak kiüritése után
        /// </summary>
        private void Refill()
        {
            // ClearBeforeFill is set to true in InitializeComponent, so the table is emptied and
            // reloaded rather than appended to. The grid follows the new rows through the binding
            // source.
            salesFileTableAdapter.Fill(salesFileBrowserDataSet.SalesFile);
        }
        /// <summary>
        /// Rekord kiválasztó dialógus meghívása
        /// </summary>
        /// <param name="pProductId">Az aktuális rekordazonosító, ha nincs akkor 0, új rekord</param>
        /// <returns>RecResults.Ok/Cancel</returns>
        private RecResults InvokeDetailDialog(int pFileId)
        {
            // Starts as Cancel, so closing the dialog any way other than OK reports Cancel and
            // skips the reload.
            RecResults result = RecResults.Cancel;
            // An Id of 0 asks the dialog for a new record; any other value is the Id of the row to
            // edit. The using block disposes the modal dialog once it closes.
            using (SalesFileDialog lDialog = new SalesFileDialog(pFileId))
            {
                if (lDialog.ShowDialog() == DialogResult.OK)
                {
                    Refill();  // frissítés a browser-ben adatok változása esetén
                    result = RecResults.Ok;
                }
            };
            // The outcome is reported through the base class for both Ok and Cancel.
            ShowRecDetailResult(result);
            return result;
        }
        #endregion

        #region Events

        /// <summary>
        /// Böngésző ablak betöltése esemény
        /// </summary>
        private void SalesFileBrowser_Load(object sender, EventArgs e)
        {
            Refill();
        }
        /// <summary>
        /// Böngésző refresh esemény kezelése
        /// </summary>
        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }
        /// <summary>
        /// böngésző rekord felvitel kezelése
        /// </summary>
        private void Browser_RecInsertCommand(object sender, EventArgs e)
        {
            // Id 0 means a new record; the dialog's result decides whether the grid is reloaded.
            InvokeDetailDialog(0);
        }
        /// <summary>
        /// böngésző rekord módosítás kezelése
        /// </summary>
        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            // With no current row, for example in an empty grid, there is no Id to edit, so the
            // command does nothing.
            if (Browser.CurrentRow == null) return;
            // Reads the hidden Id column of the current row; the cast expects an int in that cell.
            InvokeDetailDialog((int)Browser.CurrentRow.Cells[idColumn.Index].Value);
        }
        /// <summary>
        /// böngésző rekord törlés kezelése
        /// </summary>
        private void Browser_RecDeleteCommand(object sender, EventArgs e)
        {
            if (Browser.CurrentRow == null) return;
            // The row description is taken before deleting, because after Refill the current row
            // is a different one. The text is needed both for the confirmation and for the final
            // message.
            string infoStr = Browser.GetCurrentRecInfo();
            if (!ConfirmRecDelete(infoStr)) return;

            RecResults result = RecResults.Cancel;
            bool lockOpen = false;
            // Opens the connection only if it is closed and records that in lockOpen. The finally
            // block then closes only a connection this handler opened and leaves one opened
            // elsewhere as it was.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
                lockOpen = true;
            }
            // The single DELETE runs in this transaction. It is committed on success and rolled
            // back in the catch block on any exception.
            SqlTransaction lTrans = Connection.BeginTransaction();
            try
            {
                using (SqlCommand lCommand = new SqlCommand())
                {
                    lCommand.Connection = Connection;
                    lCommand.Transaction = lTrans;
                    lCommand.Parameters.Clear();                    
                    lCommand.CommandText = "DELETE FROM SalesFile WHERE (Id = @Id)";
                    // The Id comes from the hidden idColumn of the current row and is passed as a
                    // parameter rather than written into the SQL text.
                    lCommand.Parameters.Add(new SqlParameter("@Id", (int)Browser.CurrentRow.Cells[idColumn.Index].Value));
                    lCommand.ExecuteNonQuery();
                    // If Commit below throws, the catch block resets result to Cancel, so Ok
                    // stands only for a committed delete.
                    result = RecResults.Ok;                    
                    lTrans.Commit();
                };
            }
            catch (Exception ex)
            {
                lTrans.Rollback(); // minden visszavonása
                result = RecResults.Cancel;
                // The error text is shown to the user, and the handler still goes on to reload the
                // grid and report Cancel.
                CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
                if (lockOpen)
                {
                    Connection.Close();
                }
            }
            // The grid is reloaded whether the delete succeeded or failed, with layout suspended
            // during the refill.
            Browser.SuspendLayout();
            Refill();
            Browser.ResumeLayout(false);
            ShowRecDeleteResult(result, infoStr);
        }
        /// <summary>
        /// böngésző rekord választás kezelése
        /// </summary>
        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            // A select command acts like pressing OK, but only while OkBtn is visible; otherwise
            // it is ignored.
            if (OkBtn.Visible)
            {
                OkBtn_Click(sender, e);
            };
        }
       
        #endregion

        /// <summary>
        /// Az aktuális rekord értékesítési állományazonosítója
        /// </summary>
        public int FileId
        {
            // Returns 0 when there is no current row, the same value InvokeDetailDialog treats as
            // a new record.
            get { return (Browser.CurrentRow == null) ? 0 : (int)Browser.CurrentRow.Cells[idColumn.Index].Value; }
        }

        #region Designer
        private Cobra.Custom.CBrowserGrid Browser;
        private System.Windows.Forms.Panel panel1;
        private Cobra.Custom.BrowserToolStrip browserToolStrip1;
        private SalesFileBrowserDataSet salesFileBrowserDataSet;
        private System.Windows.Forms.BindingSource salesFileBindingSource;
        private Sales.SalesForms.SalesFileBrowserDataSetTableAdapters.SalesFileTableAdapter salesFileTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherSignColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn digitsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn yearNumColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isArchiveColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private Cobra.Custom.IdentityColumn avatarIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn currentCounterDataGridViewTextBoxColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Erőforrások felszabadítása
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns salesFileBindingSource, so disposing it releases that
            // as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with eight columns bound to SalesFile fields by DataPropertyName, and
        /// AutoGenerateColumns is off. Id, AvatarId and CurrentCounter are hidden. It also wires
        /// the grid's five command events and the formManager refresh event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle idCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle avatarIdCellStyle = new DataGridViewCellStyle();
            this.browserToolStrip1 = new Cobra.Custom.BrowserToolStrip();
            this.Browser = new Cobra.Custom.CBrowserGrid();
            this.salesFileBindingSource = new BindingSource(this.components);
            this.salesFileBrowserDataSet = new SalesFileBrowserDataSet();
            this.panel1 = new Panel();
            this.salesFileTableAdapter = new Sales.SalesForms.SalesFileBrowserDataSetTableAdapters.SalesFileTableAdapter();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.voucherSignColumn = new DataGridViewTextBoxColumn();
            this.digitsColumn = new DataGridViewTextBoxColumn();
            this.yearNumColumn = new DataGridViewTextBoxColumn();
            this.isArchiveColumn = new DataGridViewCheckBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.avatarIdColumn = new Cobra.Custom.IdentityColumn();
            this.currentCounterDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBrowserDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new Point(0, 267);
            this.FunctionPanel.Size = new Size(505, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Browser);
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.browserToolStrip1);
            this.DataPanel.Location = new Point(0, 1);
            this.DataPanel.Size = new Size(505, 265);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new Point(318, 1);
            // 
            // formManager
            // 
            this.formManager.FormRefresh += new EventHandler(this.Browser_RecRefreshCommand);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new Point(0, 266);
            this.FilterPanel.Size = new Size(505, 1);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new Size(505, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new Size(505, 306);
            // 
            // browserToolStrip1
            // 
            this.browserToolStrip1.BackColor = Color.FromArgb(249, 247, 242);
            this.browserToolStrip1.BrowserGrid = this.Browser;
            this.browserToolStrip1.Dock = DockStyle.Bottom;
            this.browserToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.browserToolStrip1.Location = new Point(0, 240);
            this.browserToolStrip1.Name = "browserToolStrip1";
            this.browserToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.browserToolStrip1.Size = new Size(505, 25);
            this.browserToolStrip1.TabIndex = 7;
            this.browserToolStrip1.Text = "browserToolStrip1";
            // 
            // Browser
            // 
            alternatingRowStyle.BackColor = Color.FromArgb(237, 232, 216);
            this.Browser.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = Color.White;
            this.Browser.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 8.25F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Browser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new DataGridViewColumn[] {
                this.nameColumn,
                this.voucherSignColumn,
                this.digitsColumn,
                this.yearNumColumn,
                this.isArchiveColumn,
                this.idColumn,
                this.avatarIdColumn,
                this.currentCounterDataGridViewTextBoxColumn});
            this.Browser.DataSource = this.salesFileBindingSource;
            this.Browser.Dock = DockStyle.Fill;
            this.Browser.Location = new Point(0, 0);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.Size = new Size(505, 239);
            this.Browser.TabIndex = 9;
            this.Browser.RecInsertCommand += new EventHandler(this.Browser_RecInsertCommand);
            this.Browser.RecOpenCommand += new EventHandler(this.Browser_RecOpenCommand);
            this.Browser.RecDeleteCommand += new EventHandler(this.Browser_RecDeleteCommand);
            this.Browser.RecRefreshCommand += new EventHandler(this.Browser_RecRefreshCommand);
            this.Browser.RecSelectCommand += new EventHandler(this.Browser_RecSelectCommand);
            // 
            // salesFileBindingSource
            // 
            this.salesFileBindingSource.DataMember = "SalesFile";
            this.salesFileBindingSource.DataSource = this.salesFileBrowserDataSet;
            // 
            // salesFileBrowserDataSet
            // 
            this.salesFileBrowserDataSet.DataSetName = "SalesFileBrowserDataSet";
            this.salesFileBrowserDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(168, 172, 150);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 239);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(505, 1);
            this.panel1.TabIndex = 8;
            // 
            // salesFileTableAdapter
            // 
            this.salesFileTableAdapter.ClearBeforeFill = true;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // voucherSignColumn
            // 
            this.voucherSignColumn.DataPropertyName = "VoucherSign";
            this.voucherSignColumn.HeaderText = "Előtag";
            this.voucherSignColumn.Name = "voucherSignColumn";
            this.voucherSignColumn.Width = 50;
            // 
            // digitsColumn
            // 
            this.digitsColumn.DataPropertyName = "Digits";
            this.digitsColumn.HeaderText = "Sz";
            this.digitsColumn.Name = "digitsColumn";
            this.digitsColumn.ToolTipText = "Sorszám számjegyek száma";
            this.digitsColumn.Width = 35;
            // 
            // yearNumColumn
            // 
            this.yearNumColumn.DataPropertyName = "YearNum";
            this.yearNumColumn.HeaderText = "Évszám";
            this.yearNumColumn.Name = "yearNumColumn";
            this.yearNumColumn.Width = 60;
            // 
            // isArchiveColumn
            // 
            this.isArchiveColumn.DataPropertyName = "IsArchive";
            this.isArchiveColumn.HeaderText = "A";
            this.isArchiveColumn.Name = "isArchiveColumn";
            this.isArchiveColumn.ToolTipText = "Archív";
            this.isArchiveColumn.Width = 30;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            idCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = idCellStyle;
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Resizable = DataGridViewTriState.True;
            this.idColumn.Visible = false;
            this.idColumn.Width = 35;
            // 
            // avatarIdColumn
            // 
            this.avatarIdColumn.DataPropertyName = "AvatarId";
            avatarIdCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.avatarIdColumn.DefaultCellStyle = avatarIdCellStyle;
            this.avatarIdColumn.HeaderText = "AvatarId";
            this.avatarIdColumn.Name = "avatarIdColumn";
            this.avatarIdColumn.Visible = false;
            this.avatarIdColumn.Width = 35;
            // 
            // currentCounterDataGridViewTextBoxColumn
            // 
            this.currentCounterDataGridViewTextBoxColumn.DataPropertyName = "CurrentCounter";
            this.currentCounterDataGridViewTextBoxColumn.HeaderText = "CurrentCounter";
            this.currentCounterDataGridViewTextBoxColumn.Name = "currentCounterDataGridViewTextBoxColumn";
            this.currentCounterDataGridViewTextBoxColumn.Visible = false;
            // 
            // SalesFileBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(505, 361);
            this.MinimumSize = new Size(263, 134);
            this.Name = "SalesFileBrowser";
            this.Text = "Értékesítés állományok";
            this.Load += new EventHandler(this.SalesFileBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browserToolStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesFileBrowserDataSet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
