/*
 * Lists the Id, Name and Subject of the e-mail templates that belong to one product, filled and
 * sorted by name through LorlaliaEmailTemplateTableAdapter. The template body is not loaded here.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of EmailTemplateBrowser: the e-mail templates of a product
    /// (LorlaliaEmailTemplate).
    /// </summary>
    public partial class EmailTemplateBrowserDataSet : DataSet
    {
        public EmailTemplateBrowserDataSet()
        {
            DataSetName = "EmailTemplateBrowserDataSet";
            Tables.Add(new LorlaliaEmailTemplateDataTable());
        }

        public LorlaliaEmailTemplateDataTable LorlaliaEmailTemplate
        {
            get { return (LorlaliaEmailTemplateDataTable)Tables["LorlaliaEmailTemplate"]; }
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
                // The Id primary key rejects duplicate template Ids and makes Rows.Find available.
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// This keeps Clone and Copy returning the typed table.
            /// </summary>
            protected override DataTable CreateInstance() { return new LorlaliaEmailTemplateDataTable(); }
        }
    }
}

namespace Lorlalia.Util.EmailTemplateBrowserDataSetTableAdapters
{
    public partial class LorlaliaEmailTemplateTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(EmailTemplateBrowserDataSet.LorlaliaEmailTemplateDataTable dataTable, int productId)
        {
            // Only rows whose ProductId equals productId are loaded; a product with no templates
            // leaves the table empty.
            return FillTable(dataTable,
                "SELECT [Id], [Name], [Subject] FROM [dbo].[LorlaliaEmailTemplate] "
                + "WHERE ([ProductId] = @ProductId) ORDER BY [Name]",
                Param("@ProductId", productId));
        }
    }
}
