/*
 * Holds a list of events in a single FormerEvents table with Id, EvenDate, Description and
 * UserName columns. Typed row helpers let a caller create and add event rows and read them back
 * without indexing by column name.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of EventHistory: the events it is given, copied into FormerEvents.
    /// No adapter; the rows come from the caller's ShowEvents table.
    /// </summary>
    public partial class EventHistoryDataSet : DataSet
    {
        public EventHistoryDataSet()
        {
            DataSetName = "EventHistoryDataSet";
            Tables.Add(new FormerEventsDataTable());
        }

        public FormerEventsDataTable FormerEvents
        {
            get { return (FormerEventsDataTable)Tables["FormerEvents"]; }
        }

        public partial class FormerEventsDataTable : DataTable
        {
            public FormerEventsDataTable()
            {
                TableName = "FormerEvents";
                // The table has no primary key, so repeated Ids are accepted and Rows.Find cannot
                // be used.
                Columns.Add("Id", typeof(int));
                Columns.Add("EvenDate", typeof(DateTime));
                Columns.Add("Description", typeof(string));
                Columns.Add("UserName", typeof(string));
            }

            /// <summary>
            /// The new row is an untyped-looking DataRow cast to FormerEventsRow through
            /// NewRowFromBuilder; it stays detached until AddFormerEventsRow adds it.
            /// </summary>
            public FormerEventsRow NewFormerEventsRow() { return (FormerEventsRow)NewRow(); }
            public void AddFormerEventsRow(FormerEventsRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FormerEventsRow(builder); }
            protected override Type GetRowType() { return typeof(FormerEventsRow); }
            protected override DataTable CreateInstance() { return new FormerEventsDataTable(); }
        }

        public partial class FormerEventsRow : DataRow
        {
            internal FormerEventsRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// None of the four columns has an Is…Null check. Each getter casts directly, so
            /// reading a column left as DBNull throws an InvalidCastException; rows meant for
            /// reading should have all four values set.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public DateTime EvenDate { get { return (DateTime)this["EvenDate"]; } set { this["EvenDate"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public string UserName { get { return (string)this["UserName"]; } set { this["UserName"] = value; } }
        }
    }
}
