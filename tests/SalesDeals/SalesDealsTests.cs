/*
 * Drives the sales deal windows (numbering files, the deal dialog, the deal browser and the status
 * change) against a real SQL Server database, and checks both what the forms show and the rows
 * they leave behind. The constructor builds a fresh demo database for each test, runs the Sales
 * scripts and logs in. The tests then open real forms and call their private handlers by name,
 * while Answer replies to every window the code opens and records its text in sShown. MakeFile and
 * NewDeal build the numbering files and deals most tests start from by going through the same
 * dialogs a user would, so numbering and triggers run as in use. Sql reads results back with one
 * scalar query per check, so many assertions concatenate columns into one string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Conto.Partner;
using Cobra.Custom;
using Enterprise.Tests.Support;
using Sales.SalesForms;
using Xunit;

namespace Enterprise.Tests.SalesDeals
{
    /// <summary>
    /// Sales part 2 (D3-D5): deals in SalesBrowser and SalesDialog, status changes, numbering files.
    /// Each test gets its own demo database with the Sales tables the program creates at start.
    /// </summary>
    [Collection("sql")]
    public class SalesDealsTests
    {
        /// <summary>
        /// Counts the databases made so far in this process. xUnit builds a new instance per test,
        /// so each test gets the next name (SalesDeals1, SalesDeals2 and so on) and never sees
        /// another test's rows.
        /// </summary>
        private static int sDatabases;
        /// <summary>
        /// Holds what Answer recorded: the text of each message box or the title of each other
        /// window. It is static because Answer is passed as a static delegate, and the constructor
        /// clears it for each test.
        /// </summary>
        private static readonly List<string> sShown = new List<string>();

        public SalesDealsTests(SqlServerFixture fixture)
        {
            string name = "SalesDeals" + (++sDatabases);
            DemoDatabase.Create(fixture.Server, name);
            // Must come before the scripts, because Sql opens its connections from
            // ConnectionManager.ConnectionString, which follows Catalog.
            Cobra.Db.ConnectionManager.Catalog = name;
            // The scripts run in this order, each file sent as one command through Sql.
            foreach (string script in new[] { "CreateSalesTables", "AddAvatarToSales", "OnInsertSalesFile", "OnUpdateSalesFile", "CreateExtraDataTables" })
                Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlScripts", script + ".sql")));
            // Sets the current user; FillTodoOrEvent assigns to-dos to ContoUser.Id.
            Cobra.Conto.Login.ContoUser.Login("cobra", "cobra");
            sShown.Clear();
        }

        [Fact]
        public void NumberingFileIsMadeFromItsBrowser()
        {
            using (SalesFileBrowser browser = new SalesFileBrowser())
            using (new Dialogs(Answer))
            {
                Show(browser);
                // Answer fills the SalesFileDialog that the insert opens with Ajánlatok, AJ, 2024
                // and 3 digits, then presses its OK.
                DemoDatabase.Invoke(browser, "Browser_RecInsertCommand", browser, EventArgs.Empty);
                Assert.Equal(1, F<DataGridView>(browser, "Browser").Rows.Count);
            }
            // CurrentCounter is the next number to give out: a new file starts at 1, and after two
            // deals it is 3, as the deal test below checks.
            Assert.Equal("Ajánlatok AJ 2024 3 1", Sql("SELECT Name + ' ' + VoucherSign + ' ' + YearNum + ' ' + CAST(Digits AS nvarchar(5)) + ' ' + CAST(CurrentCounter AS nvarchar(5)) FROM SalesFile"));
        }

        [Theory]
        [InlineData("AJ", 4, "AJ --> már létező előtag")]
        [InlineData("UJ", 2, "Sorszámjegyek számának minimum 3-nak kell lenni")]
        public void NumberingFileRefusesDuplicatePrefixAndFewDigits(string prefix, int digits, string message)
        {
            // The existing AJ file makes the first case a duplicate prefix; the second case has a
            // fresh prefix but only 2 digits.
            MakeFile("Ajánlatok", "AJ", false);
            using (SalesFileDialog dialog = new SalesFileDialog(0))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                FillFile(dialog, "Másik", prefix, "2025", digits);
                // A refused save leaves the dialog open, and the only SalesFile row stays the one
                // MakeFile made.
                Assert.True(dialog.Visible);
                Assert.Contains(message, string.Join("\n", sShown));
            }
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM SalesFile"));
        }

        [Fact]
        public void RetypedDigitsAreShownAndSaved()
        {
            using (SalesFileDialog dialog = new SalesFileDialog(0))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                Enter<TextBox>(dialog, "nameTextBox", c => c.Text = "Ajánlatok");
                Enter<TextBox>(dialog, "voucherSignTextBox", c => c.Text = "AJ");
                Enter<TextBox>(dialog, "yearNumTextBox", c => c.Text = "2024");
                NumericUpDown digits = F<NumericUpDown>(dialog, "digitsIntegerEdit");
                // Selecting everything before typing makes each keystroke replace the value, so
                // the field goes to 2 and then 5, and the last one must win.
                foreach (string typed in new[] { "2", "5" })
                {
                    digits.Select(0, digits.Text.Length);
                    Dialogs.Type(digits, typed, true);
                }
                // Five digits with counter 1 give 00001 in the sample.
                Assert.Equal("AJ-00001/2024", F<Control>(dialog, "mintaTextLabel").Text);
                Ok(dialog);
            }
            Assert.Equal(5, Sql("SELECT Digits FROM SalesFile"));
        }

        [Fact]
        public void NewDealGetsItsFilesNextNumberAndKeepsTodoEventAttachmentAndExtraData()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            // Adds a single extra-data field, so the extra-data control later holds exactly one
            // TextEdit and Single finds it.
            Sql("INSERT INTO ExtraData (Name, ProductType, OrdinalNumber, DataType) VALUES (N'Forrás', 19, 0, 3)");
            NewDeal(file, "Első");
            int deal = NewDeal(file, "Második");
            // The first deal took 001 and this one 002, padded to the file's 3 digits and followed
            // by the year; the counter has moved from 1 to 3.
            Assert.Equal("AJ-002/2024 3", Sql("SELECT s.VoucherNum + ' ' + CAST(f.CurrentCounter AS nvarchar(5)) FROM Sales s JOIN SalesFile f ON f.Id = s.SalesFileId WHERE s.Id = " + deal));

            string attachment = Path.Combine(Path.GetTempPath(), "ajanlat.txt");
            File.WriteAllText(attachment, "ajánlat");
            using (SalesDialog dialog = new SalesDialog(deal, file))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                // Answer fills the to-do dialog (Teendő) and then the event dialog (Hívás) that
                // these open, and saves each.
                DemoDatabase.Invoke(dialog, "todoBrowser_RecInsertCommand", dialog, EventArgs.Empty);
                DemoDatabase.Invoke(dialog, "eventBrowser_RecInsertCommand", dialog, EventArgs.Empty);
                // The file name is stored without its extension, which is why the query below
                // expects ajanlat.
                DemoDatabase.Invoke(F<Cobra.Conto.Link.AttachmentsControl>(dialog, "attachmentsControl"), "AddFile", attachment);
                Dialogs.AllControls(F<Control>(dialog, "extraDataControl")).OfType<TextEdit>().Single().Text = "Ajánlás";
                Assert.Equal(1, F<DataGridView>(dialog, "todoBrowser").Rows.Count);
                Assert.Equal(1, F<DataGridView>(dialog, "eventBrowser").Rows.Count);
                Ok(dialog);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // One scalar built from four subqueries joined by '|'. Under SQL Server's default null
            // concatenation, a missing to-do, event, attachment or extra value makes the whole
            // result NULL and fails the comparison.
            Assert.Equal("Teendő|Hívás|ajanlat|Ajánlás", Sql("SELECT (SELECT Name FROM SalesTodo WHERE SalesId = s.Id) + '|' + (SELECT Name FROM SalesEvent WHERE SalesId = s.Id) + '|' + " +
                "(SELECT f.Name FROM Attachment a JOIN FileStore f ON f.Id = a.ToFileStoreId WHERE a.FromAvatarId = s.AvatarId) + '|' + " +
                "(SELECT Value FROM ExtraDataSourceData WHERE SrcAvatarId = s.AvatarId) FROM Sales s WHERE s.Id = " + deal));
        }

        [Fact]
        public void OpenedDealShowsItsFieldsAndClosesWithoutAsking()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            int deal = NewDeal(file, "Tárgy");
            using (SalesDialog dialog = new SalesDialog(deal, file))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                Assert.Equal("Tárgy", F<TextBox>(dialog, "subjectTextBox").Text);
                Assert.Equal("Acme", F<PartnerEdit>(dialog, "PartnerEdit").Text);
                Assert.Equal("Személyes", F<CComboBox>(dialog, "intiatedCombo").Text);
                // NewDeal sets no date, so the deal keeps the dialog's default of today.
                Assert.Equal(DateTime.Today, F<DateEdit>(dialog, "dateEdit").Value);
                Assert.Equal("AJ-001/2024", F<Label>(dialog, "referTextLabel").Text);
                // Nothing was changed, so closing must not record any message box.
                dialog.Close();
                Assert.Empty(sShown);
            }
        }

        [Fact]
        public void BrowserFiltersByFilePartnerAndStatus()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            int other = MakeFile("Szerződések", "SZ", false);
            NewDeal(file, "Egy");
            int moved = NewDeal(file, "Kettő");
            NewDeal(other, "Három");
            // Moves the second deal to status 1 and to a new partner, Béta, so the file, status
            // and partner filters each pick a different set.
            Sql("INSERT INTO Partner (Name) VALUES ('Béta'); UPDATE Sales SET StatusId = 1, PartnerId = SCOPE_IDENTITY() WHERE Id = " + moved);
            using (SalesBrowser browser = new SalesBrowser(false))
            using (new Dialogs(Answer))
            {
                Show(browser);
                F<CComboBox>(browser, "fileCombo").SelectedValue = file;
                // Refill sorts the subjects, so the expected strings do not depend on grid order.
                Assert.Equal("Egy Kettő", Refill(browser));
                F<RadioButton>(browser, "selectedRadioBtn").Checked = true;
                F<CComboBox>(browser, "statusCombo").SelectedValue = 0;
                // Status 0 leaves out Kettő, whose status is now 1.
                Assert.Equal("Egy", Refill(browser));
                F<RadioButton>(browser, "AllRadioBtn").Checked = true;
                // Back to all statuses; only Kettő belongs to Béta.
                F<PartnerEdit>(browser, "PartnerEdit").PartnerId = Convert.ToInt32(Sql("SELECT Id FROM Partner WHERE Name = 'Béta'"));
                Assert.Equal("Kettő", Refill(browser));
                // Partner 0 clears that filter, so only the file decides, and the other file holds
                // Három alone.
                F<PartnerEdit>(browser, "PartnerEdit").PartnerId = 0;
                F<CComboBox>(browser, "fileCombo").SelectedValue = other;
                Assert.Equal("Három", Refill(browser));
                // InitiatedId 2, set by NewDeal, is shown as Személyes.
                Assert.Equal("Személyes", F<DataGridView>(browser, "Browser").Rows[0].Cells["initiatedIdColumn"].FormattedValue);
            }
        }

        [Fact]
        public void BrowserDeletesADealWithItsTodos()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            int deal = NewDeal(file, "Törlendő");
            NewDeal(file, "Marad");
            // A to-do tied to the deal that will be deleted; the final query checks that it goes
            // with the deal.
            Sql("INSERT INTO SalesTodo (SalesId, UserId, Name, Date, Deadline, Note) VALUES (" + deal + ", 1, 'x', GETDATE(), GETDATE(), 'n')");
            using (SalesBrowser browser = new SalesBrowser(false))
            using (new Dialogs(Answer))
            {
                Show(browser);
                DataGridView grid = F<DataGridView>(browser, "Browser");
                // Finds the row by subject rather than by position, and selects it as a click on
                // its row header would.
                Dialogs.ClickRowHeader(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => "Törlendő".Equals(r.Cells["subjectColumn"].Value)).Index);
                // Answer replies Yes to the confirmation this asks.
                DemoDatabase.Invoke(browser, "Browser_RecDeleteCommand", browser, EventArgs.Empty);
                Assert.Equal(1, grid.Rows.Count);
            }
            Assert.Equal("Marad 0", Sql("SELECT Subject + ' ' + CAST((SELECT COUNT(*) FROM SalesTodo) AS nvarchar(5)) FROM Sales"));
        }

        [Fact]
        public void DemoLimitRefusesTheEleventhDeal()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            // Ten deals reach the demo limit that the eleventh insert hits.
            for (int i = 1; i <= 10; i++)
                NewDeal(file, "Ügylet " + i);
            using (SalesBrowser browser = new SalesBrowser(false))
            using (new Dialogs(Answer))
            {
                Show(browser);
                DemoDatabase.Invoke(browser, "Browser_RecInsertCommand", browser, EventArgs.Empty);
                Assert.Contains("Demó módban több tétel nem rögzíthető", string.Join("\n", sShown));
                // The refusal comes before the deal window opens, so no window whose title starts
                // with Értékesítési adat was recorded.
                Assert.DoesNotContain(sShown, s => s.StartsWith("Értékesítési adat"));
            }
            Assert.Equal(10, Sql("SELECT COUNT(*) FROM Sales"));
        }

        [Fact]
        public void StatusMovesForwardWithAnEventBackOneStepAndPastEngagedIntoAFile()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            int archive = MakeFile("Lezártak", "LZ", true);
            int deal = NewDeal(file, "Státusz");
            // Answer fills the event dialog this opens, so the status goes to 1 with a Hívás
            // event.
            ChangeStatus(deal, "connectionRadioButton");
            Assert.Equal("1 Hívás", Sql("SELECT CAST(s.StatusId AS nvarchar(5)) + ' ' + e.Name FROM Sales s JOIN SalesEvent e ON e.SalesId = s.Id WHERE s.Id = " + deal));
            ChangeStatus(deal, "statusBackCheckBox");
            Assert.Equal(0, Sql("SELECT StatusId FROM Sales WHERE Id = " + deal));
            // ChangeStatus returns every message of the test so far; this one is the refusal of a
            // second step back, and the status stays 0.
            Assert.Contains("Már visszaállított státusz", ChangeStatus(deal, "statusBackCheckBox"));
            Assert.Equal(0, Sql("SELECT StatusId FROM Sales WHERE Id = " + deal));
            // Sets status 3 directly so the closing step can be tried without going through the
            // steps in between.
            Sql("UPDATE Sales SET StatusId = 3 WHERE Id = " + deal);
            // Answer presses OK in the file selection, taking the row it offers, and the deal
            // moves to the archive file with status 4.
            ChangeStatus(deal, "closedRadioButton");
            Assert.Equal("4 " + archive, Sql("SELECT CAST(StatusId AS nvarchar(5)) + ' ' + CAST(SalesFileId AS nvarchar(5)) FROM Sales WHERE Id = " + deal));
            // Three history rows: forward to 1, back to 0, and the close. The refused step back
            // and the direct UPDATE add none.
            Assert.Equal(3, Sql("SELECT COUNT(*) FROM SalesStatus WHERE SalesId = " + deal));
        }

        [Fact]
        public void EventLogShowsTheDealsEvents()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            int deal = NewDeal(file, "Napló");
            ChangeStatus(deal, "connectionRadioButton");
            string events = null;
            using (SalesBrowser browser = new SalesBrowser(false))
            using (new Dialogs(f => { events = string.Join(" ", Dialogs.AllControls(f).Select(c => c.Text)); f.DialogResult = DialogResult.OK; return true; }))
            {
                Show(browser);
                DemoDatabase.Invoke(browser, "eventLogBtn_Click", browser, EventArgs.Empty);
            }
            Assert.Contains("Hívás", events);
        }

        [Fact]
        public void BrowserListsTheFirstFilesDealsAtOpen()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            // A second file exists, so the single row shown proves the browser starts on the first
            // file rather than on all deals.
            MakeFile("Szerződések", "SZ", false);
            NewDeal(file, "Első");
            using (SalesBrowser browser = new SalesBrowser(false))
            using (new Dialogs(Answer))
            {
                Show(browser);
                Assert.Equal(1, F<DataGridView>(browser, "Browser").Rows.Count);
            }
        }

        [Fact]
        public void TypedPartnerNameIsSaved()
        {
            int file = MakeFile("Ajánlatok", "AJ", false);
            Sql("INSERT INTO Partner (Name) VALUES ('Alfa'); INSERT INTO Partner (Name) VALUES ('Béta')");
            using (SalesDialog dialog = new SalesDialog(0, file))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                Enter<TextBox>(dialog, "subjectTextBox", c => c.Text = "Gépelt");
                Enter<CComboBox>(dialog, "intiatedCombo", c => c.SelectedValue = 2);
                PartnerEdit partner = F<PartnerEdit>(dialog, "PartnerEdit");
                // Gamma matches no partner, so the save that follows is refused with the not-null
                // message and the dialog stays open.
                Dialogs.Type(partner, "Gamma", true);
                Ok(dialog);
                Assert.Contains(Cobra.Base.CMessageBox.MsgErrNotNull, sShown);
                partner.Text = string.Empty;
                // Types Alf while the list holds Alfa and Béta; the partner saved is Alfa.
                Dialogs.Type(partner, "Alf", true);
                Ok(dialog);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("Alfa", Sql("SELECT p.Name FROM Sales s JOIN Partner p ON p.Id = s.PartnerId"));
        }

        /// <summary>Opens the status change of the deal as SalesBrowser does, ticks one box and saves, answering the event and file dialogs.</summary>
        private static string ChangeStatus(int deal, string box)
        {
            // Status and file are read back from the database and passed to the form as the
            // browser passes them.
            int status = Convert.ToInt32(Sql("SELECT StatusId FROM Sales WHERE Id = " + deal));
            int file = Convert.ToInt32(Sql("SELECT SalesFileId FROM Sales WHERE Id = " + deal));
            using (StatusChangeForm form = new StatusChangeForm(deal, status, file))
            using (new Dialogs(Answer))
            {
                Show(form);
                ButtonBase button = F<ButtonBase>(form, box);
                // Status-back is a check box and the status choices are radio buttons; any other
                // control type would throw on the cast.
                if (button is CheckBox)
                    ((CheckBox)button).Checked = true;
                else
                    ((RadioButton)button).Checked = true;
                Ok(form);
                // sShown is not cleared here, so the result also holds earlier messages of the
                // test.
                return string.Join("\n", sShown);
            }
        }

        /// <summary>
        /// Answers the windows the code opens: fills the numbering file, to-do and event dialogs and
        /// saves them, takes the first file offered, answers Yes / OK to message boxes; records what each said.
        /// </summary>
        private static bool Answer(Form form)
        {
            // Message boxes keep their text in a private msgbox_text field. Other windows have no
            // such field, so their title is recorded instead.
            System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            sShown.Add(text != null ? (string)text.GetValue(form) : form.Text);
            // Dialogs are filled after the timer's tick returns, so the boxes they may show get answered too.
            if (form is SalesFileDialog)
                form.BeginInvoke(new Action(() => FillFile(form, "Ajánlatok", "AJ", "2024", 3)));
            else if (form is TodoDialog || form is EventDialog)
                form.BeginInvoke(new Action(() => FillTodoOrEvent(form)));
            else if (form is SelectFileBrowser)
                form.BeginInvoke(new Action(() => Ok(form)));
            else
                form.DialogResult = DialogResult.Yes;
            return true;
        }

        private static void FillTodoOrEvent(Form form)
        {
            if (form is TodoDialog)
            {
                // The to-do gets a deadline three days ahead and the logged-in user; an event
                // takes the first category.
                Enter<TextEdit>(form, "NameTextBox", c => c.Value = "Teendő");
                Enter<TextBox>(form, "noteTextBox", c => c.Text = "Visszahívni");
                Enter<DateEdit>(form, "ToDateEdit", c => c.Value = DateTime.Today.AddDays(3));
                Enter<CComboBox>(form, "UserFileCombo", c => c.SelectedValue = Cobra.Conto.Login.ContoUser.Id);
            }
            else
            {
                Enter<TextBox>(form, "nameTextBox", c => c.Text = "Hívás");
                Enter<CComboBox>(form, "categoryCombo", c => c.SelectedIndex = 0);
            }
            Ok(form);
        }

        private static void FillFile(Form form, string name, string prefix, string year, int digits)
        {
            // Every field goes through Enter, so its binding writes the value before OK is
            // pressed.
            Enter<TextBox>(form, "nameTextBox", c => c.Text = name);
            Enter<TextBox>(form, "voucherSignTextBox", c => c.Text = prefix);
            Enter<TextBox>(form, "yearNumTextBox", c => c.Text = year);
            Enter<NumericUpDown>(form, "digitsIntegerEdit", c => c.Value = digits);
            Ok(form);
        }

        private static int MakeFile(string name, string prefix, bool archive)
        {
            // No Dialogs here, because the file dialog is expected to save without asking
            // anything.
            using (SalesFileDialog dialog = new SalesFileDialog(0))
            {
                Show(dialog);
                Enter<CheckBox>(dialog, "isArchiveCheckBox", c => c.Checked = archive);
                FillFile(dialog, name, prefix, "2024", 3);
                // Id is read after OK has saved the new file.
                return dialog.Id;
            }
        }

        /// <summary>Enters a deal through SalesDialog, as SalesBrowser's insert opens it, with partner Acme.</summary>
        private static int NewDeal(int file, string subject)
        {
            // COUNT comes back as a boxed int, so Equals(0) holds only when Acme is missing, and
            // each database gets one Acme however many deals are made.
            if (Sql("SELECT COUNT(*) FROM Partner WHERE Name = 'Acme'").Equals(0))
                Sql("INSERT INTO Partner (Name) VALUES ('Acme')");
            using (SalesDialog dialog = new SalesDialog(0, file))
            using (new Dialogs(Answer))
            {
                Show(dialog);
                Enter<TextBox>(dialog, "subjectTextBox", c => c.Text = subject);
                Enter<PartnerEdit>(dialog, "PartnerEdit", c => c.PartnerId = Convert.ToInt32(Sql("SELECT Id FROM Partner WHERE Name = 'Acme'")));
                // Initiated 2 is shown as Személyes, as the opening test checks.
                Enter<CComboBox>(dialog, "intiatedCombo", c => c.SelectedValue = 2);
                Ok(dialog);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                return dialog.Id;
            }
        }

        private static string Refill(SalesBrowser browser)
        {
            DemoDatabase.Invoke(browser, "Refill");
            // Subjects are sorted so callers can compare against a fixed string.
            return string.Join(" ", F<DataGridView>(browser, "Browser").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["subjectColumn"].Value).OrderBy(s => s));
        }

        private static void Show(Form form)
        {
            form.Show();
            // Lets the form's load and queued messages run before the test reads its controls.
            Application.DoEvents();
        }

        private static void Ok(Form form)
        {
            F<Button>(form, "OkBtn").PerformClick();
            // Runs what the click queued, including the BeginInvoke calls Answer makes for nested
            // dialogs.
            Application.DoEvents();
        }

        /// <summary>Sets a field as a user does and leaves it: its bindings write the value, as on Validating.</summary>
        private static void Enter<T>(Form form, string name, Action<T> set) where T : Control
        {
            T control = F<T>(form, name);
            set(control);
            // A control with no bindings simply keeps the value that was set.
            foreach (Binding binding in control.DataBindings)
                binding.WriteValue();
        }

        private static T F<T>(object target, string name)
        {
            return DemoDatabase.Field<T>(target, name);
        }

        private static object Sql(string sql)
        {
            using (SqlConnection connection = new SqlConnection(Cobra.Db.ConnectionManager.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                // Returns the first column of the first row, or null when the statement returns no
                // result set.
                return command.ExecuteScalar();
            }
        }
    }
}
