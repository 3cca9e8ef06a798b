/*
 * Queues SMS messages and links each one to records elsewhere by saving new rows through two
 * adapters. The Sms adapter inserts messages and re-reads each one to return its database Id.
 * SmsRelation rows record, for each message, a related record Id and a table Id. No DataRelation
 * ties the tables, so a relation row's SmsId must be set to the message's database Id after the
 * Sms rows are saved and before the relation rows are saved. Neither adapter has a Fill method.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of SmsSender: the queued SMS (Sms, whose Id the database gives) and its
    /// links to other records (SmsRelation).
    /// </summary>
    public partial class SmsSenderDataSet : DataSet
    {
        public SmsSenderDataSet()
        {
            DataSetName = "SmsSenderDataSet";
            Tables.Add(new SmsDataTable());
            // With no relation here, changing a Sms row's Id does not change SmsId in any
            // SmsRelation row.
            Tables.Add(new SmsRelationDataTable());
        }

        public SmsDataTable Sms
        {
            get { return (SmsDataTable)Tables["Sms"]; }
        }

        public SmsRelationDataTable SmsRelation
        {
            get { return (SmsRelationDataTable)Tables["SmsRelation"]; }
        }

        public partial class SmsDataTable : DataTable
        {
            public SmsDataTable()
            {
                TableName = "Sms";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                // New rows get -1, -2 and so on until the insert's re-select returns the database
                // Id.
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("TypeId", typeof(int)).AllowDBNull = false;
                Columns.Add("DueDate", typeof(DateTime)).AllowDBNull = false;
                // ContoUserId, SrcAvatarId, PartnerId, ContactId and ContactName allow DBNull, but
                // TypeId, DueDate, PhoneNumber and Body must be set before the row is added.
                Columns.Add("ContoUserId", typeof(int));
                Columns.Add("SrcAvatarId", typeof(int));
                Columns.Add("PartnerId", typeof(int));
                Columns.Add("ContactId", typeof(int));
                Columns.Add("ContactName", typeof(string));
                Columns.Add("PhoneNumber", typeof(string)).AllowDBNull = false;
                Columns.Add("Body", typeof(string)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// NewSmsRow returns a detached typed row that already has the next negative Id;
            /// AddSmsRow adds it to the table with RowState Added.
            /// </summary>
            public SmsRow NewSmsRow() { return (SmsRow)NewRow(); }
            public void AddSmsRow(SmsRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SmsRow(builder); }
            protected override Type GetRowType() { return typeof(SmsRow); }
            protected override DataTable CreateInstance() { return new SmsDataTable(); }
        }

        public partial class SmsRow : DataRow
        {
            internal SmsRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// For an unsaved row, Id reads the negative placeholder, so copy it to
            /// SmsRelation.SmsId only after the Sms rows are saved.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public DateTime DueDate { get { return (DateTime)this["DueDate"]; } set { this["DueDate"] = value; } }
            /// <summary>
            /// These nullable columns are cast directly and throw on DBNull, so read them only when
            /// they hold a value.
            /// </summary>
            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public int SrcAvatarId { get { return (int)this["SrcAvatarId"]; } set { this["SrcAvatarId"] = value; } }
            public int PartnerId { get { return (int)this["PartnerId"]; } set { this["PartnerId"] = value; } }
            public int ContactId { get { return (int)this["ContactId"]; } set { this["ContactId"] = value; } }
            public string ContactName { get { return (string)this["ContactName"]; } set { this["ContactName"] = value; } }
            public string PhoneNumber { get { return (string)this["PhoneNumber"]; } set { this["PhoneNumber"] = value; } }
            public string Body { get { return (string)this["Body"]; } set { this["Body"] = value; } }
        }

        public partial class SmsRelationDataTable : DataTable
        {
            public SmsRelationDataTable()
            {
                TableName = "SmsRelation";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // SmsId, RelatedId and TableId are all required before a row is added.
                Columns.Add("SmsId", typeof(int)).AllowDBNull = false;
                Columns.Add("RelatedId", typeof(int)).AllowDBNull = false;
                Columns.Add("TableId", typeof(int)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// New relation rows also get negative placeholder Ids until their insert returns the
            /// database Id.
            /// </summary>
            public SmsRelationRow NewSmsRelationRow() { return (SmsRelationRow)NewRow(); }
            public void AddSmsRelationRow(SmsRelationRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SmsRelationRow(builder); }
            protected override Type GetRowType() { return typeof(SmsRelationRow); }
            protected override DataTable CreateInstance() { return new SmsRelationDataTable(); }
        }

        public partial class SmsRelationRow : DataRow
        {
            internal SmsRelationRow(DataRowBuilder rb) : base(rb) { }

            public int SmsId { get { return (int)this["SmsId"]; } set { this["SmsId"] = value; } }
            public int RelatedId { get { return (int)this["RelatedId"]; } set { this["RelatedId"] = value; } }
            public int TableId { get { return (int)this["TableId"]; } set { this["TableId"] = value; } }
        }
    }
}

namespace Lorlalia.Util.SmsSenderDataSetTableAdapters
{
    public partial class SmsTableAdapter : Cobra.Db.TableAdapterBase
    {
        private const string SelectColumns =
            "SELECT [Id], [TypeId], [DueDate], [ContoUserId], [SrcAvatarId], [PartnerId], [ContactId], [ContactName], [PhoneNumber], [Body] FROM [dbo].[Sms] ";

        protected override string InsertSql
        {
            get
            {
                // SCOPE_IDENTITY gives the identity this INSERT created in the same scope, so the
                // trailing SELECT returns the stored message with its database Id.
                return "INSERT INTO [dbo].[Sms] ([TypeId], [DueDate], [ContoUserId], [SrcAvatarId], [PartnerId], [ContactId], [ContactName], [PhoneNumber], [Body]) "
                    + "VALUES (@TypeId, @DueDate, @ContoUserId, @SrcAvatarId, @PartnerId, @ContactId, @ContactName, @PhoneNumber, @Body); "
                    + SelectColumns + "WHERE ([Id] = SCOPE_IDENTITY())";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // The row is found by @Original_Id, the key it was loaded or inserted with, and no
                // re-select follows the update.
                return "UPDATE [dbo].[Sms] SET [TypeId] = @TypeId, [DueDate] = @DueDate, [ContoUserId] = @ContoUserId, "
                    + "[SrcAvatarId] = @SrcAvatarId, [PartnerId] = @PartnerId, [ContactId] = @ContactId, [ContactName] = @ContactName, "
                    + "[PhoneNumber] = @PhoneNumber, [Body] = @Body WHERE ([Id] = @Original_Id)";
            }
        }

        public int Update(SmsSenderDataSet.SmsDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public partial class SmsRelationTableAdapter : Cobra.Db.TableAdapterBase
    {
        protected override string InsertSql
        {
            get
            {
                // The insert uses the same re-select as the Sms insert. SmsId is stored as it
                // stands, so it must already hold the message's database Id.
                return "INSERT INTO [dbo].[SmsRelation] ([SmsId], [RelatedId], [TableId]) VALUES (@SmsId, @RelatedId, @TableId); "
                    + "SELECT [Id], [SmsId], [RelatedId], [TableId] FROM [dbo].[SmsRelation] WHERE ([Id] = SCOPE_IDENTITY())";
            }
        }

        public int Update(SmsSenderDataSet.SmsRelationDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }
}
