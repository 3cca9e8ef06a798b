/*
 * Edits one tax-year record held in a typed DataSet. The constructor fills the currency,
 * previous-year and tax-year tables for the given Id and reads the row's timestamp. SafeLoad adds
 * a new row with defaults from the system profile when Id is below 1. The overrides of the
 * DialogBase hooks do the rest: OnValidate checks the year number against the dates, AcceptChanges
 * calls UpdateAll to write a copy of the data inside one SQL transaction and merge it back, and
 * RejectChanges and HasChanges act on the same dataset. One shared VoucherNumber instance feeds
 * the two read-only sample boxes, which SetVoucherSample rebuilds whenever a format, digit count,
 * separator or year changes. The import button copies settings from a chosen earlier tax year into
 * the bound controls.
 */
using Cobra.Base;
using Cobra.Conto.Data;
using Cobra.Conto.Firm;
using Cobra.Conto.Login;
using Cobra.Conto.Standard;
using Cobra.Util;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ss = System.Data.SqlTypes;
using Lorlalia.Util.TaxYearDataSetTableAdapters;

namespace Lorlalia.Util
{
    partial class TaxYearDialog : DialogBase
    {
		/// <summary>
		/// Values below 1 mean a new record. AcceptChanges overwrites this with the Id held by the
		/// first row after saving, or with 0 if the table is empty.
		/// </summary>
		public int Id { get; private set; }
		/// <summary>
		/// Stays null when the constructor's fill returns no row.
		/// </summary>
		public ss.SqlBinary TimeStamp { get; private set; }
		/// <summary>
		/// The constructor resets this to false, so a caller that needs true must set it after
		/// creating the dialog.
		/// </summary>
		public bool IsFirstTaxYear { get; set; }

		/// <summary>
		/// Both sample boxes use this one instance. SetVoucherSample overwrites its format, digits,
		/// separators and year on every call, so only the Counter and Sign set in the constructor
		/// carry over between calls.
		/// </summary>
		VoucherNumber mVoucherNumber = new VoucherNumber();

		// ---------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="AId">A megnyitandó adóév azonosítója, 
		/// 1-nél kisebb érték esetén új adóév kerül felvitelre</param>

		public TaxYearDialog(int AId) 
        {
			// Must run first, because it creates the dataset, adapters, binding sources and combos
			// that every later line uses.
			InitializeComponent();
			base.SetConnection(); 

			this.Id = AId;
			this.TimeStamp = null;

            this.IsFirstTaxYear = false;

            // A fixed counter and sign fill the parts of the sample that the form does not supply.
            mVoucherNumber.Counter = 1;
            mVoucherNumber.Sign = "XX";

            // The voucher and reference format combos share VoucherNumber's list, which is why
            // SetVoucherSample casts both SelectedValues to VoucherNumber.Formats.
            this.voucherFormatCombo.DataSource = VoucherNumber.NamesBindingSource;
            this.voucherFormatCombo.ValueMember = VoucherNumber.ValueMember;
            this.voucherFormatCombo.DisplayMember = VoucherNumber.DisplayMember;

            this.referenceFormatCombo.DataSource = VoucherNumber.NamesBindingSource;
            this.referenceFormatCombo.ValueMember = VoucherNumber.ValueMember;
            this.referenceFormatCombo.DisplayMember = VoucherNumber.DisplayMember;
            //-----------------------------------------
            //currencyevaluationmode
            this.currencyEvaluationModeCombo.DataSource = CurrencyEvaluationMode.NamesBindingSource;
            this.currencyEvaluationModeCombo.DisplayMember = CurrencyEvaluationMode.DisplayMember;
            this.currencyEvaluationModeCombo.ValueMember = CurrencyEvaluationMode.ValueMember;
            //currencyexchangetype
            this.currencyExchangeTypeCombo.DataSource = ExchangeTypes.NamesBindingSource;
            this.currencyExchangeTypeCombo.DisplayMember = ExchangeTypes.DisplayMember;
            this.currencyExchangeTypeCombo.ValueMember = ExchangeTypes.ValueMember;

            this.salesExchanceTypeCombo.DataSource = ExchangeTypes.NamesBindingSource;
            this.salesExchanceTypeCombo.DisplayMember = ExchangeTypes.DisplayMember;
            this.salesExchanceTypeCombo.ValueMember = ExchangeTypes.ValueMember;

            this.bookingExchangeTypeCombo.DataSource = ExchangeTypes.NamesBindingSource;
            this.bookingExchangeTypeCombo.DisplayMember = ExchangeTypes.DisplayMember;
            this.bookingExchangeTypeCombo.ValueMember = ExchangeTypes.ValueMember;

            this.stockEvaluationModeCombo.DataSource = StockEvaluationModes.NamesBindingSource;
            this.stockEvaluationModeCombo.DisplayMember = StockEvaluationModes.DisplayMember;
            this.stockEvaluationModeCombo.ValueMember = StockEvaluationModes.ValueMember;


			//        DefaultValue-k-->
			this.taxYearDataSet.TaxYear.CurrencyEvaluationModeColumn.DefaultValue = CurrencyEvaluationMode.Value.MASODIK;
			// These defaults take effect only for rows created later, such as the AddNew in
			// SafeLoad. Rows loaded from the database keep their stored values.
			this.taxYearDataSet.TaxYear.CurrencyExchangeTypeColumn.DefaultValue = ExchangeTypes.Value.IDOSZAKI;
			this.taxYearDataSet.TaxYear.SalesExchanceTypeColumn.DefaultValue = ExchangeTypes.Value.ELSO;
			this.taxYearDataSet.TaxYear.BookingExchangeTypeColumn.DefaultValue = ExchangeTypes.Value.IDOSZAKI;
			this.taxYearDataSet.TaxYear.StockEvaluationModeColumn.DefaultValue = StockEvaluationModes.Value.NULLAZ;
			this.taxYearDataSet.TaxYear.SecondaryAccountAllowedColumn.DefaultValue = false;
			this.taxYearDataSet.TaxYear.LedgerItemCollectorToSecondaryAccountColumn.DefaultValue = false;
			this.taxYearDataSet.TaxYear.LedgerRoundingThresholdAmountColumn.DefaultValue = 0m;
			this.taxYearDataSet.TaxYear.IsClosedColumn.DefaultValue = false;
			this.taxYearDataSet.TaxYear.LedgerRoundingColumn.DefaultValue = false;
			this.taxYearDataSet.TaxYear.CashAccountingColumn.DefaultValue = false;
			this.taxYearDataSet.TaxYear.BankTransactionBookingColumn.DefaultValue = false;
            

            // Fills the lookup list behind both currency combos. The currency-label handlers
            // refill it after the currency form closes with OK.
            this.currencyTableAdapter.Fill(taxYearDataSet.Currency);

            // Both fills use this Id. The designer sets ClearBeforeFill, so each fill replaces any
            // earlier rows of its table.
            this.prevTaxYearTableAdapter.Fill(taxYearDataSet.PrevTaxYear, Id);
            this.taxYearTableAdapter.Fill(taxYearDataSet.TaxYear, Id);

			// Timestamp leképezése
			if (this.taxYearDataSet.TaxYear.Rows.Count > 0) 
            {
				// Only the first row is read. The as-cast yields null instead of throwing when the
				// cell does not hold a byte array.
				byte[] ba = this.taxYearDataSet.TaxYear.Rows[0][this.taxYearDataSet.TaxYear.timestampColumn] as byte[];
				this.TimeStamp = new ss.SqlBinary(ba);
			}
		}
		// ---------------------------------------------------------
		/// <summary>
		/// Load event handler
		/// </summary>

		private void TaxYearDialog_Load(object sender, EventArgs e) 
        { 

		}
		// ---------------------------------------------------------

		protected override void SafeLoad() 
        {
            // An Id of 0 or below opens an empty record. Any other Id edits the row the
            // constructor loaded.
            if (this.Id < 1)
            {
				base.IsNewRec = true;

                // The profile's default currency seeds both the base and the tax currency columns.
                string defCurrency = SystemProfile.GetValueAsString("Data.Currency.Default");
                this.taxYearDataSet.TaxYear.CurrencyIdColumn.DefaultValue = defCurrency;
                this.taxYearDataSet.TaxYear.TaxCurrencyIdColumn.DefaultValue = defCurrency;
                // Chained assignment gives the voucher and reference-number columns the same
                // profile value. The profile keys must stay spelled exactly as the profile stores
                // them.
                this.taxYearDataSet.TaxYear.VoucherFormatColumn.DefaultValue = this.taxYearDataSet.TaxYear.ReferenceNumFormatColumn.DefaultValue = SystemProfile.GetValueAsInt("VoucherFromat.Format");
                this.taxYearDataSet.TaxYear.VoucherDigitsColumn.DefaultValue = this.taxYearDataSet.TaxYear.ReferenceNumDigitsColumn.DefaultValue = SystemProfile.GetValueAsInt("VoucherFromat.Digits");
                this.taxYearDataSet.TaxYear.VoucherSepFirstColumn.DefaultValue = this.taxYearDataSet.TaxYear.ReferenceNumSepFirstColumn.DefaultValue = SystemProfile.GetValueAsString("VoucherFromat.SepFirst");
                this.taxYearDataSet.TaxYear.VoucherSepLastColumn.DefaultValue = this.taxYearDataSet.TaxYear.ReferenceNumSepLastColumn.DefaultValue = SystemProfile.GetValueAsString("VoucherFromat.SepLast");

                // Keeps active currencies plus the default one, even if it is inactive, so the new
                // row's default stays selectable. For a default of EUR the filter reads (IsActive
                // = 1) OR (Id = 'EUR'). Existing records get no filter.
                string filterCurrency = string.Format("(IsActive = 1) OR (Id = '{0}')", defCurrency);
                this.currencyBindingSource.Filter = filterCurrency;
                this.currencyBindingSourceTax.Filter = filterCurrency;

                // Creates the single row, which picks up the column defaults set here and in the
                // constructor.
                this.taxYearBindingSource.AddNew();
            }

		}
        // ---------------------------------------------------------

        protected override void OnPreValidate() 
        { 
            if (!IsFirstTaxYear && PrevTaxYearCombo.SelectedValue == null)
            {
            }		    
        }
		// ---------------------------------------------------------

		protected override void AcceptChanges() 
        {
            // If UpdateAll throws, the lines below are skipped and Id keeps its previous value.
            UpdateAll();
            
            //Ha új rekord lett felvíve, akkor a "Id" üres volt. 
            //Tehát beállítjuk az új Id-re.
            
            this.Id = 0;

            // Reads the Id from the first row after UpdateAll has merged the committed data back.
            if (this.taxYearDataSet.TaxYear.Count > 0)
            {
                this.Id = (int)this.taxYearDataSet.TaxYear.Rows[0][this.taxYearDataSet.TaxYear.IdColumn];
            }

		}
        // ---------------------------------------------------------

        private void UpdateAll()
        {
            // Saving works on a copy, so a failed save leaves the bound dataset and its pending
            // edits as they were. The copy replaces the data only after the commit.
            TaxYearDataSet ds = (TaxYearDataSet)this.taxYearDataSet.Copy();

            // Both adapters are given this connection and transaction, so the currency check and
            // the update share one transaction.
            SqlConnection conn = this.Connection;
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();

            try
            {
                this.currencyTableAdapter.Connection = conn;
                this.currencyTableAdapter.Transaction = trans;
                
                this.taxYearTableAdapter.Connection = conn;
                this.taxYearTableAdapter.Transaction = trans;

                // The dialog handles one row, at index 0, as produced by both the fill and AddNew.
                TaxYearDataSet.TaxYearRow rowTaxYear = ds.TaxYear[0];

                // The range is normalized through DateUtils before the check and the save. The end
                // date passed to IsValid is therefore the normalized one.
                rowTaxYear.StartDate = DateUtils.StartOfDay(rowTaxYear.StartDate);
                rowTaxYear.EndDate = DateUtils.EndOfDay(rowTaxYear.EndDate);

                //Érvényes-e az adóévben a választott devizanem.
                object valid = this.currencyTableAdapter.IsValid(rowTaxYear.CurrencyId, rowTaxYear.EndDate);
                        
                // A null, DBNull or false result all count as an invalid currency. The exception
                // goes to the catch, which rolls back before anything has been written.
                if (valid == null || valid == DBNull.Value || !Convert.ToBoolean(valid))
                {
                    throw new InvalidValueException("Érvénytelen deviza");
                }



                // Runs inside the same transaction and before the update, so it sees the copy's
                // pending row changes and is rolled back together with them.
                ChangeLog.StoreTableChangeLog(ds.TaxYear, (int)TableType.TaxYear, ContoUser.Id, conn, trans);

                this.taxYearTableAdapter.Update(ds.TaxYear);

                // Commits before AcceptChanges, so row states are cleared only once the database
                // holds the data.
                trans.Commit();

                ds.AcceptChanges();
                // Clear followed by Merge replaces every table of the bound dataset, including the
                // currency and previous-year lists, with the committed copy.
                this.taxYearDataSet.Clear();
                this.taxYearDataSet.Merge(ds);

                // The false argument means the schema is unchanged. Bound controls re-read their
                // values from the merged row.
                this.taxYearBindingSource.ResetBindings(false);
            }
            catch (Exception ex)
            {
                // Rolls back and rethrows so the caller sees the failure. The bound dataset still
                // holds the user's edits.
                trans.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success and after a rollback alike.
                conn.Close();
            }
        }

		// ---------------------------------------------------------
		protected override void RejectChanges()
		{
			// Drops every pending edit, including a new row added by SafeLoad.
			this.taxYearDataSet.RejectChanges();
		}

		// ---------------------------------------------------------
		/// <summary>
		/// HasChanges
		/// </summary>
		protected override bool HasChanges()
		{
			// Commits any in-progress edit on the current row first. Otherwise a value that is
			// typed but not yet pushed to the row would not count as a change.
			Cobra.Util.Developer.EndEditBinding(this.taxYearBindingSource);
			return this.taxYearDataSet.HasChanges();			
		}

        // ---------------------------------------------------------

        protected override void OnValidate() 
        {

            // The check runs only when all three fields hold values, so an empty field skips it.
            // With a start in year N and an end in year N+1, only N or N+1 is accepted.
            if (yearNumEdit.Value is int && startDateEdit.Value is DateTime && endDateEdit.Value is DateTime)
            {
                int year = (int)this.yearNumEdit.Value;
                int startYear = ((DateTime)this.startDateEdit.Value).Year;
                int endYear = ((DateTime)this.endDateEdit.Value).Year;

                if (year < startYear || year > endYear)
                {
                    throw new InvalidValueException("Az évszámnak a kezdő és záró dátum évei közé kell esnie.");
                }

            }


		}
        // ---------------------------------------------------------

        private void currencyIdLabel_Click(object sender, EventArgs e) 
        {
            // Remembers the selection, because refilling the Currency table can reset the combo.
            // It is restored only after OK.
            object obj = this.currencyIdCComboBox.SelectedValue;
            CurrenciesFormHandler formHandler = new CurrenciesFormHandler();
            // The as-cast gives null for a non-string value, so the currency form then opens
            // without a preset Id.
            if (obj != null)
            {
                formHandler.Id = obj as string;
            }

            // Refills only on OK, so edits made in the currency form reach both currency combos,
            // which read the same Currency table.
            if (formHandler.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                this.currencyTableAdapter.Fill(this.taxYearDataSet.Currency);
                if (obj != null)
                {
                    this.currencyIdCComboBox.SelectedValue = obj;
                }
            }

		}

		private void taxCurrencyIdLabel_Click(object sender, EventArgs e)
		{
			// Works like the base-currency label but restores the tax-currency combo.
			object obj = this.taxCurrencyIdCComboBox.SelectedValue;
			CurrenciesFormHandler formHandler = new CurrenciesFormHandler();
			if (obj != null)
			{
				formHandler.Id = obj as string;
			}

			if (formHandler.ShowDialog((IWin32Window)this) == DialogResult.OK)
			{
				this.currencyTableAdapter.Fill(this.taxYearDataSet.Currency);
				if (obj != null)
				{
					this.taxCurrencyIdCComboBox.SelectedValue = obj;
				}
			}

		}
		// ---------------------------------------------------------
		/// <summary>
		/// SetVoucherSample
		/// </summary>
		private void SetVoucherSample() 
        {
            // The two blocks are independent, so a cast that throws on an empty field or missing
            // selection clears only that sample box.
            try 
            {
                // The reference block below overwrites all of these values on the shared instance.
                mVoucherNumber.Format = (VoucherNumber.Formats)this.voucherFormatCombo.SelectedValue;
                mVoucherNumber.Digits = (int)this.voucherDigitsEdit.Value;
                mVoucherNumber.SeparatorFirst = this.voucherFirstSepTextEdit.Value.ToString();
                mVoucherNumber.SeparatorLast = this.voucherLastSepTextEdit.Value.ToString();
                mVoucherNumber.Year = (int)this.yearNumEdit.Value;

                this.voucherSablonTextEdit.Text = mVoucherNumber.ToString();
            }
            catch 
            {
                this.voucherSablonTextEdit.Clear();
            }

            try
            {
                mVoucherNumber.Format = (VoucherNumber.Formats)this.referenceFormatCombo.SelectedValue;
                // Converts through text here, unlike the direct cast in the voucher block.
                mVoucherNumber.Digits = System.Convert.ToInt32(this.referenceDigitsEdit.Value.ToString());
                mVoucherNumber.SeparatorFirst = this.referenceFirstSepTextEdit.Value.ToString();
                mVoucherNumber.SeparatorLast = this.referenceLastSepTextEdit.Value.ToString();
                // Both samples take their year from the same year field.
                mVoucherNumber.Year = (int)this.yearNumEdit.Value;

                this.referenceSablonTextEdit.Text = mVoucherNumber.ToString();
            }
            catch
            {
                this.referenceSablonTextEdit.Clear();
            }



        }
        // ---------------------------------------------------------
        /// <summary>
        /// TaxYearDialog_Shown
        /// </summary>

        private void TaxYearDialog_Shown(object sender, EventArgs e) 
        {
            // Builds the first samples once the form is shown.
            SetVoucherSample();
		}
        // ---------------------------------------------------------

        private void voucherFormatCombo_SelectionChangeCommitted(object sender, EventArgs e) 
        {
            // The designer also wires this handler and the three below to the reference-number
            // controls, so a change in either group rebuilds both samples.
            SetVoucherSample();
		}
        // ---------------------------------------------------------

        private void voucherDigitsEdit_DataChangeCommitted(object sender, EventArgs e) 
        {
            SetVoucherSample();
		}
        // ---------------------------------------------------------

        private void voucherFirstSepTextEdit_Validated(object sender, EventArgs e) 
        {
            SetVoucherSample();
		}
        // ---------------------------------------------------------

        private void voucherLastSepTextEdit_Validated(object sender, EventArgs e) 
        {
            SetVoucherSample();
		}
        // ---------------------------------------------------------

        private void yearNumTextEdit_Validated(object sender, EventArgs e) 
        {
            // A year field that does not hold an int changes nothing.
            if (!(yearNumEdit.Value is int))
            {
            }
            else
            {
                mVoucherNumber.Year = (int)this.yearNumEdit.Value;

                // Only empty dates are filled, so a range the user entered is kept. Year N fills
                // the start from DateUtils.StartOfYear(N) and the end from DateUtils.EndOfYear(N).
                if (this.startDateEdit.DataField.IsNull)
                {
                    this.startDateEdit.Value = DateUtils.StartOfYear(mVoucherNumber.Year).Date;	
                }

                if (this.endDateEdit.DataField.IsNull)
                {
                    this.endDateEdit.Value = DateUtils.EndOfYear(mVoucherNumber.Year).Date;
                }

                // A new year changes both samples.
                SetVoucherSample();
            }
		}
        // ---------------------------------------------------------

        private void formManager_FormChangeLog(object sender, EventArgs e) 
        {
            // Shows the change log for the TaxYear table type, the same type UpdateAll records.
            ChangeLog.ShowTableChangeLog(TableType.TaxYear, (IWin32Window)this);
		}
		// ---------------------------------------------------------

		private void parentTaxYearIdCComboBox_SelectionChangeCommitted(object sender, EventArgs e) 
        {

        }
        // ---------------------------------------------------------

        private void prevTaxYearImportButton_Click(object sender, EventArgs e) 
        { 
            // Acts only when the combo holds an int. This combo sits in UnvisiblePanel but shares
            // prevTaxYearBindingSource and the ParentTaxYearId binding with the visible
            // PrevTaxYearCombo.
            if (parentTaxYearIdCombo.SelectedValue is int)
            {
                int id = (int)parentTaxYearIdCombo.SelectedValue;

                // Loads the earlier year by its id through the dialog's connection.
                Cobra.Conto.Data.TaxYear row = new Cobra.Conto.Data.TaxYear(id, base.Connection);
                if (row != null)
                {
                    //Alap deviza
                    this.currencyIdCComboBox.SelectedValue = row.CurrencyId;

                    //Befizetési devizanem
                    this.taxCurrencyIdCComboBox.SelectedValue = row.TaxCurrencyId;
                
					//Bizonylatkibocsátás adatai   --verselés formátuma, --hossz, elvál, utótag
					this.voucherFormatCombo.SelectedValue = (int)row.VoucherFormat;
                	// Values are set on the controls rather than on the row. They reach the row
                	// through the bindings and can still be discarded by RejectChanges.
                	this.voucherDigitsEdit.Value = row.VoucherDigits;
					this.voucherFirstSepTextEdit.Value = row.VoucherSepFirst;
					this.voucherLastSepTextEdit.Value = row.VoucherSepLast;
                
					//Bizonylathivatkozási adatai   --verselés formátuma, --hossz, elvál, utótag
					this.referenceFormatCombo.SelectedValue = row.ReferenceNumFormat;
					this.referenceDigitsEdit.Value = row.ReferenceNumDigits;
					this.referenceFirstSepTextEdit.Value = row.ReferenceNumSepFirst;
					this.referenceLastSepTextEdit.Value = row.ReferenceNumSepLast;

					//KEREKÍTÉS
					this.ledgerRoundingThresholdAmountEdit.Value = row.LedgerRoundingThresholdAmount;
					
					//Másodlagos számla használata az analitika mellett
					this.secondaryAccountAllowedCheckBox.Checked = row.SecondaryAccountAllowed;

					//Párhuzamos könyvelés alkalmazása
					this.parallelBookingCheckBox.Checked = row.ParallelBooking;

					//Analítikus forintkerekítés?
					this.LedgerRoundingCheckBox.Checked = row.LedgerRounding;

					//DevizaÉrtékelés módja
					this.currencyEvaluationModeCombo.SelectedValue = row.CurrencyEvaluationMode;
                
					//Devizaárfolyam típusa
					this.currencyExchangeTypeCombo.SelectedValue = row.CurrencyExchangeType;
					
					//Felhasználói állomány VÁ: Áfaalanyok VÁ adóév szintű paraméterezése
					this.salesExchanceTypeCombo.SelectedValue = row.SalesExchanceType;
					
					//Számviteli VÁ: forintra/deviza szintre számítási mód
					this.bookingExchangeTypeCombo.SelectedValue = row.BookingExchangeType;

					//Készlet Értékelés
					this.stockEvaluationModeCombo.SelectedValue = row.StockEvaluationMode;
                
					//Az elemezhető analitikákhoz háttérben eltárol a rendszer egy gyűjtő főkönyvi számot
					this.ledgerItemCollectorToSecondaryAccountCheckBox.Checked = row.LedgerItemCollectorToSecondaryAccount;

					//Bankkivonatból főkönyv feltöltése automatikus főkönyvi könyveléssel
					this.bankTransactionBookingCheckBox.Checked = row.BankTransactionBooking;

					//Pénztár--> ne szerepljen számla dokumentum a tranzakcióban, csak mező legyen ahol a Pénztárbizonylat sorszámát rögzítjük ( 2016.07.16 )
					this.cashAccountingheckBox.Checked = row.CashAccounting;

                    row = null;

                    // Setting values in code does not raise SelectionChangeCommitted or Validated,
                    // so the samples are rebuilt here.
                    SetVoucherSample();

                }
                
            }
        }
    }
}
