/*
 * Loads the read-only data for sending one e-mail to many partners: the categories to pick from,
 * the partners' contact values on one channel narrowed by category, and one product's e-mail
 * templates. Each adapter's Fill runs a parameterized SELECT, and none of the adapters has insert,
 * update or delete SQL, so nothing is saved back. The tables are independent, with no relation
 * between them; all filtering happens in the SQL.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of GroupedEmailSending: partner categories (Category), the partners'
    /// contacts on one channel (PartnerChannel) and the e-mail templates of a product
    /// (LorlaliaEmailTemplate).
    /// </summary>
    public partial class GroupedEmailSendingDataSet : DataSet
    {
        public GroupedEmailSendingDataSet()
        {
            DataSetName = "GroupedEmailSendingDataSet";
            Tables.Add(new CategoryDataTable());
            Tables.Add(new PartnerChannelDataTable());
            Tables.Add(new LorlaliaEmailTemplateDataTable());
        }

        public CategoryDataTable Category
        {
            get { return (CategoryDataTable)Tables["Category"]; }
        }

        public PartnerChannelDataTable PartnerChannel
        {
            get { return (PartnerChannelDataTable)Tables["PartnerChannel"]; }
        }

        public LorlaliaEmailTemplateDataTable LorlaliaEmailTemplate
        {
            get { return (LorlaliaEmailTemplateDataTable)Tables["LorlaliaEmailTemplate"]; }
        }

        public partial class CategoryDataTable : DataTable
        {
            public CategoryDataTable()
            {
                TableName = "Category";
                DataColumn id = Columns.Add("Id", typeof(int));
                // Ids come only from the database; none of these tables auto-increments.
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new CategoryDataTable(); }
        }

        public partial class PartnerChannelDataTable : DataTable
        {
            public PartnerChannelDataTable()
            {
                TableName = "PartnerChannel";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // The key is the PartnerChannel row Id, not PartnerId, so a partner with two
                // contacts on the channel gives two rows.
                Columns.Add("PartnerId", typeof(int));
                Columns.Add("PartnerName", typeof(string));
                Columns.Add("ChannelValue", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// These overrides make the table's rows PartnerChannelRow, so the typed PartnerName
            /// and ChannelValue getters work on filled rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PartnerChannelRow(builder); }
            protected override Type GetRowType() { return typeof(PartnerChannelRow); }
            protected override DataTable CreateInstance() { return new PartnerChannelDataTable(); }
        }

        public partial class PartnerChannelRow : DataRow
        {
            internal PartnerChannelRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Both columns allow DBNull, and the getters cast directly, so read them only when the
            /// column holds a value.
            /// </summary>
            public string PartnerName { get { return (string)this["PartnerName"]; } set { this["PartnerName"] = value; } }
            public string ChannelValue { get { return (string)this["ChannelValue"]; } set { this["ChannelValue"] = value; } }
        }

        public partial class LorlaliaEmailTemplateDataTable : DataTable
        {
            public LorlaliaEmailTemplateDataTable()
            {
                TableName = "LorlaliaEmailTemplate";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("Subject", typeof(string));
                Columns.Add("BodyHtml", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Rows.Find searches by the primary key Id and gives null when no loaded template has
            /// that Id; the cast passes the null through.
            /// </summary>
            public LorlaliaEmailTemplateRow FindById(int id) { return (LorlaliaEmailTemplateRow)Rows.Find(id); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LorlaliaEmailTemplateRow(builder); }
            protected override Type GetRowType() { return typeof(LorlaliaEmailTemplateRow); }
            protected override DataTable CreateInstance() { return new LorlaliaEmailTemplateDataTable(); }
        }

        public partial class LorlaliaEmailTemplateRow : DataRow
        {
            internal LorlaliaEmailTemplateRow(DataRowBuilder rb) : base(rb) { }

            public string Subject { get { return (string)this["Subject"]; } set { this["Subject"] = value; } }
            public string BodyHtml { get { return (string)this["BodyHtml"]; } set { this["BodyHtml"] = value; } }
        }
    }
}

namespace Lorlalia.Util.GroupedEmailSendingDataSetTableAdapters
{
    public partial class CategoryTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>The categories of one table type (GroupedEmailSending asks for 97, the partners').</summary>
        public int Fill(GroupedEmailSendingDataSet.CategoryDataTable dataTable, int tableType)
        {
            // Returns only the categories whose TableType equals the argument, in Name order.
            return FillTable(dataTable,
                "SELECT [Id], [Name] FROM [dbo].[Category] WHERE ([TableType] = @TableType) ORDER BY [Name]",
                Param("@TableType", tableType));
        }
    }

    public partial class PartnerChannelTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>The partners' contacts on channelId; categoryId 0 gives every partner.</summary>
        public int Fill(GroupedEmailSendingDataSet.PartnerChannelDataTable dataTable, int categoryId, int channelId)
        {
            // With categoryId 5, only partners whose CategoryId is 5 pass the second test. The
            // INNER JOIN drops contacts whose PartnerId has no Partner row, and rows come back in
            // partner name order.
            return FillTable(dataTable,
                "SELECT pc.[Id], pc.[PartnerId], p.[Name] AS [PartnerName], pc.[ChannelValue] "
                + "FROM [dbo].[PartnerChannel] pc INNER JOIN [dbo].[Partner] p ON p.[Id] = pc.[PartnerId] "
                + "WHERE (pc.[ChannelId] = @ChannelId) AND ((@CategoryId = 0) OR (p.[CategoryId] = @CategoryId)) "
                + "ORDER BY p.[Name]",
                Param("@CategoryId", categoryId), Param("@ChannelId", channelId));
        }
    }

    public partial class LorlaliaEmailTemplateTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(GroupedEmailSendingDataSet.LorlaliaEmailTemplateDataTable dataTable, int productId)
        {
            // Loads only the given product's templates, in Name order; FindById then picks one of
            // these loaded rows by Id.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [Subject], [BodyHtml] FROM [dbo].[LorlaliaEmailTemplate] "
                + "WHERE ([ProductId] = @ProductId) ORDER BY [Name]",
                Param("@ProductId", productId));
        }
    }
}
