/*
 * Compares the stored Hash of each dbo.Report row with the value ReportUtils.CalculateReportHash
 * gives for its file and localized text, and shows the outcome in a State column. Reload fills the
 * table and computes State. RefreshHashes writes the computed hash into rows that differ, sends
 * them with the update command and reloads. The version and revision given to the constructor only
 * appear in the info text. With automatic set, the refresh runs as soon as the form is shown, and
 * the form then closes.
 */
namespace Cobra.Conto.Report
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;

    /// <summary>
    /// The report templates of the current database (dbo.Report) after a database conversion:
    /// lists them with whether their stored Hash still matches their content and localized text
    /// (ReportUtils.CalculateReportHash); "Frissítés" writes the right hash into the rows that
    /// differ. In automatic mode the refresh runs when the form opens, and the form then closes.
    /// </summary>
    public class ReportServiceForm : ViewerBase
    {
        private readonly string mContoVersion;
        private readonly int mRevision;
        private readonly bool mAutomatic;
        private readonly DataGridView mGrid;
        private readonly DataTable mReports;
        private readonly SqlTableAdapter mReportAdapter;

        public ReportServiceForm(string contoVersion, int revision, bool automatic)
        {
            mContoVersion = contoVersion;
            mRevision = revision;
            mAutomatic = automatic;
            mReports = new DataTable("Report");
            // Only an update of Hash is given, so Update writes nothing but hashes.
            mReportAdapter = new SqlTableAdapter(
                "SELECT [Id], [ReportTypeId], [Name], [Version], [ReportFile], [LocalizedText], [Hash] FROM [dbo].[Report] ORDER BY [ReportTypeId], [Version]",
                null, "UPDATE [dbo].[Report] SET [Hash] = @Hash WHERE [Id] = @Original_Id", null);
            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.RowHeadersVisible = false;
            mGrid.AutoGenerateColumns = false;
            mGrid.Columns.Add(NewColumn("ReportTypeId", "Típus", 60));
            mGrid.Columns.Add(NewColumn("Name", "Megnevezés", 260));
            mGrid.Columns.Add(NewColumn("Version", "Verzió", 60));
            mGrid.Columns.Add(NewColumn("State", "Állapot", 120));
            DataPanel.Controls.Add(mGrid);
            Button refreshBtn = NewButton("RefreshBtn", "Frissítés", 0);
            refreshBtn.Click += new EventHandler(RefreshBtn_Click);
            FunctionPanel.Controls.Add(refreshBtn);
            Text = "Riportok frissítése";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        protected override void SafeLoad()
        {
            InfoText = string.Format("Conto {0}, revízió: {1}", mContoVersion, mRevision);
            Reload();
            // The grid is bound after Reload, once the State column exists.
            mGrid.DataSource = mReports;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs in OnShown, so the form is already visible while the automatic refresh works.
            if (!mAutomatic)
                return;
            RefreshHashes();
            Close();
        }

        private void Reload()
        {
            mReportAdapter.Fill(mReports);
            // State is a local column. It is added on the first load only, since it stays in the
            // table across fills.
            if (!mReports.Columns.Contains("State"))
                mReports.Columns.Add("State", typeof(string));
            ReportUtils utils = new ReportUtils();
            foreach (DataRow row in mReports.Rows)
            {
                // Shows "rendben" when the stored hash equals the computed one. A row without a
                // file gets null, which never equals the stored value, so it shows "eltérő hash".
                row["State"] = Equals(row["Hash"], ExpectedHash(utils, row)) ? "rendben" : "eltérő hash";
                // AcceptChanges keeps the State write from counting as a change, so Update sends
                // only rows whose Hash changed in RefreshHashes.
                row.AcceptChanges();
            }
        }

        private static string ExpectedHash(ReportUtils utils, DataRow row)
        {
            if (row.IsNull("ReportFile"))
                return null;
            // A NULL localized text is hashed as an empty string.
            return utils.CalculateReportHash((byte[])row["ReportFile"], row.IsNull("LocalizedText") ? string.Empty : (string)row["LocalizedText"]);
        }

        private void RefreshHashes()
        {
            ReportUtils utils = new ReportUtils();
            foreach (DataRow row in mReports.Rows)
            {
                string hash = ExpectedHash(utils, row);
                // Rows without a file are skipped and keep their stored hash.
                if (hash != null && !Equals(row["Hash"], hash))
                    row["Hash"] = hash;
            }
            // Reload recomputes State, so refreshed rows then show "rendben".
            mReportAdapter.Update(mReports);
            Reload();
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshHashes();
                CMessageBox.Success(this, "A riportok frissítve.");
            }
            catch (SqlException exception)
            {
                CMessageBox.Error(this, "A riportok frissítése sikertelen.", exception);
            }
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Width = width;
            return column;
        }
    }
}
