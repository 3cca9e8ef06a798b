using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cobra.Base;
using Cobra.Util;
using Cobra.Custom;
using Lorlalia.Util;
using Cobra.Conto.Partner;

namespace Sales.SalesForms
{
    public partial class SalesDialog : DialogBase
    {
        /// <summary>
        /// The single Sales row being edited. It is set in Load and read by Shown, UpdateAll and
        /// the grid handlers, so all of these rely on Load having run.
        /// </summary>
        private SalesDialogDataSet.SalesRow sRow = null;
        private SalesDialogDataSet.SalesFileRow fileRow = null;

        /// <summary>
        /// Below 1 means a new record. The value also filters the child table fills.
        /// </summary>
        private int mSalesId = 0;
        private int mFileId = 0;
        public int Id
        {
            get
            {
                // Returns 0 until Load has created or loaded the row.
                if (sRow == null) return 0;
                else return sRow.Id;
            }
        }
        private bool mIsReadOnly;
        public bool IsReadOnly
        {
            get { return mIsReadOnly; }
            set { mIsReadOnly = value; }
        }


        public SalesDialog(int pSalesId, int pFileId)
        {
            InitializeComponent();
            SetConnection();
            mSalesId = pSalesId;
            mFileId = pFileId;
            IsReadOnly = false;
        }

        private void SalesDialog_Load(object sender, EventArgs e)
        {
            // Users are loaded first so salesUserCombo has its list before the Sales row binds
            // SalesUserId.
            contoUserTableAdapter.Fill(salesDialogDataSet.ContoUser);

            // Copied into the base ReadOnly only here, so IsReadOnly must be set before the form
            // loads.
            ReadOnly = IsReadOnly;

            // Replaces the designer's Name/Id settings with the enum-backed list.
            intiatedCombo.DataSource = SalesEnums.Initiated.Names;
            intiatedCombo.ValueMember = SalesEnums.Initiated.ValueMember;
            intiatedCombo.DisplayMember = SalesEnums.Initiated.DisplayMember;

            statusIdColumn.DataSource = SalesEnums.Status.Names;
            statusIdColumn.ValueMember = SalesEnums.Status.ValueMember;
            statusIdColumn.DisplayMember = SalesEnums.Status.DisplayMember;

            salesFileTableAdapter.Fill(salesDialogDataSet.SalesFile, mFileId);
            // Assumes the file id exists; an empty result makes Rows[0] throw.
            fileRow = salesDialogDataSet.SalesFile.Rows[0] as SalesDialogDataSet.SalesFileRow;
            bool fNew = mSalesId < 1;
            if (fNew)
            {
                IsNewRec = true;
                todoToolStrip.Enabled = eventToolStrip.Enabled = false;
                // InitiatedId is left null until the user picks a value, so AddSalesRow would
                // otherwise fail the not-null constraint.
                salesDialogDataSet.Sales.StatusIdColumn.AllowDBNull = true;
                salesDialogDataSet.Sales.InitiatedIdColumn.AllowDBNull = true;
                sRow = salesDialogDataSet.Sales.NewSalesRow();
                sRow.SalesFileId = mFileId;
                sRow.PartnerId = 0;
                sRow.Subject = string.Empty;
                sRow.Date = DateTime.Today;
                // OrdinalNumber and VoucherNum stay 0 and empty until UpdateAll assigns them.
                sRow.OrdinalNumber = 0;
                sRow.VoucherNum = string.Empty;
                sRow.StatusId = 0;
                salesDialogDataSet.Sales.AddSalesRow(sRow);
            }
            else
            {
                salesTableAdapter.Fill(salesDialogDataSet.Sales,mSalesId);
                sRow = salesDialogDataSet.Sales.Rows[0] as SalesDialogDataSet.SalesRow;
                attachmentsControl.LoadAttachments(sRow.AvatarId, Connection);

                salesTodoTableAdapter.Fill(salesDialogDataSet.SalesTodo, mSalesId);
                salesEventTableAdapter.Fill(salesDialogDataSet.SalesEvent, mSalesId);
                salesStatusTableAdapter.Fill(salesDialogDataSet.SalesStatus, mSalesId);
                ordinalTextLabel.Text = sRow.OrdinalNumber.ToString();
            }

            // StatusId is used directly as an index into the status names, so a new row shows
            // entry 0.
            statusTextLabel.Text = SalesEnums.Status.Names[sRow.StatusId].ToString();
            
        }
        private void SalesDialog_Shown(object sender, EventArgs e)
        {
            int fAvatarId = 0;
            if (!sRow.IsAvatarIdNull()) fAvatarId = sRow.AvatarId;
            // A null AvatarId is passed as 0.
            extraDataControl.LoadData(fAvatarId, 19, 0, Connection, extraDataPanel.Width);

            subjectTextBox.Focus();
    }


        protected override void OnPreValidate()
        {
            // Requires a non-empty subject, a partner id of at least 1 and a non-null date.
            if (subjectTextBox.TextLength == 0 || PartnerEdit.PartnerId < 1 || dateEdit.DataField.IsNull)
            {
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
            

            

        }
        

        protected override void AcceptChanges()
        {
            UpdateAll();
        }

        private void UpdateAll()
        {

            // The adapters below are pointed at this connection and transaction so all writes
            // commit or roll back together. The finally block closes it.
            SqlConnection fConn = Connection;
            fConn.Open();
            SqlTransaction fTrans = fConn.BeginTransaction();
            // Captured before the update so the catch block can tell whether the row was an
            // insert.
            System.Data.DataRowState fSalesState = sRow.RowState;
            try
            {

                salesTableAdapter.Transaction = fTrans;
                salesTableAdapter.Connection = fConn;

                salesFileTableAdapter.Transaction = fTrans;
                salesFileTableAdapter.Connection = fConn;




                if (IsNewRec)
                {
                    // The file row is re-read inside the transaction so the counter is current
                    // rather than the one read in Load. Example: CurrentCounter 7, Digits 4,
                    // VoucherSign "S", YearNum 24 gives ordinal 7 and voucher "S-0007/24".
                    salesFileTableAdapter.Fill(salesDialogDataSet.SalesFile, mFileId);
                    fileRow = salesDialogDataSet.SalesFile.Rows[0] as SalesDialogDataSet.SalesFileRow;
                    sRow.OrdinalNumber = fileRow.CurrentCounter;
                    sRow.VoucherNum = fileRow.VoucherSign + "-" + sRow.OrdinalNumber.ToString().PadLeft(fileRow.Digits,'0') + "/" + fileRow.YearNum;
                    // The next new record in this file then gets 8.
                    fileRow.CurrentCounter += 1;
                    salesFileTableAdapter.Update(salesDialogDataSet.SalesFile);
                    
                }

                // The file row is written before the Sales row, within the same transaction.
                salesTableAdapter.Update(salesDialogDataSet.Sales);


                // Attachments and extra data are keyed on AvatarId as it stands after the Sales
                // update.
                attachmentsControl.SaveAttachments(sRow.AvatarId, fConn, fTrans);
                extraDataControl.SaveData(sRow.AvatarId, fConn, fTrans);


                fTrans.Commit();
                // The in-memory changes are accepted only after the commit succeeds.
                salesDialogDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Rolls back the counter increment too. A retry re-reads the file and recomputes
                // the ordinal and voucher.
                fTrans.Rollback();
                // The adapter accepted the new row during the update; mark it added again so a
                // later save inserts it.
                if (fSalesState == System.Data.DataRowState.Added && sRow.RowState == System.Data.DataRowState.Unchanged)
                {
                    sRow.SetAdded();
                }
                throw ex;
            }
            finally
            {
                fConn.Close();
            }
        }

        protected override void RejectChanges()
        {
            salesDialogDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Pushes any pending edit in the bound controls into the row so HasChanges sees it.
            Developer.EndEditBinding(salesBindingSource);
            return salesDialogDataSet.HasChanges() || extraDataControl.HasChanges() || attachmentsControl.HasChanges();
        }

        

        

        private void todoBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            TodoDialog fTodoDialog = new TodoDialog(0,sRow.Id);
            if (fTodoDialog.ShowDialog() == DialogResult.OK)
            {
                salesTodoTableAdapter.Fill(salesDialogDataSet.SalesTodo, mSalesId);
            }

        }

        private void todoBrowser_RecOpenCommand(object sender, EventArgs e)
        {
            if (todoBrowser.CurrentRow == null) return;
            TodoDialog fTodoDialog = new TodoDialog((int)todoBrowser.CurrentRow.Cells[idTodoColumn.Index].Value,sRow.Id);
            if (fTodoDialog.ShowDialog() == DialogResult.OK)
            {
                salesTodoTableAdapter.Fill(salesDialogDataSet.SalesTodo, mSalesId);
            }
        }

        private void eventBrowser_RecInsertCommand(object sender, EventArgs e)
        {
            EventDialog fEventDialog = new EventDialog(0, sRow.Id);
            if (fEventDialog.ShowDialog() == DialogResult.OK)
            {
                salesEventTableAdapter.Fill(salesDialogDataSet.SalesEvent, mSalesId);
            }
        }

        private void eventBrowser_RecOpenCommand(object sender, EventArgs e)
        {
            if (eventBrowser.CurrentRow == null) return;
            EventDialog fEventDialog = new EventDialog((int)eventBrowser.CurrentRow.Cells[idEventColumn.Index].Value,sRow.Id);
            if (fEventDialog.ShowDialog() == DialogResult.OK)
            {
                salesEventTableAdapter.Fill(salesDialogDataSet.SalesEvent, mSalesId);
            }
        }


    }
}
