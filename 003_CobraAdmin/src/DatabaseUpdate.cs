/*
 * Lets an operator pick a product, see its expected and current database revisions along with the
 * known script revisions and program versions, load a T-SQL script file and run it against the
 * database. On Load the product list is filled from a table adapter. A user selection calls
 * Refill, which sets the shared static product on Lorlalia.Util.Revision and reads the lists from
 * it. The file button accepts a script only if its name matches a listed revision. The run button
 * parses the revision from the same dialog's file name, rejects one already recorded, then runs
 * the script and records the revision in one transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;
using Cobra.Conto.Frame;
using Cobra.Conto.Report;
using System.Data.SqlClient;
using Cobra.Db;
using LorlaLiaLicence.Licence;

namespace Cobra.Admin
{
   /// <summary>
   /// Screen for applying one upgrade script to the selected product's database and recording the
   /// applied revision in LorlaliaDatabaseRevison.
   /// </summary>
   public class DatabaseUpdate : ViewerBase
   {
      private System.Windows.Forms.Label ProductLabel;
      private Cobra.Custom.CComboBox ProductCombo;
      private DatabaseUpdateDataSet databaseUpdateDataSet;
      private System.Windows.Forms.BindingSource productDatabaseRevisonBindingSource;
      private Cobra.Admin.DatabaseUpdateDataSetTableAdapters.ProductDatabaseRevisonTableAdapter productDatabaseRevisonTableAdapter;
      private System.Windows.Forms.Label ExpectedLabel;
      private System.Windows.Forms.Label ExpectedLabelValue;
      private System.Windows.Forms.Label CurrentLabel;
      private System.Windows.Forms.ListBox DatabaseScriptListBox;
      private System.Windows.Forms.Label ScriptListLabel;
      private System.Windows.Forms.Label CurrentLabelValue;
      private System.Windows.Forms.ListBox ProgramVersionListBox;
      private System.Windows.Forms.Label ProgramVersionLabel;
      private System.Windows.Forms.Button RunScriptBtn;
      private System.Windows.Forms.TextBox tsqlTextBox;
      private System.Windows.Forms.GroupBox groupBox;
      private System.Windows.Forms.Panel TopPanel;
      private System.Windows.Forms.GroupBox InfoGroupBox;
      private System.Windows.Forms.Label ScriptFileLabel;
      private System.Windows.Forms.Button OpenFileBtn;
      private System.Windows.Forms.TextBox LicenceFileTextBox;
      private System.Windows.Forms.SplitContainer splitContainer;
      private System.Windows.Forms.GroupBox VersionGroupBox;
      private System.Windows.Forms.SplitContainer scriptSplitContainer;
      /// <summary>
      /// Shared by the open and run handlers: the run handler reads FileName again, so the revision
      /// always comes from the last file chosen in this dialog.
      /// </summary>
      private OpenFileDialog openFileDialog = new OpenFileDialog();
      private System.ComponentModel.IContainer components = null;

      public DatabaseUpdate()
      {
         InitializeComponent();
         SetConnection();
      }

      private void DatabaseUpdate_Load(object sender, EventArgs e)
      {
         // The adapter has ClearBeforeFill set, so reloading replaces rows instead of appending
         // them.
         productDatabaseRevisonTableAdapter.Fill(this.databaseUpdateDataSet.ProductDatabaseRevison);
         foreach (DatabaseUpdateDataSet.ProductDatabaseRevisonRow row in databaseUpdateDataSet.ProductDatabaseRevison.Rows)
         {
            // ProductName is overwritten by position ProductId - 1, so ProductId 1 takes the first
            // name; an id of 0 or past the end of Names throws.
            row.ProductName = LicenceEnums.Products.Names[row.ProductId - 1].ToString();
         }
         // Leaves nothing selected after binding; this programmatic change does not raise
         // SelectionChangeCommitted, so Refill does not run and the labels stay "-".
         this.ProductCombo.SelectedIndex = -1;
      }

      private void Refill()
      {
         // Everything is reset first, so a null SelectedValue leaves empty lists and "-" labels.
         DatabaseScriptListBox.Items.Clear();
         ProgramVersionListBox.Items.Clear();
         ExpectedLabelValue.Text = "-";
         CurrentLabelValue.Text = "-";
         if (ProductCombo.SelectedValue != null)
         {
            // Product is assigned before Expected and Current are read, and the labels show what
            // those members return for it.
            Lorlalia.Util.Revision.Product = (int)ProductCombo.SelectedValue;
            ExpectedLabelValue.Text = Lorlalia.Util.Revision.Expected.ToString();
            CurrentLabelValue.Text = Lorlalia.Util.Revision.Current.ToString();
            int[] databaseVersions = null;
            // Ids 1 to 6 each select one array; any other id leaves databaseVersions null and the
            // script list empty.
            switch ((int)ProductCombo.SelectedValue)
            {
               case 1:
                  databaseVersions = Lorlalia.Util.Revision.ServiceDatabaseVersion;
                  break;
               case 2:
                  databaseVersions = Lorlalia.Util.Revision.CheckAccountDatabaseVersion;
                  break;
               case 3:
                  databaseVersions = Lorlalia.Util.Revision.AgrofficeDatabaseVersion;
                  break;
               case 4:
                  databaseVersions = Lorlalia.Util.Revision.InvoicingDatabaseVersion;
                  break;
               case 5:
                  databaseVersions = Lorlalia.Util.Revision.DebitManagementDatabaseVersion;
                  break;
               case 6:
                  databaseVersions = Lorlalia.Util.Revision.ContractRegistryDatabaseVersion;
                  break;
            }
            if (databaseVersions != null)
            {
               foreach (int row in databaseVersions)
               {
                  // Items are added as boxed ints; OpenFileBtn_Click iterates them as int, so
                  // anything else added here would make that loop throw.
                  DatabaseScriptListBox.Items.Add(row);
               }
            }
            string[] programVersions = null;
            switch ((int)ProductCombo.SelectedValue)
            {
               case 1:
                  programVersions = Lorlalia.Util.Revision.ServiceVersion;
                  break;
               case 2:
                  programVersions = Lorlalia.Util.Revision.CheckAccountVersion;
                  break;
               case 3:
                  programVersions = Lorlalia.Util.Revision.AgrofficeVersion;
                  break;
               case 4:
                  programVersions = Lorlalia.Util.Revision.InvoicingVersion;
                  break;
               case 5:
                  programVersions = Lorlalia.Util.Revision.DebitManagementVersion;
                  break;
               case 6:
                  programVersions = Lorlalia.Util.Revision.ContractRegistryVersion;
                  break;
            }
            if (programVersions != null)
            {
               foreach (string row in programVersions)
               {
                  ProgramVersionListBox.Items.Add(row);
               }
            }
         }
      }

      private void ProductCombo_SelectionChangeCommitted(object sender, EventArgs e)
      {
         Refill();
      }

      private void OpenFileBtn_Click(object sender, EventArgs e)
      {
         // Cleared before the dialog opens, so a cancelled dialog empties the script but keeps the
         // previous path; running then returns silently on the empty script.
         tsqlTextBox.Text = string.Empty;
         if (openFileDialog.ShowDialog() == DialogResult.OK)
         {
            string path = Path.GetDirectoryName(openFileDialog.FileName);
            string fileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            bool ok = false;
            // Compares the name without extension with each revision's decimal text: "105.sql"
            // matches item 105, but "0105.sql" does not.
            foreach (int listItem in DatabaseScriptListBox.Items)
            {
               if (fileName == listItem.ToString())
               {
                  ok = true;
                  break;
               }
            }
            if (ok)
            {
               string scriptText = string.Empty;
               try
               {
                  // Encoding.Default is the system ANSI code page on .NET Framework; every line,
                  // including the last, gets a trailing "\r\n".
                  using (StreamReader reader = new StreamReader(openFileDialog.FileName, Encoding.Default))

                  {
                     string line;
                     while ((line = reader.ReadLine()) != null)
                     {
                        scriptText += line + "\r\n";
                     }
                  }
               }
               catch
               {
               }
               tsqlTextBox.Text = scriptText;
               LicenceFileTextBox.Text = openFileDialog.FileName;
            }
            else
            {
               this.tsqlTextBox.Text = string.Empty;
               this.LicenceFileTextBox.Text = string.Empty;
               CMessageBox.Warning(this, "A frissítés fájl nem szerepel az adatbázis verziók között!");
            }
         }
      }

      private void RunScriptBtn_Click(object sender, EventArgs e)
      {
         // The path box is filled only by an accepted file, so an empty box means no script was
         // accepted.
         if (LicenceFileTextBox.TextLength == 0)
         {
            CMessageBox.Warning(this, CMessageBox.MsgErrNotNull);

         }
         else
         {
            if(tsqlTextBox.TextLength == 0)
                return;

            // No is the default button, so pressing Enter cancels.
            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No)
               return;

            string path = Path.GetDirectoryName(openFileDialog.FileName);
            string file = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            int revision = 0;
            
            // TryParse also accepts forms such as "0105" or "+105", which is why the next check is
            // needed.
            if (!int.TryParse(file, out revision))
            {
               CMessageBox.Warning(this, "Hibás frissítés fájlnév");
               return;
            }
            // Round-trip check: "0105" parses to 105, but "105" != "0105", so only canonical names
            // pass.
            if (revision.ToString() != file)
            {
               CMessageBox.Warning(this, "Hibás frissítés fájlnév");
               return;
            }
            // The transaction starts before the duplicate check so the check, script and insert
            // share one connection and transaction.
            SqlConnection cn = ConnectionManager.GetSqlConnection();
            cn.Open();
            SqlTransaction transaction = cn.BeginTransaction();
           string query = "SELECT COUNT(*) FROM LorlaliaDatabaseRevison WHERE Revision = @Revision";
           using (SqlCommand cmd = new SqlCommand(query, cn, transaction))
           {
              cmd.Parameters.Add(new SqlParameter("@Revision", revision));
              object count = cmd.ExecuteScalar();
              // The count does not filter on ProductId, so a revision number recorded for any
              // product blocks it. This return is outside the try, so it closes the connection
              // itself.
              if (count is int && (int)count > 0)
              {
                 CMessageBox.Warning(this, "Már létező frissítés!");
                 transaction.Rollback();
                 cn.Close();
                 return;
              }
           }
             
            // The wait box is stopped on both the success and failure paths.
            WaitBox wait = new WaitBox();
            wait.Line = "Adatbázis frissítés";
            wait.Start("Hosszantartó művelet", false);
            try
            {
               // The whole text goes as one command; SqlCommand does not split on GO, which is a
               // client-tool separator.
               query = tsqlTextBox.Text;
               using (SqlCommand cmd = new SqlCommand(query, cn, transaction))
               {
                  // CommandTimeout is in seconds: 10000 s is about 2.8 hours.
                  cmd.CommandTimeout = 10000;
                  cmd.ExecuteNonQuery();
               }
               // Runs in the same transaction, so the script's changes and the revision row commit
               // or roll back together.
               query = @"INSERT INTO [dbo].[LorlaliaDatabaseRevison] ([Revision], [ProductId], [Performed]) 
						 VALUES (@Revision, @ProductId, @Performed)";
               using (SqlCommand cmd = new SqlCommand(query, cn, transaction))
               {
                  cmd.Parameters.Add(new SqlParameter("@Revision", revision));
                  // With no product selected, the unboxing throws inside the try, so the catch
                  // also rolls back the script's changes.
                  cmd.Parameters.Add(new SqlParameter("@ProductId", (int)ProductCombo.SelectedValue));
                  // DateTime.Today stores the date with a midnight time.
                  cmd.Parameters.Add(new SqlParameter("@Performed", DateTime.Today));
                  cmd.CommandTimeout = 10000;
                  cmd.ExecuteNonQuery();
               }
               transaction.Commit();
               wait.Stop();
               CMessageBox.Success();
            }
            catch (Exception ex)
            {
               transaction.Rollback();
               wait.Stop();
               CMessageBox.Warning(this, ex.Message);
            }
            finally
            {
               // Closes the connection after both commit and rollback.
               cn.Close();
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer-built layout: the combo binds ProductName for display and ProductId as value, and
      /// the Load, SelectionChangeCommitted and both Click handlers are wired here.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.ProductLabel = new System.Windows.Forms.Label();
         this.ProductCombo = new Cobra.Custom.CComboBox();
         this.productDatabaseRevisonBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.databaseUpdateDataSet = new DatabaseUpdateDataSet();
         this.productDatabaseRevisonTableAdapter = new Cobra.Admin.DatabaseUpdateDataSetTableAdapters.ProductDatabaseRevisonTableAdapter();
         this.ExpectedLabel = new System.Windows.Forms.Label();
         this.ExpectedLabelValue = new System.Windows.Forms.Label();
         this.CurrentLabel = new System.Windows.Forms.Label();
         this.CurrentLabelValue = new System.Windows.Forms.Label();
         this.ScriptListLabel = new System.Windows.Forms.Label();
         this.DatabaseScriptListBox = new System.Windows.Forms.ListBox();
         this.ProgramVersionLabel = new System.Windows.Forms.Label();
         this.ProgramVersionListBox = new System.Windows.Forms.ListBox();
         this.tsqlTextBox = new System.Windows.Forms.TextBox();
         this.RunScriptBtn = new System.Windows.Forms.Button();
         this.InfoGroupBox = new System.Windows.Forms.GroupBox();
         this.TopPanel = new System.Windows.Forms.Panel();
         this.groupBox = new System.Windows.Forms.GroupBox();
         this.scriptSplitContainer = new System.Windows.Forms.SplitContainer();
         this.OpenFileBtn = new System.Windows.Forms.Button();
         this.ScriptFileLabel = new System.Windows.Forms.Label();
         this.LicenceFileTextBox = new System.Windows.Forms.TextBox();
         this.splitContainer = new System.Windows.Forms.SplitContainer();
         this.VersionGroupBox = new System.Windows.Forms.GroupBox();
         this.DataPanel.SuspendLayout();
         this.FunctionPanel.SuspendLayout();
         this.ButtonsPanel.SuspendLayout();
         this.MainPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.productDatabaseRevisonBindingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.databaseUpdateDataSet)).BeginInit();
         this.InfoGroupBox.SuspendLayout();
         this.groupBox.SuspendLayout();
         this.scriptSplitContainer.Panel1.SuspendLayout();
         this.scriptSplitContainer.Panel2.SuspendLayout();
         this.scriptSplitContainer.SuspendLayout();
         this.splitContainer.Panel1.SuspendLayout();
         this.splitContainer.Panel2.SuspendLayout();
         this.splitContainer.SuspendLayout();
         this.VersionGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // DataPanel
         // 
         this.DataPanel.Controls.Add(this.groupBox);
         this.DataPanel.Controls.Add(this.TopPanel);
         this.DataPanel.Controls.Add(this.splitContainer);
         this.DataPanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
         this.DataPanel.Size = new System.Drawing.Size(631, 468);
         // 
         // FilterPanel
         // 
         this.FilterPanel.Location = new System.Drawing.Point(0, 429);
         this.FilterPanel.Size = new System.Drawing.Size(631, 39);
         // 
         // FunctionPanel
         // 
         this.FunctionPanel.Location = new System.Drawing.Point(0, 468);
         this.FunctionPanel.Size = new System.Drawing.Size(631, 39);
         // 
         // ButtonsPanel
         // 
         this.ButtonsPanel.Location = new System.Drawing.Point(538, 1);
         // 
         // MainPanel
         // 
         this.MainPanel.Size = new System.Drawing.Size(631, 507);
         // 
         // ProductLabel
         // 
         this.ProductLabel.AutoSize = true;
         this.ProductLabel.Location = new System.Drawing.Point(5, 17);
         this.ProductLabel.Name = "ProductLabel";
         this.ProductLabel.Size = new System.Drawing.Size(46, 13);
         this.ProductLabel.TabIndex = 0;
         this.ProductLabel.Text = "Termék:";
         // 
         // ProductCombo
         // 
         this.ProductCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
         this.ProductCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.ProductCombo.DataSource = this.productDatabaseRevisonBindingSource;
         this.ProductCombo.DisplayMember = "ProductName";
         this.ProductCombo.FormattingEnabled = true;
         this.ProductCombo.Location = new System.Drawing.Point(57, 14);
         this.ProductCombo.Name = "ProductCombo";
         this.ProductCombo.Size = new System.Drawing.Size(147, 21);
         this.ProductCombo.TabIndex = 98;
         this.ProductCombo.ValueMember = "ProductId";
         this.ProductCombo.SelectionChangeCommitted += new System.EventHandler(this.ProductCombo_SelectionChangeCommitted);
         // 
         // productDatabaseRevisonBindingSource
         // 
         this.productDatabaseRevisonBindingSource.DataMember = "ProductDatabaseRevison";
         this.productDatabaseRevisonBindingSource.DataSource = this.databaseUpdateDataSet;
         // 
         // databaseUpdateDataSet
         // 
         this.databaseUpdateDataSet.DataSetName = "DatabaseUpdateDataSet";
         this.databaseUpdateDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
         // 
         // productDatabaseRevisonTableAdapter
         // 
         this.productDatabaseRevisonTableAdapter.ClearBeforeFill = true;
         // 
         // ExpectedLabel
         // 
         this.ExpectedLabel.AutoSize = true;
         this.ExpectedLabel.Location = new System.Drawing.Point(5, 42);
         this.ExpectedLabel.Name = "ExpectedLabel";
         this.ExpectedLabel.Size = new System.Drawing.Size(123, 13);
         this.ExpectedLabel.TabIndex = 99;
         this.ExpectedLabel.Text = "Elvárt adatbázis verzió: ";
         // 
         // ExpectedLabelValue
         // 
         this.ExpectedLabelValue.AutoSize = true;
         this.ExpectedLabelValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.ExpectedLabelValue.Location = new System.Drawing.Point(153, 42);
         this.ExpectedLabelValue.Name = "ExpectedLabelValue";
         this.ExpectedLabelValue.Size = new System.Drawing.Size(12, 13);
         this.ExpectedLabelValue.TabIndex = 100;
         this.ExpectedLabelValue.Text = "-";
         // 
         // CurrentLabel
         // 
         this.CurrentLabel.AutoSize = true;
         this.CurrentLabel.Location = new System.Drawing.Point(5, 68);
         this.CurrentLabel.Name = "CurrentLabel";
         this.CurrentLabel.Size = new System.Drawing.Size(71, 13);
         this.CurrentLabel.TabIndex = 101;
         this.CurrentLabel.Text = "Fellelt verzió:";
         // 
         // CurrentLabelValue
         // 
         this.CurrentLabelValue.AutoSize = true;
         this.CurrentLabelValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.CurrentLabelValue.Location = new System.Drawing.Point(153, 68);
         this.CurrentLabelValue.Name = "CurrentLabelValue";
         this.CurrentLabelValue.Size = new System.Drawing.Size(12, 13);
         this.CurrentLabelValue.TabIndex = 102;
         this.CurrentLabelValue.Text = "-";
         // 
         // ScriptListLabel
         // 
         this.ScriptListLabel.AutoSize = true;
         this.ScriptListLabel.Location = new System.Drawing.Point(4, 17);
         this.ScriptListLabel.Name = "ScriptListLabel";
         this.ScriptListLabel.Size = new System.Drawing.Size(95, 13);
         this.ScriptListLabel.TabIndex = 103;
         this.ScriptListLabel.Text = "Adatbázis verziók:";
         // 
         // DatabaseScriptListBox
         // 
         this.DatabaseScriptListBox.FormattingEnabled = true;
         this.DatabaseScriptListBox.Location = new System.Drawing.Point(105, 14);
         this.DatabaseScriptListBox.Name = "DatabaseScriptListBox";
         this.DatabaseScriptListBox.Size = new System.Drawing.Size(84, 95);
         this.DatabaseScriptListBox.TabIndex = 104;
         // 
         // ProgramVersionLabel
         // 
         this.ProgramVersionLabel.AutoSize = true;
         this.ProgramVersionLabel.Location = new System.Drawing.Point(209, 17);
         this.ProgramVersionLabel.Name = "ProgramVersionLabel";
         this.ProgramVersionLabel.Size = new System.Drawing.Size(88, 13);
         this.ProgramVersionLabel.TabIndex = 105;
         this.ProgramVersionLabel.Text = "Program verziók:";
         // 
         // ProgramVersionListBox
         // 
         this.ProgramVersionListBox.FormattingEnabled = true;
         this.ProgramVersionListBox.Location = new System.Drawing.Point(303, 14);
         this.ProgramVersionListBox.Name = "ProgramVersionListBox";
         this.ProgramVersionListBox.Size = new System.Drawing.Size(84, 95);
         this.ProgramVersionListBox.TabIndex = 106;
         // 
         // tsqlTextBox
         // 
         this.tsqlTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tsqlTextBox.Enabled = false;
         this.tsqlTextBox.Location = new System.Drawing.Point(0, 0);
         this.tsqlTextBox.Multiline = true;
         this.tsqlTextBox.Name = "tsqlTextBox";
         this.tsqlTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.tsqlTextBox.Size = new System.Drawing.Size(613, 276);
         this.tsqlTextBox.TabIndex = 107;
         // 
         // RunScriptBtn
         // 
         this.RunScriptBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.RunScriptBtn.Image = global::Cobra.Admin.Properties.Resources.start;
         this.RunScriptBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.RunScriptBtn.Location = new System.Drawing.Point(494, 8);
         this.RunScriptBtn.Name = "RunScriptBtn";
         this.RunScriptBtn.Size = new System.Drawing.Size(113, 24);
         this.RunScriptBtn.TabIndex = 108;
         this.RunScriptBtn.Text = "Frissítés futtatás";
         this.RunScriptBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.RunScriptBtn.UseVisualStyleBackColor = true;
         this.RunScriptBtn.Click += new System.EventHandler(this.RunScriptBtn_Click);
         // 
         // InfoGroupBox
         // 
         this.InfoGroupBox.Controls.Add(this.ProductCombo);
         this.InfoGroupBox.Controls.Add(this.ProductLabel);
         this.InfoGroupBox.Controls.Add(this.ExpectedLabel);
         this.InfoGroupBox.Controls.Add(this.ExpectedLabelValue);
         this.InfoGroupBox.Controls.Add(this.CurrentLabel);
         this.InfoGroupBox.Controls.Add(this.CurrentLabelValue);
         this.InfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.InfoGroupBox.Location = new System.Drawing.Point(0, 0);
         this.InfoGroupBox.Name = "InfoGroupBox";
         this.InfoGroupBox.Size = new System.Drawing.Size(221, 118);
         this.InfoGroupBox.TabIndex = 109;
         this.InfoGroupBox.TabStop = false;
         // 
         // TopPanel
         // 
         this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
         this.TopPanel.Location = new System.Drawing.Point(6, 121);
         this.TopPanel.Name = "TopPanel";
         this.TopPanel.Size = new System.Drawing.Size(619, 6);
         this.TopPanel.TabIndex = 110;
         // 
         // groupBox
         // 
         this.groupBox.Controls.Add(this.scriptSplitContainer);
         this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox.Location = new System.Drawing.Point(6, 127);
         this.groupBox.Name = "groupBox";
         this.groupBox.Size = new System.Drawing.Size(619, 335);
         this.groupBox.TabIndex = 111;
         this.groupBox.TabStop = false;
         this.groupBox.Text = "Adatbázis frissítés";
         // 
         // scriptSplitContainer
         // 
         this.scriptSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
         this.scriptSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.scriptSplitContainer.Location = new System.Drawing.Point(3, 17);
         this.scriptSplitContainer.Name = "scriptSplitContainer";
         this.scriptSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
         // 
         // scriptSplitContainer.Panel1
         // 
         this.scriptSplitContainer.Panel1.Controls.Add(this.RunScriptBtn);
         this.scriptSplitContainer.Panel1.Controls.Add(this.OpenFileBtn);
         this.scriptSplitContainer.Panel1.Controls.Add(this.ScriptFileLabel);
         this.scriptSplitContainer.Panel1.Controls.Add(this.LicenceFileTextBox);
         // 
         // scriptSplitContainer.Panel2
         // 
         this.scriptSplitContainer.Panel2.Controls.Add(this.tsqlTextBox);
         this.scriptSplitContainer.Size = new System.Drawing.Size(613, 315);
         this.scriptSplitContainer.SplitterDistance = 35;
         this.scriptSplitContainer.TabIndex = 111;
         // 
         // OpenFileBtn
         // 
         this.OpenFileBtn.Location = new System.Drawing.Point(449, 8);
         this.OpenFileBtn.Name = "OpenFileBtn";
         this.OpenFileBtn.Size = new System.Drawing.Size(28, 24);
         this.OpenFileBtn.TabIndex = 110;
         this.OpenFileBtn.Text = "...";
         this.OpenFileBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.OpenFileBtn.UseVisualStyleBackColor = true;
         this.OpenFileBtn.Click += new System.EventHandler(this.OpenFileBtn_Click);
         // 
         // ScriptFileLabel
         // 
         this.ScriptFileLabel.AutoSize = true;
         this.ScriptFileLabel.Location = new System.Drawing.Point(3, 12);
         this.ScriptFileLabel.Name = "ScriptFileLabel";
         this.ScriptFileLabel.Size = new System.Drawing.Size(74, 13);
         this.ScriptFileLabel.TabIndex = 108;
         this.ScriptFileLabel.Text = "Frissítés fájl:*";
         // 
         // LicenceFileTextBox
         // 
         this.LicenceFileTextBox.Enabled = false;
         this.LicenceFileTextBox.Location = new System.Drawing.Point(89, 9);
         this.LicenceFileTextBox.Name = "LicenceFileTextBox";
         this.LicenceFileTextBox.Size = new System.Drawing.Size(354, 21);
         this.LicenceFileTextBox.TabIndex = 109;
         // 
         // splitContainer
         // 
         this.splitContainer.Dock = System.Windows.Forms.DockStyle.Top;
         this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.splitContainer.Location = new System.Drawing.Point(6, 3);
         this.splitContainer.Name = "splitContainer";
         // 
         // splitContainer.Panel1
         // 
         this.splitContainer.Panel1.Controls.Add(this.InfoGroupBox);
         // 
         // splitContainer.Panel2
         // 
         this.splitContainer.Panel2.Controls.Add(this.VersionGroupBox);
         this.splitContainer.Size = new System.Drawing.Size(619, 118);
         this.splitContainer.SplitterDistance = 221;
         this.splitContainer.TabIndex = 107;
         // 
         // VersionGroupBox
         // 
         this.VersionGroupBox.Controls.Add(this.ProgramVersionListBox);
         this.VersionGroupBox.Controls.Add(this.ScriptListLabel);
         this.VersionGroupBox.Controls.Add(this.DatabaseScriptListBox);
         this.VersionGroupBox.Controls.Add(this.ProgramVersionLabel);
         this.VersionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.VersionGroupBox.Location = new System.Drawing.Point(0, 0);
         this.VersionGroupBox.Name = "VersionGroupBox";
         this.VersionGroupBox.Size = new System.Drawing.Size(394, 118);
         this.VersionGroupBox.TabIndex = 0;
         this.VersionGroupBox.TabStop = false;
         this.VersionGroupBox.Text = "Verziók";
         // 
         // DatabaseUpdate
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(631, 562);
         this.Name = "DatabaseUpdate";
         this.Text = "Adatbázis frissítés";
         this.Load += new System.EventHandler(this.DatabaseUpdate_Load);
         this.DataPanel.ResumeLayout(false);
         this.FunctionPanel.ResumeLayout(false);
         this.ButtonsPanel.ResumeLayout(false);
         this.MainPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.productDatabaseRevisonBindingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.databaseUpdateDataSet)).EndInit();
         this.InfoGroupBox.ResumeLayout(false);
         this.InfoGroupBox.PerformLayout();
         this.groupBox.ResumeLayout(false);
         this.scriptSplitContainer.Panel1.ResumeLayout(false);
         this.scriptSplitContainer.Panel1.PerformLayout();
         this.scriptSplitContainer.Panel2.ResumeLayout(false);
         this.scriptSplitContainer.Panel2.PerformLayout();
         this.scriptSplitContainer.ResumeLayout(false);
         this.splitContainer.Panel1.ResumeLayout(false);
         this.splitContainer.Panel2.ResumeLayout(false);
         this.splitContainer.ResumeLayout(false);
         this.VersionGroupBox.ResumeLayout(false);
         this.VersionGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
