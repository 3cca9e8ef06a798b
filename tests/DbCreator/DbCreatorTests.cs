/*
 * Drives Cobra.Db.Creator's MainForm against the fixture's server. Start shows the form and pumps
 * messages so its Shown handler runs. Each modal window opened inside an Answer scope is answered
 * through Answer, which also records every message box text in mSaid. LogIn returns a form logged
 * in as cobra. Tests then call the form's private click handlers by name through
 * DemoDatabase.Invoke and check the outcome with Sql on the server. The login and AutoLogin are
 * static on SqlManager and Lorlalia.Util.DbCreator, so the constructor, Dispose and Restart reset
 * them. That way one test never hands the next a form that logs in by itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Cobra.Context;
using Cobra.Db.Creator;
using Enterprise.Tests.Support;
using Xunit;

namespace Enterprise.Tests.DbCreator
{
    /// <summary>The jobs of Cobra.Db.Creator's MainForm, run as Program.Main joins it.</summary>
    [Collection("sql")]
    public class DbCreatorTests : IDisposable
    {
        private const string Source = "DbcSource";
        /// <summary>
        /// Static so the source database is created only by the first test instance in the process.
        /// </summary>
        private static bool sCreated;
        private readonly SqlServerFixture mFixture;
        /// <summary>
        /// Message box texts of the current test in the order shown; each test gets a new list with
        /// its instance.
        /// </summary>
        private readonly List<string> mSaid = new List<string>();

        public DbCreatorTests(SqlServerFixture fixture)
        {
            mFixture = fixture;
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, Source);
                sCreated = true;
            }
            DemoDatabase.Connect(fixture.Server);
            // Cleared before each test and again in Dispose, so a test that switches auto login on
            // cannot make the next MainForm skip its login form.
            Lorlalia.Util.DbCreator.AutoLogin = false;
        }

        public void Dispose()
        {
            Lorlalia.Util.DbCreator.AutoLogin = false;
        }

        [Fact]
        public void LoginFormConnectsListsDatabasesAndSavesPasswordEncrypted()
        {
            // Made so the list after login can be checked to contain a known database.
            Sql("master", "CREATE DATABASE [DbcListed]");
            // Clears the remembered server and login so the form has nothing to log in with and
            // must show its login form.
            SqlManager.ServerName = SqlManager.SqlUser = SqlManager.SqlPassword = string.Empty;
            List<Form> logins = new List<Form>();
            using (MainForm form = new MainForm())
            using (Answer(f => { if (f is LoginForm) logins.Add(f); return Login(f, logins.Count == 1 ? "wrong" : "cobra", "master"); }))
            {
                Start(form);
                // Two login forms (the refused one and the retry) and exactly one message box,
                // which starts with the login error text.
                Assert.Equal(2, logins.Count);
                Assert.StartsWith(LocalText.LoginErrorText, Assert.Single(mSaid));
                Assert.Contains("DbcListed", DemoDatabase.Field<ListBox>(form, "existingCatalogListBox").Items.Cast<string>());
            }
            XmlElement saved = Settings();
            Assert.Equal("cobra", saved["SqlUser"].InnerText);
            Assert.NotEqual("cobra", saved["SqlPassword"].InnerText);
            // The cfg holds the user as plain text but the password encrypted; DecryptString with
            // "cobra" as its second argument gives the password back.
            Assert.Equal("cobra", Lorlalia.Util.TripleDESCryptoService.DecryptString(saved["SqlPassword"].InnerText, "cobra"));
        }

        [Fact]
        public void AutoLoginToggleSurvivesRestart()
        {
            using (MainForm form = LogIn())
                DemoDatabase.Field<ToolStripSplitButton>(form, "autoLoginSplitButton").PerformButtonClick();
            Restart();
            Assert.True(Lorlalia.Util.DbCreator.AutoLogin);
            int logins = 0;
            using (MainForm form = new MainForm())
            using (Answer(f => { logins++; f.DialogResult = DialogResult.Cancel; return true; }))
            {
                Start(form);
                Assert.Equal(0, logins);
                Assert.Equal(LocalText.AutoLoginON, DemoDatabase.Field<ToolStripStatusLabel>(form, "autologinStatusLabel").Text);
                Assert.Contains(Source, DemoDatabase.Field<ListBox>(form, "existingCatalogListBox").Items.Cast<string>());
                // Turning it off again makes the next restart read false, leaving later tests with
                // the login form.
                DemoDatabase.Field<ToolStripSplitButton>(form, "autoLoginSplitButton").PerformButtonClick();
            }
            Restart();
            Assert.False(Lorlalia.Util.DbCreator.AutoLogin);
        }

        [Fact]
        public void CreateRefusesExistingNameAndDropsDatabaseWhoseScriptFails()
        {
            string folder = TempFolder();
            // The script's only batch selects from a table that does not exist. The folder becomes
            // the current directory for the creates and is restored in finally.
            File.WriteAllText(Path.Combine(folder, "custom.sql"), "SELECT Nothing FROM [NoSuchTable]\r\nGO\r\n");
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = folder;
                using (MainForm form = LogIn())
                using (Answer(OK))
                {
                    DemoDatabase.Field<TextBox>(form, "NewDatabaseTextBox").Text = Source;
                    // Handlers are called directly with a null sender and empty event args, as a
                    // button click would run them.
                    DemoDatabase.Invoke(form, "createDbButton_Click", null, EventArgs.Empty);
                    Assert.Equal("A megadott néven adatbázis már létezik: " + Source, Assert.Single(mSaid));
                    // a leading space names the same database: refused too, and the database stays
                    DemoDatabase.Field<TextBox>(form, "NewDatabaseTextBox").Text = " " + Source;
                    DemoDatabase.Invoke(form, "createDbButton_Click", null, EventArgs.Empty);
                    // The message carries the name as typed, so the leading space gives two spaces
                    // after the colon; the existing database is still listed once.
                    Assert.Equal("A megadott néven adatbázis már létezik:  " + Source, mSaid.Last());
                    Assert.Equal(1, Sql("master", "SELECT COUNT(*) FROM sys.databases WHERE name = '" + Source + "'"));

                    // Cleared so Last below is the failed create's message.
                    mSaid.Clear();
                    DemoDatabase.Field<TextBox>(form, "NewDatabaseTextBox").Text = "DbcFailed";
                    // With custom data ticked the create must fail on the bad script. The database
                    // must then be missing from the list and, after the form is gone, from
                    // sys.databases.
                    DemoDatabase.Field<CheckBox>(form, "customDataCheckBox").Checked = true;
                    DemoDatabase.Invoke(form, "createDbButton_Click", null, EventArgs.Empty);
                    Assert.Equal("Az adatbázis létrehozása nem sikerült: DbcFailed", mSaid.Last());
                    Assert.DoesNotContain("DbcFailed", DemoDatabase.Field<ListBox>(form, "existingCatalogListBox").Items.Cast<string>());
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal(0, Sql("master", "SELECT COUNT(*) FROM sys.databases WHERE name = 'DbcFailed'"));
        }

        [Fact]
        public void CloneAppearsWithTheSourceRows()
        {
            using (MainForm form = LogIn())
            using (Answer(OK))
            {
                // Clones the source into DbcClone with no message box; afterwards both databases
                // must hold the same ContoUser count.
                DemoDatabase.Field<ComboBox>(form, "cloneCombo").SelectedItem = Source;
                DemoDatabase.Field<TextBox>(form, "newCloneDataBaseTextBox").Text = "DbcClone";
                DemoDatabase.Invoke(form, "cloneButton_Click", null, EventArgs.Empty);
                Assert.Empty(mSaid);
                Assert.Contains("DbcClone", DemoDatabase.Field<ListBox>(form, "existingCatalogListBox").Items.Cast<string>());
            }
            Assert.Equal(Sql(Source, "SELECT COUNT(*) FROM ContoUser"), Sql("DbcClone", "SELECT COUNT(*) FROM ContoUser"));
        }

        [Fact]
        public void DatabaseUpdateRefusesUnlistedScriptAndRecordsAllowedOne()
        {
            string folder = TempFolder();
            // 999.sql must be refused as not among the database versions, while 102.sql is allowed
            // and recorded.
            File.WriteAllText(Path.Combine(folder, "999.sql"), "CREATE TABLE DbcRefused (Id int)\r\n");
            File.WriteAllText(Path.Combine(folder, "102.sql"), "CREATE TABLE DbcUpdated (Id int)\r\n");
            List<string> products = null;
            Exception failure = null;
            // DatabaseUpdate reads Revision.Current from the login catalog: a Lorlalia database.
            using (MainForm form = LogIn(Source))
            using (Answer(f =>
            {
                DatabaseUpdate update = f as DatabaseUpdate;
                if (update != null)
                {
                    ComboBox combo = DemoDatabase.Field<ComboBox>(update, "ProductCombo");
                    // Returning false leaves the form unanswered until ProductCombo has items.
                    if (combo.Items.Count == 0)
                        return false;
                    products = combo.Items.Cast<object>().Select(combo.GetItemText).ToList();
                    // The steps are queued to run in the update form's loop. They pick product 1,
                    // open 999.sql then 102.sql and run the script. Any exception is kept in
                    // failure and asserted after the form is closed, and the form is closed either
                    // way.
                    update.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            combo.SelectedValue = 1;
                            DemoDatabase.Invoke(update, "ProductCombo_SelectionChangeCommitted", combo, EventArgs.Empty);
                            OpenFileDialog dialog = DemoDatabase.Field<OpenFileDialog>(update, "openFileDialog");
                            foreach (string script in new[] { "999.sql", "102.sql" })
                            {
                                // Queued before the click because OpenFileBtn_Click shows the file
                                // dialog modally and waits until the queued action presses Open.
                                OpenWhenShown(dialog, Path.Combine(folder, script), update);
                                DemoDatabase.Invoke(update, "OpenFileBtn_Click", null, EventArgs.Empty);
                            }
                            DemoDatabase.Invoke(update, "RunScriptBtn_Click", null, EventArgs.Empty);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        update.Close();
                    }));
                }
                else if (f.Text == "Adatbázis név bekérés")
                {
                    Dialogs.AllControls(f).OfType<TextBox>().First().Text = Source;
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                {
                    return false;
                }
                else
                {
                    // Answer records each box before calling this, so mSaid.Last is the box being
                    // answered. The "Müvelet indulhat?" question gets Yes and every other box gets
                    // OK.
                    f.DialogResult = mSaid.Last() == "Müvelet indulhat?" ? DialogResult.Yes : DialogResult.OK;
                }
                return true;
            }))
                DemoDatabase.Invoke(form, "checkVersionBtn_Click", null, EventArgs.Empty);
            Assert.Null(failure);
            Assert.Contains("Service", products);
            // Expected in order: the refusal of 999.sql, the question, then success. Revision 102
            // is stored for product 1 and DbcRefused is never created.
            Assert.Equal(new[] { "A frissítés fájl nem szerepel az adatbázis verziók között!", "Müvelet indulhat?", "A művelet sikeresen befejeződött." }, mSaid);
            Assert.Equal(1, Sql(Source, "SELECT COUNT(*) FROM LorlaliaDatabaseRevison WHERE Revision = 102 AND ProductId = 1"));
            Assert.Equal(0, Sql(Source, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DbcRefused'"));
        }

        [Fact]
        public void AboutAndErrorLogOpenAndTheLogIsDeleted()
        {
            // Puts a marker exception in the log so the error log viewer's text can be checked for
            // it.
            CApplicationContext.LogException(new InvalidOperationException("DbcLogMarker"));
            string logText = null;
            bool about = false;
            using (MainForm form = new MainForm())
            using (Answer(f =>
            {
                about |= f is About;
                if (f is Lorlalia.Util.ErrorLogViewer)
                    logText = Dialogs.AllControls(f).OfType<TextBox>().First().Text;
                // LastOrDefault because no message box may have been recorded yet when the About
                // or log windows show; the delete's question gets Yes.
                f.DialogResult = mSaid.LastOrDefault() == "Müvelet indulhat?" ? DialogResult.Yes : DialogResult.OK;
                return true;
            }))
            {
                DemoDatabase.Invoke(form, "aboutDialogBtn_Click", null, EventArgs.Empty);
                DemoDatabase.Invoke(form, "errorLogOpenBtn_Click", null, EventArgs.Empty);
                DemoDatabase.Invoke(form, "errorLogDeleteBtn_Click", null, EventArgs.Empty);
            }
            Assert.True(about);
            Assert.Contains("DbcLogMarker", logText);
            Assert.Equal("A művelet sikeresen befejeződött.", mSaid.Last());
            // After the delete succeeds the log file must be gone.
            Assert.False(File.Exists(CApplicationContext.LogFileName));
        }

        [Fact]
        public void ReportUploadFormListsTheServiceTemplates()
        {
            // The form's service address is CobraReportServiceUrl of the process's config
            // (tests/App.config): the report stand-in on its port 8731.
            if (!PortFree(8731))
            {
                Console.WriteLine("B7 skipped: port 8731 (CobraReportServiceUrl) is taken");
                return;
            }
            string folder = TempFolder();
            File.WriteAllBytes(Path.Combine(folder, "DbcInvoice.rpt"), new byte[] { 1, 2, 3 });
            string dll = Path.Combine(SqlServerFixture.RepoRoot(), "stubs", "ReportService", "bin", "Debug", "net10.0", "ReportService.dll");
            // The service gets the folder and the port as arguments; the folder holds only
            // DbcInvoice.rpt, so the expected list is that name without its extension.
            using (Process service = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" \"" + folder + "\" 8731") { UseShellExecute = false }))
            {
                try
                {
                    // Waits in 100 ms steps, at most 100 of them (10 seconds), until the port
                    // accepts connections, then carries on either way.
                    for (int i = 0; i < 100 && PortFree(8731); i++)
                        System.Threading.Thread.Sleep(100);
                    List<string> names = null;
                    bool toggled = false;
                    using (MainForm form = new MainForm())
                    using (Answer(f =>
                    {
                        if (f is ReportUploadForm)
                        {
                            ReportUploadDataSet data = DemoDatabase.Field<ReportUploadDataSet>(f, "reportUploadDataSet");
                            names = data.ReportList.Select(r => r.Name).ToList();
                            // a click on the "Feltöltés" tick of the browser grid toggles the template's choice
                            bool before = data.ReportList.First().IsSelected;
                            DataGridView grid = DemoDatabase.Field<DataGridView>(f, "Browser");
                            Dialogs.ClickCell(grid, 0, 0);
                            grid.EndEdit();
                            toggled = data.ReportList.First().IsSelected != before;
                        }
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    }))
                        DemoDatabase.Invoke(form, "reportUploadButton_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "DbcInvoice" }, names);
                    Assert.True(toggled);
                }
                finally
                {
                    // Ends the service process even when an assert fails.
                    service.Kill();
                }
            }
        }

        /// <summary>Answers each window with answer (true once answered); records the text of each message box.</summary>
        private Dialogs Answer(Func<Form, bool> answer)
        {
            // Keeps each message box from being recorded twice when the callback runs for the same
            // window more than once.
            HashSet<Form> seen = new HashSet<Form>();
            return new Dialogs(f =>
            {
                // Message boxes are recognised by a private instance field named msgbox_text; its
                // value is the text recorded.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null && seen.Add(f))
                    mSaid.Add((string)text.GetValue(f));
                return answer(f);
            });
        }

        private bool Login(Form f, string password, string catalog)
        {
            // Any window other than the login form is closed with OK.
            if (!(f is LoginForm))
            {
                f.DialogResult = DialogResult.OK;
                return true;
            }
            DemoDatabase.Field<TextBox>(f, "serverTextBox").Text = mFixture.Server;
            DemoDatabase.Field<TextBox>(f, "userTextBox").Text = "cobra";
            DemoDatabase.Field<TextBox>(f, "passwordTextBox").Text = password;
            DemoDatabase.Field<TextBox>(f, "catalogTextBox").Text = catalog;
            DemoDatabase.Field<Button>(f, "OkBtn").PerformClick();
            return true;
        }

        private static bool OK(Form f)
        {
            f.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>MainForm after the login form's OK with cobra's login.</summary>
        private MainForm LogIn(string catalog = "master")
        {
            MainForm form = new MainForm();
            using (Answer(f => Login(f, "cobra", catalog)))
                Start(form);
            // Cleared so messages shown during login do not count in the test's checks.
            mSaid.Clear();
            return form;
        }

        /// <summary>Types the file name into Mono's form of the dialog once it shows and presses Open (Mono reuses that form).</summary>
        private static void OpenWhenShown(FileDialog dialog, string fileName, Control owner)
        {
            // Requeues itself on the owner's message queue until the dialog's form exists and is
            // visible. It then types the file name and presses the open button.
            owner.BeginInvoke((Action)(() =>
            {
                Form form = Mono<Form>(dialog, "form");
                if (form == null || !form.Visible)
                {
                    OpenWhenShown(dialog, fileName, owner);
                    return;
                }
                Mono<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Mono<Button>(dialog, "openSaveButton").PerformClick();
            }));
        }

        private static T Mono<T>(FileDialog dialog, string field)
        {
            // Reads a private field declared on FileDialog itself, not on a derived type.
            return (T)typeof(FileDialog).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        /// <summary>Shows the form as Application.Run does; its Shown handler logs in.</summary>
        private static void Start(MainForm form)
        {
            // DoEvents after Show lets the Shown handler run before the caller continues.
            form.Show();
            Application.DoEvents();
        }

        /// <summary>What a new start has: the settings that SqlManager's AppSettings reads from the cfg.</summary>
        private static void Restart()
        {
            Lorlalia.Util.DbCreator.AutoLogin = false;
            SqlManager.ServerName = SqlManager.SqlUser = SqlManager.SqlPassword = string.Empty;
            // A new AppSettings reads the cfg again, as a fresh start of the program would.
            SqlManager.appSettings = new AppSettings();
        }

        private static XmlElement Settings()
        {
            XmlDocument doc = new XmlDocument();
            // The cfg sits next to the executable under its full name plus ".cfg"; the settings
            // live under its Parameters element.
            doc.Load(Application.ExecutablePath + ".cfg");
            return doc.DocumentElement["Parameters"];
        }

        private object Sql(string catalog, string sql)
        {
            // Connects as cobra straight to the given catalog, independent of ConnectionManager.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = mFixture.Server, InitialCatalog = catalog, UserID = "cobra", Password = "cobra" };
            using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static string TempFolder()
        {
            // A new GUID gives each call its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "dbc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static bool PortFree(int port)
        {
            try
            {
                // A connect that succeeds means something listens, so the port is not free. A
                // refused connect throws SocketException and counts as free, while other
                // exceptions pass on.
                using (TcpClient client = new TcpClient())
                    client.Connect(IPAddress.Loopback, port);
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
        }
    }
}
