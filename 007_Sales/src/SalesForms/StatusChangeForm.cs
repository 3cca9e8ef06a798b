/*
 * Lets a user move one sales record to a next status, or step it back to its former status, inside
 * a DialogBase dialog. On load the current status is highlighted, and only the moves allowed from
 * it are shown as radio buttons. A Closed or Deleted record can only be stepped back. The radio
 * handlers and the step-back check box set the choice, which HasChanges reports and OnPreValidate
 * checks, requiring a date and possibly an event. AcceptChanges then calls UpdateAll, which runs
 * ChangeStatus in one transaction that updates the Sales row and inserts a status history row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cobra.Base;

namespace Sales.SalesForms
{
    public class StatusChangeForm : DialogBase
    {
        private System.Windows.Forms.Label iterestLabel;
        private System.Windows.Forms.Label salesLabel;
        private System.Windows.Forms.Label connectionLabel;
        private System.Windows.Forms.Label closedLabel;
        private System.Windows.Forms.Label engagedLabel;
        private System.Windows.Forms.Label deletedLabel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox ExplanationGroupBox;
        private System.Windows.Forms.RadioButton connectionRadioButton;
        private System.Windows.Forms.RadioButton closedRadioButton;
        private System.Windows.Forms.RadioButton engagedRadioButton;
        private System.Windows.Forms.RadioButton salesRadioButton;
        private System.Windows.Forms.RadioButton deletedRadioButton;
        /// <summary>
        /// Starts checked and hidden inside StatusGroupBox, so none of the visible status radio
        /// buttons begins selected and newStatusId stays 0 until the user picks one.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Panel MiddlePanel;
        private System.Windows.Forms.GroupBox StatusGroupBox;
        private System.Windows.Forms.Label ExplanationLabel1;
        private System.Windows.Forms.Label ExplanationLabel2;
        private System.Windows.Forms.Label ExplanationLabel4;
        private System.Windows.Forms.Label ExplanationLabel3;
        private System.Windows.Forms.Label ExplanationLabel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox statusBackCheckBox;
        private SalesBrowserDataSet salesBrowserDataSet;
        private System.Windows.Forms.BindingSource checkSalesStatusBindingSource;
        private Sales.SalesForms.SalesBrowserDataSetTableAdapters.CheckSalesStatusTableAdapter checkSalesStatusTableAdapter;
        private System.Windows.Forms.BindingSource salesStatusBindingSource;
        private Sales.SalesForms.SalesBrowserDataSetTableAdapters.SalesStatusTableAdapter salesStatusTableAdapter;
        private System.Windows.Forms.Label eventDateLabel;
        private Cobra.Custom.DateEdit dateEdit;

        /// <summary>
        /// Loaded in StatusForm_Load; IsStatusAutoDate locks the date field and IsMakeEvent makes
        /// the event dialog mandatory in OnPreValidate.
        /// </summary>
        private SettingsValue settingsValue = new SettingsValue();

        /// <summary>
        /// Status the record had when the form opened; it drives which moves are offered and is
        /// written as FormerStatusId on a forward move.
        /// </summary>
        int mStatusId = 0;
        /// <summary>
        /// Target chosen by a radio button; 0 means no forward move was picked.
        /// </summary>
        int newStatusId = 0;
        int mSalesId = 0;
        /// <summary>
        /// File id kept on the Sales row unless a SelectFileBrowser dialog in ChangeStatus returns
        /// OK with another one.
        /// </summary>
        int mFileId = 0;

        private System.ComponentModel.IContainer components = null;

        public StatusChangeForm(int pSalesId, int pStatusId, int pFileId)
        {
            InitializeComponent();
            SetConnection();

            mSalesId = pSalesId;
            mStatusId = pStatusId;
            mFileId = pFileId;
        }

        /// <summary>
        /// Runs after the constructor has stored the ids, so mStatusId is already known when
        /// choosing between step-back-only mode and the normal transition view.
        /// </summary>
        private void StatusForm_Load(object sender, EventArgs e)
        {
            settingsValue.Load();

            if (mStatusId == (int)SalesStatus.Closed || mStatusId == (int)SalesStatus.Deleted)
            {
                statusBackCheckBox.Checked = true;
                statusBackCheckBox.Enabled = false;
                StatusGroupBox.Enabled = false;
                ResetStatusCombination();
                SelectStatus();
            }
            else
            {
                ResetStatusCombination();
                SetStatusCombination();
            }

            dateEdit.Value = DateTime.Today;

            // With automatic dating the user cannot change the date, so today's value set just
            // above is what ChangeStatus stores.
            if (settingsValue.IsStatusAutoDate)
                dateEdit.Enabled = false;
        }

        /// <summary>
        /// Only acts when something will be written (a forward choice or a step back). It rejects
        /// an empty date, which ChangeStatus later casts to DateTime.
        /// </summary>
        protected override void OnPreValidate()
        {
            if (newStatusId >= 1 || statusBackCheckBox.Checked)
            {
                if (dateEdit.DataField.IsNull)
                {
                    throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }

                // The event dialog is shown on every status change. A cancelled dialog blocks the
                // change only when IsMakeEvent is set.
                EventDialog dialog = new EventDialog(0, mSalesId);
                DialogResult result = dialog.ShowDialog();
                if (settingsValue.IsMakeEvent && result != DialogResult.OK)
                {
                    throw new InvalidValueException("Státusz váltáshoz esemény megadása kötelező!");
                }
            }
        }

        /// <summary>
        /// Hides every transition radio button and greys every status label, so
        /// SetStatusCombination or SelectStatus starts from a blank diagram.
        /// </summary>
        private void ResetStatusCombination()
        {
            connectionRadioButton.Visible = false;
            salesRadioButton.Visible = false;
            engagedRadioButton.Visible = false;
            deletedRadioButton.Visible = false;
            closedRadioButton.Visible = false;

            iterestLabel.BackColor = Color.FromArgb(224, 224, 224);
            connectionLabel.BackColor = Color.FromArgb(224, 224, 224);
            salesLabel.BackColor = Color.FromArgb(224, 224, 224);
            engagedLabel.BackColor = Color.FromArgb(224, 224, 224);
            deletedLabel.BackColor = Color.FromArgb(224, 224, 224);
            closedLabel.BackColor = Color.FromArgb(224, 224, 224);
        }

        /// <summary>
        /// Highlights the current status in yellow and shows and tints green only its allowed next
        /// statuses. For example, from Contact only Sales and Deleted become selectable. Any status
        /// without a case, such as Closed, shows nothing to pick.
        /// </summary>
        private void SetStatusCombination()
        {
            switch (mStatusId)
            {
                case (int)SalesStatus.Iterest:
                    iterestLabel.BackColor = Color.FromArgb(255, 255, 192);
                    connectionRadioButton.Visible = true;
                    connectionLabel.BackColor = Color.FromArgb(204, 216, 201);
                    break;
                case (int)SalesStatus.Contact:
                    connectionLabel.BackColor = Color.FromArgb(255, 255, 192);
                    salesRadioButton.Visible = true;
                    deletedRadioButton.Visible = true;
                    salesLabel.BackColor = Color.FromArgb(204, 216, 201);
                    deletedLabel.BackColor = Color.FromArgb(204, 216, 201);
                    break;
                case (int)SalesStatus.Sales:
                    salesLabel.BackColor = Color.FromArgb(255, 255, 192);
                    engagedRadioButton.Visible = true;
                    deletedRadioButton.Visible = true;
                    engagedLabel.BackColor = Color.FromArgb(204, 216, 201);
                    deletedLabel.BackColor = Color.FromArgb(204, 216, 201);
                    break;
                case (int)SalesStatus.Engaged:
                    engagedLabel.BackColor = Color.FromArgb(255, 255, 192);
                    closedRadioButton.Visible = true;
                    deletedRadioButton.Visible = true;
                    closedLabel.BackColor = Color.FromArgb(204, 216, 201);
                    deletedLabel.BackColor = Color.FromArgb(204, 216, 201);
                    break;
            }
        }

        /// <summary>
        /// Step-back view: only the current status is highlighted, and no radio button is shown.
        /// </summary>
        private void SelectStatus()
        {
            switch (mStatusId)
            {
                case (int)SalesStatus.Iterest:
                    iterestLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
                case (int)SalesStatus.Contact:
                    connectionLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
                case (int)SalesStatus.Sales:
                    salesLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
                case (int)SalesStatus.Engaged:
                    engagedLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
                case (int)SalesStatus.Closed:
                    closedLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
                case (int)SalesStatus.Deleted:
                    deletedLabel.BackColor = Color.FromArgb(255, 255, 192);
                    break;
            }
        }

        protected override void AcceptChanges()
        {
            UpdateAll();
        }

        /// <summary>
        /// Does nothing when neither a forward target nor a step back is chosen. Otherwise the
        /// history lookup, the Sales update and the history insert share one transaction.
        /// </summary>
        protected void UpdateAll()
        {
            if (newStatusId >= 1 || statusBackCheckBox.Checked)
            {
                bool isConnection = false;
                // Opens the connection only if it was closed and remembers that, so the finally
                // block closes only a connection this method opened.
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                    isConnection = true;
                }

                SqlTransaction transaction = Connection.BeginTransaction();
                // Table adapter commands must be given the same connection and transaction, or
                // their statements would run outside the transaction.
                checkSalesStatusTableAdapter.Connection = Connection;
                checkSalesStatusTableAdapter.Transaction = transaction;
                try
                {
                    if (statusBackCheckBox.Checked)
                    {
                        checkSalesStatusTableAdapter.Fill(salesBrowserDataSet.CheckSalesStatus, mSalesId);
                        // With no history row, no change is made, yet the empty transaction is
                        // still committed.
                        if (salesBrowserDataSet.CheckSalesStatus.Rows.Count > 0)
                        {
                            // The step-back target is the FormerStatusId of the first
                            // CheckSalesStatus row. For example, after Sales to Engaged, that
                            // row's former status is Sales, so ChangeStatus(Sales, true) runs.
                            ChangeStatus((int)salesBrowserDataSet.CheckSalesStatus.Rows[0][salesBrowserDataSet.CheckSalesStatus.FormerStatusIdColumn],
                                true, Connection, transaction);
                        }
                    }
                    else
                    {
                        ChangeStatus(newStatusId, false, Connection, transaction);
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The error is shown but not rethrown, so AcceptChanges returns normally after
                    // a rollback.
                    transaction.Rollback();
                    CMessageBox.Warning(this, ex.Message);
                }
                finally
                {
                    if (isConnection) Connection.Close();
                }
            }
        }

        protected override void RejectChanges()
        {

        }

        /// <summary>
        /// Same condition as the guard in UpdateAll and OnPreValidate.
        /// </summary>
        protected override bool HasChanges()
        {
            if (newStatusId > 0 || statusBackCheckBox.Checked)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Chooses the file id, updates StatusId and SalesFileId on the Sales row, then appends one
        /// SalesStatus history row, all on the caller's connection and transaction. The file
        /// dialogs open while that transaction is still running.
        /// </summary>
        private void ChangeStatus(int pNewStatus, bool pIsUndo, SqlConnection pConnection, SqlTransaction pTransaction)
        {
            salesStatusTableAdapter.Connection = pConnection;
            salesStatusTableAdapter.Transaction = pTransaction;

            int newFileId = mFileId;
            // Moving to a status numbered above Engaged asks for a file with
            // SelectFileBrowser(true). If the dialog is cancelled, mFileId is kept.
            if (pNewStatus > (int)SalesStatus.Engaged)
            {
                SelectFileBrowser dialog = new SelectFileBrowser(true);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    newFileId = dialog.FileId;
                }
            }
            else
            {
                // Stepping back from a status above Engaged to one at or below it asks for a file
                // with SelectFileBrowser(false).
                if (pIsUndo && mStatusId > (int)SalesStatus.Engaged)
                {
                    SelectFileBrowser dialog = new SelectFileBrowser(false);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        newFileId = dialog.FileId;
                    }
                }
            }

            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = pConnection;
                command.Transaction = pTransaction;

                command.Parameters.Clear();
                command.CommandText =
                    "UPDATE Sales SET StatusId = @Status, SalesFileId = @SalesFileId " +
                    "WHERE Id = @Id";
                // SqlClient binds parameters by name, so their order here need not match the order
                // in the SQL text.
                command.Parameters.Add(new SqlParameter("@Status", pNewStatus));
                command.Parameters.Add(new SqlParameter("@Id", mSalesId));
                command.Parameters.Add(new SqlParameter("@SalesFileId", newFileId));
                command.ExecuteNonQuery();

                // Clearing first leaves the new row as the table's only Added row, so Update
                // inserts just this one history record.
                salesBrowserDataSet.SalesStatus.Clear();
                SalesBrowserDataSet.SalesStatusRow row = salesBrowserDataSet.SalesStatus.NewSalesStatusRow();
                row.SalesId = mSalesId;
                row.ChangeDate = (DateTime)dateEdit.Value;
                row.StatusId = pNewStatus;
                // For a forward move the status on entry is stored as the former status. That value
                // is what a later undo reads back as its target. An undo row stores its own target,
                // which marks it as an undo.
                row.FormerStatusId = pIsUndo ? pNewStatus : mStatusId;
                salesBrowserDataSet.SalesStatus.AddSalesStatusRow(row);
                salesStatusTableAdapter.Update(salesBrowserDataSet.SalesStatus);
            }
        }

        /// <summary>
        /// Each radio handler sets its target without reading Checked, so it also runs when its
        /// button is unchecked.
        /// </summary>
        private void connectionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newStatusId = (int)SalesStatus.Contact;
        }

        private void salesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newStatusId = (int)SalesStatus.Sales;
        }

        private void engagedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newStatusId = (int)SalesStatus.Engaged;
        }

        private void deletedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newStatusId = (int)SalesStatus.Deleted;
        }

        private void ClosingSalesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newStatusId = (int)SalesStatus.Closed;
        }

        /// <summary>
        /// Checking loads the status history for this record and switches to step-back view unless
        /// the last change was already a step back. Unchecking restores the normal transition view.
        /// </summary>
        private void statusBackCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (statusBackCheckBox.Checked)
            {
                checkSalesStatusTableAdapter.Fill(salesBrowserDataSet.CheckSalesStatus, mSalesId);
                if (salesBrowserDataSet.CheckSalesStatus.Rows.Count > 0)
                {
                    // A step-back row stores its own target as FormerStatusId, so a match with the
                    // current status means the record was just stepped back and cannot step back
                    // further.
                    if ((int)salesBrowserDataSet.CheckSalesStatus.Rows[0][salesBrowserDataSet.CheckSalesStatus.FormerStatusIdColumn] == mStatusId)
                    {
                        CMessageBox.Warning(this, "Már visszaállított státusz, tovább nem visszaállítható!");
                        statusBackCheckBox.Checked = false;
                    }
                    else
                    {
                        StatusGroupBox.Enabled = false;
                        ResetStatusCombination();
                        SelectStatus();
                    }
                }
            }
            else
            {
                // Only the radio buttons are shown again. Labels keep the colours set by
                // SelectStatus until SetStatusCombination recolours the current and next ones.
                StatusGroupBox.Enabled = true;
                SetStatusCombination();
            }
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
        /// Builds the controls and wires the CheckedChanged and Load handlers. Because
        /// statusBackCheckBox's handler is attached here, setting Checked later in StatusForm_Load
        /// runs it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusChangeForm));
            this.iterestLabel = new System.Windows.Forms.Label();
            this.connectionLabel = new System.Windows.Forms.Label();
            this.salesLabel = new System.Windows.Forms.Label();
            this.engagedLabel = new System.Windows.Forms.Label();
            this.closedLabel = new System.Windows.Forms.Label();
            this.deletedLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.ExplanationGroupBox = new System.Windows.Forms.GroupBox();
            this.ExplanationLabel1 = new System.Windows.Forms.Label();
            this.ExplanationLabel4 = new System.Windows.Forms.Label();
            this.ExplanationLabel5 = new System.Windows.Forms.Label();
            this.ExplanationLabel3 = new System.Windows.Forms.Label();
            this.ExplanationLabel2 = new System.Windows.Forms.Label();
            this.connectionRadioButton = new System.Windows.Forms.RadioButton();
            this.salesRadioButton = new System.Windows.Forms.RadioButton();
            this.engagedRadioButton = new System.Windows.Forms.RadioButton();
            this.closedRadioButton = new System.Windows.Forms.RadioButton();
            this.deletedRadioButton = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.StatusGroupBox = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MiddlePanel = new System.Windows.Forms.Panel();
            this.statusBackCheckBox = new System.Windows.Forms.CheckBox();
            this.eventDateLabel = new System.Windows.Forms.Label();
            this.dateEdit = new Cobra.Custom.DateEdit();
            this.salesBrowserDataSet = new SalesBrowserDataSet();
            this.checkSalesStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkSalesStatusTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.CheckSalesStatusTableAdapter();
            this.salesStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesStatusTableAdapter = new Sales.SalesForms.SalesBrowserDataSetTableAdapters.SalesStatusTableAdapter();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.ExplanationGroupBox.SuspendLayout();
            this.StatusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSalesStatusBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.dateEdit);
            this.FunctionPanel.Controls.Add(this.eventDateLabel);
            this.FunctionPanel.Controls.Add(this.statusBackCheckBox);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 476);
            this.FunctionPanel.Size = new System.Drawing.Size(689, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.statusBackCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.eventDateLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.dateEdit, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataPanel.Controls.Add(this.ExplanationGroupBox);
            this.DataPanel.Controls.Add(this.MiddlePanel);
            this.DataPanel.Controls.Add(this.StatusGroupBox);
            this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.DataPanel.Size = new System.Drawing.Size(689, 476);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(502, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(689, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(689, 515);
            // 
            // iterestLabel
            // 
            this.iterestLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.iterestLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iterestLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.iterestLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iterestLabel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.iterestLabel.Location = new System.Drawing.Point(214, 20);
            this.iterestLabel.Name = "iterestLabel";
            this.iterestLabel.Size = new System.Drawing.Size(150, 36);
            this.iterestLabel.TabIndex = 0;
            this.iterestLabel.Text = "Érdeklődés";
            this.iterestLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // connectionLabel
            // 
            this.connectionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.connectionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.connectionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectionLabel.Location = new System.Drawing.Point(214, 120);
            this.connectionLabel.Name = "connectionLabel";
            this.connectionLabel.Size = new System.Drawing.Size(150, 36);
            this.connectionLabel.TabIndex = 5;
            this.connectionLabel.Text = "Kapcsolatfelvétel";
            this.connectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // salesLabel
            // 
            this.salesLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.salesLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.salesLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.salesLabel.Location = new System.Drawing.Point(214, 220);
            this.salesLabel.Name = "salesLabel";
            this.salesLabel.Size = new System.Drawing.Size(150, 36);
            this.salesLabel.TabIndex = 6;
            this.salesLabel.Text = "Értékesítés";
            this.salesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // engagedLabel
            // 
            this.engagedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.engagedLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.engagedLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.engagedLabel.Location = new System.Drawing.Point(214, 320);
            this.engagedLabel.Name = "engagedLabel";
            this.engagedLabel.Size = new System.Drawing.Size(150, 36);
            this.engagedLabel.TabIndex = 8;
            this.engagedLabel.Text = "Megrendelve";
            this.engagedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closedLabel
            // 
            this.closedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.closedLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.closedLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closedLabel.Location = new System.Drawing.Point(214, 420);
            this.closedLabel.Name = "closedLabel";
            this.closedLabel.Size = new System.Drawing.Size(150, 36);
            this.closedLabel.TabIndex = 9;
            this.closedLabel.Text = "Teljesítve";
            this.closedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deletedLabel
            // 
            this.deletedLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.deletedLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.deletedLabel.Location = new System.Drawing.Point(29, 420);
            this.deletedLabel.Name = "deletedLabel";
            this.deletedLabel.Size = new System.Drawing.Size(150, 36);
            this.deletedLabel.TabIndex = 15;
            this.deletedLabel.Text = "Lezárva";
            this.deletedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(289, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 385);
            this.panel1.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Location = new System.Drawing.Point(104, 138);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 300);
            this.panel5.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(284, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "V";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(284, 209);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "V";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(284, 309);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 57;
            this.label16.Text = "V";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(284, 409);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "V";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(99, 409);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 61;
            this.label20.Text = "V";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.Black;
            this.panel28.Location = new System.Drawing.Point(109, 338);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(155, 1);
            this.panel28.TabIndex = 70;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(100, 331);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(15, 13);
            this.label29.TabIndex = 71;
            this.label29.Text = "<";
            // 
            // ExplanationGroupBox
            // 
            this.ExplanationGroupBox.Controls.Add(this.ExplanationLabel1);
            this.ExplanationGroupBox.Controls.Add(this.ExplanationLabel4);
            this.ExplanationGroupBox.Controls.Add(this.ExplanationLabel5);
            this.ExplanationGroupBox.Controls.Add(this.ExplanationLabel3);
            this.ExplanationGroupBox.Controls.Add(this.ExplanationLabel2);
            this.ExplanationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExplanationGroupBox.Location = new System.Drawing.Point(405, 0);
            this.ExplanationGroupBox.Name = "ExplanationGroupBox";
            this.ExplanationGroupBox.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.ExplanationGroupBox.Size = new System.Drawing.Size(274, 466);
            this.ExplanationGroupBox.TabIndex = 91;
            this.ExplanationGroupBox.TabStop = false;
            // 
            // ExplanationLabel1
            // 
            this.ExplanationLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExplanationLabel1.Location = new System.Drawing.Point(6, 408);
            this.ExplanationLabel1.Name = "ExplanationLabel1";
            this.ExplanationLabel1.Size = new System.Drawing.Size(262, 52);
            this.ExplanationLabel1.TabIndex = 102;
            this.ExplanationLabel1.Text = "Téves státusz átállítás esetén a Státusz visszaállíatás kijelölésével az előző stá" +
                "tusz értékre vissza lehet lépni\r\n";
            // 
            // ExplanationLabel4
            // 
            this.ExplanationLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExplanationLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ExplanationLabel4.Location = new System.Drawing.Point(6, 388);
            this.ExplanationLabel4.Name = "ExplanationLabel4";
            this.ExplanationLabel4.Size = new System.Drawing.Size(262, 20);
            this.ExplanationLabel4.TabIndex = 105;
            this.ExplanationLabel4.Text = "Fontos!";
            // 
            // ExplanationLabel5
            // 
            this.ExplanationLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExplanationLabel5.Location = new System.Drawing.Point(6, 209);
            this.ExplanationLabel5.Name = "ExplanationLabel5";
            this.ExplanationLabel5.Size = new System.Drawing.Size(262, 179);
            this.ExplanationLabel5.TabIndex = 106;
            this.ExplanationLabel5.Text = resources.GetString("ExplanationLabel5.Text");
            // 
            // ExplanationLabel3
            // 
            this.ExplanationLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExplanationLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ExplanationLabel3.Location = new System.Drawing.Point(6, 189);
            this.ExplanationLabel3.Name = "ExplanationLabel3";
            this.ExplanationLabel3.Size = new System.Drawing.Size(262, 20);
            this.ExplanationLabel3.TabIndex = 104;
            this.ExplanationLabel3.Text = "A státusz változtaás menete:";
            // 
            // ExplanationLabel2
            // 
            this.ExplanationLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExplanationLabel2.Location = new System.Drawing.Point(6, 14);
            this.ExplanationLabel2.Name = "ExplanationLabel2";
            this.ExplanationLabel2.Size = new System.Drawing.Size(262, 175);
            this.ExplanationLabel2.TabIndex = 103;
            this.ExplanationLabel2.Text = resources.GetString("ExplanationLabel2.Text");
            // 
            // connectionRadioButton
            // 
            this.connectionRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(201)))));
            this.connectionRadioButton.Location = new System.Drawing.Point(235, 121);
            this.connectionRadioButton.Name = "connectionRadioButton";
            this.connectionRadioButton.Size = new System.Drawing.Size(109, 30);
            this.connectionRadioButton.TabIndex = 93;
            this.connectionRadioButton.Text = "Kapcsolatfelvétel";
            this.connectionRadioButton.UseVisualStyleBackColor = false;
            this.connectionRadioButton.Visible = false;
            this.connectionRadioButton.CheckedChanged += new System.EventHandler(this.connectionRadioButton_CheckedChanged);
            // 
            // salesRadioButton
            // 
            this.salesRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(201)))));
            this.salesRadioButton.Location = new System.Drawing.Point(245, 222);
            this.salesRadioButton.Name = "salesRadioButton";
            this.salesRadioButton.Size = new System.Drawing.Size(93, 30);
            this.salesRadioButton.TabIndex = 94;
            this.salesRadioButton.Text = "Értékesítés";
            this.salesRadioButton.UseVisualStyleBackColor = false;
            this.salesRadioButton.Visible = false;
            this.salesRadioButton.CheckedChanged += new System.EventHandler(this.salesRadioButton_CheckedChanged);
            // 
            // engagedRadioButton
            // 
            this.engagedRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(201)))));
            this.engagedRadioButton.Location = new System.Drawing.Point(235, 322);
            this.engagedRadioButton.Name = "engagedRadioButton";
            this.engagedRadioButton.Size = new System.Drawing.Size(119, 30);
            this.engagedRadioButton.TabIndex = 95;
            this.engagedRadioButton.Text = "Megrendelve";
            this.engagedRadioButton.UseVisualStyleBackColor = false;
            this.engagedRadioButton.Visible = false;
            this.engagedRadioButton.CheckedChanged += new System.EventHandler(this.engagedRadioButton_CheckedChanged);
            // 
            // closedRadioButton
            // 
            this.closedRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(201)))));
            this.closedRadioButton.Location = new System.Drawing.Point(245, 422);
            this.closedRadioButton.Name = "closedRadioButton";
            this.closedRadioButton.Size = new System.Drawing.Size(94, 30);
            this.closedRadioButton.TabIndex = 96;
            this.closedRadioButton.Text = "Teljesítve";
            this.closedRadioButton.UseVisualStyleBackColor = false;
            this.closedRadioButton.Visible = false;
            this.closedRadioButton.CheckedChanged += new System.EventHandler(this.ClosingSalesRadioButton_CheckedChanged);
            // 
            // deletedRadioButton
            // 
            this.deletedRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(201)))));
            this.deletedRadioButton.Location = new System.Drawing.Point(65, 422);
            this.deletedRadioButton.Name = "deletedRadioButton";
            this.deletedRadioButton.Size = new System.Drawing.Size(97, 30);
            this.deletedRadioButton.TabIndex = 98;
            this.deletedRadioButton.Text = "Lezárva";
            this.deletedRadioButton.UseVisualStyleBackColor = false;
            this.deletedRadioButton.Visible = false;
            this.deletedRadioButton.CheckedChanged += new System.EventHandler(this.deletedRadioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 26);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(49, 17);
            this.radioButton2.TabIndex = 99;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Start";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.engagedRadioButton);
            this.StatusGroupBox.Controls.Add(this.salesRadioButton);
            this.StatusGroupBox.Controls.Add(this.connectionRadioButton);
            this.StatusGroupBox.Controls.Add(this.connectionLabel);
            this.StatusGroupBox.Controls.Add(this.salesLabel);
            this.StatusGroupBox.Controls.Add(this.engagedLabel);
            this.StatusGroupBox.Controls.Add(this.iterestLabel);
            this.StatusGroupBox.Controls.Add(this.closedRadioButton);
            this.StatusGroupBox.Controls.Add(this.closedLabel);
            this.StatusGroupBox.Controls.Add(this.panel1);
            this.StatusGroupBox.Controls.Add(this.label16);
            this.StatusGroupBox.Controls.Add(this.label14);
            this.StatusGroupBox.Controls.Add(this.label5);
            this.StatusGroupBox.Controls.Add(this.panel6);
            this.StatusGroupBox.Controls.Add(this.panel3);
            this.StatusGroupBox.Controls.Add(this.panel28);
            this.StatusGroupBox.Controls.Add(this.deletedRadioButton);
            this.StatusGroupBox.Controls.Add(this.radioButton2);
            this.StatusGroupBox.Controls.Add(this.deletedLabel);
            this.StatusGroupBox.Controls.Add(this.panel5);
            this.StatusGroupBox.Controls.Add(this.label20);
            this.StatusGroupBox.Controls.Add(this.label17);
            this.StatusGroupBox.Controls.Add(this.label1);
            this.StatusGroupBox.Controls.Add(this.label3);
            this.StatusGroupBox.Controls.Add(this.label29);
            this.StatusGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.StatusGroupBox.Location = new System.Drawing.Point(6, 0);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new System.Drawing.Size(393, 466);
            this.StatusGroupBox.TabIndex = 99;
            this.StatusGroupBox.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Location = new System.Drawing.Point(107, 138);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(155, 1);
            this.panel6.TabIndex = 102;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(109, 238);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(155, 1);
            this.panel3.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 101;
            this.label1.Text = "<";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(100, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "<";
            // 
            // MiddlePanel
            // 
            this.MiddlePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.MiddlePanel.Location = new System.Drawing.Point(399, 0);
            this.MiddlePanel.Name = "MiddlePanel";
            this.MiddlePanel.Size = new System.Drawing.Size(6, 466);
            this.MiddlePanel.TabIndex = 100;
            // 
            // statusBackCheckBox
            // 
            this.statusBackCheckBox.AutoSize = true;
            this.statusBackCheckBox.Location = new System.Drawing.Point(334, 12);
            this.statusBackCheckBox.Name = "statusBackCheckBox";
            this.statusBackCheckBox.Size = new System.Drawing.Size(121, 17);
            this.statusBackCheckBox.TabIndex = 6;
            this.statusBackCheckBox.Text = "Státusz visszaállítás";
            this.statusBackCheckBox.UseVisualStyleBackColor = true;
            this.statusBackCheckBox.CheckedChanged += new System.EventHandler(this.statusBackCheckBox_CheckedChanged);
            // 
            // eventDateLabel
            // 
            this.eventDateLabel.AutoSize = true;
            this.eventDateLabel.Location = new System.Drawing.Point(130, 12);
            this.eventDateLabel.Name = "eventDateLabel";
            this.eventDateLabel.Size = new System.Drawing.Size(86, 13);
            this.eventDateLabel.TabIndex = 7;
            this.eventDateLabel.Text = "Esemény ideje:*";
            // 
            // dateEdit
            // 
            this.dateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.dateEdit.Location = new System.Drawing.Point(218, 8);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Size = new System.Drawing.Size(80, 21);
            this.dateEdit.TabIndex = 8;
            // 
            // salesBrowserDataSet
            // 
            this.salesBrowserDataSet.DataSetName = "SalesBrowserDataSet";
            this.salesBrowserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // salesStatusBindingSource
            // 
            this.salesStatusBindingSource.DataMember = "SalesStatus";
            this.salesStatusBindingSource.DataSource = this.salesBrowserDataSet;
            // 
            // salesStatusTableAdapter
            // 
            this.salesStatusTableAdapter.ClearBeforeFill = true;
            // 
            // StatusChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 570);
            this.MaximumSize = new System.Drawing.Size(950, 733);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "StatusChangeForm";
            this.Text = "Státusz beállítás";
            this.Load += new System.EventHandler(this.StatusForm_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ExplanationGroupBox.ResumeLayout(false);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesBrowserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSalesStatusBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesStatusBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
