/*
 * Builds an editable table of channel names, pairs it with the SQL that reads, inserts, updates
 * and deletes dbo.Channel rows, and hands both to a GridEditDialog, returning whatever result that
 * dialog gives.
 */
namespace Cobra.Conto.Firm
{
    using System.Data;
    using System.Windows.Forms;
    using Cobra.Conto.Admin;
    using Cobra.Conto.Data;

    /// <summary>Opens the contact channels (dbo.Channel: Id, Name; e.g. e-mail, phone) for editing.</summary>
    public class ChannelsFormHandler
    {
        /// <summary>Shows the channels; OK when the changes were saved.</summary>
        public DialogResult ShowDialog()
        {
            DataTable table = SqlTableAdapter.NewIdentityTable("Channel");
            DataColumn name = table.Columns.Add("Name", typeof(string));
            name.Caption = "Csatorna";
            // Name may not be null, and new rows start with an empty string instead, so a row
            // added without input still satisfies the column.
            name.AllowDBNull = false;
            name.DefaultValue = string.Empty;
            // The insert text reads the inserted row back through SCOPE_IDENTITY, returning it
            // with its generated Id; update and delete match rows on @Original_Id.
            SqlTableAdapter adapter = new SqlTableAdapter(
                "SELECT [Id], [Name] FROM [dbo].[Channel] ORDER BY [Id]",
                "INSERT INTO [dbo].[Channel] ([Name]) VALUES (@Name); SELECT [Id], [Name] FROM [dbo].[Channel] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[Channel] SET [Name] = @Name WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[Channel] WHERE [Id] = @Original_Id");
            using (GridEditDialog dialog = new GridEditDialog("Kapcsolattartási csatornák", table, adapter))
                return dialog.SafeShowDialog();
        }
    }
}
