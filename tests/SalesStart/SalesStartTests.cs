/*
 * Drives the Sales main frame through its start, to-do panel, settings, extra data, password, help
 * and close paths, each test against its own demo database. The constructor creates and selects
 * that database and supplies a SqlScripts folder beside the executable when none is there; Dispose
 * removes only what the test created. A test first calls Answering, which installs a Dialogs
 * handler: it fills login dialogs from a password queue, passes the listed forms to mFill and
 * answers other boxes with Yes. Start then shows the frame and pumps messages until start-up ends.
 * Handlers and fields are reached by name through Click and F, and Sql checks the database
 * directly. mFill must be set before the click that opens its dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Login;
using Cobra.Custom;
using Cobra.Db;
using Enterprise.Tests.Support;
using Sales;
using Sales.SalesForms;
using Xunit;

namespace Enterprise.Tests.SalesStart
{
    /// <summary>
    /// Sales part 1 (D1, D2, D9-D11): SalesFrame's start, to-do panel, settings, help and close.
    /// Each test gets a fresh demo database, so SalesFrame's start makes the Sales tables itself.
    /// </summary>
    [Collection("sql")]
    public class SalesStartTests : IDisposable
    {
        /// <summary>
        /// Counts constructed instances so each test's database gets a new name, such as
        /// SalesStart1 and then SalesStart2.
        /// </summary>
        private static int sDatabases;
        // The program's folder as the code finds it (the runner's), where its SqlScripts are looked for.
        private readonly string mExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Only directories that MakeDir itself created, so Dispose never deletes a folder that
        /// existed before the test.
        /// </summary>
        private readonly List<string> mMadeDirs = new List<string>();
        /// <summary>
        /// Set only by the help-menu test; Dispose deletes the file when it is set.
        /// </summary>
        private string mDocument;
        /// <summary>
        /// Filled by Answering and drained one entry per login dialog, so consecutive logins within
        /// a test see the passwords in order.
        /// </summary>
        private readonly Queue<string> mPasswords = new Queue<string>();
        /// <summary>
        /// Applied by the Answering handler to the dialog kinds it lists, and only while non-null.
        /// </summary>
        private Action<Form> mFill;

        public SalesStartTests(SqlServerFixture fixture)
        {
            string name = "SalesStart" + (++sDatabases);
            DemoDatabase.Create(fixture.Server, name);
            // Every later connection, both the frame's and Sql's, goes to the new catalog.
            ConnectionManager.Catalog = name;
            string scripts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlScripts");
            // The scripts are copied only when the folder is missing. The first MakeDir call
            // creates the folder and records it; later calls just return the path.
            if (!Directory.Exists(Path.Combine(mExeDir, "SqlScripts")))
                foreach (string script in Directory.GetFiles(scripts))
                    File.Copy(script, Path.Combine(MakeDir("SqlScripts"), Path.GetFileName(script)));
        }

        public void Dispose()
        {
            // The deletion is recursive, so copied scripts and the written document go with their
            // folders.
            foreach (string dir in mMadeDirs)
                Directory.Delete(dir, true);
            if (mDocument != null)
                File.Delete(mDocument);
        }

        private string MakeDir(string name)
        {
            // Returns the path whether or not it already existed; only a newly created directory
            // is recorded.
            string dir = Path.Combine(mExeDir, name);
            if (!Directory.Exists(dir))
                mMadeDirs.Add(Directory.CreateDirectory(dir).FullName);
            return dir;
        }

        [Fact]
        public void StartLogsInMakesTablesWarnsOfDemoAndFillsStatusLine()
        {
            // A fresh demo database has none of the three Sales tables; the frame's start must
            // create them.
            Assert.Equal(0, Sql("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME IN ('Sales', 'Sms', 'ExtraData')"));
            // The first login with "rossz" fails and the second with "cobra" succeeds.
            using (Dialogs boxes = Answering("rossz", "cobra"))
            using (SalesFrame frame = Start())
            {
                // Box strips the caption, so box 1 is the failed-login message and box 3 the
                // demo-mode notice, out of four boxes in all.
                Assert.StartsWith("Incorrect username or password", Box(boxes, 1));
                Assert.StartsWith("Hibás, hiányzó vagy lejárt licenszfájl miatt a program demó módban fut!", Box(boxes, 3));
                Assert.Equal(4, boxes.Shown.Count);
                Assert.Equal(3, Sql("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME IN ('Sales', 'Sms', 'ExtraData')"));
                Assert.Equal("127.0.0.1," + ConnectionManager.Server.Split(',')[1] + " / " + ConnectionManager.Catalog + "|Cobra|.NET verzió: 4.5.1",
                    string.Join("|", frame.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text)));
                Assert.Equal(ContoUser.Id, F<ComboBox>(frame, "userCombo").SelectedValue);
            }
        }

        [Fact]
        public void ThirdWrongPasswordLocksTheUserAndAbortsTheStart()
        {
            using (Dialogs boxes = Answering("a", "b", "c"))
            using (SalesFrame frame = Start())
            {
                // With three wrong passwords the frame disposes itself during start, and Start's
                // loop stops on IsDisposed.
                Assert.True(frame.IsDisposed);
                Assert.Equal(DialogResult.Abort, frame.Tag);
                Assert.StartsWith("An user runs out of the allowable login attempt count.", Box(boxes, 5));
            }
            // Even the right password now gives 3, where a successful login gives 0.
            Assert.Equal(3, ContoUser.Login("cobra", "cobra"));
        }

        [Fact]
        public void TodoPanelListsTheUsersTodosUpToTheDateAndClosesThemThreeWays()
        {
            using (Dialogs boxes = Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                int deal = Deal();
                int other = Convert.ToInt32(Sql("INSERT INTO ContoUser (LoginName, FullName, State, LoginFails) VALUES ('masik', N'Másik', 0, 0); SELECT SCOPE_IDENTITY()"));
                // Deadlines fall at 10:00 on today, one day ago, two days ago and five days ahead;
                // a fifth to-do belongs to the other user.
                Todo(deal, ContoUser.Id, "Hívás", 0);
                Todo(deal, ContoUser.Id, "Ajánlat", -1);
                Todo(deal, ContoUser.Id, "Levél", -2);
                Todo(deal, ContoUser.Id, "Később", 5);
                Todo(deal, other, "Másé", 0);
                // Only this user's to-dos due on or before the date are listed, earliest deadline
                // first. Később (five days ahead) and the other user's to-do are left out.
                Assert.Equal("Levél|Ajánlat|Hívás", Refresh(frame, DateTime.Today));
                Assert.Equal("Levél|Ajánlat", Refresh(frame, DateTime.Today.AddDays(-1)));

                // plainly (Yes to the question), with an event, with a new deadline after the date
                Select(frame, "Levél");
                // Closes Levél; the confirmation box gets the handler's default Yes.
                Click(frame, "closeBtn_Click");
                Assert.Equal("Ajánlat", Refresh(frame, DateTime.Today.AddDays(-1)));
                mFill = f => { F<TextBox>(f, "nameTextBox").Text = "Megbeszélés"; Pick(F<CComboBox>(f, "categoryCombo"), 1); Ok(f); };
                Select(frame, "Ajánlat");
                ClickCurrentCell(frame);
                Click(frame, "todoEventBtn_Click");
                Assert.Equal("Hívás", Refresh(frame, DateTime.Today));
                // A deadline two days ahead removes Hívás from today's list without closing it, as
                // the last assertion shows.
                mFill = f => { F<DateEdit>(f, "ToDateEdit").Value = DateTime.Today.AddDays(2); Ok(f); };
                Select(frame, "Hívás");
                Click(frame, "closeNewDealineBtn_Click");
                Assert.Equal(string.Empty, Refresh(frame, DateTime.Today));
                // Switching the user combo to the other user lists that user's to-do.
                Assert.Equal("Másé", Refresh(frame, DateTime.Today, other));
            }
            Assert.Equal("Megbeszélés", Sql("SELECT Name FROM SalesEvent"));
            Assert.Equal("Ajánlat|Levél", Sql("SELECT Name FROM SalesTodo WHERE IsClosed = 1 ORDER BY Name"));
            Assert.Equal(DateTime.Today.AddDays(2), Sql("SELECT Deadline FROM SalesTodo WHERE Name = N'Hívás'"));
        }

        [Fact]
        public void TickedTodoClosesAndThePanelListsTheOpenOnes()
        {
            using (Dialogs boxes = Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                int deal = Deal();
                Todo(deal, ContoUser.Id, "Hívás", 0);
                Todo(deal, ContoUser.Id, "Ajánlat", -1);
                Refresh(frame, DateTime.Today);
                Select(frame, "Ajánlat");
                // Ticks the closed checkbox of the selected row; the close button then closes the
                // ticked to-do.
                ClickCurrentCell(frame, "isClosedColumn");
                Click(frame, "closeBtn_Click");
                // Read without a refresh: the grid already lists only the open to-do.
                Assert.Equal("Hívás", Listed(frame));
            }
            Assert.Equal("Ajánlat", Sql("SELECT Name FROM SalesTodo WHERE IsClosed = 1"));
        }

        [Fact]
        public void SettingsAreSavedForTheNextStartAndCancelAsksOnlyAfterAChange()
        {
            using (Dialogs boxes = Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                // a new channel through the phone label's channel list, chosen as the phone channel
                mFill = f =>
                {
                    // The work is posted with BeginInvoke so it runs after the handler returns.
                    // Clicking the phone link then opens the channel list, which reaches the else
                    // branch through this same delegate.
                    if (f is SettingDialog)
                        f.BeginInvoke((Action)(() =>
                        {
                            DemoDatabase.Invoke(f, "phoneLabel_LinkClicked", f, null);
                            F<CheckBox>(f, "isStatusAutoDateCheckBox").Checked = false;
                            Pick(F<ComboBox>(f, "phoneCombo"), F<ComboBox>(f, "phoneCombo").FindStringExact("Mobil"));
                            Ok(f);
                        }));
                    else
                    {
                        // Adds the new channel directly to the list's table, with a null first
                        // column and the name second.
                        F<DataTable>(f, "mTable").Rows.Add(null, "Mobil");
                        Ok(f);
                    }
                };
                Click(frame, "programParamBtn_Click");
                // Cleared so the delegate is not applied again to the dialogs opened below.
                mFill = null;
                using (SettingDialog dialog = new SettingDialog())
                {
                    dialog.Show();
                    // Pumping lets the shown dialog load the saved settings before they are read.
                    Application.DoEvents();
                    Assert.False(F<CheckBox>(dialog, "isStatusAutoDateCheckBox").Checked);
                    // Earlier boxes are cleared, so an empty list after closing proves the
                    // unchanged dialog asked nothing.
                    boxes.Shown.Clear();
                    dialog.Close();
                    Assert.Empty(boxes.Shown);
                }
                using (SettingDialog dialog = new SettingDialog())
                {
                    dialog.Show();
                    Application.DoEvents();
                    // One changed checkbox is enough to make Close ask whether to discard the
                    // changes.
                    F<CheckBox>(dialog, "isMakeEvntCheckBox").Checked = false;
                    dialog.Close();
                    Assert.StartsWith("Megerősítés: Az adatok módosultak. Elveti a módosításokat?", boxes.Shown.Single());
                }
            }
            SettingsValue settings = new SettingsValue();
            settings.Load();
            // Read back from storage with a new SettingsValue: only the unticked auto-date flag is
            // False.
            Assert.Equal("False True True", settings.IsStatusAutoDate + " " + settings.IsEventAutoDate + " " + settings.IsMakeEvent);
            Assert.Equal(Sql("SELECT Id FROM Channel WHERE Name = N'Mobil'"), settings.PhoneChannelId);
        }

        [Fact]
        public void ExtraDataFieldDefinedFromTheMenuIsStoredForSales()
        {
            using (Dialogs boxes = Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                mFill = f => { F<TextBox>(f, "NameTextBox").Text = "Forrás"; Ok(f); };
                // Opens the extra-data browser without blocking; invoking its insert command below
                // opens the dialog that mFill names.
                Click(frame, "extraDataBtn_Click");
                Form browser = Application.OpenForms.OfType<Lorlalia.Util.ExtraDataBrowser>().Single();
                DemoDatabase.Invoke(browser, "Browser_RecInsertCommand", browser, EventArgs.Empty);
                Assert.Equal(1, F<DataGridView>(browser, "Browser").Rows.Count);
                browser.Close();
            }
            // Name, data type, product type and ordinal number of the stored field, concatenated
            // in one string.
            Assert.Equal("Forrás 3 19 1", Sql("SELECT Name + ' ' + CAST(DataType AS nvarchar(5)) + ' ' + CAST(ProductType AS nvarchar(5)) + ' ' + CAST(OrdinalNumber AS nvarchar(5)) FROM ExtraData"));
        }

        [Fact]
        public void PasswordChangeTakesEffectAtTheNextLogin()
        {
            using (Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                mFill = f => { F<TextBox>(f, "mPasswordText").Text = "ujjelszo"; F<TextBox>(f, "mRepeatText").Text = "ujjelszo"; Ok(f); };
                Click(frame, "PaswordModifingBtn_Click");
            }
            // After the change the old password gives 2, and the new one logs in with 0.
            Assert.Equal(2, ContoUser.Login("cobra", "cobra"));
            Assert.Equal(0, ContoUser.Login("cobra", "ujjelszo"));
        }

        [Fact]
        public void ConfirmExitToggleAndTaxYearAreSavedWhenTheFrameCloses()
        {
            using (Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                // The menu item shows a check-mark image while ConfirmExit is on; Drawn tests that
                // image for any visible pixel.
                Assert.True(ContoUser.ConfirmExit && Drawn(F<ToolStripMenuItem>(frame, "ConfirmExitBtn").Image));
                Click(frame, "ConfirmExitBtn_Click");
                Assert.False(Drawn(F<ToolStripMenuItem>(frame, "ConfirmExitBtn").Image));
                // Set just before closing, because the frame saves the current tax year into the
                // user's profile on close.
                Cobra.Context.Globals.CurrentTaxYearId = 7;
                frame.Close();
            }
            // A new login reloads the profile, so the saved toggle and tax year can be read.
            Assert.Equal(0, ContoUser.Login("cobra", "cobra"));
            Assert.False(ContoUser.ConfirmExit);
            Assert.Equal(7, ContoUser.TaxYearId);
        }

        [Fact]
        public void HelpMenuOpensAboutDocumentsLicenceAndErrorLog()
        {
            using (Dialogs boxes = Answering("cobra"))
            using (SalesFrame frame = Start())
            {
                // Clears the start-up boxes so index 0 is the About box.
                boxes.Shown.Clear();
                Click(frame, "AboutBtn_Click");
                Assert.StartsWith("Névjegy: ", boxes.Shown[0]);
                // Written into a Document folder beside the executable; the browser lists it by
                // name without the extension.
                mDocument = Path.Combine(MakeDir("Document"), "Leírás.txt");
                File.WriteAllText(mDocument, "Sales");
                Click(frame, "docuMenuBtn_Click");
                Form documents = Application.OpenForms.OfType<Lorlalia.ReportLoader.DocumentsBrowser>().Single();
                Assert.Equal("Leírás", F<DataGridView>(documents, "Browser").Rows[0].Cells["fileNameColumn"].Value);
                documents.Close();
                Click(frame, "licenceBtn_Click");
                Form licence = Application.OpenForms.OfType<LorlaLiaLicence.Licence.LicenceViewForm>().Single();
                // The licence view names the executable's folder in the text of one of its
                // controls.
                Assert.Contains(Path.GetDirectoryName(Application.ExecutablePath), string.Join(" ", Dialogs.AllControls(licence).Select(c => c.Text)));
                licence.Close();

                File.WriteAllText(Cobra.Context.CApplicationContext.LogFileName, "hiba a naplóban");
                Click(frame, "OpenErrorLogBtn_Click");
                // The log window is found by its title prefix, and its first control holds the log
                // file's text.
                Form log = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Hibanapló"));
                Assert.Equal("hiba a naplóban", log.Controls[0].Text);
                log.Close();
                Click(frame, "DeleteErrorLogBtn_Click");
                Assert.False(File.Exists(Cobra.Context.CApplicationContext.LogFileName));
                // Three boxes have been shown since the clear, the About box among them.
                Assert.Equal(3, boxes.Shown.Count);
            }
        }

        /// <summary>Answers the login dialog with the queued passwords (cancel when none left), the forms with mFill, the rest with Yes.</summary>
        private Dialogs Answering(params string[] passwords)
        {
            foreach (string password in passwords)
                mPasswords.Enqueue(password);
            return new Dialogs(form =>
            {
                if (form is LoginDialog)
                {
                    // The user name is always "cobra". A password is written only while the queue
                    // has one left.
                    F<TextBox>(form, "mNameText").Text = "cobra";
                    if (mPasswords.Count > 0)
                        F<TextBox>(form, "mPasswordText").Text = mPasswords.Dequeue();
                    // When no password is left and the box is empty, the dialog is cancelled,
                    // which ends the start.
                    form.DialogResult = F<TextBox>(form, "mPasswordText").Text.Length > 0 ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (mFill != null && (form is TodoDialog || form is EventDialog || form is SettingDialog || form is Lorlalia.Util.ExtraDataDialog || form is Cobra.Conto.Frame.PasswordDialog || form.GetType().Name == "GridEditDialog"))
                    mFill(form);
                else
                    form.DialogResult = DialogResult.Yes;
                return true;
            });
        }

        private static SalesFrame Start()
        {
            SalesFrame frame = new SalesFrame();
            frame.Show();
            // Pumps up to 1000 times with 10 ms sleeps (about 10 seconds). It stops early when the
            // frame is disposed or its status strip gains the DotnetVersion item, which the tests
            // take as the end of start.
            for (int i = 0; i < 1000 && !frame.IsDisposed && !frame.Controls.OfType<StatusStrip>().Single().Items.ContainsKey("DotnetVersion"); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return frame;
        }

        /// <summary>Whether the menu image shows anything (the check mark) rather than being blank.</summary>
        private static bool Drawn(Image image)
        {
            // True as soon as one pixel has a non-zero alpha, so a fully transparent image counts
            // as blank.
            Bitmap bitmap = new Bitmap(image);
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).A > 0)
                        return true;
            return false;
        }

        private static string Box(Dialogs boxes, int index)
        {
            string text = boxes.Shown[index];
            // Drops everything up to the first ": ", so "Caption: text" becomes "text". Without ":
            // " only the first character is dropped, since IndexOf gives -1.
            return text.Substring(text.IndexOf(": ") + 2).Trim();
        }

        private static void Click(Form frame, string handler)
        {
            // The handler is invoked by name, then pending messages are pumped so posted work such
            // as a deferred OK click runs.
            DemoDatabase.Invoke(frame, handler, frame, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Chooses an item as the user does: the choice is written into the bound row.</summary>
        private static void Pick(ComboBox combo, int index)
        {
            combo.SelectedIndex = index;
            // Writes the selection into the bound source at once. The combo must have at least one
            // binding.
            combo.DataBindings[0].WriteValue();
        }

        /// <summary>Clicks OK once the answering tick is over, so the boxes it opens are answered too.</summary>
        private static void Ok(Form form)
        {
            form.BeginInvoke((Action)(() => F<Button>(form, "OkBtn").PerformClick()));
        }

        private static string Refresh(SalesFrame frame, DateTime date, int user = -1)
        {
            // Passing no user (-1) means the logged-in user, whose to-dos are listed for the given
            // date.
            F<ComboBox>(frame, "userCombo").SelectedValue = user < 0 ? ContoUser.Id : user;
            F<DateEdit>(frame, "refDateEdit").Value = date;
            Click(frame, "Browser_RecRefreshCommand");
            return Listed(frame);
        }

        private static string Listed(SalesFrame frame)
        {
            DataGridView grid = F<DataGridView>(frame, "Browser");
            // Joins the name column of every row with '|'; an empty grid gives an empty string.
            return string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[F<DataGridViewColumn>(frame, "namexColumn").Index].Value));
        }

        private static void Select(SalesFrame frame, string todo)
        {
            DataGridView grid = F<DataGridView>(frame, "Browser");
            // Single requires exactly one row with that name. The current cell becomes column 1 of
            // that row.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => todo.Equals(r.Cells[F<DataGridViewColumn>(frame, "namexColumn").Index].Value)).Cells[1];
        }

        /// <summary>A mouse click on the current row's cell in the given column, the current cell by default (on an editable cell Mono's grid starts editing).</summary>
        private static void ClickCurrentCell(SalesFrame frame, string column = null)
        {
            DataGridView grid = F<DataGridView>(frame, "Browser");
            // The column index comes from the named column, or from the current cell when none is
            // given; the row is always the current row.
            Dialogs.ClickCell(grid, column == null ? grid.CurrentCell.ColumnIndex : F<DataGridViewColumn>(frame, column).Index, grid.CurrentCell.RowIndex);
        }

        private static int Deal()
        {
            // Each insert refers back to the rows just inserted through MAX(Id). SCOPE_IDENTITY
            // returns the new Sales id as a decimal, hence the conversion.
            return Convert.ToInt32(Sql("INSERT INTO SalesFile (Name, VoucherSign, YearNum) VALUES (N'Ajánlatok', 'AJ', '2024'); "
                + "INSERT INTO Partner (Name) VALUES ('Acme'); "
                + "INSERT INTO Sales (SalesFileId, PartnerId, Subject, Date, OrdinalNumber, VoucherNum, StatusId, InitiatedId) "
                + "VALUES ((SELECT MAX(Id) FROM SalesFile), (SELECT MAX(Id) FROM Partner), N'Ügylet', GETDATE(), 1, 'AJ-001/2024', 0, 1); SELECT SCOPE_IDENTITY()"));
        }

        private static void Todo(int deal, int user, string name, int days)
        {
            // The deadline is today plus the given days at 10:00, e.g. -2 gives two days ago at
            // 10:00; the to-do starts open.
            Sql("INSERT INTO SalesTodo (SalesId, UserId, Name, Date, Deadline, Note, IsClosed) VALUES (@p0, @p1, @p2, GETDATE(), @p3, N'megjegyzés', 0)",
                deal, user, name, DateTime.Today.AddDays(days).AddHours(10));
        }

        private static T F<T>(object target, string name)
        {
            // Reads the field of the given name from the target as type T.
            return DemoDatabase.Field<T>(target, name);
        }

        private static object Sql(string sql, params object[] args)
        {
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                connection.Open();
                DataTable table = new DataTable();
                table.Load(command.ExecuteReader());
                // A single cell is returned as its raw value, such as a COUNT int or a DateTime.
                // Any other shape gives the first column joined with '|', e.g. "Ajánlat|Levél", or
                // an empty string when there are no rows.
                if (table.Rows.Count == 1 && table.Columns.Count == 1)
                    return table.Rows[0][0];
                return string.Join("|", table.Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        [Fact]
        public void StoredTaxYearIsKeptWhenTheFrameCloses()
        {
            // Stores tax year 5 in the profile before the frame starts.
            ContoUser.Login("cobra", "cobra");
            ContoUser.TaxYearId = 5;
            ContoUser.SaveUserProfile();
            // As in a new process: no tax year chosen yet.
            Cobra.Context.Globals.CurrentTaxYearId = 0;
            using (Answering("cobra"))
            using (SalesFrame frame = Start())
                frame.Close();
            // The profile still holds 5 after a close with no year chosen.
            Assert.Equal(5, Sql("SELECT TaxYearId FROM ContoUserProfile"));
        }

        [Fact]
        public void CloseAsksWhenConfirmExitIsOnAndNoKeepsTheFrameOpen()
        {
            SalesFrame frame;
            using (Answering("cobra"))
                frame = Start();
            using (frame)
            {
                using (Dialogs boxes = Dialogs.Answer(DialogResult.No))
                {
                    // With ConfirmExit on, Close asks once, and the No answer keeps the frame
                    // visible.
                    frame.Close();
                    Assert.StartsWith("Megerősítés: Biztosan kilép a programból?", boxes.Shown.Single());
                }
                Assert.True(frame.Visible);
                Click(frame, "ConfirmExitBtn_Click");
                using (Dialogs boxes = Dialogs.Answer(DialogResult.Yes))
                {
                    // After the toggle turns ConfirmExit off, Close asks nothing and hides the
                    // frame.
                    frame.Close();
                    Assert.Empty(boxes.Shown);
                }
                Assert.False(frame.Visible);
            }
        }
    }
}
