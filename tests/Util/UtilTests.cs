/*
 * Exercises Lorlalia.Util's table checks, dialogs, controls and helper classes against one SQL
 * Server database, which the first UtilTests instance creates and every later test reuses. Tests
 * seed rows through the Sql helper, whose arguments are named @p0, @p1 in order in the query text,
 * and then compare query results or the texts of private controls reached through DemoDatabase's
 * Field and Invoke helpers. Modal windows are driven by Dialogs callbacks: a callback sets a
 * DialogResult, or clicks a button through BeginInvoke, so that ShowDialog returns on the test
 * thread. Every test starts from the catalog and login the constructor sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Custom;
using Cobra.Db;
using Enterprise.Tests.Support;
using Lorlalia.Util;
using Xunit;
using F = Enterprise.Tests.Support.DemoDatabase;

namespace Enterprise.Tests.Util
{
    /// <summary>
    /// Lorlalia.Util's screens and calls that no program of the suite opens (JOBS.md E2), called
    /// the way a caller would, on a database made by 005's create path.
    /// </summary>
    [Collection("sql")]
    public class UtilTests
    {
        private const string Db = "UtilDb";
        /// <summary>
        /// Static because xUnit builds a new UtilTests for every test; the flag keeps
        /// DemoDatabase.Create to the first instance in the process.
        /// </summary>
        private static bool sCreated;
        private readonly SqlServerFixture mFixture;

        /// <summary>
        /// Runs before every test, so Catalog is set again even when an earlier test changed it and
        /// failed before restoring it, as the Sms test would if it threw while pointing at master.
        /// </summary>
        public UtilTests(SqlServerFixture fixture)
        {
            mFixture = fixture;
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, Db);
                sCreated = true;
            }
            ConnectionManager.Catalog = Db;
            // Logging in as cobra makes ContoUser.Id and ContoUser.FullName, which several tests
            // compare against, that user's values.
            Cobra.Conto.Login.ContoUser.Login("cobra", "cobra");
        }

        private static object Sql(string sql, params object[] args)
        {
            return Core.DatabaseTests.Sql(sql, args);
        }

        private static int Count(string sql, params object[] args)
        {
            // Takes the first-column scalar that Sql returns, so it serves both COUNT(*) queries
            // and single Id lookups such as the ContoUser one.
            return Convert.ToInt32(Sql(sql, args));
        }

        private static Button Button(Control form, string name)
        {
            // Single throws when no button, or more than one, has that name, so a renamed button
            // fails the test here instead of leaving nothing clicked.
            return Dialogs.AllControls(form).OfType<Button>().Single(b => b.Name == name);
        }

        [Fact]
        public void TableChecksMakeTheirTablesOnce()
        {
            // The second run finds every table already there; the counts below show that it
            // neither fails nor adds a second table or seed row.
            for (int run = 0; run < 2; run++)
            {
                new AttachementCheckLog().Verify(ConnectionManager.GetSqlConnection());
                new CheckSmsTables().VerifySmsTemplateData(ConnectionManager.GetSqlConnection());
                new CheckUserChannelTable().VerifySmsData(ConnectionManager.GetSqlConnection());
                new CheckSmsBalanceTable().VerifySmsBalanceTable(ConnectionManager.GetSqlConnection());
            }
            foreach (string table in new[] { "LorlaliaAttechmentLog", "LorlaliaSmsTemplate", "ContoUserChannel", "SmsBalance" })
                Assert.Equal(1, Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @p0", table));
            // SmsBalance holds exactly one seed row, Id 1 with Balance -1.00, even after the
            // second run.
            Assert.Equal("1 -1.00", Sql("SELECT CAST(Id AS nvarchar(5)) + ' ' + CAST(Balance AS nvarchar(20)) FROM SmsBalance"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM SmsBalance"));
        }

        [Fact]
        public void FirmDivisionFillsADemoFirmAndHeadOfficeOnlyWhenMissing()
        {
            // Both tables are emptied so the check starts with no firm at all.
            Sql("DELETE FROM Division");
            Sql("DELETE FROM Firm");
            // no firm row at all: refused, nothing written
            Assert.ThrowsAny<Exception>(() => new CheckFirmDivision().FirmDivisionData(ConnectionManager.GetSqlConnection()));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Division"));

            // A firm whose ShortName is empty is filled in: both names are set, and a head-office
            // Division with Id 1 is created.
            Sql("INSERT INTO Firm (ShortName) VALUES (N'')");
            new CheckFirmDivision().FirmDivisionData(ConnectionManager.GetSqlConnection());
            Assert.Equal("Demo cég/Demo felhasználó cég", Sql("SELECT ShortName + '/' + FullName FROM Firm"));
            Assert.Equal("1 Székhely HU", Sql("SELECT CAST(Id AS nvarchar(5)) + ' ' + Name + ' ' + RealCountryId FROM Division"));

            // Once real names are present, a further run must keep them, so neither Firm nor
            // Division is overwritten.
            Sql("UPDATE Firm SET ShortName = N'Saját', FullName = N'Saját Kft'");
            Sql("UPDATE Division SET Name = N'Központ'");
            new CheckFirmDivision().FirmDivisionData(ConnectionManager.GetSqlConnection());
            Assert.Equal("Saját/Saját Kft Központ", Sql("SELECT f.ShortName + '/' + f.FullName + ' ' + d.Name FROM Firm f, Division d"));
        }

        [Fact]
        public void AttachmentLogShowsTheRecordsOperationsFilteredByUser()
        {
            new AttachementCheckLog().Verify(ConnectionManager.GetSqlConnection());
            int cobra = Cobra.Conto.Login.ContoUser.Id;
            // A second user, used both for the executed-by line and for the user filter further
            // on.
            Sql("INSERT INTO ContoUser (LoginName, FullName, State, LoginFails) VALUES ('logother', N'Másik Ember', 0, 0)");
            int other = Count("SELECT Id FROM ContoUser WHERE LoginName = 'logother'");
            // Avatar 5 gets one row from cobra and two from the other user, with OperationType 0,
            // 1 and 7; type 7 should appear as unknown. The avatar-6 row must stay out of avatar
            // 5's log.
            Sql("INSERT INTO LorlaliaAttechmentLog (ContoUserId, SrcAvatarId, OperationDate, DocuName, OperationName, OperationType, ProductId) VALUES "
                + "(@p0, 5, '2024-03-01', N'szerzodes.pdf', '', 0, 19), (@p1, 5, '2024-03-02', N'ajanlat.doc', '', 1, 19), "
                + "(@p1, 5, '2024-03-03', N'furcsa.bin', '', 7, 19), (@p0, 6, '2024-03-04', N'masik.pdf', '', 0, 19)", cobra, other);
            using (Form host = new Form())
            {
                AttachementLog log = new AttachementLog();
                host.Controls.Add(log);
                host.Show();
                // Loads product 19 and avatar 5, the same values used as ProductId and SrcAvatarId
                // above; with no user chosen, every user's rows are listed.
                log.LoadLog(19, 5, ConnectionManager.GetSqlConnection());
                string text = F.Field<CRichTextEdit>(log, "BlogTextBox").RichTextBox.Text;
                // (Mono's RTF writer garbles letters beyond Latin-1 such as ű and ő: "Művelet" is not compared.)
                Assert.Contains("Csatolmány kiírás fájlba\nCsatolmány: szerzodes.pdf", text.Replace("\r", ""));
                Assert.Contains("Csatolmány megjelenítése\nCsatolmány: ajanlat.doc", text.Replace("\r", ""));
                Assert.Contains("<ismeretlen m", text);
                Assert.Contains("Végrehajtotta: Másik Ember", text);
                Assert.DoesNotContain("masik.pdf", text);

                // Picking the other user and refreshing narrows the log to that user's two rows,
                // so cobra's szerzodes.pdf drops out.
                F.Field<CComboBox>(log, "userCombo").SelectedValue = other;
                F.Invoke(log, "RefreshBtn_Click", null, EventArgs.Empty);
                text = F.Field<CRichTextEdit>(log, "BlogTextBox").RichTextBox.Text;
                Assert.DoesNotContain("szerzodes.pdf", text);
                Assert.Contains("ajanlat.doc", text);
            }
        }

        [Fact]
        public void ClipboardImageIsStoredAsAttachmentThatAttachmentViewLists()
        {
            // A fresh Avatar row gives the attachment an owner that no other test uses;
            // SCOPE_IDENTITY returns its Id.
            int avatar = Count("INSERT INTO Avatar DEFAULT VALUES; SELECT CAST(SCOPE_IDENTITY() AS int)");
            // Mono's X11 clipboard gives no image back (Clipboard.GetImage is null; an image put there
            // by another program crashes it), so the picture is handed over as LoadClipboard would.
            byte[] picture;
            // The bitmap is 40 by 30, so the size read back from FileStore below shows that these
            // exact bytes were stored.
            using (Bitmap bitmap = new Bitmap(40, 30))
                picture = (byte[])new ImageConverter().ConvertTo(bitmap, typeof(byte[]));
            DialogResult result;
            using (ClipboardToFileStore dialog = new ClipboardToFileStore(avatar))
            using (Dialogs boxes = new Dialogs(f =>
            {
                // Shown[0] is this dialog itself. Its steps run through BeginInvoke so that they
                // execute inside the dialog's modal loop after the callback has returned.
                if (f is ClipboardToFileStore)
                {
                    f.BeginInvoke((Action)(() =>
                    {
                        // The first OK, with no name entered, must raise the message box checked
                        // as Shown[1], which the else branch answers Yes. The picture then goes
                        // into the private fstream field, and a name is set before the second OK.
                        Button(f, "OkBtn").PerformClick();
                        f.GetType().GetField("fstream", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, picture);
                        F.Field<TextBox>(f, "NameTextBox").Text = "Képernyőkép";
                        Button(f, "OkBtn").PerformClick();
                        // If the second OK left the dialog open, Cancel closes it, so ShowDialog
                        // returns and the assert lists the texts shown instead of the test
                        // hanging.
                        if (f.DialogResult == DialogResult.None)
                            f.DialogResult = DialogResult.Cancel;
                    }));
                }
                else
                    f.DialogResult = DialogResult.Yes;
                return true;
            }))
            {
                result = dialog.ShowDialog();
                Assert.Contains("Megnevezés nem lehet üres", boxes.Shown[1]);
                Assert.True(result == DialogResult.OK, string.Join("\n", boxes.Shown));
            }
            // Follows the attachment from the avatar (Attachment.FromAvatarId) to its FileStore
            // row through ToFileStoreId.
            byte[] stored = (byte[])Sql("SELECT f.FileContent FROM FileStore f JOIN Attachment a ON a.ToFileStoreId = f.Id WHERE a.FromAvatarId = @p0", avatar);
            using (Image image = Image.FromStream(new MemoryStream(stored)))
                Assert.Equal(new Size(40, 30), image.Size);

            using (Form host = new Form())
            {
                AttachmentView view = new AttachmentView();
                host.Controls.Add(view);
                host.Show();
                view.LoadAttachments(avatar.ToString(), ConnectionManager.GetSqlConnection());
                DataGridView grid = F.Field<DataGridView>(view, "grid");
                // Exactly one attachment is listed: the typed name, with JPG in the second column.
                Assert.Equal(new[] { "Képernyőkép JPG" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                // Loading the list alone must not count as a change.
                Assert.False(view.HasChanges());
            }
        }

        [Fact]
        public void BackupChecksTheFolderThenStopsAtIntegratedSecurity()
        {
            // The settings file beside the executable is removed first, so the File.Exists check
            // shows that Show wrote it anew.
            string setting = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BackupPath.xml");
            File.Delete(setting);
            string folder = Path.Combine(mFixture.DataDir, "backups");
            Directory.CreateDirectory(folder);
            using (BackupDatabase form = new BackupDatabase())
            using (Dialogs boxes = Dialogs.Answer(DialogResult.Yes))
            {
                form.Show();
                Assert.True(File.Exists(setting));
                TextBox path = F.Field<TextBox>(form, "fileTextBox");
                Button start = Button(form, "ActionBtn");
                // Three starts: with the path left as Show set it, then a folder that does not
                // exist, then an existing folder. Every box is answered Yes, including the start
                // confirmation.
                start.PerformClick();
                path.Text = Path.Combine(folder, "nincs");
                start.PerformClick();
                path.Text = folder;
                start.PerformClick();
                // Three boxes come from the three clicks and the fourth from the backup attempt.
                Assert.Equal(4, boxes.Shown.Count);
                Assert.Contains("Mentés helye nincs megadva!", boxes.Shown[0]);
                Assert.Contains("Nem létező (hibás) könyvtárnév", boxes.Shown[1]);
                Assert.Contains("Adatbázis mentési művelet indulhat?", boxes.Shown[2]);
                // The backup connects with Windows authentication (BackupDatabase.GetConnectionString),
                // which Mono's SqlClient cannot do here: the error is shown and the window stays.
                Assert.DoesNotContain("sikeresen", boxes.Shown[3]);
                Assert.False(form.IsDisposed);
            }
            File.Delete(setting);
        }

        [Fact]
        public void ChartDrawsTheLastRowsScaledToTheRoundedMaximum()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Fogyasztás", typeof(decimal));
            data.Columns.Add("Dátum", typeof(DateTime));
            // With MaxColumn 3 only the last three rows (5, 21, 10.5) are drawn; the leading 99
            // would otherwise set the scale.
            decimal[] values = { 99m, 5m, 21m, 10.5m };
            for (int i = 0; i < values.Length; i++)
                data.Rows.Add(values[i], new DateTime(2024, 1, 1).AddMonths(i));
            using (Form host = new Form())
            {
                Lorlalia.Util.Chart chart = new Lorlalia.Util.Chart { ChartDataTable = data, MaxColumn = 3, Size = new Size(600, 415) };
                chart.AverageValue = 12.5m;
                host.ClientSize = new Size(620, 430);
                host.Controls.Add(chart);
                host.Show();
                Application.DoEvents();
                // The axis labels come from the column names: the X axis from the DateTime column,
                // the Y axis from the decimal column.
                Assert.Equal("Dátum", F.Field<Label>(chart, "AxisXLabel").Text);
                Assert.Equal("Fogyasztás", F.Field<Label>(chart, "AxisYLabel").Text);
                // the last three rows: maximum 21 rounds to 20, raised to 25
                Assert.Equal("25 20 15 10 5", string.Join(" ", new[] { "Percent100Label", "Percent80Label", "Percent60Label", "Percent40Label", "Percent20Label" }
                    .Select(n => decimal.Parse(F.Field<Label>(chart, n).Text).ToString("0.##"))));
                // Data bars are the YPanel panels other than YPanel9999, ordered left to right so
                // they line up with the rows.
                Panel[] bars = chart.Controls.OfType<Panel>().Where(p => p.Name.StartsWith("YPanel") && p.Name != "YPanel9999").OrderBy(p => p.Left).ToArray();
                Assert.Equal(3, bars.Length);
                // Heights are compared as ratios to the middle bar, which stands for 21. For
                // example, a 60 px first bar with a 252 px middle bar gives 60*21/252*2 = 10,
                // matching 5*2; doubling before rounding allows a half-unit tolerance for 10.5.
                Assert.Equal(new[] { 5m, 21m, 10.5m }.Select(v => Math.Round(v * 2, 0)), bars.Select(b => Math.Round(b.Height * 21m / bars[1].Height * 2, 0)));
                // 25 reaches the top grid line, 300 px above the X axis: 12 px a unit
                Assert.Equal(21 * 12, bars[1].Height);
                // The start label holds the first drawn row's date, 2024-02-01, so the skipped 99
                // row is not counted.
                Assert.Equal(new DateTime(2024, 2, 1).ToShortDateString(), F.Field<Label>(chart, "StartValeuLabel").Text);
                Assert.Equal("[átlag] -->", F.Field<Label>(chart, "averageLabel").Text);
            }
        }

        [Fact]
        public void CrystalReportsIsReportedNotInstalled()
        {
            // IsExists gives 1 on a machine where Crystal Reports is absent.
            Assert.Equal(1, new CheckCrystalDecisions().IsExists());
        }

        /// <summary>
        /// Kovácsné with 3 leading characters searches for the prefix Kov, and ács with fromBegin
        /// false searches anywhere; both find the two Kovács partners. Zebra finds none, so the
        /// dialog never opens: label stays null and the entry must be saved.
        /// </summary>
        [Theory]
        [InlineData("Kovácsné", 3, true, "2 db 'Kov' karaktersorozattal kezdődő", false)]
        [InlineData("ács", 3, false, "2 db 'ács' karaktersorozatot tartalmazó", false)]
        [InlineData("Zebra", 3, true, null, true)]
        public void PartnerCheckListsSimilarNamesAndNoStopsTheEntry(string name, int chars, bool fromBegin, string said, bool mustSave)
        {
            Sql("DELETE FROM SystemDefault");
            // Seeded only once, since the three theory cases share the database.
            if (Count("SELECT COUNT(*) FROM Partner WHERE Name LIKE N'Kovács%'") == 0)
                Sql("INSERT INTO Partner (Name) VALUES (N'Kovács Kft'), (N'Kovács Bt'), (N'Nagy Zrt')");
            // Null and -1 remain when the dialog never opens, which the Zebra case relies on.
            string label = null;
            int rows = -1;
            using (CheckPartnerDialog dialog = new CheckPartnerDialog(name, chars, fromBegin))
            using (new Dialogs(f =>
            {
                label = F.Field<Label>(f, "isPartnerLabel").Text;
                rows = F.Field<DataGridView>(f, "Browser").Rows.Count;
                // No is clicked through BeginInvoke so it runs in the dialog's modal loop after
                // the label and row count have been read.
                f.BeginInvoke((Action)(() => F.Field<Button>(f, "noBtn").PerformClick()));
                return true;
            }))
            {
                dialog.ShowDialog();
                Assert.Equal(mustSave, dialog.PartnerMustSave);
            }
            if (said == null)
                Assert.Null(label);
            else
            {
                Assert.StartsWith(said, label);
                // Both Kovács partners are listed and Nagy Zrt is not.
                Assert.Equal(2, rows);
            }
        }

        [Fact]
        public void SystemLogShowsTheChosenUsersEntries()
        {
            int cobra = Cobra.Conto.Login.ContoUser.Id;
            // System 3 gets one entry from cobra and one with no user; system 4's entry must never
            // appear in a form opened for system 3.
            Sql("INSERT INTO SystemLog (SystemId, ContoUserId, LogDate, LogText) VALUES (3, @p0, '2024-05-01 10:00', N'Első bejegyzés'), (3, NULL, '2024-05-02 10:00', N'Gépi bejegyzés'), (4, @p0, '2024-05-02 11:00', N'Másik rendszer')", cobra);
            using (ShowSystemLog form = new ShowSystemLog(3))
            {
                form.Show();
                Application.DoEvents();
                CComboBox users = F.Field<CComboBox>(form, "UserFileCombo");
                Assert.True(users.Items.Count > 0);
                users.SelectedValue = cobra;
                F.Invoke(form, "LogRefreshBtn_Click", null, EventArgs.Empty);
                Assert.Equal("1", F.Field<ToolStripLabel>(form, "LogNrLabel").Text);
                string text = F.Field<TextBox>(form, "LogTextBox").Text;
                Assert.Contains("Felhasználó: " + Cobra.Conto.Login.ContoUser.FullName + Environment.NewLine + "Első bejegyzés", text);
                Assert.DoesNotContain("Másik rendszer", text);
                // Clearing the selection removes the user filter, so both system-3 entries are
                // counted, including the one with no user.
                users.SelectedIndex = -1;
                F.Invoke(form, "LogRefreshBtn_Click", null, EventArgs.Empty);
                Assert.Equal("2", F.Field<ToolStripLabel>(form, "LogNrLabel").Text);
                Assert.Contains("Gépi bejegyzés", F.Field<TextBox>(form, "LogTextBox").Text);
            }
        }

        [Fact]
        public void SmsIsQueuedWithItsRelationAndAFailedSaveIsReported()
        {
            // Makes the Sms tables before the first save.
            new CheckSmsTables().VerifySmsData(ConnectionManager.GetSqlConnection());
            SmsSender sms = new SmsSender();
            sms.NewSms();
            sms.PhoneNumber = "+36301234567";
            sms.Body = "Holnap 10-kor";
            sms.ContactName = "Kiss Anna";
            sms.ContoUserId = Cobra.Conto.Login.ContoUser.Id;
            // Save and MakeSmsRelation share one transaction, so the message and its relation are
            // committed together.
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    sms.Save(connection, transaction);
                    sms.MakeSmsRelation(77, 19, connection, transaction);
                    transaction.Commit();
                }
            }
            Assert.True(sms.Id > 0);
            Assert.Equal("+36301234567 Holnap 10-kor", Sql("SELECT PhoneNumber + ' ' + Body FROM Sms WHERE Id = @p0", sms.Id));
            // The relation stores 77 as RelatedId and 19 as TableId, the two arguments of
            // MakeSmsRelation in that order.
            Assert.Equal(77, Count("SELECT RelatedId FROM SmsRelation WHERE SmsId = @p0 AND TableId = 19", sms.Id));

            // a database without the Sms tables: the error reaches the caller, nothing is stored
            sms.NewSms();
            sms.PhoneNumber = "+36209999999";
            // master has no Sms table, so both overloads fail: the one that opens its own
            // connection and the one given an already open connection.
            ConnectionManager.Catalog = "master";
            Assert.Throws<SqlException>(() => sms.Save());
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                connection.Open();
                Assert.Throws<SqlException>(() => sms.Save(connection));
            }
            // Restored before the final count, which must run against UtilDb.
            ConnectionManager.Catalog = Db;
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Sms WHERE PhoneNumber = '+36209999999'"));
        }

        [Fact]
        public void SqlManagerListsAndFindsDatabasesWithItsLogin()
        {
            string[] server = mFixture.Server.Split(',');
            Lorlalia.Util.SqlManager.ServerName = mFixture.Server;
            Lorlalia.Util.SqlManager.InitialCatalog = "master";
            Lorlalia.Util.SqlManager.TrustedConnection = false;
            Lorlalia.Util.SqlManager.SqlUser = "cobra";
            Lorlalia.Util.SqlManager.SqlPassword = "cobra";
            // A fresh list, so only what this GetExistingDatabases call adds is checked.
            Lorlalia.Util.SqlManager.ServerCatalogs = new System.Collections.Generic.List<string>();
            Assert.True(Lorlalia.Util.SqlManager.GetExistingDatabases());
            Assert.Contains(Db, Lorlalia.Util.SqlManager.ServerCatalogs);
            Assert.DoesNotContain("master", Lorlalia.Util.SqlManager.ServerCatalogs);
            Assert.True(Lorlalia.Util.SqlManager.DatabaseExists(Db));
            Assert.False(Lorlalia.Util.SqlManager.DatabaseExists("NincsIlyen"));
            // UtilDb already holds the demo tables, so it is not empty.
            Assert.False(Lorlalia.Util.SqlManager.DatabaseEmpty(Db));

            // With a wrong password, GetExistingDatabases returns false and leaves a message in
            // LastErrorMessage instead of throwing.
            Lorlalia.Util.SqlManager.SqlPassword = "rossz";
            Assert.False(Lorlalia.Util.SqlManager.GetExistingDatabases());
            Assert.NotEmpty(Lorlalia.Util.SqlManager.LastErrorMessage);
        }

        [Theory]
        [InlineData(101, 1, "1.01")]
        [InlineData(102, 2, "1.02")]
        [InlineData(103, 0, "1.03")]
        [InlineData(104, -1, "1.04")]
        public void RevisionStatusComparesTheStoredRevisionWithTheExpectedOne(int stored, int status, string shown)
        {
            Sql("DELETE FROM LorlaliaDatabaseRevison WHERE ProductId = 1");
            // Product 1 gets revision 100 plus the case's revision. Revision.Current must equal
            // the case's value, and CurrentString shows it as 1.01 to 1.04. Status runs 1, 2, 0
            // and -1 for 101 to 104.
            Sql("INSERT INTO LorlaliaDatabaseRevison (Revision, ProductId, Performed) VALUES (100, 1, GETDATE()), (@p0, 1, GETDATE())", stored);
            Revision.Product = 1;
            Assert.Equal(stored, Revision.Current);
            Assert.Equal(status, Revision.RevisionStatus);
            Assert.Equal(shown, Revision.CurrentString);
        }

        [Fact]
        public void ErrorRowStateColumnShowsTheErrorImageForFaultyRows()
        {
            using (Form host = new Form())
            {
                // With no new-row line, the grid holds exactly the three rows added below.
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                ErrorRowStateColumn column = new ErrorRowStateColumn();
                grid.Columns.Add(column);
                host.Controls.Add(grid);
                host.Show();
                // The object cast selects the params object[] overload of Rows.Add, since the int
                // overload would add that many empty rows. Values 1 and false must give an image
                // and "x" must give null.
                grid.Rows.Add((object)1);
                grid.Rows.Add(false);
                grid.Rows.Add("x");
                // (the placeholder images of empty and error_in_row are alike: only their presence is compared)
                Assert.IsType<Bitmap>(grid.Rows[0].Cells[0].FormattedValue);
                Assert.IsType<Bitmap>(grid.Rows[1].Cells[0].FormattedValue);
                Assert.Null(grid.Rows[2].Cells[0].FormattedValue);
            }
        }

        [Fact]
        public void ShowPdfRefusesWhenTheGuideIsMissing()
        {
            // Precondition: no PDF lies beside the executable. Both Show overloads, without and
            // with an empty name, must throw the same message.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*.pdf"));
            Assert.Equal("Hiányző PDF leírás", Assert.ThrowsAny<Exception>(() => new ShowPdf().Show()).Message);
            Assert.Equal("Hiányző PDF leírás", Assert.ThrowsAny<Exception>(() => new ShowPdf().Show(string.Empty)).Message);
        }

        [Fact]
        public void TaxYearIsEnteredInTheDialogListedAndDeleted()
        {
            using (TaxYearBrowser browser = new TaxYearBrowser())
            {
                browser.Show();
                Application.DoEvents();
                CBrowserGrid grid = F.Field<CBrowserGrid>(browser, "Browser");
                int before = grid.Rows.Count;
                System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
                using (new Dialogs(f =>
                {
                    // Any window other than the tax year dialog is a message box: its painted text
                    // is recorded from msgbox_text and it is answered Yes.
                    if (!(f is TaxYearDialog))
                    {
                        said.Add(F.Field<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.Yes;
                        return true;
                    }
                    f.BeginInvoke((Action)(() =>
                    {
                        // as a user who types into these boxes and leaves them (Mono's combo boxes do
                        // not show the bound currency, so they are left alone: see the report)
                        Action write = () => { foreach (string edit in new[] { "nameTextEdit", "yearNumEdit", "startDateEdit", "endDateEdit" })
                            foreach (Binding binding in F.Field<Control>(f, edit).DataBindings) binding.WriteValue(); };
                        F.Field<TextEdit>(f, "nameTextEdit").Value = "Üzleti év 2031";
                        F.Field<IntegerEdit>(f, "yearNumEdit").Value = 2031;
                        // Runs the year box's Validated handler, as leaving that box would.
                        F.Invoke(f, "yearNumTextEdit_Validated", null, EventArgs.Empty);
                        // A start date of 2032 with year 2031 is refused at the first OK with the
                        // message checked below; the start date of 2031-01-01 set afterwards is
                        // accepted.
                        F.Field<DateEdit>(f, "startDateEdit").Value = new DateTime(2032, 1, 1);
                        write();
                        Button(f, "OkBtn").PerformClick();
                        F.Field<DateEdit>(f, "startDateEdit").Value = new DateTime(2031, 1, 1);
                        write();
                        Button(f, "OkBtn").PerformClick();
                        if (f.DialogResult == DialogResult.None)
                            f.DialogResult = DialogResult.Cancel;
                    }));
                    return true;
                }))
                {
                    // Calls the insert handler directly with the grid as its sender.
                    F.Invoke(browser, "Browser_RecInsertCommand", grid, EventArgs.Empty);
                    Assert.True(said.Count == 1, string.Join("|", said));
                    Assert.Equal("Az évszámnak a kezdő és záró dátum évei közé kell esnie.", said[0]);
                }
                Assert.Equal(before + 1, grid.Rows.Count);
                Assert.Equal("Üzleti év 2031", browser.TaxYearName);
                // The test sets neither the end date nor the currency, yet the stored row must
                // carry 2031-12-31 and HUF.
                Assert.Equal("2031-01-01 2031-12-31 HUF", Sql("SELECT CONVERT(nvarchar(10), StartDate, 120) + ' ' + CONVERT(nvarchar(10), EndDate, 120) + ' ' + CurrencyId FROM TaxYear WHERE YearNum = 2031"));

                // The delete confirmation is answered Yes, so the row leaves both the grid and the
                // table.
                using (Dialogs.Answer(DialogResult.Yes))
                    F.Invoke(browser, "Browser_RecDeleteCommand", grid, EventArgs.Empty);
                Assert.Equal(before, grid.Rows.Count);
                Assert.Equal(0, Count("SELECT COUNT(*) FROM TaxYear WHERE YearNum = 2031"));
            }
        }
    }
}
