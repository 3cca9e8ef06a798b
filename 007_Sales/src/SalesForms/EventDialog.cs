using System;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Login;
using Cobra.Conto.Data;
using Cobra.Custom;
using System.Data.SqlClient;
using Cobra.Util;

namespace Sales.SalesForms {
    /// <summary>
    /// Rendkívüli esemény ürlap
    /// </summary>
    public partial class EventDialog : DialogBase {
        // Esemény
        private EventDialogDataSet.SalesEventRow eventRow = null;
        // A rendelés megjelenítése előtt kerül beállításra.
        public string EventHeader { get; set; }

        // Változók
        private SettingsValue settingsValue = new SettingsValue();
        private int mEventId = 0;
        private int mSalesId = 0;
        /// <summary>
        /// True, ha a megadott azonosítóval nem található esemény.
        /// </summary>
        private bool idError = false;
        /// <summary>
        /// Konstruktor 
        /// pSalesId:= Biztosítandó tevékenység azonosítója
        /// pEventId:= Esemény azonosítója. 0 érték esetén létrehozza.
        /// </summary>
        public EventDialog(int pEventId, int pSalesId) {
            InitializeComponent();
            SetConnection();
            mEventId = pEventId;
            mSalesId = pSalesId;
            EventHeader = String.Empty;
        }

        /// <summary>
        /// A megnyitáskor betölti a kategóriákat és előkészíti az eseményt
        /// </summary>
        private void Dialog_Load(object sender, EventArgs e) {
            settingsValue.Load();
            // The category list is loaded before the combo is reset, so the reset index applies to
            // a filled list and no category appears preselected.
            salesCategoryTableAdapter.Fill(eventDialogDataSet.SalesCategory);
            // Alaphelyzetbe hozzuk (Ha a konstruktor hamarabb lefutna)
            categoryCombo.SelectedIndex = -1;
            // Beszúrás
            if (mEventId < 1) {
                base.IsNewRec = true;
                // A new row starts with no category, so the column must accept null until the user
                // picks one; OnPreValidate rejects a null category before saving.
                eventDialogDataSet.SalesEvent.SalesCategoryIdColumn.AllowDBNull = true;
                eventRow =
                    eventDialogDataSet.SalesEvent.NewSalesEventRow();
                eventRow.SalesId = mSalesId;
                eventRow.Date = DateTime.Today;
                eventRow.Description = String.Empty;
                eventRow.Name = String.Empty;
                eventRow.UserId = ContoUser.Id;
                eventRow.IsGenerated = false;
                eventDialogDataSet.SalesEvent.AddSalesEventRow(eventRow);
            }
            // Modósítás
            else {
                salesEventTableAdapter.Fill(eventDialogDataSet.SalesEvent,
                    mEventId);
                if (eventDialogDataSet.SalesEvent.Rows.Count == 0) {
                    // Closing is deferred to Dialog_Shown, because the warning needs a visible
                    // owner form and closing during Load is unreliable.
                    idError = true;
                } else {
                    eventRow =
                        (EventDialogDataSet.SalesEventRow)
                        eventDialogDataSet.SalesEvent.Rows[0];
                    //Iktatott eseményt nem módosíthatunk
                    if (eventRow.IsGenerated) base.ReadOnly = true;
                }
            }
            // Automatikus időpont esetén az időpont nem módosítható
            EventDateEdit.Enabled = !settingsValue.IsEventAutoDate;
        }
        /// <summary>
        /// A megnyitás után jelennik meg:
        /// hibás azonosító hibaüzenet megjelenítésére
        /// </summary>
        private void Dialog_Shown(object sender, EventArgs e) {
            if (idError) {
                CMessageBox.Warning(this, "Hibás belső azonosító");
                this.Close();
            }
        }
        /// <summary>
        /// Ellenőrzi a mezők helyes kitöltését.
        /// (Nullok, általánosabb ellenőrzések)
        /// </summary>
        protected override void OnPreValidate() {
            if (nameTextBox.TextLength == 0
                || EventDateEdit.DataField.IsNull
                || categoryCombo.SelectedValue == null)
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }


        /// <summary>
        /// Rendelés fejlécének és a megjegyzésnek
        /// az összefűzése ÉS mentése.
        /// </summary>
        protected override void AcceptChanges() {
            // The header is prepended on every AcceptChanges call, so saving the same row twice
            // stores the header twice; EventHeader defaults to an empty string, which leaves the
            // description unchanged.
            eventRow.Description = EventHeader + eventRow.Description;
            this.UpdateAll();
        }
        /// <summary>
        /// Mentés
        /// </summary>
        private void UpdateAll() {

            SqlConnection connection = base.Connection;
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try {
                // A SqlConnection és a SqlTrans. megadása
                salesEventTableAdapter.Connection = connection;
                // The adapter must use this transaction's connection, otherwise Update runs
                // outside the transaction and Rollback cannot undo it.
                salesEventTableAdapter.Transaction = transaction;
                // Változások naplózása
                String log = ChangeLog.MakeRecordChangeLog(
                    eventDialogDataSet.SalesEvent);

                // Mentés
                salesEventTableAdapter.Update(eventDialogDataSet.SalesEvent);

                // Adatbázisban generálódott azonosító visszadobása.
                mEventId = (int)eventDialogDataSet.SalesEvent
                    .Rows[0][eventDialogDataSet.SalesEvent.IdColumn];
                // Ok
                transaction.Commit();
                // DataSet-ben is elfogadjuk a változásokat.
                eventDialogDataSet.AcceptChanges();
            } catch (Exception exc) {
                // Nem ok: visszagörgetés
                transaction.Rollback();
                // Rethrowing with "throw exc" resets the stack trace to this line, so the trace
                // only shows UpdateAll as the origin; "throw;" would keep where the failure
                // happened.
                throw exc;
            } finally {
                // Mindenképpen zárjuk a connectiont
                connection.Close();
            }
        }
        /// <summary>
        /// Változások elutasítása
        /// </summary>
        protected override void RejectChanges() {
            eventDialogDataSet.RejectChanges();
        }
        /// <summary>
        /// Van-e változás
        /// </summary>
        protected override bool HasChanges() {
            // Adatok lezárása.
            Developer.EndEditBinding(salesEventBindingSource);
            // True, ha van változás
            return eventDialogDataSet.HasChanges();
        }
        /// <summary>
        /// Link megnyitja az SalesCategory karbantartását.
        /// </summary>
        private void categoryLinkLabel_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e) {
            CategoryForm form = new CategoryForm();
            // Sikeres módosítás esetén feltöltjük
            if (form.ShowDialog() == DialogResult.OK)
                salesCategoryTableAdapter.Fill(
                    eventDialogDataSet.SalesCategory);
        }
    }
}
