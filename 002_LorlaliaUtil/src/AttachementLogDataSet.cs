/*
 * Loads an attachment log and the users it refers to into memory. ContoUserTableAdapter fills
 * ContoUser with every user's Id and FullName, sorted by name. AttechmentLogTableAdapter fills
 * AttechmentLog with the entries of one ProductId and SrcAvatarId, narrowed by user and date
 * range. Each entry's ContoUserId can then be turned into a name with ContoUser.FindById. The
 * three tables are added in the constructor, and the typed properties look them up by table name
 * on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of AttachementLog: the users (ContoUser), the attachment log rows of one
    /// record (AttechmentLog) and the log table itself (LorlaliaAttechmentLog, as
    /// AttachementCheckLog creates it).
    /// </summary>
    public partial class AttachementLogDataSet : DataSet
    {
        public AttachementLogDataSet()
        {
            DataSetName = "AttachementLogDataSet";
            Tables.Add(new ContoUserDataTable());
            Tables.Add(new AttechmentLogDataTable());
            Tables.Add(new LorlaliaAttechmentLogDataTable());
        }

        public ContoUserDataTable ContoUser
        {
            // The cast holds because the constructor added a ContoUserDataTable under this name;
            // the other two properties rely on the same pairing.
            get { return (ContoUserDataTable)Tables["ContoUser"]; }
        }

        public AttechmentLogDataTable AttechmentLog
        {
            get { return (AttechmentLogDataTable)Tables["AttechmentLog"]; }
        }

        public LorlaliaAttechmentLogDataTable LorlaliaAttechmentLog
        {
            get { return (LorlaliaAttechmentLogDataTable)Tables["LorlaliaAttechmentLog"]; }
        }

        public partial class ContoUserDataTable : DataTable
        {
            public ContoUserDataTable()
            {
                TableName = "ContoUser";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("FullName", typeof(string));
                // The key on Id is what lets FindById use Rows.Find.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Returns null when no user has this Id, for example a log entry whose user was not
            /// loaded, so check for null before reading FullName.
            /// </summary>
            public ContoUserRow FindById(int id) { return (ContoUserRow)Rows.Find(id); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContoUserRow(builder); }
            protected override Type GetRowType() { return typeof(ContoUserRow); }
            protected override DataTable CreateInstance() { return new ContoUserDataTable(); }
        }

        public partial class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }

            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
        }

        public partial class AttechmentLogDataTable : DataTable
        {
            public AttechmentLogDataTable()
            {
                TableName = "AttechmentLog";
                // Id comes from the database and has no AutoIncrement, so each row must have one
                // and it must be unique.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("ContoUserId", typeof(int));
                Columns.Add("OperationDate", typeof(DateTime));
                Columns.Add("DocuName", typeof(string));
                Columns.Add("OperationType", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AttechmentLogRow(builder); }
            protected override Type GetRowType() { return typeof(AttechmentLogRow); }
            protected override DataTable CreateInstance() { return new AttechmentLogDataTable(); }
        }

        public partial class AttechmentLogRow : DataRow
        {
            internal AttechmentLogRow(DataRowBuilder rb) : base(rb) { }

            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public DateTime OperationDate { get { return (DateTime)this["OperationDate"]; } set { this["OperationDate"] = value; } }
            public string DocuName { get { return (string)this["DocuName"]; } set { this["DocuName"] = value; } }
            public int OperationType { get { return (int)this["OperationType"]; } set { this["OperationType"] = value; } }
        }

        public partial class LorlaliaAttechmentLogDataTable : DataTable
        {
            public LorlaliaAttechmentLogDataTable()
            {
                // Holds all eight columns of the log table, ProductId and SrcAvatarId included,
                // where AttechmentLog keeps five.
                TableName = "LorlaliaAttechmentLog";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("ContoUserId", typeof(int));
                Columns.Add("SrcAvatarId", typeof(int));
                Columns.Add("OperationDate", typeof(DateTime));
                Columns.Add("DocuName", typeof(string));
                Columns.Add("OperationName", typeof(string));
                Columns.Add("OperationType", typeof(int));
                Columns.Add("ProductId", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new LorlaliaAttechmentLogDataTable(); }
        }
    }
}

namespace Lorlalia.Util.AttachementLogDataSetTableAdapters
{
    public partial class ContoUserTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(AttachementLogDataSet.ContoUserDataTable dataTable)
        {
            // Loads every user with no filter, sorted by FullName so a bound list appears
            // alphabetical.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }

    public partial class AttechmentLogTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>
        /// The log of one product's record; contoUserId 0 gives every user, a null date leaves
        /// that end of the range open.
        /// </summary>
        public int Fill(AttachementLogDataSet.AttechmentLogDataTable dataTable, int productId, int srcAvatarId,
            int contoUserId, DateTime? fromDate, DateTime? toDate)
        {
            // Built as DateTime-typed parameters rather than through Param, so each keeps that
            // type even when its value is DBNull. SqlDbType.DateTime has a much narrower range
            // than .NET DateTime, so DateTime.MinValue is rejected when the command runs.
            SqlParameter from = new SqlParameter("@FromDate", SqlDbType.DateTime);
            from.Value = fromDate.HasValue ? (object)fromDate.Value : DBNull.Value;
            SqlParameter to = new SqlParameter("@ToDate", SqlDbType.DateTime);
            to.Value = toDate.HasValue ? (object)toDate.Value : DBNull.Value;
            // Example: with contoUserId 0, fromDate set and toDate null, the user test is true for
            // every row and the upper date test is always true. The query then returns this
            // product's entries for srcAvatarId dated on or after fromDate, oldest first. Both
            // date ends are inclusive and compare full timestamps, so a toDate at midnight
            // excludes later entries of that day.
            return FillTable(dataTable,
                "SELECT [Id], [ContoUserId], [OperationDate], [DocuName], [OperationType] FROM [dbo].[LorlaliaAttechmentLog] "
                + "WHERE ([ProductId] = @ProductId) AND ([SrcAvatarId] = @SrcAvatarId) "
                + "AND ((@ContoUserId = 0) OR ([ContoUserId] = @ContoUserId)) "
                + "AND ((@FromDate IS NULL) OR ([OperationDate] >= @FromDate)) "
                + "AND ((@ToDate IS NULL) OR ([OperationDate] <= @ToDate)) "
                + "ORDER BY [OperationDate]",
                Param("@ProductId", productId), Param("@SrcAvatarId", srcAvatarId), Param("@ContoUserId", contoUserId),
                from, to);
        }
    }

    /// <summary>Declared by AttachementLog, which only gives it the connection.</summary>
    public partial class LorlaliaAttechmentLogTableAdapter : Cobra.Db.TableAdapterBase
    {
    }
}
