/*
 * Tests run the report loader's library classes against a demo SQL Server database and against
 * files placed in the test runner's own executable folder. The constructor builds the database
 * only on the first construction in the process and points ConnectionManager.Catalog at it for
 * every test. Each test records the folders and files it creates in fields, and Dispose deletes
 * them. Rows flattens a query into one space-joined string per row, so an assertion can compare
 * whole rows at once.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Cobra.Custom;
using Cobra.Db;
using Enterprise.Tests.Core;
using Enterprise.Tests.Support;
using Lorlalia.ReportLoader;
using Xunit;

namespace Enterprise.Tests.Library
{
    /// <summary>
    /// 001 Lorlalia.ReportLoader's jobs for its callers: report templates and documents found
    /// beside the program, the documents browser, and the demo database copy.
    /// (CreateArchiveDb and CheckDatabaSize: Core.DatabaseTests.)
    /// </summary>
    [Collection("sql")]
    public class ReportLoaderTests : IDisposable
    {
        private const string Db = "LibReports";
        /// <summary>
        /// xUnit builds a new instance for each test, so this flag is static; that way
        /// DemoDatabase.Create runs once per process rather than once per test.
        /// </summary>
        private static bool sCreated;
        private readonly SqlServerFixture mFixture;
        // Beside the program (the runner in out/), where the library looks.
        private readonly string mExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// A unique folder for each instance, so parallel or leftover runs never share it; Dispose
        /// deletes it recursively.
        /// </summary>
        private readonly string mTemp = Path.Combine(Path.GetTempPath(), "lib-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null unless the template test runs, and Dispose deletes the folder only when it is
        /// set.
        /// </summary>
        private string mRptDir;
        /// <summary>
        /// True only when Documents had to create the folder, so Dispose removes a folder the test
        /// made but leaves an existing one in place.
        /// </summary>
        private bool mMadeDocumentDir;
        private readonly List<string> mDocuments = new List<string>();

        public ReportLoaderTests(SqlServerFixture fixture)
        {
            mFixture = fixture;
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, Db);
                sCreated = true;
            }
            // Reset on every construction because the demo copy test below moves Catalog to the
            // copied database.
            ConnectionManager.Catalog = Db;
            Directory.CreateDirectory(mTemp);
        }

        public void Dispose()
        {
            if (mRptDir != null)
                Directory.Delete(mRptDir, true);
            // Documents are deleted one by one so that a Document folder that already existed
            // keeps its own state.
            foreach (string document in mDocuments)
                File.Delete(document);
            if (mMadeDocumentDir)
                Directory.Delete(DocumentDir, true);
            // Demo.Param.cfg and the .alias file come only from the demo copy test, but they are
            // removed after every test; File.Delete does nothing when the file is absent.
            foreach (string file in new[] { Path.Combine(mExeDir, "Demo.Param.cfg"), Application.ExecutablePath + ".alias" })
                File.Delete(file);
            Directory.Delete(mTemp, true);
        }

        private string DocumentDir
        {
            get { return Path.Combine(mExeDir, "Document"); }
        }

        /// <summary>
        /// Takes name and text pairs, so an odd count fails at nameAndText[i + 1]. The Assert.Empty
        /// check ensures the folder starts with no files, so the library sees exactly the listed
        /// documents.
        /// </summary>
        private void Documents(params string[] nameAndText)
        {
            mMadeDocumentDir = !Directory.Exists(DocumentDir);
            Directory.CreateDirectory(DocumentDir);
            Assert.Empty(Directory.GetFiles(DocumentDir));
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                mDocuments.Add(Path.Combine(DocumentDir, nameAndText[i]));
                File.WriteAllText(mDocuments[mDocuments.Count - 1], nameAndText[i + 1]);
            }
        }

        private static string[] Rows(string sql, params object[] args)
        {
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    var rows = new System.Collections.Generic.List<string>();
                    while (reader.Read())
                        rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i] is byte[] ? Encoding.ASCII.GetString((byte[])reader[i]) : Convert.ToString(reader[i]))));
                    return rows.ToArray();
                }
            }
        }

        [Fact]
        public void CheckReportsRegistersKnownTemplatesOnce()
        {
            // A fresh subfolder beside the program, where the library looks for templates.
            mRptDir = Path.Combine(mExeDir, "lib-rpt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mRptDir);
            byte[] invoice = Encoding.ASCII.GetBytes("invoice template");
            File.WriteAllBytes(Path.Combine(mRptDir, "Szamla.rpt"), invoice);
            File.WriteAllText(Path.Combine(mRptDir, "Munkalap.rpt"), "work sheet");
            // xx.rpt, the .bak file and Unknown.rpt are all expected to be skipped, since the
            // assertion below lists only the two known templates.
            File.WriteAllText(Path.Combine(mRptDir, "xx.rpt"), "skipped");
            File.WriteAllText(Path.Combine(mRptDir, "szamla.rpt.bak"), "not a template");
            File.WriteAllText(Path.Combine(mRptDir, "Unknown.rpt"), "unknown");

            new CheckReports().Verify();
            // After the contents change, a second run must still leave one row per template, at
            // Version 1 and holding the original bytes.
            File.WriteAllText(Path.Combine(mRptDir, "Szamla.rpt"), "changed invoice template");
            new CheckReports().Verify();

            Assert.Equal(new[] { "1 Számla Szamla.rpt 1 True", "521 Szervíz munkalap Munkalap.rpt 1 True" },
                Rows("SELECT ReportTypeId, Name, OriginalName, Version, IsEnabled FROM Report ORDER BY ReportTypeId"));
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand("SELECT ReportFile, Hash FROM Report WHERE ReportTypeId = 1", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(invoice, (byte[])reader[0]);
                    // The stored hash must equal ReportUtils' hash of the original bytes, which
                    // shows the changed file never replaced the first registration.
                    Assert.Equal(new Cobra.Conto.Report.ReportUtils().CalculateReportHash(invoice, string.Empty), reader[1]);
                }
            }
        }

        [Fact]
        public void CheckDokumentsStoresTheDocumentFolderAndReplacesResizedFiles()
        {
            Documents("Leiras.docx", "manual", "Arlista.txt", "prices");
            // With 0, nothing is stored; with 19, both files are stored under that id.
            new CheckDokuments().Verify(0);
            Assert.Empty(Rows("SELECT Id FROM LorlaliaDocuments"));

            new CheckDokuments().Verify(19);
            // "prices" has 6 characters and "new prices" has 10, so Arlista.txt changes length;
            // "manual" and "MANUAL" both have 6, so Leiras.docx does not.
            File.WriteAllText(Path.Combine(DocumentDir, "Arlista.txt"), "new prices");
            File.WriteAllText(Path.Combine(DocumentDir, "Leiras.docx"), "MANUAL");
            new CheckDokuments().VerifyByDatabase(19);

            // A file of the same length is not written again.
            Assert.Equal(new[] { "19 Arlista txt Arlista.txt new prices", "19 Leiras doc Leiras.docx manual" },
                Rows("SELECT PorductId, Name, FileExtension, FileName, FileContent FROM LorlaliaDocuments ORDER BY Name"));
        }

        [Fact]
        public void DocumentsBrowserListsTheDocumentsAndSavesACopy()
        {
            Documents("Leiras.docx", "manual", "Arlista.txt", "prices");
            string target = Path.Combine(mTemp, "copy.doc");
            using (DocumentsBrowser browser = new DocumentsBrowser())
            {
                browser.Show();
                // Processes pending window messages so the browser finishes loading before its
                // grid is read.
                Application.DoEvents();
                CBrowserGrid grid = DemoDatabase.Field<CBrowserGrid>(browser, "Browser");
                Assert.Equal(new[] { "Arlista txt", "Leiras docx" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).OrderBy(t => t));

                // Selecting the Leiras row makes the save button act on that document.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Leiras").Cells[0];
                string offered = null;
                using (new Dialogs(f =>
                {
                    // Mono's save dialog: type the target into the file name box and press Save.
                    ComboBox name = Dialogs.AllControls(f).OfType<ComboBox>().First(c => c.Text == "Leiras");
                    offered = name.Text;
                    name.Text = target;
                    Button save = Dialogs.AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save");
                    // The click is queued with BeginInvoke, so it runs from the dialog's own
                    // message loop after this handler returns.
                    f.BeginInvoke((Action)(() => save.PerformClick()));
                    return true;
                }))
                    DemoDatabase.Invoke(browser, "saveDocuBtn_Click", null, EventArgs.Empty);
                Assert.Equal("Leiras", offered);
            }
            // The copy must hold the text Documents wrote for Leiras.docx.
            Assert.Equal("manual", File.ReadAllText(target));
        }

        [Fact]
        public void CreateDemoDbCopiesTheNamedDatabaseAndWritesTheAlias()
        {
            DatabaseTests.PlaceholderLogin();
            // Demo.Param.cfg: source database TAB server; lines end as Environment.NewLine.
            File.WriteAllText(Path.Combine(mExeDir, "Demo.Param.cfg"), Db + "\t" + mFixture.Server + Environment.NewLine, Encoding.GetEncoding(1250));
            // Reads Demo.Param.cfg, copies the database, and writes the alias file beside the
            // program, which the assertions below read back.
            new CreateDemoDb().Create();

            XmlDocument alias = new XmlDocument();
            alias.Load(Application.ExecutablePath + ".alias");
            XmlElement row = (XmlElement)alias.SelectSingleNode("/configuration/Aliases/Alias");
            Assert.Equal("Demo adatbázis", row.GetAttribute("Name"));
            Assert.Equal(mFixture.Server, row.GetAttribute("Server"));
            string copy = row.GetAttribute("Catalog");
            // The copy's name is CX followed by seven digits.
            Assert.Matches("^CX[0-9]{7}$", copy);
            // The same ContoUser count in the source and in the copy shows the data was copied.
            // The constructor moves Catalog back for the next test.
            int users = Convert.ToInt32(DatabaseTests.Sql("SELECT COUNT(*) FROM ContoUser"));
            ConnectionManager.Catalog = copy;
            Assert.Equal(users, Convert.ToInt32(DatabaseTests.Sql("SELECT COUNT(*) FROM ContoUser")));
        }
    }
}
