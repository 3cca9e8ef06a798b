/*
 * Lists tax years from a typed data set, filled by a table adapter and shown in a read-only grid
 * through a binding source, and turns the grid's record commands into detail dialogs, deletes and
 * refreshes. Open and insert go through InvokeDetailDialog, which checks for conflicts using the
 * row's cached timestamp before showing the dialog. Delete checks the stamp stored in the database
 * against the cached one inside a transaction. After each change the table is refilled and
 * SetPrimaryKey moves the grid to mTaxYearId, so that field must be set before SetPrimaryKey runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Cobra.Db;
using Cobra.Base;

namespace Lorlalia.Util
{
    internal partial class TaxYearBrowser : BrowserBase
    {
        /// <summary>
        /// Key that SetPrimaryKey positions on; 0 stands for no record.
        /// </summary>
        private int mTaxYearId = 0;

        /// <summary>
        /// Id van belastingjaar nadat toets OK is gedrukt.
        /// </summary>
        public int TaxYearId
        {
            get
            {
                // Reset first so a grid with no current row yields 0, which the delete handler
                // treats as nothing selected; every read also overwrites any value given through
                // the setter.
                mTaxYearId = 0;
                if (Browser.CurrentRow != null)
                {
                    // Reads the Id cell of the current grid row, not the stored field.
                    mTaxYearId = (int)Browser.CurrentRow.Cells[IdColumn.Index].Value;
                }
                return mTaxYearId;
            }
            set
            {
                mTaxYearId = value;
            }
        }

        /// <summary>
        /// Naam van belastingjaar nadat toets OK is gedrukt.
        /// </summary>
        public string TaxYearName
        {
            get
            {
                // Stays empty when the grid has no current row.
                string result = string.Empty;
                if (Browser.CurrentRow != null)
                {
                    result = (string)Browser.CurrentRow.Cells[NameColumn.Index].Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Constructor van de form.
        /// </summary>
        public TaxYearBrowser()
        {
            InitializeComponent();
            base.SetConnection();
            mTaxYearId = 0;
        }

        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            Browser.SuspendLayout();
            // The sort is set before the first fill so the loaded rows appear newest name first;
            // the glyph is set by hand so the header shows that direction.
            Browser.Sort(NameColumn, System.ComponentModel.ListSortDirection.Descending);
            NameColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
            Refill();
            // Positions on mTaxYearId, which is 0 unless it was assigned through the setter before
            // the form loaded.
            SetPrimaryKey();
            Browser.ResumeLayout(false);
        }

        private void Refill()
        {
            Browser.SuspendLayout();
            // ClearBeforeFill is true, so the table is emptied and reloaded rather than appended
            // to.
            taxYearTableAdapter.Fill(taxYearBrowserDataSet.TaxYear);
            Browser.ResumeLayout(false);
        }

        private void SetPrimaryKey()
        {
            Browser.SuspendLayout();
            // Searches the binding source by the Id property; Find returns -1 when no row has that
            // key.
            taxYearBindingSource.Position = taxYearBindingSource.Find(IdColumn.DataPropertyName, mTaxYearId);
            Browser.ResumeLayout(false);
        }

        /// <summary>
        /// AId 0 opens the dialog for a new record, a positive AId opens an existing one; the
        /// outcome is shown to the user and returned so the multi commands can decide whether to
        /// continue.
        /// </summary>
        private RecResults InvokeDetailDialog(int AId)
        {
            RecResults result = RecResults.Cancel;
            using (TaxYearDialog TaxYearDialog = new TaxYearDialog(AId))
            {
                if (AId > 0)
                {
                    // Stays Null when the grid's data set no longer holds the row.
                    SqlBinary BrowserTimestamp = SqlBinary.Null;
                    TaxYearBrowserDataSet.TaxYearRow BrowserDataRow = taxYearBrowserDataSet.TaxYear.FindById(AId);
                    if ( BrowserDataRow != null )
                    {
                        Byte[] BrowserTimestampAsBytes = BrowserDataRow.timestamp;
                        BrowserTimestamp = new SqlBinary(BrowserTimestampAsBytes);
                    }
                    // A Null TimeStamp on the dialog is treated as the record being gone, so the
                    // grid is reloaded and the position cleared instead of opening the dialog.
                    if (TaxYearDialog.TimeStamp.IsNull)
                    {
                        Browser.SuspendLayout();
                        Refill();
                        TaxYearId = 0;
                        SetPrimaryKey();
                        Browser.ResumeLayout(false);
                        result = RecResults.DeletedByOtherUser;
                    }
                    else if (BrowserTimestamp.CompareTo(TaxYearDialog.TimeStamp) != 0)
                    {
                        // Stamps differ, so the row changed after the grid was filled; a Null
                        // cached stamp also compares unequal here. The grid is refreshed and the
                        // dialog is not shown.
                        Browser.SuspendLayout();
                        Refill();
                        Browser.ResumeLayout(false);
                        result = RecResults.ChangedByOtherUser;
                    }
                }
                // Reached for new records and for existing ones that passed both checks.
                if (result == RecResults.Cancel)
                {
                    // An empty grid means this would be the first tax year, and the dialog is told
                    // so.
                    if (Browser.RowCount == 0)
                        TaxYearDialog.IsFirstTaxYear = true;

                    // OK gives SavedOk, Abort gives EnteredByOtherUser, and any other result gives
                    // RolledBack.
                    DialogResult DlgResult = TaxYearDialog.SafeShowDialog( this);
                    if (DlgResult == DialogResult.OK)
                    {
                        result = RecResults.SavedOk;
                        Browser.SuspendLayout();
                        Refill();
                        // Positioneren op nieuwe item met behulp van sleutelwaarde
                        TaxYearId = TaxYearDialog.Id;
                        SetPrimaryKey();
                        Browser.ResumeLayout(false);
                    }
                    else if (DlgResult == DialogResult.Abort)
                    {
                        result = RecResults.EnteredByOtherUser;
                    }
                    else
                    {
                        result = RecResults.RolledBack;
                    }
                }
            }
            // Runs for every outcome, conflicts included.
            ShowRecDetailResult(result);
            return result;
        }

        private void Browser_RecDeleteCommand(System.Object sender, System.EventArgs e)
        {
            // The getter returns 0 when no row is current.
            if (TaxYearId == 0)
            {
                return;
            }
            // Captured before any refill so the confirmation and the final message name the same
            // row.
            String nameString = Browser.GetCurrentRecInfo();
            if (ConfirmRecDelete(nameString))
            {
                RecResults result = RecResults.Cancel;
                try
                {
                    // Ensures the finally block closes only a connection this handler opened.
                    bool openedHere = false;
                    String selectCheckString =
                        "SELECT Id, timestamp FROM [dbo].[TaxYear] WHERE ([Id] = @Id)";

                    String queryString =
                        "DELETE FROM [dbo].[TaxYear] WHERE ([Id] = @Id)";

                    if (Connection.State == ConnectionState.Closed)
                    {
                        Connection.Open();
                        openedHere = true;
                    }

                    // The stamp check and the delete share one transaction, so the delete only
                    // runs when the check passes.
                    SqlTransaction tran = Connection.BeginTransaction();
                    try
                    {
                        using (SqlCommand command = new SqlCommand())
                        {
                            SqlBinary DatabaseTimestamp = SqlBinary.Null;
                            command.Connection = Connection;
                            command.Transaction = tran;
                            command.CommandTimeout = 1000;

                            // Ophalen van timestamp
                            command.Parameters.Clear();
                            command.CommandText = selectCheckString;
                            command.Parameters.Add(new SqlParameter("@Id", TaxYearId));
                            SqlDataReader dataReader = command.ExecuteReader();

                            // No row in the database leaves DatabaseTimestamp Null, which leads to
                            // DeletedByOtherUser below.
                            if (dataReader.Read())
                            {
                                // The stamp now stored in the database. BrowserTimestamp below
                                // holds the stamp cached in the grid's data set.
                                Byte[] DatabaseTimestampAsBytes = dataReader["timestamp"] as Byte[];
                                DatabaseTimestamp = new SqlBinary(DatabaseTimestampAsBytes);
                            }
                            // The reader must be closed before the same connection runs the delete
                            // command.
                            dataReader.Close();

                            // Ophalen van actuele Timestamp uit brw data
                            SqlBinary BrowserTimestamp = SqlBinary.Null;

                            TaxYearBrowserDataSet.TaxYearRow dataRow = taxYearBrowserDataSet.TaxYear.FindById(TaxYearId);
                            if (dataRow != null)
                            {
                                Byte[] BrowserTimestampAsBytes = dataRow.timestamp;
                                BrowserTimestamp = new SqlBinary(BrowserTimestampAsBytes);
                                dataRow = null;
                            }

                            // Order matters: a row missing from the database is reported first,
                            // then a stamp that differs from the cached one. The row is deleted
                            // only when both stamps are equal.
                            if (DatabaseTimestamp.IsNull)
                            {
                                result = RecResults.DeletedByOtherUser;
                            }
                            else if (DatabaseTimestamp.CompareTo(BrowserTimestamp) != 0)
                            {
                                result = RecResults.ChangedByOtherUser;
                            }
                            else
                            {
                                // Uitvoeren van de query
                                command.Parameters.Clear();
                                command.CommandText = queryString;
                                command.Parameters.Add(new SqlParameter("@Id", TaxYearId));
                                command.ExecuteNonQuery();
                                result = RecResults.DeletedByUser;
                            }

                            // Commits in all three outcomes; in the conflict cases nothing was
                            // written.
                            tran.Commit();
                        }
                    }
                    catch (Exception ee)
                    {
                        // Rolls back, then rethrows so the outer handlers show a warning for
                        // SqlException and an error message for anything else.
                        tran.Rollback();
                        result = RecResults.Cancel;
                        throw ee;
                    }
                    finally
                    {
                        // Runs after the commit or rollback.
                        if (openedHere)
                        {
                            Connection.Close();
                        }
                    }
                }
                catch (SqlException Ex)
                {
                    CMessageBox.Warning(this, Ex);
                }
                catch (Exception Ex)
                {
                    CMessageBox.Error(this, CMessageBox.MsgErrSave, Ex.Message );
                }

                // Refills even after a failure or conflict. mTaxYearId still holds the Id from the
                // last TaxYearId read, so after a successful delete Find no longer matches it.
                Browser.SuspendLayout();
                Refill();
                SetPrimaryKey();
                Browser.ResumeLayout(false);
                ShowRecDeleteResult(result, nameString);
            }
        }

        private void Browser_RecInsertCommand(System.Object sender, System.EventArgs e)
        {
            InvokeDetailDialog( 0 );
        }

        private void Browser_RecInsertMultiCommand(object sender, EventArgs e)
        {
            // Keeps opening new-record dialogs while each one saves; any other result ends the
            // loop.
            RecResults result = RecResults.SavedOk;
            while (result == RecResults.SavedOk)
            {
                result = InvokeDetailDialog( 0 );
            }
        }

        private void Browser_RecOpenCommand(System.Object sender, System.EventArgs e)
        {
            InvokeDetailDialog( TaxYearId );
        }

        private void Browser_RecOpenMultiCommand(System.Object sender, System.EventArgs e)
        {
            if (Browser.CurrentRow == null)
            {
                return;
            }
            // Walks the rows from the current one to the end. RowCount is read again on each pass
            // because every dialog refills the grid.
            int CurrentIndex =  Browser.CurrentRow.Index;
            RecResults result = RecResults.SavedOk;
            // Only EnteredByOtherUser or running out of rows stops the walk; cancelled or
            // conflicting rows are skipped.
            while ((result != RecResults.EnteredByOtherUser) && (CurrentIndex < Browser.RowCount))
            {
                int nId = (int)Browser.Rows[CurrentIndex].Cells[IdColumn.Index].Value;
                // Moves the grid to the row about to be edited so it stays in view during the
                // dialog.
                taxYearBindingSource.Position = taxYearBindingSource.Find(IdColumn.DataPropertyName, nId);
                result = InvokeDetailDialog( nId );
                CurrentIndex += 1;
            }
        }

        private void Browser_RecRefreshCommand(System.Object sender, System.EventArgs e)
        {
            Browser.SuspendLayout();
            Refill();
            SetPrimaryKey();
            Browser.ResumeLayout(false);
        }

        private void Browser_RecSelectCommand(System.Object sender, System.EventArgs e)
        {
            // Selecting a record acts as OK only while the OK button is shown.
            if ( OkBtn.Visible )
            {
                OkBtn_Click(sender, e);
            }
        }

        private void Browser_Sorted(System.Object sender, System.EventArgs e)
        {
            // After any column sort the first row becomes current.
            taxYearBindingSource.Position = 0;
        }

        void formManager_FormChangeLog(object sender, EventArgs e)
        {
            // Wired in the designer to the form manager's FormChangeLog event; it shows the change
            // log for the tax year table.
            Cobra.Conto.Data.ChangeLog.ShowTableChangeLog(Cobra.Conto.Data.TableType.TaxYear, this);
        }
    }
}
