/*
 * Defines the typed in-memory form of the mail queue: the Email table with typed row accessors,
 * the EmailStates values stored in its State column, and the adapter's SQL for [dbo].[Email].
 * Fill, FillById and FillDue load rows into an EmailDataTable, and Update writes inserted or
 * changed rows back through InsertSql and UpdateSql. SetState changes one mail's State, ErrorText
 * and SentDate directly by Id, without going through a loaded row. Rows created in memory carry
 * negative Ids until the insert's trailing SELECT returns the database's own Id.
 */
namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data;

    /// <summary>
    /// The mail queue ([dbo].[Email]): one row per mail that MailSender.Save queues and that
    /// EmailManager's scheduler sends. State: <see cref="EmailStates"/>.
    /// </summary>
    public partial class MailSenderDataSet : DataSet
    {
        /// <summary>
        /// Created and added to Tables in the constructor. A binding source with DataMember "Email"
        /// finds it by its table name.
        /// </summary>
        private EmailDataTable tableEmail;

        public MailSenderDataSet()
        {
            DataSetName = "MailSenderDataSet";
            tableEmail = new EmailDataTable();
            Tables.Add(tableEmail);
        }

        public EmailDataTable Email { get { return tableEmail; } }

        public partial class EmailDataTable : DataTable
        {
            public EmailDataTable() : base("Email")
            {
                DataColumn id = Columns.Add("Id", typeof(int));
                // A seed of -1 and a step of -1 give rows made in memory the Ids -1, -2, -3 and so
                // on. These cannot collide with the positive Ids loaded from the database; for
                // example, two new mails before Save get -1 and -2.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                Columns.Add("To", typeof(string));
                Columns.Add("FromName", typeof(string));
                Columns.Add("Subject", typeof(string));
                Columns.Add("Body", typeof(string));
                Columns.Add("MailAsHtml", typeof(bool));
                Columns.Add("DueDate", typeof(DateTime));
                Columns.Add("SrcAvatarId", typeof(int));
                Columns.Add("ContoUserId", typeof(int));
                Columns.Add("State", typeof(int));
                Columns.Add("ErrorText", typeof(string));
                Columns.Add("CreateDate", typeof(DateTime));
                Columns.Add("SentDate", typeof(DateTime));
                // The key makes Id unique in the table, so adding a second row with an Id already
                // present throws.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Casts the stored row. This works because NewRowFromBuilder below makes every row an
            /// EmailRow.
            /// </summary>
            public EmailRow this[int index] { get { return (EmailRow)Rows[index]; } }
            public EmailRow NewEmailRow() { return (EmailRow)NewRow(); }
            public void AddEmailRow(EmailRow row) { Rows.Add(row); }
            /// <summary>
            /// Without this override NewRow would build a plain DataRow, and the casts in the
            /// indexer and in NewEmailRow would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmailRow(builder); }
            protected override Type GetRowType() { return typeof(EmailRow); }
            /// <summary>
            /// Lets copies made through the base DataTable machinery come back as EmailDataTable
            /// rather than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new EmailDataTable(); }
        }

        public partial class EmailRow : DataRow
        {
            internal EmailRow(DataRowBuilder rb) : base(rb) { }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            /// <summary>
            /// Getters cast straight from the column, so reading a DBNull value throws
            /// InvalidCastException. Only FromName, Subject and Body have IsNull checks.
            /// </summary>
            public string To { get { return (string)this["To"]; } set { this["To"] = Value(value); } }
            public string FromName { get { return (string)this["FromName"]; } set { this["FromName"] = Value(value); } }
            public string Subject { get { return (string)this["Subject"]; } set { this["Subject"] = Value(value); } }
            public string Body { get { return (string)this["Body"]; } set { this["Body"] = Value(value); } }
            public bool MailAsHtml { get { return (bool)this["MailAsHtml"]; } set { this["MailAsHtml"] = value; } }
            public DateTime DueDate { get { return (DateTime)this["DueDate"]; } set { this["DueDate"] = value; } }
            public int SrcAvatarId { get { return (int)this["SrcAvatarId"]; } set { this["SrcAvatarId"] = value; } }
            public int ContoUserId { get { return (int)this["ContoUserId"]; } set { this["ContoUserId"] = value; } }
            public int State { get { return (int)this["State"]; } set { this["State"] = value; } }
            public DateTime CreateDate { get { return (DateTime)this["CreateDate"]; } set { this["CreateDate"] = value; } }

            public bool IsFromNameNull() { return IsNull("FromName"); }
            public bool IsSubjectNull() { return IsNull("Subject"); }
            public bool IsBodyNull() { return IsNull("Body"); }

            /// <summary>
            /// Stores DBNull for a null string, so the IsFromNameNull, IsSubjectNull and IsBodyNull
            /// checks report it as empty.
            /// </summary>
            private static object Value(string value)
            {
                return value == null ? (object)DBNull.Value : value;
            }
        }
    }

    /// <summary>The State of a queued mail.</summary>
    public enum EmailStates
    {
        /// <summary>
        /// Stored as plain ints in State. The browser shows 0 and 1 by name and treats every other
        /// value as failed.
        /// </summary>
        Queued = 0,
        Sent = 1,
        Failed = 2
    }
}

namespace Cobra.Conto.MailSender.MailSenderDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    public partial class EmailTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The trailing space lets callers append WHERE or ORDER BY straight onto this text.
        /// </summary>
        private const string SelectColumns =
            "SELECT [Id], [To], [FromName], [Subject], [Body], [MailAsHtml], [DueDate], [SrcAvatarId], [ContoUserId], " +
            "[State], [ErrorText], [CreateDate], [SentDate] FROM [dbo].[Email] ";

        protected override string InsertSql
        {
            get
            {
                // Id is left out because the database assigns it. The same batch then selects the
                // new row by SCOPE_IDENTITY, so the row's database Id and stored values come back.
                return "INSERT INTO [dbo].[Email] ([To], [FromName], [Subject], [Body], [MailAsHtml], [DueDate], [SrcAvatarId], " +
                    "[ContoUserId], [State], [ErrorText], [CreateDate], [SentDate]) VALUES (@To, @FromName, @Subject, @Body, " +
                    "@MailAsHtml, @DueDate, @SrcAvatarId, @ContoUserId, @State, @ErrorText, @CreateDate, @SentDate); " +
                    SelectColumns + "WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // Every column but Id is overwritten, and the row is matched on @Original_Id.
                return "UPDATE [dbo].[Email] SET [To] = @To, [FromName] = @FromName, [Subject] = @Subject, [Body] = @Body, " +
                    "[MailAsHtml] = @MailAsHtml, [DueDate] = @DueDate, [SrcAvatarId] = @SrcAvatarId, [ContoUserId] = @ContoUserId, " +
                    "[State] = @State, [ErrorText] = @ErrorText, [CreateDate] = @CreateDate, [SentDate] = @SentDate " +
                    "WHERE [Id] = @Original_Id";
            }
        }

        /// <summary>One mail by its Id.</summary>
        public int FillById(MailSenderDataSet.EmailDataTable table, int id)
        {
            return FillTable(table, SelectColumns + "WHERE [Id] = @Id", Param("@Id", id));
        }

        /// <summary>The queued mails whose due date has come, oldest first.</summary>
        public int FillDue(MailSenderDataSet.EmailDataTable table)
        {
            // The due check runs on the database server's clock (GETDATE), and ORDER BY [Id]
            // returns mails in the order they were inserted.
            return FillTable(table, SelectColumns + "WHERE [State] = @State AND [DueDate] <= GETDATE() ORDER BY [Id]",
                Param("@State", (int)EmailStates.Queued));
        }

        /// <summary>Every mail, newest first.</summary>
        public int Fill(MailSenderDataSet.EmailDataTable table)
        {
            return FillTable(table, SelectColumns + "ORDER BY [Id] DESC");
        }

        /// <summary>Marks a mail sent or failed, with the error text of a failure.</summary>
        public int SetState(int id, EmailStates state, string errorText)
        {
            // SentDate is set to the server's time for every state written here, failures
            // included.
            return ExecuteNonQuery("UPDATE [dbo].[Email] SET [State] = @State, [ErrorText] = @ErrorText, [SentDate] = GETDATE() WHERE [Id] = @Id",
                Param("@State", (int)state), Param("@ErrorText", errorText), Param("@Id", id));
        }

        public int Update(MailSenderDataSet.EmailDataTable table) { return UpdateTable(table); }
    }
}
