/*
 * Lists the rows of dbo.Report in a read-only CBrowserGrid with a BrowserToolStrip, and lets the
 * user save a template's stored file to disk or delete a row. Open, delete and refresh are handled
 * here, so only those toolbar buttons appear; insert is both switched off and unhandled. With no
 * select handler, a double click or Enter on a row goes straight to the save command. Each command
 * runs its own query on the form's Connection, opening and closing it around the call, and delete
 * and refresh reload the list through SafeLoad.
 */
namespace Cobra.Conto.Report
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Custom;

    /// <summary>
    /// The report templates registered in the database (Report table): list, save a template to a
    /// file (open), delete.
    /// </summary>
    public class ReportBrowserHandler : BrowserBase
    {
        private readonly CBrowserGrid mGrid;
        /// <summary>
        /// Filled by SafeLoad without the file bytes; those are fetched one report at a time when
        /// saving.
        /// </summary>
        private readonly DataTable mReports = new DataTable("Report");

        public ReportBrowserHandler()
        {
            Text = "Riport sablonok";
            mGrid = new CBrowserGrid();
            mGrid.Dock = DockStyle.Fill;
            mGrid.ReadOnly = true;
            mGrid.ShowInsert = false;
            // With AutoGenerateColumns off, only the columns added below are shown, each naming
            // its field through DataPropertyName.
            mGrid.AutoGenerateColumns = false;
            AddColumn("Id", "Azonosító", 70);
            AddColumn("Name", "Megnevezés", 220);
            AddColumn("ReportTypeId", "Típus", 60);
            AddColumn("Version", "Verzió", 60);
            AddColumn("OriginalName", "Fájl", 180);
            DataGridViewCheckBoxColumn enabled = new DataGridViewCheckBoxColumn();
            enabled.DataPropertyName = "IsEnabled";
            enabled.HeaderText = "Engedélyezett";
            enabled.Width = 80;
            mGrid.Columns.Add(enabled);
            mGrid.RecOpenCommand += new EventHandler(Grid_RecOpenCommand);
            mGrid.RecDeleteCommand += new EventHandler(Grid_RecDeleteCommand);
            mGrid.RecRefreshCommand += new EventHandler(Grid_RecRefreshCommand);
            BrowserToolStrip toolStrip = new BrowserToolStrip();
            // Handlers are subscribed before the grid is given to the toolbar, so the toolbar's
            // first button update already sees them.
            toolStrip.BrowserGrid = mGrid;
            DataPanel.Controls.Add(mGrid);
            DataPanel.Controls.Add(toolStrip);
            ClientSize = new Size(720, 440);
            StartPosition = FormStartPosition.CenterScreen;
            SetConnection();
        }

        /// <summary>A browser belonging to the owner window.</summary>
        public ReportBrowserHandler(Form owner) : this()
        {
            Owner = owner;
        }

        private void AddColumn(string column, string header, int width)
        {
            DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.DataPropertyName = column;
            gridColumn.HeaderText = header;
            gridColumn.Width = width;
            mGrid.Columns.Add(gridColumn);
        }

        protected override void SafeLoad()
        {
            // Clear removes the rows but keeps the columns, so a refresh refills the same table
            // the grid is bound to.
            mReports.Clear();
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT [Id], [Name], [ReportTypeId], [Version], [OriginalName], [IsEnabled] FROM [dbo].[Report] ORDER BY [ReportTypeId], [Name]", Connection))
                adapter.Fill(mReports);
            // Bound once the table has its columns: a grid bound to a table without columns shows empty cells (Mono).
            mGrid.DataSource = mReports;
        }

        private DataRow CurrentReport
        {
            get
            {
                // Null when there is no current row or the row is not bound to a DataRowView; the
                // commands then do nothing.
                DataRowView view = mGrid.CurrentRow == null ? null : mGrid.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? null : view.Row;
            }
        }

        private void Grid_RecRefreshCommand(object sender, EventArgs e)
        {
            SafeLoad();
        }

        /// <summary>Saves the template file of the current report.</summary>
        private void Grid_RecOpenCommand(object sender, EventArgs e)
        {
            DataRow report = CurrentReport;
            if (report == null)
                return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The proposed file name is the stored original name, or else the report name plus
                // ".rpt". For example, Name "Balance" with no OriginalName gives "Balance.rpt".
                dialog.FileName = report.IsNull("OriginalName") ? report["Name"] + ".rpt" : (string)report["OriginalName"];
                dialog.Filter = "Riport sablon (*.rpt)|*.rpt|Minden fájl (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    using (SqlCommand command = new SqlCommand("SELECT [ReportFile] FROM [dbo].[Report] WHERE [Id] = @Id", Connection))
                    {
                        command.Parameters.AddWithValue("@Id", report["Id"]);
                        // The finally closes the connection even when the query or the file write
                        // throws. A missing row or a NULL file makes the cast or the write throw.
                        // Any such exception is reported by the catch below, and InfoText stays
                        // unchanged.
                        Connection.Open();
                        try
                        {
                            File.WriteAllBytes(dialog.FileName, (byte[])command.ExecuteScalar());
                        }
                        finally
                        {
                            Connection.Close();
                        }
                    }
                    InfoText = "Mentve: " + dialog.FileName;
                }
                catch (Exception exception)
                {
                    CMessageBox.Error(this, "A sablon mentése sikertelen.", exception);
                }
            }
        }

        private void Grid_RecDeleteCommand(object sender, EventArgs e)
        {
            DataRow report = CurrentReport;
            if (report == null)
                return;
            string info = (string)report["Name"];
            if (!ConfirmRecDelete(info))
                return;
            // Stays Failed when anything below throws, so ShowRecDeleteResult always gets a
            // result.
            RecResults result = RecResults.Failed;
            try
            {
                using (SqlCommand command = new SqlCommand("DELETE FROM [dbo].[Report] WHERE [Id] = @Id", Connection))
                {
                    command.Parameters.AddWithValue("@Id", report["Id"]);
                    Connection.Open();
                    try
                    {
                        // No affected row means the report was already gone, for example deleted
                        // from another session.
                        result = command.ExecuteNonQuery() == 0 ? RecResults.DeletedByOtherUser : RecResults.Success;
                    }
                    finally
                    {
                        Connection.Close();
                    }
                }
                // The list is reloaded in both cases, so the grid no longer shows the deleted row.
                SafeLoad();
            }
            catch (Exception exception)
            {
                CMessageBox.Error(this, "A törlés sikertelen.", exception);
            }
            ShowRecDeleteResult(result, info);
        }
    }
}
