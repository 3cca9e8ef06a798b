/*
 * Drives WinForms dialogs and browser forms against a CoreForms database that the first test
 * instance creates together with the Sales tables. Each modal window is answered by a Dialogs
 * callback. The callback fills fields reached by their private names through DemoDatabase.Field.
 * It presses buttons later through BeginInvoke, so the click runs inside the window's own modal
 * loop after the window shows. Results are checked both on screen and with DatabaseTests.Sql on
 * the same catalog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cobra.Custom;
using Cobra.Db;
using Enterprise.Tests.Support;
using Lorlalia.Util;
using Sales.SalesForms;
using Xunit;

namespace Enterprise.Tests.Core
{
    /// <summary>
    /// The framework's dialog (DialogBase) and browser (BrowserBase, CBrowserGrid, BrowserToolStrip)
    /// as suite forms use them: 007 SalesFileDialog and 002 EmailTemplateBrowser.
    /// </summary>
    [Collection("sql")]
    public class FormTests
    {
        private const string Db = "CoreForms";
        /// <summary>
        /// Static because xUnit makes an instance per test. It is set only after the database and
        /// the Sales tables exist, so a setup that throws is tried again by the next test.
        /// </summary>
        private static bool sCreated;

        public FormTests(SqlServerFixture fixture)
        {
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, Db);
                ConnectionManager.Catalog = Db;
                using (SqlConnection connection = ConnectionManager.GetSqlConnection())
                    new Sales.CheckSalesTables().VerifyIsExist(connection);
                sCreated = true;
            }
            // Set again for every test because classes sharing the "sql" collection switch the
            // catalog, and each test starts logged in as cobra.
            ConnectionManager.Catalog = Db;
            Cobra.Conto.Login.ContoUser.Login("cobra", "cobra");
        }

        private static T Field<T>(object form, string name)
        {
            return DemoDatabase.Field<T>(form, name);
        }

        /// <summary>Runs action once the window has handled its pending messages.</summary>
        private static void Later(Control control, Action action)
        {
            // BeginInvoke queues the action on the control's message queue. Called from a Dialogs
            // callback, it runs only after the callback returns and the modal loop handles the
            // message.
            control.BeginInvoke(action);
        }

        [Fact]
        public void DialogRefusesEmptyRequiredFieldThenSavesAndClosesWithOk()
        {
            // Message box texts in the order they were shown.
            List<string> said = new List<string>();
            bool openAfterRefusal = false;
            DialogResult result;
            using (SalesFileDialog dialog = new SalesFileDialog(0))
            using (new Dialogs(f =>
            {
                // Message boxes are recorded and closed with OK at once. Any other window is the
                // dialog itself and gets its input queued.
                if (MessageBoxForm(f))
                {
                    said.Add(DemoDatabase.Field<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                Later(f, () =>
                {
                    // The first pass leaves nameTextBox empty, so OK must be refused with the
                    // not-null message while the dialog stays visible with DialogResult None. The
                    // second pass fills the name, and OK saves and closes.
                    Field<TextBox>(f, "voucherSignTextBox").Text = "CF";
                    Field<TextBox>(f, "yearNumTextBox").Text = "2024";
                    f.ValidateChildren();
                    Field<Button>(f, "OkBtn").PerformClick();
                    openAfterRefusal = f.Visible && f.DialogResult == DialogResult.None;
                    Field<TextBox>(f, "nameTextBox").Text = "Core file";
                    f.ValidateChildren();
                    Field<Button>(f, "OkBtn").PerformClick();
                });
                return true;
            }))
                result = dialog.ShowDialog();
            // Exactly one message box appeared: the refusal.
            Assert.Equal(new[] { Cobra.Base.CMessageBox.MsgErrNotNull }, said);
            Assert.True(openAfterRefusal);
            Assert.Equal(DialogResult.OK, result);
            // The saved row is found by name, year and Digits 4; the test never types Digits, so
            // that value comes from the dialog.
            Assert.Equal("CF", DatabaseTests.Sql("SELECT VoucherSign FROM SalesFile WHERE Name = @p0 AND YearNum = '2024' AND Digits = 4", "Core file"));
        }

        private static bool MessageBoxForm(Form f)
        {
            // Matches by the runtime type's simple name, so a type of that name in any namespace
            // counts as a message box.
            return f.GetType().Name == "MessageBoxForm";
        }

        [Fact]
        public void BrowserShowsRowsAndToolbarRunsTheWiredHandlers()
        {
            const int product = 77;
            // Every row this test inserts uses product 77, the id the browser is opened with.
            DatabaseTests.Sql("INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml) VALUES (@p0, 'Alfa', 'Alfa subject', ''), (@p0, 'Beta', 'Beta subject', '')", product);
            using (EmailTemplateBrowser browser = new EmailTemplateBrowser(product))
            {
                browser.Show();
                Application.DoEvents();
                CBrowserGrid grid = Field<CBrowserGrid>(browser, "Browser");
                BrowserToolStrip tools = Field<BrowserToolStrip>(browser, "browserTools");
                // names reads the first cell of each grid row; click finds a toolbar button by its
                // item name.
                Func<List<string>> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                Action<string> click = name => ((ToolStripButton)tools.Items[name]).PerformClick();
                Assert.Equal(new[] { "Alfa", "Beta" }, names().OrderBy(n => n));

                // This row is inserted after the browser loaded, so it must appear only through
                // refreshBtn.
                DatabaseTests.Sql("INSERT INTO LorlaliaEmailTemplate (ProductId, Name, Subject, BodyHtml) VALUES (@p0, 'Gamma', 'Gamma subject', '')", product);
                click("refreshBtn");
                Assert.Contains("Gamma", names());

                // The insert dialog's edits are filled when the window is handed over, and OK is
                // queued with Later so it runs in the dialog's loop.
                using (new Dialogs(f =>
                {
                    Field<TextEdit>(f, "nameEdit").Value = "Delta";
                    Field<TextEdit>(f, "subjectEdit").Value = "Delta subject";
                    Later(f, () => Field<Button>(f, "OkBtn").PerformClick());
                    return true;
                }))
                    click("insertBtn");
                Assert.Contains("Delta", names());
                Assert.Equal("Delta subject", DatabaseTests.Sql("SELECT Subject FROM LorlaliaEmailTemplate WHERE Name = 'Delta' AND ProductId = @p0", product));

                // Making Beta the current cell picks the row that openBtn and deleteBtn act on.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Beta").Cells[0];
                string opened = null;
                // The opened dialog's subject is read and the dialog cancelled, so nothing is
                // saved.
                using (new Dialogs(f => { opened = Convert.ToString(Field<TextEdit>(f, "subjectEdit").Value); f.DialogResult = DialogResult.Cancel; return true; }))
                    click("openBtn");
                Assert.Equal("Beta subject", opened);

                // Answers the delete confirmation with Yes.
                using (Dialogs confirm = Dialogs.Answer(DialogResult.Yes))
                    click("deleteBtn");
                Assert.DoesNotContain("Beta", names());
                Assert.Equal(0, Convert.ToInt32(DatabaseTests.Sql("SELECT COUNT(*) FROM LorlaliaEmailTemplate WHERE Name = 'Beta'")));
            }
        }
    }
}
