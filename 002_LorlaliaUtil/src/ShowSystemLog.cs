/*
 * Shows the log entries for one record as plain text and can save that text to a file. The
 * constructor stores the record id. Load fills the user list for the filter combo. The refresh
 * button fills the SystemLog table using that id, the chosen user and the date bounds, then
 * rebuilds the text box from the rows. The save button writes the current text box contents to a
 * file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Link;
using Cobra.Util;

namespace Lorlalia.Util
{
	public partial class ShowSystemLog : BrowserBase
	{
		/// <summary>
		/// Set once in the constructor and passed as the first filter to every log fill.
		/// </summary>
		private int mSystemId = 0;

		public ShowSystemLog(int ASystemId)
		{
			InitializeComponent();
			this.SetConnection();            
			mSystemId = ASystemId;
		}

		#region Events

		private void ShowSystemLog_Load(object sender, EventArgs e)
		{
			this.contoUserTableAdapter.Fill(this.showSystemLogDataSet.ContoUser);
			// The combo is bound to this table, so the first user may be selected at load; with
			// more than one user the selection is cleared.
			if (showSystemLogDataSet.ContoUser.Rows.Count > 1) UserFileCombo.SelectedIndex = -1;
		}

		private void ShowSystemLog_Shown(object sender, EventArgs e)
		{
			this.FromDate.Focus();
		}

		private void LogRefreshBtn_Click(object sender, EventArgs e)
		{
			int UserId = 0;
			// With no selection, 0 is passed to the fill as the user filter.
			if (UserFileCombo.SelectedValue != null) UserId = (int)UserFileCombo.SelectedValue;
			DateTime? from = null, to = null;
			// Widens the bounds to whole days, from the start of FromDate to the end of ToDate; an
			// empty field passes null instead.
			if (!FromDate.DataField.IsNull) from = DateUtils.StartOfDay((DateTime)FromDate.Value);
			if (!ToDate.DataField.IsNull) to = DateUtils.EndOfDay((DateTime)ToDate.Value);
			systemLogTableAdapter.Fill(showSystemLogDataSet.SystemLog, mSystemId, UserId, from, to);
	
			// The text is rebuilt from scratch on each refresh, one separator-headed block per
			// row.
			LogTextBox.Text = string.Empty;
			LogNrLabel.Text = showSystemLogDataSet.SystemLog.Rows.Count.ToString();
			foreach (ShowSystemLogDataSet.SystemLogRow SystemLogRow in showSystemLogDataSet.SystemLog.Rows)
			{
				string PartNumber = string.Empty;
				string Separator = "------------------------------------------------------------------------------------------" + Environment.NewLine;
				LogTextBox.Text = LogTextBox.Text + Separator
					+ "Naplózva: " + SystemLogRow.LogDate.ToString() + Environment.NewLine
					+ "Felhasználó: " + SystemLogRow.FullName + Environment.NewLine
					+ PartNumber 
					+ SystemLogRow.LogText + Environment.NewLine
					+ Environment.NewLine
					+ Environment.NewLine;
			}
		}

		private void SaveLogBtn_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = "SystemLog.txt";
			dlg.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				using (StreamWriter outfile = new StreamWriter(dlg.FileName))
				{
					// WriteLine adds one newline after the displayed text.
					outfile.WriteLine(this.LogTextBox.Text);
				}
			}
		}

		private void SystemNameEdit_EditLookup(object sender, EventArgs e)
		{

		}
		#endregion

	}
}
