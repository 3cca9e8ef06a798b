/*
 * Holds what one tax year's edit needs: the year itself, the currencies it may use and the other
 * years that may precede it, each in its own table filled by its own adapter. TaxYearTableAdapter
 * loads the single year by Id and writes it back with INSERT or UPDATE statements that end by
 * selecting the row again, so the server-set Id and timestamp come back with it.
 * CurrencyTableAdapter lists currencies and counts one by Id, and PrevTaxYearTableAdapter lists
 * every year except the one being edited. No DataRelation joins the tables; CurrencyId and
 * ParentTaxYearId are plain values.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of TaxYearDialog: one tax year (TaxYear, with its row version), the
    /// currencies (Currency) and the other tax years it may follow (PrevTaxYear).
    /// </summary>
    public partial class TaxYearDataSet : DataSet
    {
        public TaxYearDataSet()
        {
            DataSetName = "TaxYearDataSet";
            Tables.Add(new TaxYearDataTable());
            Tables.Add(new CurrencyDataTable());
            // The properties below fetch the tables by these names, so TableName in each
            // constructor must match them.
            Tables.Add(new PrevTaxYearDataTable());
        }

        public TaxYearDataTable TaxYear
        {
            get { return (TaxYearDataTable)Tables["TaxYear"]; }
        }

        public CurrencyDataTable Currency
        {
            get { return (CurrencyDataTable)Tables["Currency"]; }
        }

        public PrevTaxYearDataTable PrevTaxYear
        {
            get { return (PrevTaxYearDataTable)Tables["PrevTaxYear"]; }
        }

        public partial class TaxYearDataTable : DataTable
        {
            public TaxYearDataTable()
            {
                TableName = "TaxYear";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                // A seed and step of -1 give new rows the Ids -1, -2, -3 and so on, which cannot
                // clash with identity values from the database as long as those are positive; the
                // INSERT leaves Id out, so the server assigns the real one.
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // Rows missing Name, YearNum, StartDate, EndDate, CurrencyId or TaxCurrencyId are
                // refused with NoNullAllowedException when they are added to the table or when an
                // edit ends.
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("YearNum", typeof(int)).AllowDBNull = false;
                Columns.Add("StartDate", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("EndDate", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("IsClosed", typeof(bool));
                // Nullable, so a year may be saved with no predecessor.
                Columns.Add("ParentTaxYearId", typeof(int));
                Columns.Add("CurrencyId", typeof(string)).AllowDBNull = false;
                Columns.Add("TaxCurrencyId", typeof(string)).AllowDBNull = false;
                Columns.Add("VoucherFormat", typeof(int));
                Columns.Add("VoucherDigits", typeof(int));
                Columns.Add("VoucherSepFirst", typeof(string));
                Columns.Add("VoucherSepLast", typeof(string));
                Columns.Add("ReferenceNumFormat", typeof(int));
                Columns.Add("ReferenceNumDigits", typeof(int));
                Columns.Add("ReferenceNumSepFirst", typeof(string));
                Columns.Add("ReferenceNumSepLast", typeof(string));
                Columns.Add("CurrencyEvaluationMode", typeof(int));
                Columns.Add("CurrencyExchangeType", typeof(int));
                Columns.Add("SalesExchanceType", typeof(int));
                Columns.Add("BookingExchangeType", typeof(int));
                Columns.Add("StockEvaluationMode", typeof(int));
                Columns.Add("SecondaryAccountAllowed", typeof(bool));
                Columns.Add("LedgerItemCollectorToSecondaryAccount", typeof(bool));
                Columns.Add("LedgerRoundingThresholdAmount", typeof(decimal));
                Columns.Add("LedgerRounding", typeof(bool));
                Columns.Add("ParallelBooking", typeof(bool));
                Columns.Add("CashAccounting", typeof(bool));
                Columns.Add("BankTransactionBooking", typeof(bool));
                Columns.Add("FinanceLockDate", typeof(DateTime));
                // The row version: SetColumns leaves it out, so it is never written, and the
                // trailing SELECTs of both INSERT and UPDATE return the server's new value.
                Columns.Add("timestamp", typeof(byte[]));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Counts every entry of Rows, including rows marked Deleted but not yet accepted; the
            /// indexer below takes positions in the same collection.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public TaxYearRow this[int index] { get { return (TaxYearRow)Rows[index]; } }

            /// <summary>
            /// Each property looks its column up by name on every call and returns null if that
            /// name is gone; not every column has one, and the rest are reached through Columns.
            /// </summary>
            public DataColumn IdColumn { get { return Columns["Id"]; } }
            public DataColumn IsClosedColumn { get { return Columns["IsClosed"]; } }
            public DataColumn CurrencyIdColumn { get { return Columns["CurrencyId"]; } }
            public DataColumn TaxCurrencyIdColumn { get { return Columns["TaxCurrencyId"]; } }
            public DataColumn VoucherFormatColumn { get { return Columns["VoucherFormat"]; } }
            public DataColumn VoucherDigitsColumn { get { return Columns["VoucherDigits"]; } }
            public DataColumn VoucherSepFirstColumn { get { return Columns["VoucherSepFirst"]; } }
            public DataColumn VoucherSepLastColumn { get { return Columns["VoucherSepLast"]; } }
            public DataColumn ReferenceNumFormatColumn { get { return Columns["ReferenceNumFormat"]; } }
            public DataColumn ReferenceNumDigitsColumn { get { return Columns["ReferenceNumDigits"]; } }
            public DataColumn ReferenceNumSepFirstColumn { get { return Columns["ReferenceNumSepFirst"]; } }
            public DataColumn ReferenceNumSepLastColumn { get { return Columns["ReferenceNumSepLast"]; } }
            public DataColumn CurrencyEvaluationModeColumn { get { return Columns["CurrencyEvaluationMode"]; } }
            public DataColumn CurrencyExchangeTypeColumn { get { return Columns["CurrencyExchangeType"]; } }
            /// <summary>
            /// The name SalesExchanceType appears identically in this column, in SetColumns and in
            /// both statements' parameters, so it must change in all of them together.
            /// </summary>
            public DataColumn SalesExchanceTypeColumn { get { return Columns["SalesExchanceType"]; } }
            public DataColumn BookingExchangeTypeColumn { get { return Columns["BookingExchangeType"]; } }
            public DataColumn StockEvaluationModeColumn { get { return Columns["StockEvaluationMode"]; } }
            public DataColumn SecondaryAccountAllowedColumn { get { return Columns["SecondaryAccountAllowed"]; } }
            public DataColumn LedgerItemCollectorToSecondaryAccountColumn { get { return Columns["LedgerItemCollectorToSecondaryAccount"]; } }
            public DataColumn LedgerRoundingThresholdAmountColumn { get { return Columns["LedgerRoundingThresholdAmount"]; } }
            public DataColumn LedgerRoundingColumn { get { return Columns["LedgerRounding"]; } }
            public DataColumn CashAccountingColumn { get { return Columns["CashAccounting"]; } }
            public DataColumn BankTransactionBookingColumn { get { return Columns["BankTransactionBooking"]; } }
            public DataColumn timestampColumn { get { return Columns["timestamp"]; } }

            /// <summary>
            /// This override is what makes the table's rows TaxYearRow, which lets the indexer cast
            /// them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TaxYearRow(builder); }
            protected override Type GetRowType() { return typeof(TaxYearRow); }
            /// <summary>
            /// Clone and Copy create their table through this, keeping the TaxYear property's cast
            /// valid on copies.
            /// </summary>
            protected override DataTable CreateInstance() { return new TaxYearDataTable(); }
        }

        public partial class TaxYearRow : DataRow
        {
            internal TaxYearRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// StartDate, EndDate and CurrencyId reject null once a row is in the table, but on a
            /// fresh NewRow, before they are set, these casts throw InvalidCastException.
            /// </summary>
            public DateTime StartDate { get { return (DateTime)this["StartDate"]; } set { this["StartDate"] = value; } }
            public DateTime EndDate { get { return (DateTime)this["EndDate"]; } set { this["EndDate"] = value; } }
            public string CurrencyId { get { return (string)this["CurrencyId"]; } set { this["CurrencyId"] = value; } }
        }

        public partial class CurrencyDataTable : DataTable
        {
            public CurrencyDataTable()
            {
                TableName = "Currency";
                // Currency Ids are strings, matching the type of TaxYear.CurrencyId and
                // TaxCurrencyId.
                DataColumn id = Columns.Add("Id", typeof(string));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("IsActive", typeof(bool));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// With no NewRowFromBuilder override, its rows are plain DataRow objects, read by
            /// column name.
            /// </summary>
            protected override DataTable CreateInstance() { return new CurrencyDataTable(); }
        }

        public partial class PrevTaxYearDataTable : DataTable
        {
            public PrevTaxYearDataTable()
            {
                TableName = "PrevTaxYear";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                // Holds Id and Name only, as the Fill below selects.
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new PrevTaxYearDataTable(); }
        }
    }
}

namespace Lorlalia.Util.TaxYearDataSetTableAdapters
{
    public partial class TaxYearTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>
        /// The 29 writable columns in one order, shared by the INSERT column list and
        /// SelectColumns; the INSERT's VALUES list pairs with them by position, so a column added
        /// here needs its parameter in the same place there, and in UpdateSql too.
        /// </summary>
        private const string SetColumns =
            "[Name], [YearNum], [StartDate], [EndDate], [IsClosed], [ParentTaxYearId], [CurrencyId], [TaxCurrencyId], "
            + "[VoucherFormat], [VoucherDigits], [VoucherSepFirst], [VoucherSepLast], "
            + "[ReferenceNumFormat], [ReferenceNumDigits], [ReferenceNumSepFirst], [ReferenceNumSepLast], "
            + "[CurrencyEvaluationMode], [CurrencyExchangeType], [SalesExchanceType], [BookingExchangeType], [StockEvaluationMode], "
            + "[SecondaryAccountAllowed], [LedgerItemCollectorToSecondaryAccount], [LedgerRoundingThresholdAmount], [LedgerRounding], "
            + "[ParallelBooking], [CashAccounting], [BankTransactionBooking], [FinanceLockDate]";

        /// <summary>
        /// Ends with a space so that a WHERE clause can follow directly; Id comes first and
        /// timestamp last, around the writable columns.
        /// </summary>
        private const string SelectColumns = "SELECT [Id], " + SetColumns + ", [timestamp] FROM [dbo].[TaxYear] ";

        protected override string InsertSql
        {
            get
            {
                // SCOPE_IDENTITY() gives the identity this INSERT just created in the same scope,
                // so the trailing SELECT returns exactly the new row with its server Id and
                // timestamp, even when other sessions insert at the same time.
                return "INSERT INTO [dbo].[TaxYear] (" + SetColumns + ") VALUES ("
                    + "@Name, @YearNum, @StartDate, @EndDate, @IsClosed, @ParentTaxYearId, @CurrencyId, @TaxCurrencyId, "
                    + "@VoucherFormat, @VoucherDigits, @VoucherSepFirst, @VoucherSepLast, "
                    + "@ReferenceNumFormat, @ReferenceNumDigits, @ReferenceNumSepFirst, @ReferenceNumSepLast, "
                    + "@CurrencyEvaluationMode, @CurrencyExchangeType, @SalesExchanceType, @BookingExchangeType, @StockEvaluationMode, "
                    + "@SecondaryAccountAllowed, @LedgerItemCollectorToSecondaryAccount, @LedgerRoundingThresholdAmount, @LedgerRounding, "
                    + "@ParallelBooking, @CashAccounting, @BankTransactionBooking, @FinanceLockDate); "
                    + SelectColumns + "WHERE ([Id] = SCOPE_IDENTITY())";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // The row is matched by @Original_Id and read back by @Id; since the SET list
                // leaves Id alone, these name the same row as long as the in-memory Id was not
                // changed.
                return "UPDATE [dbo].[TaxYear] SET [Name] = @Name, [YearNum] = @YearNum, [StartDate] = @StartDate, [EndDate] = @EndDate, "
                    + "[IsClosed] = @IsClosed, [ParentTaxYearId] = @ParentTaxYearId, [CurrencyId] = @CurrencyId, [TaxCurrencyId] = @TaxCurrencyId, "
                    + "[VoucherFormat] = @VoucherFormat, [VoucherDigits] = @VoucherDigits, [VoucherSepFirst] = @VoucherSepFirst, "
                    + "[VoucherSepLast] = @VoucherSepLast, [ReferenceNumFormat] = @ReferenceNumFormat, [ReferenceNumDigits] = @ReferenceNumDigits, "
                    + "[ReferenceNumSepFirst] = @ReferenceNumSepFirst, [ReferenceNumSepLast] = @ReferenceNumSepLast, "
                    + "[CurrencyEvaluationMode] = @CurrencyEvaluationMode, [CurrencyExchangeType] = @CurrencyExchangeType, "
                    + "[SalesExchanceType] = @SalesExchanceType, [BookingExchangeType] = @BookingExchangeType, "
                    + "[StockEvaluationMode] = @StockEvaluationMode, [SecondaryAccountAllowed] = @SecondaryAccountAllowed, "
                    + "[LedgerItemCollectorToSecondaryAccount] = @LedgerItemCollectorToSecondaryAccount, "
                    + "[LedgerRoundingThresholdAmount] = @LedgerRoundingThresholdAmount, [LedgerRounding] = @LedgerRounding, "
                    + "[ParallelBooking] = @ParallelBooking, [CashAccounting] = @CashAccounting, "
                    + "[BankTransactionBooking] = @BankTransactionBooking, [FinanceLockDate] = @FinanceLockDate "
                    + "WHERE ([Id] = @Original_Id); "
                    + SelectColumns + "WHERE ([Id] = @Id)";
            }
        }

        public int Fill(TaxYearDataSet.TaxYearDataTable dataTable, int id)
        {
            // Loads only the year being edited; for an Id not in the database, nothing is added.
            return FillTable(dataTable, SelectColumns + "WHERE ([Id] = @Id)", Param("@Id", id));
        }

        public int Update(TaxYearDataSet.TaxYearDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public partial class CurrencyTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(TaxYearDataSet.CurrencyDataTable dataTable)
        {
            // Ordered by Id; inactive currencies are loaded too, and IsActive tells them apart.
            return FillTable(dataTable, "SELECT [Id], [Name], [IsActive] FROM [dbo].[Currency] ORDER BY [Id]");
        }

        /// <summary>
        /// The number of currencies with this Id (1 when it exists). The Currency table keeps no
        /// validity period, so the date does not narrow it.
        /// </summary>
        public int IsValid(string currencyId, DateTime date)
        {
            // COUNT(*) always yields a number, so the conversion never sees null; 0 means there is
            // no such currency.
            return Convert.ToInt32(ExecuteScalar(
                "SELECT COUNT(*) FROM [dbo].[Currency] WHERE ([Id] = @Id)", Param("@Id", currencyId)));
        }
    }

    public partial class PrevTaxYearTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>The tax years other than id, the latest first.</summary>
        public int Fill(TaxYearDataSet.PrevTaxYearDataTable dataTable, int id)
        {
            // The condition <> @Id leaves out the year being edited, so it cannot be offered as
            // its own predecessor. Example: for years with Id 1, 2 and 3 and YearNum rising in the
            // same order, Fill(table, 2) gives 3, then 1. A new year's negative Id matches no row
            // with a positive Id, so in that case every year is listed.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[TaxYear] WHERE ([Id] <> @Id) ORDER BY [YearNum] DESC",
                Param("@Id", id));
        }
    }

    /// <summary>What TaxYearDialog's designer sets on the manager; the dialog saves through the adapter itself.</summary>
    public partial class TableAdapterManager : Component
    {
        /// <summary>
        /// Names the order in which inserts, updates and deletes would be applied.
        /// </summary>
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1
        }

        /// <summary>
        /// Plain stored values; nothing in this class reads them.
        /// </summary>
        public UpdateOrderOption UpdateOrder { get; set; }
        public TaxYearTableAdapter TaxYearTableAdapter { get; set; }
        public bool BackupDataSetBeforeUpdate { get; set; }
    }
}
