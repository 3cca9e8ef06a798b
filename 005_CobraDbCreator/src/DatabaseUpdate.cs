/*
 * Lets an operator apply a T-SQL update script to a database they name and record the applied
 * revision there. When the form is shown, it asks for a database name and builds a separate
 * connection from the base connection's server plus credentials from app settings. It then opens
 * that connection and fills the product table, setting each row's display name by product id.
 * Picking a product refills the expected and current revision labels and the lists of known
 * database revisions and program versions. A script file is accepted only if its base name matches
 * a listed database revision; running it executes the text and inserts the revision row in one
 * transaction.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LorlaLiaLicence.Licence;
using Cobra.Base;
using Lorlalia.Util;

namespace Cobra.Db.Creator
{
	public partial class DatabaseUpdate : ViewerBase 
	{

		#region Members

		/// <summary>
		/// Kept as a field because RunScriptBtn_Click reads FileName again to get the revision
		/// number, so it must still name the file OpenFileBtn_Click loaded.
		/// </summary>
		private OpenFileDialog openFileDialog = new OpenFileDialog();

		/// <summary>
		/// Opened in DatabaseUpdate_Shown on the user-named catalog; both table adapters and all
		/// update commands run on it.
		/// </summary>
		private SqlConnection workConnection = new SqlConnection();
		#endregion

		#region Constructors

		public DatabaseUpdate()
		{
			InitializeComponent();

			SetConnection();
		}

		#endregion

		#region Events

		private void DatabaseUpdate_Load(object sender, EventArgs e)
		{
		}

		private void DatabaseUpdate_Shown(object sender, EventArgs e)
		{
			try
			{
				// Only the server (DataSource) is taken from the inherited connection string; the
				// catalog comes from the input box and the credentials from app settings.
				SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(Connection.ConnectionString);
				string database = string.Empty;

				if (CInputBox.Show("Adatbázis név bekérés", "Adatbázis neve", ref database) == DialogResult.OK)
				{
					// An empty name after OK closes the form; Cancel leaves it open with no opened
					// connection and an empty product list.
					if (database.Length == 0)
					{
						Close();
						return;
					}

					SqlConnectionStringBuilder work = new SqlConnectionStringBuilder();

					work.Clear();
					work.DataSource = csb.DataSource; 
					work.InitialCatalog = database; 
					work.ConnectTimeout = 300;
					work.UserID = System.Configuration.ConfigurationManager.AppSettings["DatabaseUpdateUserID"];
					work.Password = System.Configuration.ConfigurationManager.AppSettings["DatabaseUpdatePassword"];

					workConnection.ConnectionString = work.ConnectionString;
					workConnection.Open();

					productDatabaseRevisonTableAdapter.Connection = workConnection;
					productDatabaseRevisonTableAdapter.Fill(databaseUpdateDataSet.ProductDatabaseRevison); 
					
					foreach (DatabaseUpdateDataSet.ProductDatabaseRevisonRow row in databaseUpdateDataSet.ProductDatabaseRevison.Rows)
					{
						// ProductId 3 reads Names[2]; an id past the end of Names throws, and the
						// catch then closes the form.
						row.ProductName = LicenceEnums.Products.Names[row.ProductId - 1].ToString(); // a tábla termék id-ja 1-től indul
					}

					// No product starts selected, so the user must pick one; Refill runs only from
					// SelectionChangeCommitted, which this assignment does not raise.
					ProductCombo.SelectedIndex = -1; 
				}
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, "Hibás kapcsolódás adatbázishoz", ex.Message);
				Close();
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Verzió információk feltöltése
		/// </summary>
		private void Refill()
		{
			// Resetting first means a product with no revision row shows "-" and empty lists
			// instead of the previous product's values.
			DatabaseScriptListBox.Items.Clear();
			ProgramVersionListBox.Items.Clear();
			ExpectedLabelValue.Text = "-";
			CurrentLabelValue.Text = "-";

			if (ProductCombo.SelectedValue != null)
			{
				Revision.Product = (int)ProductCombo.SelectedValue; 
				ExpectedLabelValue.Text = Revision.Expected.ToString();

				lorlaliaDatabaseRevisonTableAdapter.Connection = workConnection;
				lorlaliaDatabaseRevisonTableAdapter.Fill(databaseUpdateDataSet.LorlaliaDatabaseRevison, (int)ProductCombo.SelectedValue);

				if (databaseUpdateDataSet.LorlaliaDatabaseRevison.Rows.Count == 0)
					return;

				// Only the first returned row is shown, so with several rows the value depends on
				// the order the adapter's query returns.
				CurrentLabelValue.Text = databaseUpdateDataSet.LorlaliaDatabaseRevison.Rows[0][databaseUpdateDataSet.LorlaliaDatabaseRevison.RevisionColumn].ToString();

				// Ids map as 1 Service, 2 CheckAccount, 3 Agroffice, 4 Invoicing, 5
				// DebitManagement, 6 ContractRegistry; any other id adds nothing. The second
				// switch uses the same mapping for program versions.
				switch ((int)ProductCombo.SelectedValue)
				{
					case 3:
						foreach (int item in Revision.AgrofficeDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					case 2: 
						foreach (int item in Revision.CheckAccountDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					case 6:
						foreach (int item in Revision.ContractRegistryDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					case 5:
						foreach (int item in Revision.DebitManagementDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					case 4:
						foreach (int item in Revision.InvoicingDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					case 1:
						foreach (int item in Revision.ServiceDatabaseVersion)
						{
							DatabaseScriptListBox.Items.Add(item);
						}
						break;

					default:
						break;
				}

				switch ((int)ProductCombo.SelectedValue)
				{
					case 3:
						foreach (string item in Revision.AgrofficeVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					case 2: 
						foreach (string item in Revision.CheckAccountVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					case 6:
						foreach (string item in Revision.ContractRegistryVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					case 5:
						foreach (string item in Revision.DebitManagementVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					case 4:
						foreach (string item in Revision.InvoicingVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					case 1:
						foreach (string item in Revision.ServiceVersion)
						{
							ProgramVersionListBox.Items.Add(item);
						}
						break;

					default:
						break;
				}
			}
		}
		#endregion

		#region Events

		private void ProductCombo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Refill();
		}

		#endregion

		private void OpenFileBtn_Click(object sender, EventArgs e)
		{
			
			try
			{
				// Cleared before the dialog, so on Cancel the script box is empty while
				// LicenceFileTextBox keeps any earlier path, and RunScriptBtn_Click then returns
				// silently.
				tsqlTextBox.Text = string.Empty;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string name = Path.GetFileNameWithoutExtension(openFileDialog.FileName);

					bool inList = false;

					// Compared as strings: "12.sql" gives "12", which matches item 12, but
					// "012.sql" matches nothing.
					foreach (int item in DatabaseScriptListBox.Items)
					{
						if (name == item.ToString())
						{
							inList = true;
							break;
						}
					}

					if (inList)
					{
						string text = string.Empty;

						// ANSI actual default codepage
						using (StreamReader sr = new StreamReader(openFileDialog.FileName, Encoding.Default))
						{
							string line;
							// Each line gets "\r\n" appended, so the loaded text always ends with
							// a line break.
							while ((line = sr.ReadLine()) != null)
							{
								text = text + line + "\r\n";
							}
						}

						tsqlTextBox.Text = text;
						LicenceFileTextBox.Text = openFileDialog.FileName;

					}
					else
					{
						tsqlTextBox.Text = string.Empty;
						LicenceFileTextBox.Text = string.Empty;

						CMessageBox.Warning(this, "A frissítés fájl nem szerepel az adatbázis verziók között!");
					}
				}
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
		}

		private void RunScriptBtn_Click(object sender, EventArgs e)
		{
			// LicenceFileTextBox is filled only when a file passed the list check, so empty means
			// nothing accepted yet.
			if (LicenceFileTextBox.TextLength == 0)
			{
				CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);
				return;
			}

			if (tsqlTextBox.TextLength == 0)
				return;

			if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No)
				return;

			string sRevision = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
			
			int revision = 0;
			bool bResult = int.TryParse(sRevision, out revision);
			if (!bResult)
			{
				CMessageBox.Warning(this, "Hibás frissítés fájlnév");
				return;
			}

			// int.TryParse accepts forms such as "012" or "+12" that print back as "12"; this
			// round trip rejects them.
			if (revision.ToString() != sRevision)
			{
				CMessageBox.Warning(this, "Hibás frissítés fájlnév");
				return;
			}

			// The duplicate check, the script and the revision insert all share this transaction.
			SqlTransaction trans = workConnection.BeginTransaction();

			// Filtered only by Revision, so a revision recorded for any product blocks the same
			// number for another.
			string sql = "SELECT COUNT(*) FROM LorlaliaDatabaseRevison WHERE Revision = @Revision";
			using (SqlCommand cmd = new SqlCommand(sql, workConnection, trans))
			{
				cmd.Parameters.Add(new SqlParameter("@Revision", revision));

				object count = cmd.ExecuteScalar();

				// ExecuteScalar returns COUNT(*) boxed as int; any positive count stops the run
				// before the script executes.
				if ((count is int) && ((int)count > 0))
				{
					CMessageBox.Warning(this, "Már létező frissítés!");
					trans.Rollback();
					workConnection.Close();
					return;
				}
			}

			WaitBox waiter = new WaitBox();
			waiter.Line = "Adatbázis frissítés";
			waiter.Start("Hosszantartó művelet", false);

			try
			{
				sql = tsqlTextBox.Text;
				using (SqlCommand cmd = new SqlCommand(sql, workConnection, trans))
				{
					// CommandTimeout is in seconds; the whole text goes to the server as one
					// command.
					cmd.CommandTimeout = 10000;
					cmd.ExecuteNonQuery();
				}

				sql = @"INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) 
						 VALUES (@Revision, @ProductId, @Performed)";
				using (SqlCommand cmd = new SqlCommand(sql, workConnection, trans))
				{
					cmd.Parameters.Add(new SqlParameter("@Revision", revision));
					cmd.Parameters.Add(new SqlParameter("@ProductId", (int)ProductCombo.SelectedValue));
					// DateTime.Today stores the date with a midnight time.
					cmd.Parameters.Add(new SqlParameter("@Performed", DateTime.Today));
					cmd.CommandTimeout = 10000;
					cmd.ExecuteNonQuery();
				}

				trans.Commit();
				waiter.Stop();
				CMessageBox.Success();
			}
			catch (Exception ex)
			{
				// Rolling back discards both the script's changes and the revision row, since
				// neither was committed.
				trans.Rollback();
				waiter.Stop();
				CMessageBox.Warning(this, ex.Message);
			}
			finally
			{
				// Runs after both success and failure, so the connection is closed after every run
				// that reaches the script.
				workConnection.Close();
			}
		}
	}
}
