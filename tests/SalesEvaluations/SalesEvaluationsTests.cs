/*
 * Checks the sales evaluation windows (shares by status, by time to close and by source, and the
 * partner turnover pie) and a few windows opened from the same menu, all against one shared SQL
 * Server database. The constructor seeds that database once per process with plain rows whose
 * dates, statuses, sources and values give known totals; later tests just point the connection at
 * it and log in. Refresh sets the period and salesperson and runs a form's refresh handler, while
 * Rows and Bars read back the grid and the drawn bars. Shot copies screen pixels for checks that
 * need what was actually painted, and Fill answers the nested dialogs that the partner, category
 * and query tests open.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Custom;
using Enterprise.Tests.Support;
using Sales.SalesForms;
using Xunit;

namespace Enterprise.Tests.SalesEvaluations
{
    /// <summary>
    /// Sales D6-D8: the evaluations, partners, categories, report templates and queries, through
    /// the forms as SalesFrame opens them.
    /// </summary>
    [Collection("sql")]
    public class SalesEvaluationsTests
    {
        /// <summary>
        /// Set once the seed rows exist. xUnit builds a new instance per test, and this static flag
        /// keeps later instances from creating the database again.
        /// </summary>
        private static bool sCreated;
        /// <summary>
        /// Ids of the seed rows, kept for the tests that filter on them or open dialogs with them.
        /// </summary>
        private static int sFile, sPartnerA, sPartnerB, sPartnerC, sUserA, sUserB;

        public SalesEvaluationsTests(SqlServerFixture fixture)
        {
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, "SalesEvaluations");
                Cobra.Db.ConnectionManager.Catalog = "SalesEvaluations";
                foreach (string script in new[] { "CreateSalesTables", "AddAvatarToSales", "OnInsertSalesFile", "OnUpdateSalesFile" })
                    Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlScripts", script + ".sql")));
                // The evaluations need deals of given dates, statuses and status-change dates that
                // only plain rows can give (the status change of the program stamps today).
                sUserA = Id("INSERT INTO ContoUser (LoginName, FullName) VALUES ('anna', 'Anna')");
                sUserB = Id("INSERT INTO ContoUser (LoginName, FullName) VALUES ('bela', 'Béla')");
                sPartnerA = Id("INSERT INTO Partner (Name) VALUES ('Alfa Kft')");
                sPartnerB = Id("INSERT INTO Partner (Name) VALUES ('Béta Bt')");
                sPartnerC = Id("INSERT INTO Partner (Name) VALUES ('Gamma Zrt')");
                // The numbering file that every seed deal belongs to.
                sFile = Id("INSERT INTO SalesFile (Name, VoucherSign, YearNum, Digits, CurrentCounter, IsArchive) VALUES ('F', 'E', '2024', 4, 1, 0)");
                // In March 2024: completed 300 (Anna, phone, 3 days), 600 (Anna, e-mail, 20 days),
                // 100 (Béla, phone, 200 days); closed 100 (Anna). Outside: completed 5000 (Anna).
                Deal(sPartnerA, sUserA, "2024-03-01", 4, 0, 300m, 3);
                // Source 0 and source 1 show up as Telefon and E-mail in the ByInterest test.
                Deal(sPartnerB, sUserA, "2024-03-05", 4, 1, 600m, 20);
                Deal(sPartnerC, sUserB, "2024-03-10", 4, 0, 100m, 200);
                Deal(sPartnerA, sUserA, "2024-03-12", 5, 2, 100m, 1);
                // Dated June 2023, so its 5000 must not appear in any March total.
                Deal(sPartnerB, sUserA, "2023-06-01", 4, 3, 5000m, 1);
                // In 2020 only a completed deal without a value.
                Deal(sPartnerA, sUserA, "2020-05-01", 4, 4, null, 1);
                sCreated = true;
            }
            // Runs for every test, because other test classes switch the catalog to their own
            // databases.
            Cobra.Db.ConnectionManager.Catalog = "SalesEvaluations";
            Cobra.Conto.Login.ContoUser.Login("cobra", "cobra");
        }

        private static object Sql(string sql, params object[] args)
        {
            using (SqlConnection connection = new SqlConnection(Cobra.Db.ConnectionManager.ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static int Id(string insert, params object[] args)
        {
            // SCOPE_IDENTITY comes back as a decimal, hence the conversion.
            return Convert.ToInt32(Sql(insert + "; SELECT SCOPE_IDENTITY()", args));
        }

        private static void Deal(int partner, int user, string date, int status, int initiated, decimal? value, int days)
        {
            DateTime day = DateTime.Parse(date);
            // The Avatar insert comes first, so SCOPE_IDENTITY inside VALUES is the new avatar's
            // id; the trailing SELECT that Id adds then returns the Sales row's id.
            int deal = Id("INSERT INTO Avatar DEFAULT VALUES; INSERT INTO Sales (SalesFileId, PartnerId, SalesUserId, Subject, Date, OrdinalNumber, VoucherNum, StatusId, InitiatedId, Value, AvatarId) " +
                "VALUES (@p0, @p1, @p2, 'Ügylet', @p3, 1, 'E-0001/2024', @p4, @p5, @p6, SCOPE_IDENTITY())", sFile, partner, user, day, status, initiated, value);
            // The status change is dated the given number of days after the deal: 3 days falls in
            // the first bucket, 20 in the 15-29 bucket, and 200 in the last.
            Sql("INSERT INTO SalesStatus (SalesId, ChangeDate, StatusId, FormerStatusId) VALUES (@p0, @p1, @p2, 3)", deal, day.AddDays(days), status);
        }

        private static T F<T>(object form, string name)
        {
            return DemoDatabase.Field<T>(form, name);
        }

        /// <summary>Sets the period (null: open) and the salesperson (0: none) and presses refresh; returns the message boxes shown.</summary>
        private static string Refresh(Form form, string from, string to, int user)
        {
            // A null date leaves that end of the period open.
            F<DateEdit>(form, "fromDateEdit").Value = from == null ? null : (object)DateTime.Parse(from);
            F<DateEdit>(form, "toDateEdit").Value = to == null ? null : (object)DateTime.Parse(to);
            // The salesperson box is ticked only for a real user id.
            F<CheckBox>(form, "salesmanCheckBox").Checked = user != 0;
            if (user != 0)
                F<ComboBox>(form, "userCombo").SelectedValue = user;
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
            {
                DemoDatabase.Invoke(form, "Browser_RecRefreshCommand", form, EventArgs.Empty);
                Application.DoEvents();
                // The messages the refresh showed, or an empty string when there were none.
                return string.Join("\n", dialogs.Shown);
            }
        }

        /// <summary>Name, result and percent of each grid row.</summary>
        private static string[] Rows(Form form)
        {
            // Column 1 is skipped; results print without decimals and percents with two.
            return F<DataGridView>(form, "Browser").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + " " + Convert.ToDecimal(r.Cells[2].Value).ToString("0") + " " + Convert.ToDecimal(r.Cells[3].Value).ToString("0.00"))
                .ToArray();
        }

        /// <summary>Heights of the drawn bars, in order, from their tops above the axis at 375 (Mono reads a 0 high panel back as 100 high).</summary>
        private static int[] Bars(Form form)
        {
            Control panel = F<Panel>(form, "panel1");
            // Missing panels are skipped, so a form that draws fewer bars returns a shorter array.
            return Enumerable.Range(0, 10).Select(i => panel.Controls["graphPanel" + i]).Where(c => c != null).Select(c => 375 - c.Top).ToArray();
        }

        [Fact]
        public void EvaluationSharesBarsSwitchColourAndClipboard()
        {
            using (EvaluationDialog form = new EvaluationDialog())
            {
                // On screen, as the clipboard copy takes the form's area of the screen.
                form.StartPosition = FormStartPosition.Manual;
                form.Location = Point.Empty;
                form.Show();
                // Anna's March deals: completed 300 + 600 = 900 and closed 100, for a total of
                // 1000, so 90 % and 10 %.
                Refresh(form, "2024-03-01", "2024-03-31", sUserA);
                Assert.Equal(new[] { "Teljesítve 900 90.00", "Lezárva 100 10.00" }, Rows(form));
                // Bars are 3 pixels per percent, so 90 % is 270 high and 10 % is 30.
                Assert.Equal(new[] { 270, 30 }, Bars(form));
                // Total value and number of deals: 1 000 from 3.
                Assert.Contains("1 000/3", F<Label>(form, "NumberLabel").Text);

                F<RadioButton>(form, "quantityRadioBtn").Checked = true;
                // By count, the same deals give 2 and 1 of 3, that is 66.67 % and 33.33 %, and the
                // bar heights still add up to 300.
                Assert.Equal(new[] { "Teljesítve 2 66.67", "Lezárva 1 33.33" }, Rows(form));
                Assert.Equal(new[] { 201, 99 }, Bars(form));

                DataGridView grid = F<DataGridView>(form, "Browser");
                // Selecting the Lezárva row makes the colour choice apply to that row.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                using (Dialogs.Answer(DialogResult.OK))
                    DemoDatabase.Invoke(form, "colorSelectBtn_Click", form, EventArgs.Empty);
                Color chosen = grid.Rows[1].Cells[4].Style.BackColor;
                Assert.NotEqual(grid.Rows[0].Cells[4].Style.BackColor, chosen);
                // The chosen colour must reach both the row's colour cell and its bar,
                // graphPanel1.
                Assert.Equal(chosen, F<Panel>(form, "panel1").Controls["graphPanel1"].BackColor);

                // Cleared first, so ContainsImage proves the copy came from this button.
                Clipboard.Clear();
                using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
                {
                    DemoDatabase.Invoke(form, "toClipboardBtn_Click", form, EventArgs.Empty);
                    Assert.Contains("vágólapra másolása megtörtént", string.Join("\n", dialogs.Shown));
                }
                Assert.True(Clipboard.ContainsImage());
            }
        }

        [Fact]
        public void AveragePeriodPutsDealsInDayBuckets()
        {
            using (AveragePeriodDialog form = new AveragePeriodDialog())
            {
                form.Show();
                // All salespeople in March: completed deals of 300 after 3 days, 600 after 20 and
                // 100 after 200, while the closed deal does not count. Out of 1000 that gives 30
                // %, 60 % and 10 %, drawn 90, 180 and 30 high.
                Refresh(form, "2024-03-01", "2024-03-31", 0);
                Assert.Equal(new[] { "7 napon belül 300 30.00", "7-14 nap között 0 0.00", "15-29 nap között 600 60.00",
                    "30-59 nap között 0 0.00", "60-119 nap között 0 0.00", "120 napon túl 100 10.00" }, Rows(form));
                Assert.Equal(new[] { 90, 0, 180, 0, 0, 30 }, Bars(form));
                // Only a deal without a value in 2020: its bucket gets no share.
                Refresh(form, "2020-01-01", "2020-12-31", 0);
                Assert.Equal("7 napon belül 0 0.00", Rows(form)[0]);
            }
        }

        [Fact]
        public void ByInterestGivesEverySourceItsShare()
        {
            using (ByInterestDialog form = new ByInterestDialog())
            {
                form.Show();
                // Only a deal without a value in 2020: its source gets no share.
                Refresh(form, "2020-01-01", "2020-12-31", 0);
                // The 2020 deal has source 4, which is the fifth row.
                Assert.Equal("Egyéb 0 0.00", Rows(form)[4]);
                Refresh(form, "2024-03-01", "2024-03-31", 0);
                // March, all salespeople, completed deals only: source 0 has 300 + 100 = 400 and
                // source 1 has 600, while the closed deal's source 2 gets 0.
                Assert.Equal(new[] { "Telefon 400 40.00", "E-mail 600 60.00", "Személyes 0 0.00", "Ajánlás 0 0.00", "Egyéb 0 0.00" }, Rows(form));
                F<RadioButton>(form, "quantityRadioBtn").Checked = true;
                // By count, source 0 has 2 of the 3 completed deals.
                Assert.Equal("Telefon 2 66.67", Rows(form)[0]);
            }
        }

        [Fact]
        public void TurnoverPieShowsTheFirstPartners()
        {
            using (PartnerTurnoverDialog form = new PartnerTurnoverDialog())
            {
                form.Show();
                F<DateEdit>(form, "fromDateEdit").Value = new DateTime(2024, 3, 1);
                F<DateEdit>(form, "toDateEdit").Value = new DateTime(2024, 3, 31);
                NumericUpDown slices = F<NumericUpDown>(form, "numericUpDown");
                ToolStripItem refresh = F<ToolStrip>(form, "browserToolStrip1").Items["refreshBtn"];
                Control chart = F<Control>(form, "pieChart");
                // The limit is typed and the toolbar's Frissítés clicked without leaving the box.
                foreach (string typed in new[] { "2", "1" })
                {
                    slices.Select(0, slices.Text.Length);
                    Dialogs.Type(slices, typed, false);
                    refresh.PerformClick();
                    int count = int.Parse(typed);
                    // With a limit of n slices the labels run from label_0 to label_(n-1): for 2,
                    // label_1 exists and label_2 does not.
                    Assert.Single(chart.Controls.Find("label_" + (count - 1), true));
                    Assert.Empty(chart.Controls.Find("label_" + count, true));
                }
                string[] rows = F<DataGridView>(form, "Browser").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells[0].Value + " " + Convert.ToDecimal(r.Cells[3].Value).ToString("0.00")).ToArray();
                // Only completed deals count here. Alfa's closed 100 is left out, so out of 1000
                // Béta has 600, Alfa 300 and Gamma 100, listed largest first.
                Assert.Equal(new[] { "Béta Bt 60.00", "Alfa Kft 30.00", "Gamma Zrt 10.00" }, rows);
                Assert.StartsWith("Béta Bt [", chart.Controls.Find("label_0", true).Single().Text);
            }
        }

        [Fact]
        public void EvaluationWithZeroTotalShowsNoShares()
        {
            using (EvaluationDialog form = new EvaluationDialog())
            {
                form.Show();
                // Only a deal without a value in 2020: no share can be computed.
                Assert.Equal(string.Empty, Refresh(form, "2020-01-01", "2020-12-31", 0));
                Assert.Empty(Rows(form));
                Assert.Empty(Bars(form));
                Assert.Contains("0/1", F<Label>(form, "NumberLabel").Text);
            }
        }

        [Theory]
        [InlineData("Evaluation")]
        [InlineData("AveragePeriod")]
        [InlineData("ByInterest")]
        public void EmptyPeriodWarnsAndClearsFormerResult(string kind)
        {
            // Picks the form for the case; all three share the control names that Refresh, Rows
            // and Bars use.
            Form form = kind == "Evaluation" ? new EvaluationDialog() : kind == "AveragePeriod" ? (Form)new AveragePeriodDialog() : new ByInterestDialog();
            using (form)
            {
                form.Show();
                // Produces a filled result first, so the empty period has something to clear.
                Refresh(form, "2024-03-01", "2024-03-31", 0);
                Assert.Contains("Nincs értékes adat", Refresh(form, "2030-01-01", "2030-12-31", 0));
                Assert.Empty(Rows(form));
                Assert.Empty(Bars(form));
            }
        }

        private static Form OpenForm(string typeName)
        {
            // Last takes the most recently opened form of that type name and throws when there is
            // none.
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == typeName);
        }

        /// <summary>Answers the first dialog of the given type: fill, then press its OK.</summary>
        private static Dialogs Fill(string typeName, Action<Form> fill)
        {
            return new Dialogs(f =>
            {
                if (f.GetType().Name != typeName)
                {
                    // Anything else (e.g. a save error) is closed, so the test fails instead of waiting.
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                try
                {
                    fill(f);
                }
                catch
                {
                    // A failed fill must not leave the test waiting on the dialog.
                    f.DialogResult = DialogResult.Cancel;
                    throw;
                }
                F<Button>(f, "OkBtn").PerformClick();
                return true;
            });
        }

        [Fact]
        public void PartnersAndCategoriesMadeHereAppearInTheDealDialogs()
        {
            // Show opens the partner browser as a separate form, which OpenForm finds by its type
            // name.
            new Cobra.Conto.Partner.PartnerBrowserHandler { PartnerDialogType = 0 }.Show();
            using (Form browser = OpenForm("PartnerBrowser"))
            {
                // The insert saves Delta Kft; the second dialog, opened by the open command, saves
                // the name Delta Zrt, and the count below checks that it reached the database.
                using (Fill("PartnerDialog", f => F<TextEdit>(f, "mNameEdit").Value = "Delta Kft"))
                    DemoDatabase.Invoke(browser, "Browser_RecInsertCommand", browser, EventArgs.Empty);
                using (Fill("PartnerDialog", f => F<TextEdit>(f, "mNameEdit").Value = "Delta Zrt"))
                    DemoDatabase.Invoke(browser, "Browser_RecOpenCommand", browser, EventArgs.Empty);
            }
            using (CategoryForm form = new CategoryForm())
            {
                form.Show();
                // typing goes into a visible cell: the current cell is not the hidden Id column's
                Assert.True(Dialogs.AllControls(form).OfType<DataGridView>().Single().CurrentCell.Visible);
                // The row goes straight into the form's table with no Id, and OK saves it.
                F<System.Data.DataTable>(form, "categoryTable").Rows.Add(null, "Ajánlatkérés");
                F<Button>(form, "OkBtn").PerformClick();
            }
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Partner WHERE Name = 'Delta Zrt'")));
            using (SalesDialog deal = new SalesDialog(0, sFile))
            {
                deal.Show();
                ComboBox partners = F<ComboBox>(deal, "PartnerEdit");
                // A new deal dialog loads its partner list, so the new name must be among the
                // list's rows.
                Assert.Contains("Delta Zrt", partners.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["Name"]));
            }
            using (EventDialog dialog = new EventDialog(0, 0))
            {
                dialog.Show();
                ComboBox categories = F<ComboBox>(dialog, "categoryCombo");
                Assert.Contains("Ajánlatkérés", categories.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["Name"]));
            }
        }

        [Fact]
        public void ReportBrowserListsTheRegisteredTemplates()
        {
            string template = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Szamla.rpt");
            // Writes a three-byte .rpt file next to the executable for Verify to register; finally
            // deletes it whether or not Verify throws.
            File.WriteAllBytes(template, new byte[] { 1, 2, 3 });
            try
            {
                new Lorlalia.ReportLoader.CheckReports().Verify();
            }
            finally
            {
                File.Delete(template);
            }
            using (Cobra.Conto.Report.ReportBrowserHandler browser = new Cobra.Conto.Report.ReportBrowserHandler())
            {
                browser.Show();
                DataGridView grid = Dialogs.AllControls(browser).OfType<DataGridView>().Single();
                // The registered template must show as Számla with the file Szamla.rpt, read from
                // cells 1 and 4.
                Assert.Contains("Számla Szamla.rpt", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[4].Value));
            }
        }

        [Fact]
        public void NewQueryIsSavedAndListed()
        {
            Cobra.Conto.Query.QueryBuilderBrowser browser = new Cobra.Conto.Query.QueryBuilderBrowser(false);
            // Set before Show, so showing the browser opens the new-query dialog that Fill
            // answers.
            browser.IsNewQuery = true;
            using (browser)
            using (Fill("QueryDialog", f =>
            {
                F<TextEdit>(f, "mNameEdit").Value = "Partnerek";
                F<TextBox>(f, "mTextBox").Text = "SELECT Name FROM Partner";
                // What leaving the box does: the text goes to the query row.
                F<TextBox>(f, "mTextBox").DataBindings[0].WriteValue();
            }))
            {
                browser.Show();
                Application.DoEvents();
                DataGridView grid = F<DataGridView>(browser, "mGrid");
                // The saved query must appear in the grid's first column.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "Partnerek");
            }
        }

        [Fact]
        public void TurnoverDialogDrawsThePieAndNamesEachLegendEntry()
        {
            using (PartnerTurnoverDialog form = new PartnerTurnoverDialog())
            {
                // On screen, as the pie and the legend are read back from the screen.
                form.StartPosition = FormStartPosition.Manual;
                form.Location = Point.Empty;
                form.Show();
                F<DateEdit>(form, "fromDateEdit").Value = new DateTime(2024, 3, 1);
                F<DateEdit>(form, "toDateEdit").Value = new DateTime(2024, 3, 31);
                DemoDatabase.Invoke(form, "Browser_RecRefreshCommand", form, EventArgs.Empty);
                Application.DoEvents();
                Control chart = F<Control>(form, "pieChart");
                // The pie's size follows the group box: its width less 125.
                int size = F<GroupBox>(form, "rightGroupBox").Width - 125;
                // Béta's 60 % sweeps 0-216 degrees clockwise from the right: below the centre is his colour.
                using (Bitmap pie = Shot(chart.Controls.Find("pictureBox", true).Single(), new Rectangle(50 + size / 2, 10 + size * 3 / 4, 1, 1)))
                    Assert.Equal(ColorTranslator.FromHtml("#9BC4E5").ToArgb(), pie.GetPixel(0, 0).ToArgb());
                // Each of the three legend labels must have at least one dark pixel (brightness
                // under 0.3), which shows its text was actually painted.
                for (int i = 0; i < 3; i++)
                {
                    Control label = chart.Controls.Find("label_" + i, true).Single();
                    using (Bitmap text = Shot(label, label.ClientRectangle))
                        Assert.Contains(Enumerable.Range(0, text.Width * text.Height), p => text.GetPixel(p % text.Width, p / text.Width).GetBrightness() < 0.3f);
                }
            }
        }

        /// <summary>What the screen shows of the control's area.</summary>
        private static Bitmap Shot(Control control, Rectangle area)
        {
            // The bitmap has the size of the area; the caller disposes it.
            Bitmap shot = new Bitmap(area.Width, area.Height);
            using (Graphics graphics = Graphics.FromImage(shot))
                graphics.CopyFromScreen(control.PointToScreen(area.Location), Point.Empty, area.Size);
            return shot;
        }
    }
}
