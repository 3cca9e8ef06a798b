namespace Cobra.Conto.Data
{
    /// <summary>
    /// The kinds of records, by table: the key of a table's change log (SystemLog.SystemId) and of
    /// the categories of its records. The callers also pass plain numbers (97 partners, 890 extra data).
    /// </summary>
    public enum TableType
    {
        TaxYear = 50
    }
}
