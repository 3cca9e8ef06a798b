/*
 * Builds an in-memory Currency table with its column rules and an adapter holding all four
 * commands, then hands both to GridEditDialog, which shows and saves them. The Id property only
 * chooses the starting row.
 */
namespace Cobra.Conto.Standard
{
    using System.Data;
    using System.Windows.Forms;
    using Cobra.Conto.Admin;
    using Cobra.Conto.Data;

    /// <summary>Opens the currencies (dbo.Currency: Id, Name, IsActive) for editing, positioned on Id.</summary>
    public class CurrenciesFormHandler
    {
        /// <summary>The currency the list opens on (null: the first).</summary>
        public string Id { get; set; }

        /// <summary>Shows the currencies; OK when the changes were saved.</summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            DataTable table = new DataTable("Currency");
            // The three-letter code is the primary key and may not be null, so the DataTable
            // itself rejects a duplicate or missing code before anything is sent.
            DataColumn id = table.Columns.Add("Id", typeof(string));
            id.Caption = "Kód";
            id.MaxLength = 3;
            id.AllowDBNull = false;
            table.PrimaryKey = new DataColumn[] { id };
            table.Columns.Add("Name", typeof(string)).Caption = "Megnevezés";
            DataColumn active = table.Columns.Add("IsActive", typeof(bool));
            active.Caption = "Aktív";
            // New rows start active and may not hold a null flag.
            active.DefaultValue = true;
            active.AllowDBNull = false;
            // The update also sets Id and finds the row by its original Id, so a changed code
            // renames the currency in place.
            SqlTableAdapter adapter = new SqlTableAdapter(
                "SELECT [Id], [Name], [IsActive] FROM [dbo].[Currency] ORDER BY [Id]",
                "INSERT INTO [dbo].[Currency] ([Id], [Name], [IsActive]) VALUES (@Id, @Name, @IsActive)",
                "UPDATE [dbo].[Currency] SET [Id] = @Id, [Name] = @Name, [IsActive] = @IsActive WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[Currency] WHERE [Id] = @Original_Id");
            // The dialog is disposed after it closes, and its result is returned unchanged.
            using (GridEditDialog dialog = new GridEditDialog("Devizanemek", table, adapter))
            {
                dialog.CurrentKey = Id;
                return dialog.SafeShowDialog(owner);
            }
        }
    }
}
