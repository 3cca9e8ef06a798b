/*
 * Holds the tax year list read for browsing, ordered by YearNum and keyed by Id so that one year
 * can be found directly, with each row's timestamp kept as raw bytes. The adapter's Fill runs its
 * SELECT into the typed table through FillTable from its base class.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of TaxYearBrowser: the tax years with their row version (timestamp).
    /// </summary>
    public partial class TaxYearBrowserDataSet : DataSet
    {
        public TaxYearBrowserDataSet()
        {
            DataSetName = "TaxYearBrowserDataSet";
            Tables.Add(new TaxYearDataTable());
        }

        public TaxYearDataTable TaxYear
        {
            get { return (TaxYearDataTable)Tables["TaxYear"]; }
        }

        public partial class TaxYearDataTable : DataTable
        {
            public TaxYearDataTable()
            {
                TableName = "TaxYear";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("YearNum", typeof(int));
                Columns.Add("StartDate", typeof(DateTime));
                Columns.Add("EndDate", typeof(DateTime));
                Columns.Add("IsClosed", typeof(bool));
                Columns.Add("timestamp", typeof(byte[]));
                // Setting the key also makes Id unique, and it is what lets FindById use
                // Rows.Find.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Rows.Find returns null when no row has this Id, and the cast passes that null
            /// through.
            /// </summary>
            public TaxYearRow FindById(int id) { return (TaxYearRow)Rows.Find(id); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TaxYearRow(builder); }
            protected override Type GetRowType() { return typeof(TaxYearRow); }
            protected override DataTable CreateInstance() { return new TaxYearDataTable(); }
        }

        public partial class TaxYearRow : DataRow
        {
            internal TaxYearRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The cast throws InvalidCastException when timestamp is DBNull; the other columns
            /// have no typed property and are read through the row indexer.
            /// </summary>
            public byte[] timestamp { get { return (byte[])this["timestamp"]; } set { this["timestamp"] = value; } }
        }
    }
}

namespace Lorlalia.Util.TaxYearBrowserDataSetTableAdapters
{
    public partial class TaxYearTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(TaxYearBrowserDataSet.TaxYearDataTable dataTable)
        {
            // Ascending YearNum, so the earliest year comes first.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [YearNum], [StartDate], [EndDate], [IsClosed], [timestamp] FROM [dbo].[TaxYear] ORDER BY [YearNum]");
        }
    }
}
