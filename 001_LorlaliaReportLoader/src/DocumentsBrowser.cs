/*
 * Reads the files at the top level of the "Document" folder beside the executable into the
 * Documents table, which the bound grid shows. The user can open the selected file with its
 * associated application or copy it elsewhere. Load fills the table, and both buttons read the
 * current row's cells, including the hidden full-path column.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Db;
using Cobra.Util;

namespace Lorlalia.ReportLoader
{
	public partial class DocumentsBrowser : BrowserBase
	{
		public DocumentsBrowser()
		{
			InitializeComponent();
			SetConnection();
		}

		private void DocumentsBrowser_Load(object sender, EventArgs e)
		{
			string ext = string.Empty;
			// This call sits outside the try block, so its exceptions pass out of the Load
			// handler.
			string[] files = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath)+"\\Document", "*.*");
			DocumentsDataSet.DocumentsRow dr = null;

			try
			{
				for (int i = 0; i < files.Length; i++)
				{
					ext = Path.GetExtension(files[i]);
					// Keeps the characters after the dot and drops the dot itself, e.g.
					// ".docx" gives "docx" and ".c" gives "c"; a name without an extension gives an
					// empty string.
					ext = ext.Length > 1 ? ext.Substring(1) : string.Empty;
					
					dr = documentsDataSet.Documents.NewDocumentsRow();
					dr.FileName = Path.GetFileNameWithoutExtension(files[i]);
					dr.FileExtension = ext;
					// The same extension feeds both the "Típus" text column and the
					// FileExtensionColumn.
					dr.ExtensionColum = ext;
					// This full path sits in the hidden column and is the source path for both
					// buttons.
					dr.FileFullName = files[i];
					documentsDataSet.Documents.AddDocumentsRow(dr);
				}
			}
			catch
			{
			}
			
		}

		private void showDocuBtn_Click(object sender, EventArgs e)
		{
			if (Browser.CurrentRow == null)
				return;

			try
			{
				// Starting a document path opens it in the application the shell associates with
				// its extension.
				System.Diagnostics.Process.Start(Browser.CurrentRow.Cells[fileFullNameColumn.Index].Value.ToString());
			}
			catch (Exception exc)
			{
				CMessageBox.Warning(this, "A hozzárendelt alkalmazás indítása sikertelen.", exc);
			}
		}
		private void saveDocuBtn_Click(object sender, EventArgs e)
		{
			if (Browser.CurrentRow == null)
				return;

			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				// The filter reuses the stored extension, so a ".docx" source is offered as
				// "*.docx".
				string extension = Browser.CurrentRow.Cells[fileExtensionColumn.Index].Value.ToString();
				dlg.Filter = string.Format("{0} files|*.{0}", extension);
				dlg.FileName = FileNameManager.CleanFileName(Browser.CurrentRow.Cells[fileNameColumn.Index].Value.ToString());
				try
				{
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// Answering No leaves the existing file as it is. Answering Yes lets
						// File.Copy replace it, since its overwrite flag is true.
						if (File.Exists(dlg.FileName))
						{
							if (CMessageBox.Show("A fájl már létezik. Felülírni?", "Fájl mentése",
								MessageBoxButtons.YesNo) == DialogResult.No)
								return;
						}

						File.Copy(Browser.CurrentRow.Cells[fileFullNameColumn.Index].Value.ToString()
							, dlg.FileName, true);
					}
				}
				catch (Exception ex)
				{
					CMessageBox.Warning(this, "Hiba a műveletben", ex.Message);
				}
			}
		}
	}
}
