/*
 * Loads one TaxYear row by Id into read-only properties. The constructor opens the connection only
 * when it is closed and closes only what it opened. It reads a single row and maps each column
 * through Get, which turns a NULL into a default for that property's type. A missing row throws
 * InvalidValueException. The properties are set only here, so the object is a snapshot and does
 * not change when the database does.
 */
namespace Cobra.Conto.Data
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Base;
    using Cobra.Conto.Standard;

    /// <summary>One tax year's settings, read from dbo.TaxYear (an empty column gives the type's default).</summary>
    public class TaxYear
    {
        /// <summary>Reads the tax year through the connection (opened and closed here when it is closed).</summary>
        public TaxYear(int id, SqlConnection connection)
        {
            // Only a closed connection is opened here. A connection the caller already opened, or
            // one in any other state, is used as it is and is left that way afterwards.
            bool open = connection.State == ConnectionState.Closed;
            if (open)
                connection.Open();
            try
            {
                using (SqlCommand command = new SqlCommand(
                    "SELECT [CurrencyId], [TaxCurrencyId], [VoucherFormat], [VoucherDigits], [VoucherSepFirst], [VoucherSepLast], " +
                    "[ReferenceNumFormat], [ReferenceNumDigits], [ReferenceNumSepFirst], [ReferenceNumSepLast], [LedgerRoundingThresholdAmount], " +
                    "[SecondaryAccountAllowed], [ParallelBooking], [LedgerRounding], [CurrencyEvaluationMode], [CurrencyExchangeType], " +
                    "[SalesExchanceType], [BookingExchangeType], [StockEvaluationMode], [LedgerItemCollectorToSecondaryAccount], [CashAccounting], [BankTransactionBooking] " +
                    "FROM [dbo].[TaxYear] WHERE [Id] = @Id", connection))
                {
                    command.Parameters.AddWithValue("@Id", id);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first row is read. When there is none, the constructor throws
                        // and no object is created.
                        if (!reader.Read())
                            throw new InvalidValueException("Az adóév nem található.");
                        CurrencyId = Get(reader, "CurrencyId", string.Empty);
                        TaxCurrencyId = Get(reader, "TaxCurrencyId", string.Empty);
                        // Get reads the value as an int with 0 as its default, and the result is
                        // then cast to the enum.
                        VoucherFormat = (VoucherNumber.Formats)Get(reader, "VoucherFormat", 0);
                        VoucherDigits = Get(reader, "VoucherDigits", 0);
                        VoucherSepFirst = Get(reader, "VoucherSepFirst", string.Empty);
                        VoucherSepLast = Get(reader, "VoucherSepLast", string.Empty);
                        ReferenceNumFormat = Get(reader, "ReferenceNumFormat", 0);
                        ReferenceNumDigits = Get(reader, "ReferenceNumDigits", 0);
                        ReferenceNumSepFirst = Get(reader, "ReferenceNumSepFirst", string.Empty);
                        ReferenceNumSepLast = Get(reader, "ReferenceNumSepLast", string.Empty);
                        // The 0m literal makes T decimal, so a NULL threshold reads as zero.
                        LedgerRoundingThresholdAmount = Get(reader, "LedgerRoundingThresholdAmount", 0m);
                        SecondaryAccountAllowed = Get(reader, "SecondaryAccountAllowed", false);
                        ParallelBooking = Get(reader, "ParallelBooking", false);
                        LedgerRounding = Get(reader, "LedgerRounding", false);
                        CurrencyEvaluationMode = Get(reader, "CurrencyEvaluationMode", 0);
                        CurrencyExchangeType = Get(reader, "CurrencyExchangeType", 0);
                        SalesExchanceType = Get(reader, "SalesExchanceType", 0);
                        BookingExchangeType = Get(reader, "BookingExchangeType", 0);
                        StockEvaluationMode = Get(reader, "StockEvaluationMode", 0);
                        LedgerItemCollectorToSecondaryAccount = Get(reader, "LedgerItemCollectorToSecondaryAccount", false);
                        CashAccounting = Get(reader, "CashAccounting", false);
                        BankTransactionBooking = Get(reader, "BankTransactionBooking", false);
                    }
                }
            }
            finally
            {
                // The connection is closed only when this constructor opened it, even if the read
                // throws.
                if (open)
                    connection.Close();
            }
        }

        /// <summary>
        /// Every property has a private setter, and the constructor is the only place that assigns
        /// them.
        /// </summary>
        public string CurrencyId { get; private set; }
        public string TaxCurrencyId { get; private set; }
        public VoucherNumber.Formats VoucherFormat { get; private set; }
        public int VoucherDigits { get; private set; }
        public string VoucherSepFirst { get; private set; }
        public string VoucherSepLast { get; private set; }
        public int ReferenceNumFormat { get; private set; }
        public int ReferenceNumDigits { get; private set; }
        public string ReferenceNumSepFirst { get; private set; }
        public string ReferenceNumSepLast { get; private set; }
        public decimal LedgerRoundingThresholdAmount { get; private set; }
        public bool SecondaryAccountAllowed { get; private set; }
        public bool ParallelBooking { get; private set; }
        public bool LedgerRounding { get; private set; }
        public int CurrencyEvaluationMode { get; private set; }
        public int CurrencyExchangeType { get; private set; }
        public int SalesExchanceType { get; private set; }
        public int BookingExchangeType { get; private set; }
        public int StockEvaluationMode { get; private set; }
        public bool LedgerItemCollectorToSecondaryAccount { get; private set; }
        public bool CashAccounting { get; private set; }
        public bool BankTransactionBooking { get; private set; }

        /// <summary>
        /// T is inferred from the default's type. DBNull returns that default, for example 0, false
        /// or an empty string. Any other value goes through Convert.ChangeType, so a smallint 3
        /// becomes the int 3. A value that cannot be converted throws.
        /// </summary>
        private static T Get<T>(SqlDataReader reader, string column, T empty)
        {
            object value = reader[column];
            return value is DBNull ? empty : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
