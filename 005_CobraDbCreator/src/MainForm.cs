/*
 * Drives a Windows Forms tool that logs in to a SQL Server and then creates, clones, scripts,
 * upgrades, backs up and restores application databases. After the form is shown, FormLoad handles
 * the login, trying auto-login first and then up to three dialogs, fills the catalog lists from
 * SqlManager.ServerCatalogs and loads the revision table into dsRevisions. Creating a database
 * runs the embedded DbScript batches, then AppendDatabase applies revision scripts from that
 * table; the upgrade tab uses the same AppendDatabase with a chosen target revision. Scripts are
 * split into batches on "GO" plus CRLF and run on one connection, so a leading USE batch sets the
 * database for every later batch. Server work goes through SqlManager, and several handlers read
 * its LastErrorMessage afterwards to decide whether the call failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Reflection;
using Lorlalia.Util;
using System.Diagnostics;
using System.IO;
using Cobra.Db.Creator.Properties;
using Cobra.Custom;
using Cobra.Conto.Admin;
using Cobra.Conto.Link;
using Cobra.Conto.Report;
using Cobra.Context;
using Cobra.Util;
using Cobra.Base;

namespace Cobra.Db.Creator
{
    /// <summary>
    /// DB Creator main form.
    /// </summary>
	public class MainForm : BaseForm
	{
		private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Revision rows that ReadRevisions loads from the DatabaseRevision XML into a table named
        /// "DataTable", with the Revision and SqlScript columns read here. It is set to null when
        /// reading fails, and AppendDatabase then does nothing.
        /// </summary>
        private System.Data.DataSet dsRevisions;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel serverStatusLabel;
        private ToolStripStatusLabel catalogStatusLabel;
        private ToolStripSplitButton autoLoginSplitButton;
        private ToolStripStatusLabel autologinStatusLabel;
        private ToolStripStatusLabel userStatusLabel;
        private Panel scriptPanel;
        private Panel newPanel;
        private Button reportUploadButton;
        private Label revisionLabel;
        private ComboBox revisionComboBox;
        private Label prefillrecordsLabel;
        private Panel languageDependentPanel;
        private CheckBox bankCheckBox;
        private CheckBox countryCheckBox;
        private CheckBox zipCodeCheckBox;
        private CheckBox partnerBaseCheckBox;
        private CheckBox firmBaseCheckBox;
        private CheckBox languageCheckBox;
        private CheckBox currencyCheckBox;
        private CheckBox systemProfileCheckBox;
        private CheckBox singleUserCheckBox;
        private TextBox CollationTextBox;
        private Label collationLabel;
        private Label newdatabaseLabel;
        private TextBox NewDatabaseTextBox;
        private TextBox scriptPathTextBox;
        private Label existingCatalogLabel;
        /// <summary>
        /// Multi-select list (MultiExtended) of server catalogs; RunScriptButton_Click runs the
        /// script once for each selected name.
        /// </summary>
        private ListBox existingCatalogListBox;
        private ToolStripProgressBar progressBar;
        private TabControl scriptControl;
        private TabPage runScriptTab;
        private TabPage backupTab;
        private SplitContainer runScriptSplit;
        private RadioButton scriptFileRadio;
        private RadioButton tSqlRadio;
        private TextBox tsqlTextBox;
        private TabPage upgradeTab;
        /// <summary>
        /// Grid of databases below the target revision: column 0 is the Convert check box, 1 the
        /// database name and 2 its current revision, and upgradeButton_Click and the select-all
        /// handlers read cells by these indexes.
        /// </summary>
        private CInputBrowser upgradeBrowser;
        private Label label1;
        private ComboBox convertRevisionComboBox;
        private TabControl newTabControl;
        private TabPage newFromScriptTab;
        private TabPage newFromPreviousTabPage;
        private Label label2;
        private Label label4;
        private ComboBox cloneCombo;
        private Label label3;
        private TextBox newCloneDataBaseTextBox;
        private ToolStrip upgradeToolStrip;
        private SelectAllToolButton selectAllToolButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripCheckBox refreshReportsCheckBox; 
        private ToolStripCheckBox autoRefreshCheckBox;
        private ToolStripButton upgradeButton;
        private Panel MenuPanel;
        private ToolStrip MainMenuToolStrip;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ExitProgrambtn;
        private System.Windows.Forms.Panel programPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel SepPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label titleLabel2;
        private System.Windows.Forms.Label titleLabel;
        private Label copyrightLabel;
        private Panel panel6;
        private ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton RunScriptButton;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton createDbButton;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton cloneButton;
        private System.Windows.Forms.Label ExplanationLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton LorlaliaDatabaseAttachBtn;
        private TabPage backupTabPage;
        private System.Windows.Forms.ToolStripButton databaseManagerBtn;
        /// <summary>
        /// Backup grid whose column 0 holds the database name and column 1 the last backup file
        /// path; the backup, restore and download handlers read cells by these indexes, so FormLoad
        /// and lastBackupInfoButton_Click must keep this column order.
        /// </summary>
        private CInputBrowser backupBrowser;
        private Panel panel10;
        private ToolStrip backupToolStrip;
        private ToolStripButton lastBackupInfoButton;
        private ToolStripButton backupButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton rastoreDatabaseBtn;
        private ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton checkVersionBtn;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripDropDownButton helpMenu;
        private ToolStripMenuItem aboutDialogBtn;
        private ToolStripMenuItem errorLogBtn;
        private ToolStripMenuItem errorLogOpenBtn;
        private ToolStripMenuItem errorLogDeleteBtn;
        private CheckBox cobraBackupCheckBox;
        private LinkLabel customSQLLinkLabel;
        /// <summary>
        /// Its state is stored in SqlManager.CustomScriptNeeded after a successful create and
        /// restored in FormLoad; when checked, CreateDataBase also runs custom.sql on the new
        /// database.
        /// </summary>
        private CheckBox customDataCheckBox;
        #region Methods
        /// <summary>
        /// Constructor.
        /// </summary>
		public MainForm()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The form stays hidden until FormLoad completes a login; it is made visible only when
            // a connection succeeds.
            Visible = false;

            // The three configuration managers are loaded once, before the form is shown.
            ContoConfigManager.Load();
            ImportConfigManager.Load();
            AdminConfigManager.Load();
            
            // Starts with an empty catalog list, so the create handler and the upgrade scan have a
            // non-null list to add to and enumerate.
            SqlManager.ServerCatalogs = new List<string>();
		}

        /// <summary>
        /// Main form load event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            AboutInfo ai = new AboutInfo();
            copyrightLabel.Text = ai.Copyright;
        }

		/// <summary>
		/// Logs in and prepares the form; MainForm_Shown calls it, so the login dialogs appear
		/// after the main form's Shown event. If no login succeeds the application is told to exit.
		/// </summary>
		private void FormLoad()
		{
            // At most three login dialogs are offered; cancelling any one of them ends the loop at
            // once.
            int iTryTimes = 3;
            bool loggedIn = false;

            // With auto-login on, the saved connection settings are tried first without a dialog;
            // a true result from GetExistingDatabases counts as a successful login.
            if (DbCreator.AutoLogin)
            {
                loggedIn = SqlManager.GetExistingDatabases();
            }

            if (!loggedIn)
            {
                for (int i = 0; i < iTryTimes; i++)
                {
                    LoginForm f = new LoginForm();
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // A failed attempt shows SqlManager.LastErrorMessage and the loop offers
                        // the next dialog.
                        if (!SqlManager.GetExistingDatabases())
                        {
                            CMessageBox.Warning(this, LocalText.LoginErrorText, SqlManager.LastErrorMessage.ToString());
                        }
                        else
                        {
                            // The settings are saved here only after a login that worked.
                            SqlManager.appSettings.Save();
                            loggedIn = true;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (loggedIn)
            {
                Visible = true;

                // The designer texts "server:", "catalog:" and "user:" act as prefixes, and the
                // values are appended to them.
                serverStatusLabel.Text += SqlManager.ServerName + " ";
                catalogStatusLabel.Text += SqlManager.InitialCatalog + " ";
                if (SqlManager.TrustedConnection)
                {
                    // A trusted (Windows) connection has no SQL user name, so a fixed localized
                    // text is shown and ConnectionManager.UserID below is set to an empty string.
                    userStatusLabel.Text += LocalText.TrustedUserName;
                }
                else
                {
                    userStatusLabel.Text += SqlManager.SqlUser + " ";
                }
                autologinStatusLabel.Text = DbCreator.AutoLogin ? LocalText.AutoLoginON : LocalText.AutoLoginOFF;
                // ConnectionManager receives the same login; upgradeButton_Click later changes
                // only its Catalog before opening the report refresh form.
                ConnectionManager.Server = SqlManager.ServerName;
                ConnectionManager.Catalog = SqlManager.InitialCatalog;
                ConnectionManager.UserID = SqlManager.TrustedConnection ? string.Empty : SqlManager.SqlUser;
                ConnectionManager.Password = SqlManager.SqlPassword;
                // Both work panels fill the area under the menu; newDbBtn_Click, scriptBtn_Click
                // and queryBtn_Click switch between them by visibility.
                newPanel.Dock = DockStyle.Fill;
                scriptPanel.Dock = DockStyle.Fill;

                // Clearing removes the designer's placeholder item, so the clone source list holds
                // only catalogs from the server.
                cloneCombo.Items.Clear();
                foreach (string db in SqlManager.ServerCatalogs)
                {
                    existingCatalogListBox.Items.Add(db);
                    cloneCombo.Items.Add(db);
                }
                
                // ReadRevisions must run here, before MainForm_Shown selects the last revision
                // item and before any create, because it fills dsRevisions, which AppendDatabase
                // uses.
                ReadRevisions();
                customDataCheckBox.Checked = SqlManager.CustomScriptNeeded;

                // Columns are built by hand with DataPropertyName bindings, so automatic
                // generation is off to keep the bound tables from adding a second set of columns.
                backupBrowser.AutoGenerateColumns = false;
                upgradeBrowser.AutoGenerateColumns = false;
                // EditOnEnter starts editing as soon as a cell is entered, so a click in the
                // Convert column toggles the box without a second click.
                upgradeBrowser.EditMode = DataGridViewEditMode.EditOnEnter;

                upgradeBrowser.SuspendLayout();
                // convertRevisionComboBox_SelectionChangeCommitted rebuilds this same column set;
                // both must keep the Convert, DatabaseName and Revision bindings in this order.
                upgradeBrowser.Columns.Clear();

                #region Add Upgrade Columns
                var chkupgradeColumn = new DataGridViewCheckBoxColumn();
                chkupgradeColumn.HeaderText = LocalText.ColumnHeader_Needed;
                chkupgradeColumn.Name = "checkColumn";
                chkupgradeColumn.ReadOnly = false;
                // Bound to the Boolean Convert column of the table built in
                // convertRevisionComboBox_SelectionChangeCommitted.
                chkupgradeColumn.DataPropertyName = "Convert";
                chkupgradeColumn.Width = 40;

                upgradeBrowser.Columns.Add(chkupgradeColumn);

                TextColumn upgradeDatabaseNameColumn = new TextColumn();
                upgradeDatabaseNameColumn.HeaderText = LocalText.ColumnHeader_DataBaseName;
                upgradeDatabaseNameColumn.Name = "upgradeDatabaseNameColumn";
                upgradeDatabaseNameColumn.ReadOnly = true;
                upgradeDatabaseNameColumn.DataPropertyName = "DatabaseName";
                upgradeDatabaseNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                upgradeBrowser.Columns.Add(upgradeDatabaseNameColumn);

                TextColumn actVerColumn = new TextColumn();
                actVerColumn.HeaderText = LocalText.ColumnHeader_ActualVersion;
                actVerColumn.Name = "actVerColumn";
                actVerColumn.ReadOnly = true;
                actVerColumn.DataPropertyName = "Revision";
                actVerColumn.Width = 120;
                upgradeBrowser.Columns.Add(actVerColumn);

                upgradeBrowser.ResumeLayout();
                #endregion

                backupBrowser.SuspendLayout();
                // These columns bind to the table returned by SqlManager.ReadLastBackups;
                // lastBackupInfoButton_Click rebuilds the same set with narrower widths before it
                // binds that table.
                backupBrowser.Columns.Clear();

                #region Add Backup Columns
                TextColumn backupDatabaseNameColumn = new TextColumn();
                backupDatabaseNameColumn.HeaderText = LocalText.ColumnHeader_DataBaseName;
                backupDatabaseNameColumn.Name = "databaseNameColumn";
                backupDatabaseNameColumn.ReadOnly = true;
                backupDatabaseNameColumn.DataPropertyName = "name";
                backupDatabaseNameColumn.Width = 150;
                backupBrowser.Columns.Add(backupDatabaseNameColumn);

                TextColumn lastBackupFileNameColumn = new TextColumn();
                lastBackupFileNameColumn.HeaderText = LocalText.ColumnHeader_LastBackupFileName;
                lastBackupFileNameColumn.Name = "lastBackupFileNameColumn";
                lastBackupFileNameColumn.ReadOnly = true;
                lastBackupFileNameColumn.DataPropertyName = "LastBackupFileName";
                lastBackupFileNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                backupBrowser.Columns.Add(lastBackupFileNameColumn);

                TextColumn lastBackupDatetimeColumn = new TextColumn();
                lastBackupDatetimeColumn.HeaderText = LocalText.ColumnHeader_LastBackupDate;
                lastBackupDatetimeColumn.Name = "lastBackupDatetimeColumn";
                lastBackupDatetimeColumn.ReadOnly = true;
                lastBackupDatetimeColumn.DataPropertyName = "LastBackupDatetime";

                lastBackupDatetimeColumn.Width = 120;
                backupBrowser.Columns.Add(lastBackupDatetimeColumn);

                TextColumn lastBackupSizeColumn = new TextColumn();
                lastBackupSizeColumn.HeaderText = LocalText.ColumnHeader_LastBackupSizeColumn;
                lastBackupSizeColumn.Name = "lastBackupSizeColumn";
                lastBackupSizeColumn.ReadOnly = true;
                lastBackupSizeColumn.DataPropertyName = "LastBackupSize";
                lastBackupSizeColumn.Width = 80;
                backupBrowser.Columns.Add(lastBackupSizeColumn);

                backupBrowser.ResumeLayout();
                #endregion
            }
            else
			{       
                // Application.Exit does not return at once: the rest of this method and of
                // MainForm_Shown still run before the message loop ends.
                Application.Exit();
			}

            // The upgrade tab is removed from the tab control on every start, so its controls are
            // created but can't be reached through the tabs.
            scriptControl.TabPages.Remove(upgradeTab);
            backupToolStrip.Visible = true;
        }

        /// <summary>
        /// Change visibilitycheckbox list.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The backup tab page leaves the creation tabs before login, so only the script-based
            // tab and the clone tab remain.
            newTabControl.TabPages.Remove(backupTabPage);

            FormLoad();
            
            // Selects the newest revision: the designer item "20100301" comes first and
            // ReadRevisions appends later ones in ascending order, so the last index is the
            // highest. If ReadRevisions failed, only the designer item is left and index 0 is
            // chosen.
            revisionComboBox.SelectedIndex = revisionComboBox.Items.Count - 1;
            // Report refresh starts switched off and locked for this session; Checked is assigned
            // first, then Enabled.
            refreshReportsCheckBox.Enabled = refreshReportsCheckBox.Checked = false;
            AddDotnetVersionStatusLine();
        }

        /// <summary>
        /// Run script on the given database.
        /// </summary>
        /// <param name="useDbName">Database name.</param>
        /// <param name="scriptFileContent">Script text.</param>
        /// <returns>Returns true if success.</returns>
        private bool RunCustomScripts(string useDbName, string scriptFileContent)
        {
            bool result = false;
            string commandText = string.Empty;

            // A leading USE batch switches this connection to the target database, and since all
            // batches share the connection, every later batch runs there.
            string scriptSql = "USE [" + useDbName + "]" + "\r\nGO\r\n";

            scriptSql += scriptFileContent;
            progressBar.Visible = true;
            progressBar.Value = 1;
            // A new connection is opened for each call, so each target database gets its own
            // transaction.
            using (SqlConnection sqlConnection = new SqlConnection(SqlManager.GetConnectionString()))
            {
                sqlConnection.Open();
                // All batches of the script run in one transaction: either all of them take
                // effect, or the first error rolls back everything done so far.
                SqlTransaction transaction = sqlConnection.BeginTransaction();
                try
                {
                    // Splits on the literal "GO" followed by CRLF. Example: "USE
                    // [A]\r\nGO\r\nSELECT 1\r\nGO\r\n" gives three parts, "USE [A]\r\n", "SELECT
                    // 1\r\n" and a trailing "", which the length check skips, while the progress
                    // bar still counts 1 to 3.
                    string[] commands = Regex.Split(scriptSql, "GO\r\n");
                    int linenumber = 0;
                    progressBar.Value = linenumber;
                    int maximum = commands.Length;
                    progressBar.Maximum = maximum;
                    foreach (string commandTextLine in commands)
                    {                        
                        linenumber++;
                        progressBar.Value = linenumber;
                        commandText = commandTextLine;
                        if (commandText.Length > 0)
                        {
                            using (SqlCommand sqlCommand = new SqlCommand(commandText, sqlConnection, transaction))
                            {
                                // CommandTimeout is in seconds, so each batch may run for up to
                                // 10000 seconds.
                                sqlCommand.CommandTimeout = 10000;
                                sqlCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    result = true;
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The failed batch text goes to the debug output and its error is shown; the
                    // false result is what CreateDataBase uses to fail a create.
                    transaction.Rollback();
                    Debug.Print(commandText);
                    CMessageBox.Warning(this, ex.Message);
                    result = false;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Create database.
        /// </summary>
        /// <param name="dbExsists">Exists already flag.</param>
        private bool CreateDataBase(bool dbExsists)
        {
            // Builds the database in stages: when dbExsists is false it first runs the CREATE
            // DATABASE and user scripts, then the table and seed-data scripts in one transaction,
            // then the revision scripts and, optionally, custom.sql. It returns true only if every
            // stage succeeds, and the caller decides whether to drop the database on false.
            bool result = false;
            string commandText = string.Empty;
            string commandSet = string.Empty;
            progressBar.Visible = true;
            progressBar.Value = 1;
            using (SqlConnection sqlConnection = new SqlConnection(SqlManager.GetConnectionString()))
            {
                sqlConnection.Open();

                // An existing database, which createDbButton_Click accepts only when it is empty,
                // skips creation and goes straight to the tables.
                if (!dbExsists)
                {

                    // Placeholders in the embedded scripts are filled from the form. Example: name
                    // "Sales" with the default collation text gives a createdb script with
                    // <DATABASENAME> replaced by Sales and <COLLATION> by " COLLATE
                    // Hungarian_CI_AS".
                    commandSet = DbScript.createdb.Replace("<DATABASENAME>", NewDatabaseTextBox.Text.Trim()).Replace("<COLLATION>", " " + CollationTextBox.Text) + "\r\n";
                    commandSet += DbScript.createuser.Replace("<DATABASENAME>", NewDatabaseTextBox.Text.Trim()) + "\r\n";
                    // These batches run outside any transaction, as SQL Server does not allow
                    // CREATE DATABASE inside one; a failure here returns false with nothing rolled
                    // back.
                    try
                    {
                        foreach (string commandSetText in Regex.Split(commandSet, "GO\r\n"))
                        {
                            if (commandSetText.Length > 0)
                            {
                                using (SqlCommand sqlCommand = new SqlCommand(commandSetText, sqlConnection))
                                {
                                    sqlCommand.CommandTimeout = 10000;
                                    sqlCommand.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.Print(commandSet);
                        sqlConnection.Close();
                        CMessageBox.Warning(this, ex.Message);
                        progressBar.Visible = false;
                        return false;
                    }
                }

                // Tables and seed data run in one transaction on the same connection, so a failure
                // rolls the database back to empty instead of leaving it half filled.
                SqlTransaction transaction = sqlConnection.BeginTransaction();
                try
                {
                    // USE switches the connection to the new database for every batch that
                    // follows.
                    commandSet = "USE [" + NewDatabaseTextBox.Text.Trim() + "]" + "\r\nGO\r\n";
                    commandSet += DbScript.createtable + "\r\n";

                    // Each checked option appends its embedded script; the scripts are appended,
                    // and so run, in this fixed order.
                    if (systemProfileCheckBox.Checked)
                    {
                        commandSet += DbScript.systemprofiledata + "\r\n";                        
                    }
                    if (singleUserCheckBox.Checked)
                    {
                        commandSet += DbScript.contouser + "\r\n";
                    }
                    if (currencyCheckBox.Checked)
                    {
                        commandSet += DbScript.data_currency_hu + "\r\n";
                    }

                    // Country, zip code and bank data are added only together with the language
                    // data; unchecking languages also disables their panel through
                    // languageCheckBox_CheckedChanged.
                    if (languageCheckBox.Checked)
                    {
                        commandSet += DbScript.data_language_hu + "\r\n";
                        
                        if (countryCheckBox.Checked)
                        {
                            commandSet += DbScript.data_country_hu + "\r\n";
                        }
                        if (zipCodeCheckBox.Checked)
                        {
                            commandSet += DbScript.data_zip_hu + "\r\n";
                        }
                        if (bankCheckBox.Checked)
                        {
                            commandSet += DbScript.data_bank_hu + "\r\n";
                        }
                    }

                    if (firmBaseCheckBox.Checked)
                    {
                        commandSet += DbScript.data_firm_base_hu + "\r\n";
                    }

                    if (partnerBaseCheckBox.Checked)
                    {
                        commandSet += DbScript.data_prt_base_hu + "\r\n";
                    }

                    // The backup procedure script is appended only when its box is checked; the
                    // designer sets that box to Visible = false.
                    if(cobraBackupCheckBox.Checked)
                    {
                        commandSet += DbScript.sp_cobrabackup + "\r\n";
                    }

                    // Same batch split as in RunCustomScripts; empty parts, such as the one after
                    // the final GO, are skipped.
                    string[] commands = Regex.Split(commandSet, "GO\r\n");
                    int linenumber = 0;
                    int commandCount = commands.Length;
                    progressBar.Maximum = commandCount;

                    foreach (string commandSetText in commands)
                    {                        
                        commandText = commandSetText;
                        linenumber++;
                        progressBar.Value = linenumber;
                        if (commandText.Length > 0)
                        {
                            using (SqlCommand sqlCommand = new SqlCommand(commandText, sqlConnection, transaction))
                            {
                                sqlCommand.CommandTimeout = 10000;
                                sqlCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    transaction.Commit();
                    result = true;
                }
                catch (Exception ex)
                {
                    // The rollback removes the tables and seed data; a database created above
                    // remains, and the caller drops it.
                    transaction.Rollback();
                    Debug.Print(commandText);
                    CMessageBox.Warning(this, ex.Message);
                }
                finally
                {
                    // The connection is closed before the revision step because AppendDatabase and
                    // RunCustomScripts each open their own connection.
                    sqlConnection.Close();
                    // Append db
                    if (result)
                    {
                        try
                        {
                            // Brings the new schema from base revision 20100301 up to 20120123
                            // using the dsRevisions rows in that range. Each revision commits on
                            // its own, so a failure part-way leaves the earlier revisions applied
                            // and makes this method return false.
                            AppendDatabase(NewDatabaseTextBox.Text.Trim(), "20100301", "20120123");

                            // Run custom script?
                            if (customDataCheckBox.Checked)
                            {
                                // custom.sql is read from the current working directory; its
                                // result replaces the overall result, so an error in the custom
                                // script also counts as a failed create.
                                result = RunCustomScripts(NewDatabaseTextBox.Text.Trim(), ReadCustomDataScript("custom.sql"));
                            }
                        }
                        catch 
                        {
                            // Any exception from the revision or custom step turns the whole
                            // create into a failure.
                            result = false;
                        }
                    }
                    
                    progressBar.Visible = false;
                }
            }

            return result;
        }
		
        /// <summary>
        /// Applies every revision script with Revision above fromRevision and up to and including
        /// toRevision, oldest first. Both arguments are pasted into a DataTable filter, so they
        /// must be numeric text. Each revision gets its own connection and transaction; the first
        /// one that fails is rolled back and rethrown wrapped, which stops the loop and leaves
        /// earlier revisions committed. When dsRevisions is null nothing happens.
        /// </summary>
        private void AppendDatabase(string databaseName, string fromRevision, string toRevision)
        {
            string commandText = string.Empty;
            
            if (dsRevisions != null)
            {
                commandText = string.Empty;
                // Builds a filter such as "Revision > 20100301 AND Revision <= 20120123", sorted
                // by Revision so the scripts run oldest first.
                DataRow[] drr = dsRevisions.Tables["DataTable"].Select("Revision > " + fromRevision + " AND Revision <= " + toRevision, "Revision");

                if (drr.Count() > 0)
                {
                    string commandSet = string.Empty;
                    string actualRevision = string.Empty;
                    string messageText = string.Empty;

                    foreach (DataRow revisionRow in drr)
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(SqlManager.GetConnectionString()))
                        {
                            sqlConnection.Open();
                            SqlTransaction transaction = sqlConnection.BeginTransaction();
                            try
                            {
                                // Each revision script is prefixed with USE so that it runs in the
                                // target database.
                                commandSet = "USE [" + databaseName + "]" + "\r\nGO\r\n";
                                commandSet += revisionRow["SqlScript"].ToString();
                                string[] commands = Regex.Split(commandSet, @"GO\r\n");

                                actualRevision = revisionRow["Revision"].ToString();
                                int linenumber = 0;
                                // The progress bar starts again for each revision and counts that
                                // revision's batches.
                                progressBar.Value = linenumber;
                                int maximum = commands.Length;
                                progressBar.Maximum = maximum;
                                foreach (string commandTextLine in commands)
                                {
                                    commandText = commandTextLine;
                                    linenumber++;
                                    progressBar.Value = linenumber;
                                    if (commandText.Length > 0)
                                    {
                                        using (SqlCommand sqlCommand = new SqlCommand(commandText, sqlConnection, transaction))
                                        {
                                            sqlCommand.CommandTimeout = 10000;
                                            sqlCommand.ExecuteNonQuery();
                                        }
                                    }
                                }
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                transaction.Rollback();
                                // The wrapped exception goes to the caller, CreateDataBase or
                                // upgradeButton_Click, and the original error is kept as its inner
                                // exception.
                                throw new Exception(messageText, ex);
                            }
                            finally
                            {
                                sqlConnection.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drop database.
        /// </summary>
        private void DropDatabase()
        {
            // Closing brackets in the name are doubled so it stays one bracketed identifier; for
            // example "a]b" becomes [a]]b].
            string dropCommandText = "DROP DATABASE [" + NewDatabaseTextBox.Text.Trim().Replace("]", "]]") + "]";
            using (SqlConnection sqlConnection = new SqlConnection(SqlManager.GetConnectionString()))
            {
                // No transaction is used, since DROP DATABASE, like CREATE DATABASE, can't run
                // inside one.
                sqlConnection.Open();
                try
                {
                    using (SqlCommand sqlCommand = new SqlCommand(dropCommandText, sqlConnection))
                    {
                        sqlCommand.CommandTimeout = 10000;
                        sqlCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // The drop error is only reported here; createDbButton_Click then shows its
                    // own creation-failed message.
                    Debug.Print(dropCommandText);
                    sqlConnection.Close();
                    CMessageBox.Warning(this, ex.Message);
                    progressBar.Visible = false;
                    return;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
        }

        private void AddDotnetVersionStatusLine()
        {
        }
		
        /// <summary>
        /// Read custom data script from file.
        /// </summary>
        /// <returns>Script text.</returns>
        private string ReadCustomDataScript(string scriptFile)
        {
            // Reads the file line by line in the system default encoding and joins the lines again
            // with CRLF, so the "GO\r\n" split also works for files saved with bare LF line ends.
            string textScript = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(scriptFile, System.Text.Encoding.Default))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        textScript += line + "\r\n";
                    }
                }
            }
            catch
            {
            }
            // Read errors are swallowed and the text read so far is returned, which may be empty;
            // with an empty result, callers run only their USE batch.
            return textScript;
        }
       
        /// <summary>
        /// Read revision data from xml file.
        /// </summary>
        private void ReadRevisions()
        {
            try
            {
                // DatabaseRevision supplies the revision XML as a stream, which is disposed once
                // the DataSet has read it.
                DatabaseRevision databaseRevisonLogic = new DatabaseRevision();
                dsRevisions = new DataSet();
                using (Stream stream = databaseRevisonLogic.DataBaseRevisionXml)
                {
                    dsRevisions.ReadXml(stream);
                }

                // Revisions newer than the base 20100301 are added to both revision lists; the
                // base itself is already there from the designer.
                DataRow[] drr = dsRevisions.Tables["DataTable"].Select("Revision > 20100301", "Revision");
                if (drr.Count() > 0)
                {
                    string rev = string.Empty;
                    foreach (DataRow revisionRow in drr)
                    {
                        rev = revisionRow["Revision"].ToString();
                        revisionComboBox.Items.Add(rev);
                        convertRevisionComboBox.Items.Add(rev);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure dsRevisions is cleared, which makes AppendDatabase skip revision
                // scripts; only the base schema can then be created.
                dsRevisions = null;
                MessageBox.Show(ex.Message + "\r\nThe Assembly Cobra.Conto.Admin could not be found. Only rev.20100301 will be creatable.\r\n But Cobra.Admin.exe can bring the older databases up to date.");
            }
        }
        #endregion

        #region Event members
        /// <summary>
        /// Toggles auto-login, updates the status text and saves the setting at once, so the next
        /// start follows the new choice.
        /// </summary>
        private void autoLoginSplitButton_ButtonClick(object sender, EventArgs e)
        {
            DbCreator.AutoLogin = !DbCreator.AutoLogin;
            autologinStatusLabel.Text = DbCreator.AutoLogin ? LocalText.AutoLoginON : LocalText.AutoLoginOFF;
            SqlManager.appSettings.Save();
        }

        /// <summary>
        /// Shows the database operations panel and hides the other two; these three handlers keep
        /// exactly one work panel visible.
        /// </summary>
        private void newDbBtn_Click(object sender, EventArgs e)
        {
            newPanel.Visible = true;
            scriptPanel.Visible = false;
            programPanel.Visible = false;
        }

        private void scriptBtn_Click(object sender, EventArgs e)
        {
            newPanel.Visible = false;
            scriptPanel.Visible = true;
            programPanel.Visible = false;
        }

        private void queryBtn_Click(object sender, EventArgs e)
        {
            newPanel.Visible = false;
            scriptPanel.Visible = false;
            programPanel.Visible = true;
        }

		private void exitBtn_Click(object sender, System.EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Checks the name, creates or fills the database, drops a database this run created if
		/// creation fails, and reports one outcome through the message text.
		/// </summary>
		private void createDbButton_Click(object sender, System.EventArgs e)
		{
            // The wait box starts before any check and is stopped in finally, so it closes on
            // every path.
            WaitBox waitBox = new WaitBox();
            waitBox.Line = "Hosszantartó művelet";
            waitBox.Start("Adatbázis generálás");
            string message = string.Empty;
            try
            {
                if (NewDatabaseTextBox.Text.Trim().Length>0)
                {
                    // The name box and the button are locked while the create runs, so it can't be
                    // started a second time.
                    NewDatabaseTextBox.Enabled = false;
                    createDbButton.Enabled = false;
                    bool createDb = true;

                    // An existing database may be used only if SqlManager.DatabaseEmpty reports it
                    // empty; otherwise the name-exists message is set.
                    bool dbExsists = SqlManager.DatabaseExists(NewDatabaseTextBox.Text.Trim());
                    if (dbExsists)
                    {
                        createDb = SqlManager.DatabaseEmpty(NewDatabaseTextBox.Text.Trim());
                    }
                    if (!dbExsists || createDb)
                    {
                        // Create
                        createDb = CreateDataBase(dbExsists);
                        if (!createDb)
                        {
                            // Only a database created by this run is dropped; an existing empty
                            // one is left in place.
                            if (!dbExsists) DropDatabase();
                            message = "Az adatbázis létrehozása nem sikerült: " + NewDatabaseTextBox.Text;
                        }
                        else
                        {
                            // On success the name is added to the script list, the clone list and
                            // SqlManager.ServerCatalogs, so the upgrade scan sees it as well.
                            existingCatalogListBox.Items.Add(NewDatabaseTextBox.Text.Trim());
                            cloneCombo.Items.Add(NewDatabaseTextBox.Text.Trim());
                            SqlManager.ServerCatalogs.Add(NewDatabaseTextBox.Text.Trim());
                            NewDatabaseTextBox.Text = string.Empty;
                            // The custom-script choice is saved so that FormLoad restores it on
                            // the next start.
                            SqlManager.CustomScriptNeeded = customDataCheckBox.Checked;
                            SqlManager.appSettings.Save();
                        }
                    }
                    else
                    {
                        message = "A megadott néven adatbázis már létezik: " + NewDatabaseTextBox.Text;
                    }
		            createDbButton.Enabled = true;
		            NewDatabaseTextBox.Enabled = true;
                }
                else
                {
                    message = "Adatbázis név nincs megadva!";
                    NewDatabaseTextBox.Focus();
                }

            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            finally
            {
                waitBox.Stop();
                // An empty message means success. Validation problems, creation failures and
                // exceptions all set it.
                if (message == string.Empty)
                {
                    CMessageBox.Success();
                }
                else
                {
                    CMessageBox.Warning(this, message); ;
                }
            }
		}

        private void languageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The country, zip and bank boxes can be used only while languages are checked,
            // matching the nesting in CreateDataBase.
            languageDependentPanel.Enabled = languageCheckBox.Checked;
        }

        private void aLanguageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void customDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box requires custom.sql in the current working directory; if it is
            // missing, the box is unchecked again, which re-enters this handler with Checked false
            // and does nothing.
            if (customDataCheckBox.Checked)
            {
                if (!File.Exists("custom.sql"))
                {
                    CMessageBox.Warning(this, "A custom.sql fájl nem olvasható:");
                    customDataCheckBox.Checked = !customDataCheckBox.Checked;
                }
            }
        }

        private void customSQLLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the custom script dialog modally and disposes it when it closes.
            using (CustomScriptForm customScriptForm = new CustomScriptForm())
            {
                customScriptForm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs a script file or typed T-SQL against each selected catalog, each one in its own
        /// transaction through RunCustomScripts.
        /// </summary>
        private void RunScriptButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                string scriptText = string.Empty;
                createDbButton.Enabled = false;
                RunScriptButton.Enabled = false;
                string fileName = scriptPathTextBox.Text;
                bool runNow = false;
                // In file mode an existing path in the box is used directly; otherwise the
                // open-file dialog is shown, and cancelling it leaves runNow false, so nothing
                // runs.
                if (scriptFileRadio.Checked)
                {
                    runNow = File.Exists(fileName);
                    if (!(!string.IsNullOrEmpty(fileName) && runNow))
                    {
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            runNow = true;
                            fileName = openFileDialog.FileName;
                            scriptPathTextBox.Text = fileName;
                            scriptText = ReadCustomDataScript(fileName);
                        }
                    }
                    else
                    {
                        scriptText = ReadCustomDataScript(fileName);
                    }
                }
                else
                {
                    // In T-SQL mode the typed text runs only when it is not empty.
                    if (!string.IsNullOrEmpty(tsqlTextBox.Text))
                    {
                        runNow = true;
                        scriptText = tsqlTextBox.Text;
                    }
                }

                if (runNow)
                {
                    // Each database runs on its own: a failure in one is shown by RunCustomScripts
                    // and does not stop the rest. Nothing runs when no catalog is selected.
                    foreach(string selectedDatabaseName in existingCatalogListBox.SelectedItems)
                    {
                        RunCustomScripts(selectedDatabaseName, scriptText);
                    }
                }
            }
            finally
            {
                // The buttons are re-enabled and the progress bar hidden even when an exception
                // escapes.
                createDbButton.Enabled = true;
                RunScriptButton.Enabled = true;
                progressBar.Visible = false;
            }
        }

        private void reportUploadButton_Click(object sender, System.EventArgs e)
        {
            using (ReportUploadForm uploadForm = new ReportUploadForm())
            {
                uploadForm.ShowDialog();
            }
        }

        private void selectButton_Click(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch(Exception ex)
            {
                CMessageBox.Warning(LocalText.QueryError, ex.Message);
            }
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

		private void scriptFileRadio_CheckedChanged(object sender, EventArgs e)
		{
            // Only the input of the chosen mode is editable; the designer starts in file mode with
            // the T-SQL box disabled.
            scriptPathTextBox.Enabled = scriptFileRadio.Checked;
		}

        private void tSqlRadio_CheckedChanged(object sender, EventArgs e)
		{
            tsqlTextBox.Enabled = tSqlRadio.Checked;
		}

        /// <summary>
        /// Fetches the selected row's last backup file as bytes through
        /// SqlManager.GetDatabaseBackup and passes them to FileStoreUtils.Save with the "bak"
        /// extension and the path's file name, e.g. "D:\Backup\Sales.bak" gives "Sales.bak".
        /// </summary>
        private void downloadBackupButton_Click(object sender, EventArgs e)
        {
            string backupFilePath = string.Empty;

            if (backupBrowser.CurrentRow != null)
            {
                WaitBox wwaitBox = new WaitBox();
                try
                {
                    wwaitBox.Line = LocalText.PleaseWait;
                    wwaitBox.Start(LocalText.DownloadingDatabaseBackup);

                    // Column 1 holds the backup path; a row whose value is not a string is skipped
                    // without a message.
                    if (backupBrowser.CurrentRow.Cells[1].Value is string)
                    {
                        backupFilePath = backupBrowser.CurrentRow.Cells[1].Value.ToString();

                        byte[] databaseBackupData = SqlManager.GetDatabaseBackup(backupFilePath);
                        if (databaseBackupData != null)
                        {
                            FileStoreUtils.Save(databaseBackupData, "bak", Path.GetFileName(backupFilePath));
                        }
                    }

                }
                finally
                {
                    if (wwaitBox != null)
                    {
                        wwaitBox.Stop();
                    }
                    // Any SqlManager error text is shown after the wait box has closed.
                    if (!string.IsNullOrEmpty(SqlManager.LastErrorMessage))
                    {
                        CMessageBox.Warning(SqlManager.LastErrorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the catalogs whose revision is above zero and below the chosen target, each one
        /// pre-checked for conversion.
        /// </summary>
        private void convertRevisionComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int versionForConvert = 0;

            Application.DoEvents();
            // Revisions are eight-digit numbers such as 20120123, which fit in an int; text that
            // does not parse clears the grid instead.
            if (int.TryParse(convertRevisionComboBox.Text, out versionForConvert))
            {
                WaitBox wwaitBox = new WaitBox();
                try
                {
                    wwaitBox.Line = LocalText.PleaseWait;
                    wwaitBox.Start(LocalText.ReadingRevision);
                    Application.DoEvents();

                    upgradeBrowser.SuspendLayout();
                    upgradeBrowser.Columns.Clear();

                    #region Add Upgrade Columns
                    var chkupgradeColumn = new DataGridViewCheckBoxColumn();
                    chkupgradeColumn.HeaderText = LocalText.ColumnHeader_Needed;
                    chkupgradeColumn.Name = "checkColumn";
                    chkupgradeColumn.ReadOnly = false;
                    chkupgradeColumn.DataPropertyName = "Convert";
                    chkupgradeColumn.Width = 40;

                    upgradeBrowser.Columns.Add(chkupgradeColumn);

                    TextColumn upgradeDatabaseNameColumn = new TextColumn();
                    upgradeDatabaseNameColumn.HeaderText = LocalText.ColumnHeader_DataBaseName;
                    upgradeDatabaseNameColumn.Name = "upgradeDatabaseNameColumn";
                    upgradeDatabaseNameColumn.ReadOnly = true;
                    upgradeDatabaseNameColumn.DataPropertyName = "DatabaseName";
                    upgradeDatabaseNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    upgradeBrowser.Columns.Add(upgradeDatabaseNameColumn);

                    TextColumn actVerColumn = new TextColumn();
                    actVerColumn.HeaderText = LocalText.ColumnHeader_ActualVersion;
                    actVerColumn.Name = "actVerColumn";
                    actVerColumn.ReadOnly = true;
                    actVerColumn.DataPropertyName = "Revision";
                    actVerColumn.Width = 120;
                    upgradeBrowser.Columns.Add(actVerColumn);
                    #endregion

                    // The table columns match the grid's DataPropertyName bindings, and Convert is
                    // Boolean so that the check box column can bind to it.
                    DataTable upgradeTabler = new DataTable();
                    upgradeTabler.Clear();
                    upgradeTabler.Columns.Add("Convert", Type.GetType("System.Boolean"));
                    upgradeTabler.Columns.Add("DatabaseName");
                    upgradeTabler.Columns.Add("Revision");
                    Application.DoEvents();
                    foreach (string databaseName in SqlManager.ServerCatalogs)
                    {
                        // Each catalog's version is fetched separately; 0 or less leaves it out.
                        // Example: with target 20120123, a database at 20110505 is listed and one
                        // at 20120123 is not.
                        int databaseversion = SqlManager.GetDatabaseVersion(databaseName);
                        if (databaseversion > 0 && databaseversion < versionForConvert)
                        {
                            DataRow newRow = upgradeTabler.NewRow();
                            newRow["Convert"] = true;
                            newRow["DatabaseName"] = databaseName;
                            newRow["Revision"] = databaseversion.ToString();
                            upgradeTabler.Rows.Add(newRow);
                        }
                    }

                    // Binding through DefaultView lets the grid change the Convert values in
                    // place.
                    upgradeBrowser.DataSource = upgradeTabler.DefaultView;
                    upgradeBrowser.ResumeLayout();

                }
                finally
                {
                    if (wwaitBox != null)
                    {
                        wwaitBox.Stop();
                    }
                }
            }
            else
            {
                upgradeBrowser.Rows.Clear();
            }
        }

        /// <summary>
        /// Upgrades every checked database to the target revision and, if report refresh is on,
        /// opens the report refresh form for each one.
        /// </summary>
        private void upgradeButton_Click(object sender, EventArgs e)
        {
            int versionForConvert = 0;
            // Both check box states are read once before the loop, so changing them during the
            // upgrade has no effect on the remaining rows.
            bool refreshReportsChecked = refreshReportsCheckBox.Checked;
            bool automaticNo = autoRefreshCheckBox.Checked;
            if (int.TryParse(convertRevisionComboBox.Text, out versionForConvert))
            {
                foreach (DataGridViewRow row in upgradeBrowser.Rows)
                {
                    // Unchecked rows are skipped; the cast expects the Convert cell to hold a
                    // Boolean.
                    if ((bool)row.Cells[0].Value == false)
                        continue;

                    string databaseName = row.Cells[1].Value.ToString();
                    DatabaseRevision rev = new DatabaseRevision();
                    try
                    {
                        progressBar.Visible = true;
                        // Upgrades from the row's current revision to the target, e.g. from
                        // 20110505 to 20120123 runs every revision in between; both values come
                        // from ints, so the filter in AppendDatabase stays numeric.
                        AppendDatabase(databaseName.Trim(), row.Cells[2].Value.ToString(), versionForConvert.ToString());
                        progressBar.Visible = false;
                        if (refreshReportsChecked)
                        {
                            try
                            {
                                // ConnectionManager.Catalog is switched to this database before
                                // the report form opens, and is not switched back afterwards.
                                ConnectionManager.Catalog = databaseName.Trim();
                                string contoVer = GetCobraContoVersion();
                                ReportServiceForm refreshReports = new ReportServiceForm(contoVer, versionForConvert, automaticNo);
                                refreshReports.SafeShowDialog(this);
                            }
                            catch (Exception exc)
                            {
                                CMessageBox.Error(LocalText.ErrorOccurred, exc);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        progressBar.Visible = false;
                        // A failed database is reported and the loop moves on to the next checked
                        // row.
                        CMessageBox.Error(this, LocalText.DbVersionUpdateFailed, ex);
                    }
                    finally
                    {
                        rev = null;
                    }
                }
                // Runs the scan again so the grid reflects the revisions the server now reports.
                convertRevisionComboBox_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Builds "major.minor" from the file version of Cobra.Conto.exe in the program folder,
        /// e.g. major 3 and minor 2 give "3.2". It returns null when the version can't be read,
        /// such as when the file is missing.
        /// </summary>
        private string GetCobraContoVersion()
        {
            string result = string.Empty;
            string contoPath = System.IO.Path.Combine(Application.StartupPath, "Cobra.Conto.exe");
            FileVersionInfo info;
            try
            {
                info = FileVersionInfo.GetVersionInfo(contoPath);
                if (info != null)
                {
                    result = string.Format("{0}.{1}", info.FileMajorPart, info.FileMinorPart);
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Creates a new database as a copy of the selected one through
        /// SqlManager.BackupAndRestoreDatabase.
        /// </summary>
        private void cloneButton_Click(object sender, EventArgs e)
        {
            string clonedDatabase = string.Empty;
            string newDatabase = newCloneDataBaseTextBox.Text;
            bool m_dbCloned = false;
            // Needs a selected source and a non-empty new name; otherwise the click does nothing.
            if (cloneCombo.SelectedIndex != -1 && !string.IsNullOrEmpty(newDatabase))
            {
                if (!SqlManager.DatabaseExists(newDatabase))
                {
                    clonedDatabase = cloneCombo.SelectedItem.ToString();
                    // LastErrorMessage is cleared first, because success is judged only by it
                    // still being empty after the copy.
                    SqlManager.LastErrorMessage = string.Empty;
                    WaitBox wwaitBox = new WaitBox();
                    try
                    {
                        wwaitBox.Line = LocalText.PleaseWait;
                        wwaitBox.Start(LocalText.BackingUpDatabase);
                        SqlManager.BackupAndRestoreDatabase(clonedDatabase, newDatabase);
                        if (string.IsNullOrEmpty(SqlManager.LastErrorMessage))
                        {
                            // Only the two list controls gain the new name;
                            // SqlManager.ServerCatalogs is left as it is.
                            existingCatalogListBox.Items.Add(newDatabase);
                            cloneCombo.Items.Add(newDatabase);
                            newCloneDataBaseTextBox.Text = string.Empty;
                            m_dbCloned = true;
                        }
                    }
                    finally
                    {
                        if (wwaitBox != null)
                        {
                            wwaitBox.Stop();
                        }
                    }
                    wwaitBox = null;
                    // The failure message appears after the wait box has closed.
                    if (!m_dbCloned)
                    {
                        CMessageBox.Failed(SqlManager.LastErrorMessage);
                    }
                }
                else
                {
                    CMessageBox.Warning(this, "A megadott néven adatbázis már létezik: " + newDatabase);
                }
            }
        }

        private void refreshReportsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The Auto option can be used only while report refresh is on; upgradeButton_Click
            // passes its value to the report form.
            autoRefreshCheckBox.Enabled = refreshReportsCheckBox.Checked;
        }

        private void selectAllToolButton2_SelectAll()
        {
            // EndEdit commits the cell being edited first, so a box still in edit mode does not
            // keep its old value over the one set here.
            upgradeBrowser.EndEdit();
            
            foreach (DataGridViewRow row in upgradeBrowser.Rows)
            {
                row.Cells[0].Value = true;
            }
        }

        private void selectAllToolButton2_DeselectAll()
        {
            upgradeBrowser.EndEdit();

            foreach (DataGridViewRow row in upgradeBrowser.Rows)
            {
                row.Cells[0].Value = false;
            }
        }

        private void selectAllToolButton2_InvertSelection()
        {
            upgradeBrowser.EndEdit();

            foreach (DataGridViewRow row in upgradeBrowser.Rows)
            {
                // Inverting casts each Convert cell to bool before negating it.
                row.Cells[0].Value = !((bool)row.Cells[0].Value);
            }
        }

        /// <summary>
        /// Rebuilds the backup grid columns and binds the grid to SqlManager.ReadLastBackups; the
        /// backup and restore handlers read column 0 (name) and column 1 (file name).
        /// </summary>
        private void lastBackupInfoButton_Click(object sender, EventArgs e)
        {
            backupBrowser.SuspendLayout();
            backupBrowser.Columns.Clear();

            #region Add Backup Columns
            TextColumn backupDatabaseNameColumn = new TextColumn();
            backupDatabaseNameColumn.HeaderText = LocalText.ColumnHeader_DataBaseName;
            backupDatabaseNameColumn.Name = "databaseNameColumn";
            backupDatabaseNameColumn.ReadOnly = true;
            backupDatabaseNameColumn.DataPropertyName = "name";
            backupDatabaseNameColumn.Width = 100;
            backupBrowser.Columns.Add(backupDatabaseNameColumn);

            TextColumn lastBackupFileNameColumn = new TextColumn();
            lastBackupFileNameColumn.HeaderText = LocalText.ColumnHeader_LastBackupFileName;
            lastBackupFileNameColumn.Name = "lastBackupFileNameColumn";
            lastBackupFileNameColumn.ReadOnly = true;
            lastBackupFileNameColumn.DataPropertyName = "LastBackupFileName";
            lastBackupFileNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            backupBrowser.Columns.Add(lastBackupFileNameColumn);

            TextColumn lastBackupDatetimeColumn = new TextColumn();
            lastBackupDatetimeColumn.HeaderText = LocalText.ColumnHeader_LastBackupDate;
            lastBackupDatetimeColumn.Name = "lastBackupDatetimeColumn";
            lastBackupDatetimeColumn.ReadOnly = true;
            lastBackupDatetimeColumn.DataPropertyName = "LastBackupDatetime";
            lastBackupDatetimeColumn.Width = 100;
            backupBrowser.Columns.Add(lastBackupDatetimeColumn);

            TextColumn lastBackupSizeColumn = new TextColumn();
            lastBackupSizeColumn.HeaderText = LocalText.ColumnHeader_LastBackupSizeColumn;
            lastBackupSizeColumn.Name = "lastBackupSizeColumn";
            lastBackupSizeColumn.ReadOnly = true;
            lastBackupSizeColumn.DataPropertyName = "LastBackupSize";
            lastBackupSizeColumn.Width = 70;
            backupBrowser.Columns.Add(lastBackupSizeColumn);
            #endregion
            backupBrowser.DataSource = SqlManager.ReadLastBackups();
            backupBrowser.ResumeLayout();
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            // Requires a row with a database name in column 0; the confirmation dialog defaults to
            // No (Button2).
            if (backupBrowser.CurrentRow == null || !(backupBrowser.CurrentRow.Cells[0].Value is string)) return;
            
            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            if (backupBrowser.CurrentRow != null)
            {
                WaitBox wwaitBox = new WaitBox();
                try
                {
                    wwaitBox.Line = LocalText.PleaseWait;
                    wwaitBox.Start(LocalText.BackingUpDatabase);

                    // An empty result string means the backup worked; any other text is the error.
                    string commandResult = SqlManager.BackupDatabase(backupBrowser.CurrentRow.Cells[0].Value.ToString());
                    if (string.IsNullOrEmpty(commandResult))
                    { 
                        // On success the grid is reloaded so the new backup file and date appear.
                        lastBackupInfoButton_Click(sender, e);
                        // The wait box is stopped before the message appears; the finally block
                        // stops it again for the exception path.
                        wwaitBox.Stop();
                        CMessageBox.Success();
                    }
                    else
                    {
                        wwaitBox.Stop();
                        CMessageBox.Warning(this, "Adatbázis visszatöltési hiba!", commandResult);
                    }
                }
                finally
                {
                    if (wwaitBox != null)
                    {
                        wwaitBox.Stop();
                    }
                }
                wwaitBox = null;
            }
        }

        private void restoreDatabaseBtn_Click(object sender, EventArgs e)
        {
            string commandResult = string.Empty;
            string databaseName = string.Empty;

            // Restoring needs both the database name in column 0 and the backup file in column 1.
            if (backupBrowser.CurrentRow == null || !(backupBrowser.CurrentRow.Cells[0].Value is string && backupBrowser.CurrentRow.Cells[1].Value is string)) return;

            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            
            if (backupBrowser.CurrentRow != null)
            {
                WaitBox wwaitBox = new WaitBox();
                try
                {
                    wwaitBox.Line = LocalText.PleaseWait;
                    wwaitBox.Start(LocalText.RestoreDatabase);

                    // The backup file path is passed first and the database name second.
                    commandResult = SqlManager.RestoreDatabase(backupBrowser.CurrentRow.Cells[1].Value.ToString(), backupBrowser.CurrentRow.Cells[0].Value.ToString());

                    // Only an exactly empty result counts as success; a null result takes the
                    // warning branch.
                    if (commandResult == string.Empty)
                    {
                        wwaitBox.Stop();
                        CMessageBox.Success();
                    }
                    else
                    {
                        wwaitBox.Stop();
                        CMessageBox.Warning(this, "Adatbázis visszatöltési hiba!", commandResult);
                    }
                }
                finally
                {
                    if (wwaitBox != null)
                    {
                        wwaitBox.Stop();
                    }
                }
                wwaitBox = null;
            }
        }
  
        private void checkVersionBtn_Click(object sender, EventArgs e)
        {
            DatabaseUpdate updatForm = new DatabaseUpdate();
            updatForm.ShowDialog();
        }

        private void aboutDialogBtn_Click(object sender, EventArgs e)
        {
            About aboutDialog = new About();
            aboutDialog.ShowDialog();
        }

        private void errorLogOpenBtn_Click(object sender, EventArgs e)
        {
            using (ErrorLogViewer errorLogViewer = new ErrorLogViewer())
            {
                errorLogViewer.ShowDialog(this);
            }
        }

        private void errorLogDeleteBtn_Click(object sender, EventArgs e)
        {
            // After confirmation, the log file named by CApplicationContext is deleted if present;
            // success is reported even when there was no file, and a delete error appears as a
            // warning.
            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            string logFileName = CApplicationContext.LogFileName;
            try
            {
                if (File.Exists(logFileName))
                {
                    File.Delete(logFileName);
                }
                CMessageBox.Success();
            }
            catch (Exception exc)
            {
                CMessageBox.Warning(this, exc.Message);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        	this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        	this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        	this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        	this.serverStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        	this.catalogStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        	this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        	this.autoLoginSplitButton = new System.Windows.Forms.ToolStripSplitButton();
        	this.autologinStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        	this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
        	this.newPanel = new System.Windows.Forms.Panel();
        	this.newTabControl = new System.Windows.Forms.TabControl();
        	this.newFromScriptTab = new System.Windows.Forms.TabPage();
        	this.panel7 = new System.Windows.Forms.Panel();
        	this.toolStrip3 = new System.Windows.Forms.ToolStrip();
        	this.createDbButton = new System.Windows.Forms.ToolStripButton();
        	this.NewDatabaseTextBox = new System.Windows.Forms.TextBox();
        	this.reportUploadButton = new System.Windows.Forms.Button();
        	this.newdatabaseLabel = new System.Windows.Forms.Label();
        	this.collationLabel = new System.Windows.Forms.Label();
        	this.CollationTextBox = new System.Windows.Forms.TextBox();
        	this.revisionLabel = new System.Windows.Forms.Label();
        	this.singleUserCheckBox = new System.Windows.Forms.CheckBox();
        	this.revisionComboBox = new System.Windows.Forms.ComboBox();
        	this.systemProfileCheckBox = new System.Windows.Forms.CheckBox();
        	this.prefillrecordsLabel = new System.Windows.Forms.Label();
        	this.currencyCheckBox = new System.Windows.Forms.CheckBox();
        	this.languageDependentPanel = new System.Windows.Forms.Panel();
        	this.bankCheckBox = new System.Windows.Forms.CheckBox();
        	this.countryCheckBox = new System.Windows.Forms.CheckBox();
        	this.zipCodeCheckBox = new System.Windows.Forms.CheckBox();
        	this.languageCheckBox = new System.Windows.Forms.CheckBox();
        	this.partnerBaseCheckBox = new System.Windows.Forms.CheckBox();
        	this.firmBaseCheckBox = new System.Windows.Forms.CheckBox();
        	this.newFromPreviousTabPage = new System.Windows.Forms.TabPage();
        	this.ExplanationLabel = new System.Windows.Forms.Label();
        	this.panel8 = new System.Windows.Forms.Panel();
        	this.toolStrip4 = new System.Windows.Forms.ToolStrip();
        	this.cloneButton = new System.Windows.Forms.ToolStripButton();
        	this.newCloneDataBaseTextBox = new System.Windows.Forms.TextBox();
        	this.label4 = new System.Windows.Forms.Label();
        	this.cloneCombo = new System.Windows.Forms.ComboBox();
        	this.label3 = new System.Windows.Forms.Label();
        	this.label2 = new System.Windows.Forms.Label();
        	this.backupTabPage = new System.Windows.Forms.TabPage();
        	this.backupBrowser = new Cobra.Custom.CInputBrowser();
        	this.panel10 = new System.Windows.Forms.Panel();
        	this.cobraBackupCheckBox = new System.Windows.Forms.CheckBox();
        	this.customSQLLinkLabel = new System.Windows.Forms.LinkLabel();
        	this.customDataCheckBox = new System.Windows.Forms.CheckBox();
        	this.backupToolStrip = new System.Windows.Forms.ToolStrip();
        	this.lastBackupInfoButton = new System.Windows.Forms.ToolStripButton();
        	this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        	this.backupButton = new System.Windows.Forms.ToolStripButton();
        	this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        	this.rastoreDatabaseBtn = new System.Windows.Forms.ToolStripButton();
        	this.panel9 = new System.Windows.Forms.Panel();
        	this.toolStrip5 = new System.Windows.Forms.ToolStrip();
        	this.LorlaliaDatabaseAttachBtn = new System.Windows.Forms.ToolStripButton();
        	this.label5 = new System.Windows.Forms.Label();
        	this.label6 = new System.Windows.Forms.Label();
        	this.scriptPanel = new System.Windows.Forms.Panel();
        	this.scriptControl = new System.Windows.Forms.TabControl();
        	this.runScriptTab = new System.Windows.Forms.TabPage();
        	this.panel6 = new System.Windows.Forms.Panel();
        	this.toolStrip2 = new System.Windows.Forms.ToolStrip();
        	this.RunScriptButton = new System.Windows.Forms.ToolStripButton();
        	this.runScriptSplit = new System.Windows.Forms.SplitContainer();
        	this.existingCatalogListBox = new System.Windows.Forms.ListBox();
        	this.existingCatalogLabel = new System.Windows.Forms.Label();
        	this.scriptFileRadio = new System.Windows.Forms.RadioButton();
        	this.tsqlTextBox = new System.Windows.Forms.TextBox();
        	this.tSqlRadio = new System.Windows.Forms.RadioButton();
        	this.scriptPathTextBox = new System.Windows.Forms.TextBox();
        	this.backupTab = new System.Windows.Forms.TabPage();
        	this.panel3 = new System.Windows.Forms.Panel();
        	this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        	this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        	this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        	this.upgradeTab = new System.Windows.Forms.TabPage();
        	this.upgradeBrowser = new Cobra.Custom.CInputBrowser();
        	this.panel2 = new System.Windows.Forms.Panel();
        	this.upgradeToolStrip = new System.Windows.Forms.ToolStrip();
        	this.selectAllToolButton2 = new Cobra.Custom.SelectAllToolButton();
        	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        	this.refreshReportsCheckBox = new Cobra.Custom.ToolStripCheckBox();
        	this.autoRefreshCheckBox = new Cobra.Custom.ToolStripCheckBox();
        	this.upgradeButton = new System.Windows.Forms.ToolStripButton();
        	this.panel5 = new System.Windows.Forms.Panel();
        	this.convertRevisionComboBox = new System.Windows.Forms.ComboBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.MenuPanel = new System.Windows.Forms.Panel();
        	this.programPanel = new System.Windows.Forms.Panel();
        	this.copyrightLabel = new System.Windows.Forms.Label();
        	this.label8 = new System.Windows.Forms.Label();
        	this.titleLabel2 = new System.Windows.Forms.Label();
        	this.titleLabel = new System.Windows.Forms.Label();
        	this.panel4 = new System.Windows.Forms.Panel();
        	this.panel1 = new System.Windows.Forms.Panel();
        	this.SepPanel = new System.Windows.Forms.Panel();
        	this.MainMenuToolStrip = new System.Windows.Forms.ToolStrip();
        	this.databaseManagerBtn = new System.Windows.Forms.ToolStripButton();
        	this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        	this.checkVersionBtn = new System.Windows.Forms.ToolStripButton();
        	this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        	this.helpMenu = new System.Windows.Forms.ToolStripDropDownButton();
        	this.aboutDialogBtn = new System.Windows.Forms.ToolStripMenuItem();
        	this.errorLogBtn = new System.Windows.Forms.ToolStripMenuItem();
        	this.errorLogOpenBtn = new System.Windows.Forms.ToolStripMenuItem();
        	this.errorLogDeleteBtn = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        	this.ExitProgrambtn = new System.Windows.Forms.ToolStripButton();
        	this.MainPanel.SuspendLayout();
        	this.statusStrip1.SuspendLayout();
        	this.newPanel.SuspendLayout();
        	this.newTabControl.SuspendLayout();
        	this.newFromScriptTab.SuspendLayout();
        	this.toolStrip3.SuspendLayout();
        	this.languageDependentPanel.SuspendLayout();
        	this.newFromPreviousTabPage.SuspendLayout();
        	this.toolStrip4.SuspendLayout();
        	this.backupTabPage.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.backupBrowser)).BeginInit();
        	this.panel10.SuspendLayout();
        	this.backupToolStrip.SuspendLayout();
        	this.toolStrip5.SuspendLayout();
        	this.scriptPanel.SuspendLayout();
        	this.scriptControl.SuspendLayout();
        	this.runScriptTab.SuspendLayout();
        	this.toolStrip2.SuspendLayout();
        	this.runScriptSplit.Panel1.SuspendLayout();
        	this.runScriptSplit.Panel2.SuspendLayout();
        	this.runScriptSplit.SuspendLayout();
        	this.backupTab.SuspendLayout();
        	this.toolStrip1.SuspendLayout();
        	this.upgradeTab.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.upgradeBrowser)).BeginInit();
        	this.upgradeToolStrip.SuspendLayout();
        	this.panel5.SuspendLayout();
        	this.MenuPanel.SuspendLayout();
        	this.programPanel.SuspendLayout();
        	this.MainMenuToolStrip.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// MainPanel
        	// 
        	this.MainPanel.Controls.Add(this.MenuPanel);
        	this.MainPanel.Controls.Add(this.statusStrip1);
        	this.MainPanel.Location = new System.Drawing.Point(0, 35);
        	this.MainPanel.Size = new System.Drawing.Size(443, 345);
        	// 
        	// openFileDialog
        	// 
        	this.openFileDialog.FileName = "openFileDialog";
        	// 
        	// statusStrip1
        	// 
        	this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.serverStatusLabel,
			this.catalogStatusLabel,
			this.userStatusLabel,
			this.autoLoginSplitButton,
			this.autologinStatusLabel,
			this.progressBar});
        	this.statusStrip1.Location = new System.Drawing.Point(0, 323);
        	this.statusStrip1.Name = "statusStrip1";
        	this.statusStrip1.Size = new System.Drawing.Size(443, 22);
        	this.statusStrip1.TabIndex = 0;
        	this.statusStrip1.Text = "statusStrip1";
        	// 
        	// serverStatusLabel
        	// 
        	this.serverStatusLabel.BackColor = System.Drawing.Color.Transparent;
        	this.serverStatusLabel.Name = "serverStatusLabel";
        	this.serverStatusLabel.Size = new System.Drawing.Size(41, 17);
        	this.serverStatusLabel.Text = "server:";
        	// 
        	// catalogStatusLabel
        	// 
        	this.catalogStatusLabel.BackColor = System.Drawing.Color.Transparent;
        	this.catalogStatusLabel.Name = "catalogStatusLabel";
        	this.catalogStatusLabel.Size = new System.Drawing.Size(49, 17);
        	this.catalogStatusLabel.Text = "catalog:";
        	// 
        	// userStatusLabel
        	// 
        	this.userStatusLabel.BackColor = System.Drawing.Color.Transparent;
        	this.userStatusLabel.Name = "userStatusLabel";
        	this.userStatusLabel.Size = new System.Drawing.Size(32, 17);
        	this.userStatusLabel.Text = "user:";
        	// 
        	// autoLoginSplitButton
        	// 
        	this.autoLoginSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        	this.autoLoginSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("autoLoginSplitButton.Image")));
        	this.autoLoginSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.autoLoginSplitButton.Name = "autoLoginSplitButton";
        	this.autoLoginSplitButton.Size = new System.Drawing.Size(85, 20);
        	this.autoLoginSplitButton.Text = "Auto Login:";
        	this.autoLoginSplitButton.ButtonClick += new System.EventHandler(this.autoLoginSplitButton_ButtonClick);
        	// 
        	// autologinStatusLabel
        	// 
        	this.autologinStatusLabel.BackColor = System.Drawing.Color.Transparent;
        	this.autologinStatusLabel.Name = "autologinStatusLabel";
        	this.autologinStatusLabel.Size = new System.Drawing.Size(28, 17);
        	this.autologinStatusLabel.Text = "OFF";
        	// 
        	// progressBar
        	// 
        	this.progressBar.Name = "progressBar";
        	this.progressBar.Size = new System.Drawing.Size(100, 16);
        	this.progressBar.Visible = false;
        	// 
        	// newPanel
        	// 
        	this.newPanel.Controls.Add(this.newTabControl);
        	this.newPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.newPanel.Location = new System.Drawing.Point(0, 31);
        	this.newPanel.Name = "newPanel";
        	this.newPanel.Size = new System.Drawing.Size(443, 292);
        	this.newPanel.TabIndex = 31;
        	this.newPanel.Visible = false;
        	// 
        	// newTabControl
        	// 
        	this.newTabControl.Controls.Add(this.newFromScriptTab);
        	this.newTabControl.Controls.Add(this.newFromPreviousTabPage);
        	this.newTabControl.Controls.Add(this.backupTabPage);
        	this.newTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.newTabControl.Location = new System.Drawing.Point(0, 0);
        	this.newTabControl.Name = "newTabControl";
        	this.newTabControl.SelectedIndex = 0;
        	this.newTabControl.Size = new System.Drawing.Size(443, 292);
        	this.newTabControl.TabIndex = 31;
        	// 
        	// newFromScriptTab
        	// 
        	this.newFromScriptTab.Controls.Add(this.panel7);
        	this.newFromScriptTab.Controls.Add(this.toolStrip3);
        	this.newFromScriptTab.Controls.Add(this.NewDatabaseTextBox);
        	this.newFromScriptTab.Controls.Add(this.reportUploadButton);
        	this.newFromScriptTab.Controls.Add(this.newdatabaseLabel);
        	this.newFromScriptTab.Controls.Add(this.collationLabel);
        	this.newFromScriptTab.Controls.Add(this.CollationTextBox);
        	this.newFromScriptTab.Controls.Add(this.revisionLabel);
        	this.newFromScriptTab.Controls.Add(this.singleUserCheckBox);
        	this.newFromScriptTab.Controls.Add(this.revisionComboBox);
        	this.newFromScriptTab.Controls.Add(this.systemProfileCheckBox);
        	this.newFromScriptTab.Controls.Add(this.prefillrecordsLabel);
        	this.newFromScriptTab.Controls.Add(this.currencyCheckBox);
        	this.newFromScriptTab.Controls.Add(this.languageDependentPanel);
        	this.newFromScriptTab.Controls.Add(this.languageCheckBox);
        	this.newFromScriptTab.Controls.Add(this.partnerBaseCheckBox);
        	this.newFromScriptTab.Controls.Add(this.firmBaseCheckBox);
        	this.newFromScriptTab.Location = new System.Drawing.Point(4, 22);
        	this.newFromScriptTab.Name = "newFromScriptTab";
        	this.newFromScriptTab.Padding = new System.Windows.Forms.Padding(3);
        	this.newFromScriptTab.Size = new System.Drawing.Size(435, 266);
        	this.newFromScriptTab.TabIndex = 0;
        	this.newFromScriptTab.Text = "Új adatbázis";
        	this.newFromScriptTab.UseVisualStyleBackColor = true;
        	// 
        	// panel7
        	// 
        	this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel7.Location = new System.Drawing.Point(3, 237);
        	this.panel7.Name = "panel7";
        	this.panel7.Size = new System.Drawing.Size(429, 1);
        	this.panel7.TabIndex = 32;
        	// 
        	// toolStrip3
        	// 
        	this.toolStrip3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createDbButton});
        	this.toolStrip3.Location = new System.Drawing.Point(3, 238);
        	this.toolStrip3.Name = "toolStrip3";
        	this.toolStrip3.Size = new System.Drawing.Size(429, 25);
        	this.toolStrip3.TabIndex = 33;
        	this.toolStrip3.Text = "toolStrip3";
        	// 
        	// createDbButton
        	// 
        	this.createDbButton.Image = global::Cobra.Db.Creator.Properties.Resources.database_new;
        	this.createDbButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.createDbButton.Name = "createDbButton";
        	this.createDbButton.Size = new System.Drawing.Size(140, 22);
        	this.createDbButton.Text = "Adatbázis létrehozása";
        	this.createDbButton.Click += new System.EventHandler(this.createDbButton_Click);
        	// 
        	// NewDatabaseTextBox
        	// 
        	this.NewDatabaseTextBox.Location = new System.Drawing.Point(130, 7);
        	this.NewDatabaseTextBox.Name = "NewDatabaseTextBox";
        	this.NewDatabaseTextBox.Size = new System.Drawing.Size(294, 21);
        	this.NewDatabaseTextBox.TabIndex = 8;
        	// 
        	// reportUploadButton
        	// 
        	this.reportUploadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.reportUploadButton.Location = new System.Drawing.Point(6, 112);
        	this.reportUploadButton.Name = "reportUploadButton";
        	this.reportUploadButton.Size = new System.Drawing.Size(87, 25);
        	this.reportUploadButton.TabIndex = 30;
        	this.reportUploadButton.Text = "Riport";
        	this.reportUploadButton.UseVisualStyleBackColor = true;
        	this.reportUploadButton.Visible = false;
        	this.reportUploadButton.Click += new System.EventHandler(this.reportUploadButton_Click);
        	// 
        	// newdatabaseLabel
        	// 
        	this.newdatabaseLabel.AutoSize = true;
        	this.newdatabaseLabel.Location = new System.Drawing.Point(3, 10);
        	this.newdatabaseLabel.Name = "newdatabaseLabel";
        	this.newdatabaseLabel.Size = new System.Drawing.Size(97, 13);
        	this.newdatabaseLabel.TabIndex = 9;
        	this.newdatabaseLabel.Text = "Új adatbázis neve:";
        	// 
        	// collationLabel
        	// 
        	this.collationLabel.AutoSize = true;
        	this.collationLabel.Location = new System.Drawing.Point(3, 37);
        	this.collationLabel.Name = "collationLabel";
        	this.collationLabel.Size = new System.Drawing.Size(82, 13);
        	this.collationLabel.TabIndex = 10;
        	this.collationLabel.Text = "Nyelvi beállítás:";
        	// 
        	// CollationTextBox
        	// 
        	this.CollationTextBox.Enabled = false;
        	this.CollationTextBox.Location = new System.Drawing.Point(130, 34);
        	this.CollationTextBox.Name = "CollationTextBox";
        	this.CollationTextBox.Size = new System.Drawing.Size(294, 21);
        	this.CollationTextBox.TabIndex = 11;
        	this.CollationTextBox.Text = "COLLATE Hungarian_CI_AS";
        	// 
        	// revisionLabel
        	// 
        	this.revisionLabel.AutoSize = true;
        	this.revisionLabel.Location = new System.Drawing.Point(6, 140);
        	this.revisionLabel.Name = "revisionLabel";
        	this.revisionLabel.Size = new System.Drawing.Size(90, 13);
        	this.revisionLabel.TabIndex = 26;
        	this.revisionLabel.Text = "Adatbázis verzió:";
        	this.revisionLabel.Visible = false;
        	// 
        	// singleUserCheckBox
        	// 
        	this.singleUserCheckBox.AutoSize = true;
        	this.singleUserCheckBox.Checked = true;
        	this.singleUserCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.singleUserCheckBox.Location = new System.Drawing.Point(130, 84);
        	this.singleUserCheckBox.Name = "singleUserCheckBox";
        	this.singleUserCheckBox.Size = new System.Drawing.Size(266, 17);
        	this.singleUserCheckBox.TabIndex = 12;
        	this.singleUserCheckBox.Text = "Egy felhasználós belépés (uid: cobra, pwd: cobra)";
        	this.singleUserCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// revisionComboBox
        	// 
        	this.revisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.revisionComboBox.FormattingEnabled = true;
        	this.revisionComboBox.Items.AddRange(new object[] {
			"20100301"});
        	this.revisionComboBox.Location = new System.Drawing.Point(2, 156);
        	this.revisionComboBox.Name = "revisionComboBox";
        	this.revisionComboBox.Size = new System.Drawing.Size(98, 21);
        	this.revisionComboBox.TabIndex = 25;
        	this.revisionComboBox.Visible = false;
        	// 
        	// systemProfileCheckBox
        	// 
        	this.systemProfileCheckBox.AutoSize = true;
        	this.systemProfileCheckBox.Checked = true;
        	this.systemProfileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.systemProfileCheckBox.Enabled = false;
        	this.systemProfileCheckBox.Location = new System.Drawing.Point(130, 61);
        	this.systemProfileCheckBox.Name = "systemProfileCheckBox";
        	this.systemProfileCheckBox.Size = new System.Drawing.Size(110, 17);
        	this.systemProfileCheckBox.TabIndex = 13;
        	this.systemProfileCheckBox.Text = "Rendszerbeállítás";
        	this.systemProfileCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// prefillrecordsLabel
        	// 
        	this.prefillrecordsLabel.AutoSize = true;
        	this.prefillrecordsLabel.Location = new System.Drawing.Point(5, 62);
        	this.prefillrecordsLabel.Name = "prefillrecordsLabel";
        	this.prefillrecordsLabel.Size = new System.Drawing.Size(91, 13);
        	this.prefillrecordsLabel.TabIndex = 23;
        	this.prefillrecordsLabel.Text = "Előtöltött adatok:";
        	// 
        	// currencyCheckBox
        	// 
        	this.currencyCheckBox.AutoSize = true;
        	this.currencyCheckBox.Checked = true;
        	this.currencyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.currencyCheckBox.Location = new System.Drawing.Point(130, 107);
        	this.currencyCheckBox.Name = "currencyCheckBox";
        	this.currencyCheckBox.Size = new System.Drawing.Size(89, 17);
        	this.currencyCheckBox.TabIndex = 14;
        	this.currencyCheckBox.Text = "Devizanemek";
        	this.currencyCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// languageDependentPanel
        	// 
        	this.languageDependentPanel.Controls.Add(this.bankCheckBox);
        	this.languageDependentPanel.Controls.Add(this.countryCheckBox);
        	this.languageDependentPanel.Controls.Add(this.zipCodeCheckBox);
        	this.languageDependentPanel.Location = new System.Drawing.Point(130, 146);
        	this.languageDependentPanel.Name = "languageDependentPanel";
        	this.languageDependentPanel.Size = new System.Drawing.Size(170, 69);
        	this.languageDependentPanel.TabIndex = 21;
        	// 
        	// bankCheckBox
        	// 
        	this.bankCheckBox.AutoSize = true;
        	this.bankCheckBox.Checked = true;
        	this.bankCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.bankCheckBox.Location = new System.Drawing.Point(33, 50);
        	this.bankCheckBox.Name = "bankCheckBox";
        	this.bankCheckBox.Size = new System.Drawing.Size(60, 17);
        	this.bankCheckBox.TabIndex = 18;
        	this.bankCheckBox.Text = "Bankok";
        	this.bankCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// countryCheckBox
        	// 
        	this.countryCheckBox.AutoSize = true;
        	this.countryCheckBox.Checked = true;
        	this.countryCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.countryCheckBox.Location = new System.Drawing.Point(33, 4);
        	this.countryCheckBox.Name = "countryCheckBox";
        	this.countryCheckBox.Size = new System.Drawing.Size(71, 17);
        	this.countryCheckBox.TabIndex = 16;
        	this.countryCheckBox.Text = "Országok";
        	this.countryCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// zipCodeCheckBox
        	// 
        	this.zipCodeCheckBox.AutoSize = true;
        	this.zipCodeCheckBox.Checked = true;
        	this.zipCodeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.zipCodeCheckBox.Location = new System.Drawing.Point(33, 27);
        	this.zipCodeCheckBox.Name = "zipCodeCheckBox";
        	this.zipCodeCheckBox.Size = new System.Drawing.Size(124, 17);
        	this.zipCodeCheckBox.TabIndex = 15;
        	this.zipCodeCheckBox.Text = "Irányítószámok (Zip)";
        	this.zipCodeCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// languageCheckBox
        	// 
        	this.languageCheckBox.AutoSize = true;
        	this.languageCheckBox.Checked = true;
        	this.languageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.languageCheckBox.Location = new System.Drawing.Point(130, 130);
        	this.languageCheckBox.Name = "languageCheckBox";
        	this.languageCheckBox.Size = new System.Drawing.Size(64, 17);
        	this.languageCheckBox.TabIndex = 17;
        	this.languageCheckBox.Text = "Nyelvek";
        	this.languageCheckBox.UseVisualStyleBackColor = true;
        	this.languageCheckBox.CheckStateChanged += new System.EventHandler(this.languageCheckBox_CheckedChanged);
        	// 
        	// partnerBaseCheckBox
        	// 
        	this.partnerBaseCheckBox.AutoSize = true;
        	this.partnerBaseCheckBox.Checked = true;
        	this.partnerBaseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.partnerBaseCheckBox.Location = new System.Drawing.Point(130, 240);
        	this.partnerBaseCheckBox.Name = "partnerBaseCheckBox";
        	this.partnerBaseCheckBox.Size = new System.Drawing.Size(190, 17);
        	this.partnerBaseCheckBox.TabIndex = 20;
        	this.partnerBaseCheckBox.Text = "Partner beállítás(azonosító nevek)";
        	this.partnerBaseCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// firmBaseCheckBox
        	// 
        	this.firmBaseCheckBox.AutoSize = true;
        	this.firmBaseCheckBox.Checked = true;
        	this.firmBaseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.firmBaseCheckBox.Location = new System.Drawing.Point(130, 217);
        	this.firmBaseCheckBox.Name = "firmBaseCheckBox";
        	this.firmBaseCheckBox.Size = new System.Drawing.Size(278, 17);
        	this.firmBaseCheckBox.TabIndex = 19;
        	this.firmBaseCheckBox.Text = "Céges törzsadatok (csatorna, fizetési mód, árforma)";
        	this.firmBaseCheckBox.UseVisualStyleBackColor = true;
        	// 
        	// newFromPreviousTabPage
        	// 
        	this.newFromPreviousTabPage.Controls.Add(this.ExplanationLabel);
        	this.newFromPreviousTabPage.Controls.Add(this.panel8);
        	this.newFromPreviousTabPage.Controls.Add(this.toolStrip4);
        	this.newFromPreviousTabPage.Controls.Add(this.newCloneDataBaseTextBox);
        	this.newFromPreviousTabPage.Controls.Add(this.label4);
        	this.newFromPreviousTabPage.Controls.Add(this.cloneCombo);
        	this.newFromPreviousTabPage.Controls.Add(this.label3);
        	this.newFromPreviousTabPage.Controls.Add(this.label2);
        	this.newFromPreviousTabPage.Location = new System.Drawing.Point(4, 22);
        	this.newFromPreviousTabPage.Name = "newFromPreviousTabPage";
        	this.newFromPreviousTabPage.Padding = new System.Windows.Forms.Padding(3);
        	this.newFromPreviousTabPage.Size = new System.Drawing.Size(384, 132);
        	this.newFromPreviousTabPage.TabIndex = 1;
        	this.newFromPreviousTabPage.Text = "Új adatbázis korábbiból";
        	this.newFromPreviousTabPage.UseVisualStyleBackColor = true;
        	// 
        	// ExplanationLabel
        	// 
        	this.ExplanationLabel.AutoSize = true;
        	this.ExplanationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.ExplanationLabel.Location = new System.Drawing.Point(3, 129);
        	this.ExplanationLabel.Name = "ExplanationLabel";
        	this.ExplanationLabel.Size = new System.Drawing.Size(78, 13);
        	this.ExplanationLabel.TabIndex = 35;
        	this.ExplanationLabel.Text = "Magyarázat:";
        	// 
        	// panel8
        	// 
        	this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel8.Location = new System.Drawing.Point(3, 103);
        	this.panel8.Name = "panel8";
        	this.panel8.Size = new System.Drawing.Size(378, 1);
        	this.panel8.TabIndex = 33;
        	// 
        	// toolStrip4
        	// 
        	this.toolStrip4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cloneButton});
        	this.toolStrip4.Location = new System.Drawing.Point(3, 104);
        	this.toolStrip4.Name = "toolStrip4";
        	this.toolStrip4.Size = new System.Drawing.Size(378, 25);
        	this.toolStrip4.TabIndex = 34;
        	this.toolStrip4.Text = "toolStrip4";
        	// 
        	// cloneButton
        	// 
        	this.cloneButton.Image = global::Cobra.Db.Creator.Properties.Resources.database_new;
        	this.cloneButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.cloneButton.Name = "cloneButton";
        	this.cloneButton.Size = new System.Drawing.Size(140, 22);
        	this.cloneButton.Text = "Adatbázis létrehozása";
        	this.cloneButton.Click += new System.EventHandler(this.cloneButton_Click);
        	// 
        	// newCloneDataBaseTextBox
        	// 
        	this.newCloneDataBaseTextBox.Location = new System.Drawing.Point(20, 81);
        	this.newCloneDataBaseTextBox.Name = "newCloneDataBaseTextBox";
        	this.newCloneDataBaseTextBox.Size = new System.Drawing.Size(245, 21);
        	this.newCloneDataBaseTextBox.TabIndex = 28;
        	// 
        	// label4
        	// 
        	this.label4.AutoSize = true;
        	this.label4.Location = new System.Drawing.Point(3, 65);
        	this.label4.Name = "label4";
        	this.label4.Size = new System.Drawing.Size(161, 13);
        	this.label4.TabIndex = 27;
        	this.label4.Text = "Új, létrehozadó adatbázis neve:";
        	// 
        	// cloneCombo
        	// 
        	this.cloneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cloneCombo.FormattingEnabled = true;
        	this.cloneCombo.Items.AddRange(new object[] {
			"20100301"});
        	this.cloneCombo.Location = new System.Drawing.Point(20, 29);
        	this.cloneCombo.Name = "cloneCombo";
        	this.cloneCombo.Size = new System.Drawing.Size(245, 21);
        	this.cloneCombo.TabIndex = 26;
        	// 
        	// label3
        	// 
        	this.label3.AutoSize = true;
        	this.label3.Location = new System.Drawing.Point(0, 12);
        	this.label3.Name = "label3";
        	this.label3.Size = new System.Drawing.Size(170, 13);
        	this.label3.TabIndex = 1;
        	this.label3.Text = "Korábbi, másolni kívánt adatbázis:";
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(20, 145);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(406, 79);
        	this.label2.TabIndex = 0;
        	this.label2.Text = resources.GetString("label2.Text");
        	// 
        	// backupTabPage
        	// 
        	this.backupTabPage.Controls.Add(this.backupBrowser);
        	this.backupTabPage.Controls.Add(this.panel10);
        	this.backupTabPage.Controls.Add(this.backupToolStrip);
        	this.backupTabPage.Location = new System.Drawing.Point(4, 22);
        	this.backupTabPage.Name = "backupTabPage";
        	this.backupTabPage.Padding = new System.Windows.Forms.Padding(3);
        	this.backupTabPage.Size = new System.Drawing.Size(384, 132);
        	this.backupTabPage.TabIndex = 2;
        	this.backupTabPage.Text = "Adatbázis mentés/visszaállítás";
        	this.backupTabPage.UseVisualStyleBackColor = true;
        	// 
        	// backupBrowser
        	// 
        	dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
        	this.backupBrowser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
        	this.backupBrowser.BackgroundColor = System.Drawing.Color.White;
        	this.backupBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
        	dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	this.backupBrowser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
        	this.backupBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.backupBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.backupBrowser.Location = new System.Drawing.Point(3, 3);
        	this.backupBrowser.MultiSelect = false;
        	this.backupBrowser.Name = "backupBrowser";
        	this.backupBrowser.Size = new System.Drawing.Size(378, 1);
        	this.backupBrowser.TabIndex = 1;
        	// 
        	// panel10
        	// 
        	this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel10.Controls.Add(this.cobraBackupCheckBox);
        	this.panel10.Controls.Add(this.customSQLLinkLabel);
        	this.panel10.Controls.Add(this.customDataCheckBox);
        	this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel10.Location = new System.Drawing.Point(3, 4);
        	this.panel10.Name = "panel10";
        	this.panel10.Size = new System.Drawing.Size(378, 100);
        	this.panel10.TabIndex = 36;
        	// 
        	// cobraBackupCheckBox
        	// 
        	this.cobraBackupCheckBox.AutoSize = true;
        	this.cobraBackupCheckBox.Location = new System.Drawing.Point(83, 53);
        	this.cobraBackupCheckBox.Name = "cobraBackupCheckBox";
        	this.cobraBackupCheckBox.Size = new System.Drawing.Size(263, 17);
        	this.cobraBackupCheckBox.TabIndex = 32;
        	this.cobraBackupCheckBox.Text = "Adatmentés telepítése, ha még nincs a szerveren";
        	this.cobraBackupCheckBox.UseVisualStyleBackColor = true;
        	this.cobraBackupCheckBox.Visible = false;
        	// 
        	// customSQLLinkLabel
        	// 
        	this.customSQLLinkLabel.AutoSize = true;
        	this.customSQLLinkLabel.Location = new System.Drawing.Point(154, 31);
        	this.customSQLLinkLabel.Name = "customSQLLinkLabel";
        	this.customSQLLinkLabel.Size = new System.Drawing.Size(192, 13);
        	this.customSQLLinkLabel.TabIndex = 31;
        	this.customSQLLinkLabel.TabStop = true;
        	this.customSQLLinkLabel.Text = "custom.sql fájl a program könyvtárban";
        	this.customSQLLinkLabel.Visible = false;
        	// 
        	// customDataCheckBox
        	// 
        	this.customDataCheckBox.AutoSize = true;
        	this.customDataCheckBox.Location = new System.Drawing.Point(83, 30);
        	this.customDataCheckBox.Name = "customDataCheckBox";
        	this.customDataCheckBox.Size = new System.Drawing.Size(71, 17);
        	this.customDataCheckBox.TabIndex = 30;
        	this.customDataCheckBox.Text = "Saját sql:";
        	this.customDataCheckBox.UseVisualStyleBackColor = true;
        	this.customDataCheckBox.Visible = false;
        	// 
        	// backupToolStrip
        	// 
        	this.backupToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.backupToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.backupToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.backupToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lastBackupInfoButton,
			this.toolStripSeparator3,
			this.backupButton,
			this.toolStripSeparator7,
			this.rastoreDatabaseBtn});
        	this.backupToolStrip.Location = new System.Drawing.Point(3, 104);
        	this.backupToolStrip.Name = "backupToolStrip";
        	this.backupToolStrip.Size = new System.Drawing.Size(378, 25);
        	this.backupToolStrip.TabIndex = 35;
        	this.backupToolStrip.Text = "toolStrip6";
        	// 
        	// lastBackupInfoButton
        	// 
        	this.lastBackupInfoButton.Image = global::Cobra.Db.Creator.Properties.Resources.database_import;
        	this.lastBackupInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.lastBackupInfoButton.Name = "lastBackupInfoButton";
        	this.lastBackupInfoButton.Size = new System.Drawing.Size(184, 22);
        	this.lastBackupInfoButton.Text = "Mentési információk frissítése";
        	this.lastBackupInfoButton.Click += new System.EventHandler(this.lastBackupInfoButton_Click);
        	// 
        	// toolStripSeparator3
        	// 
        	this.toolStripSeparator3.Name = "toolStripSeparator3";
        	this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        	// 
        	// backupButton
        	// 
        	this.backupButton.Image = global::Cobra.Db.Creator.Properties.Resources.database_add;
        	this.backupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.backupButton.Name = "backupButton";
        	this.backupButton.Size = new System.Drawing.Size(115, 22);
        	this.backupButton.Text = "Mentés szerverre";
        	this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
        	// 
        	// toolStripSeparator7
        	// 
        	this.toolStripSeparator7.Name = "toolStripSeparator7";
        	this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
        	// 
        	// rastoreDatabaseBtn
        	// 
        	this.rastoreDatabaseBtn.Image = global::Cobra.Db.Creator.Properties.Resources.import;
        	this.rastoreDatabaseBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.rastoreDatabaseBtn.Name = "rastoreDatabaseBtn";
        	this.rastoreDatabaseBtn.Size = new System.Drawing.Size(128, 20);
        	this.rastoreDatabaseBtn.Text = "Mentés visszatöltés";
        	this.rastoreDatabaseBtn.Click += new System.EventHandler(this.restoreDatabaseBtn_Click);
        	// 
        	// panel9
        	// 
        	this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel9.Location = new System.Drawing.Point(0, 332);
        	this.panel9.Name = "panel9";
        	this.panel9.Size = new System.Drawing.Size(434, 1);
        	this.panel9.TabIndex = 39;
        	// 
        	// toolStrip5
        	// 
        	this.toolStrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.toolStrip5.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.LorlaliaDatabaseAttachBtn});
        	this.toolStrip5.Location = new System.Drawing.Point(0, 333);
        	this.toolStrip5.Name = "toolStrip5";
        	this.toolStrip5.Size = new System.Drawing.Size(434, 25);
        	this.toolStrip5.TabIndex = 38;
        	this.toolStrip5.Text = "toolStrip5";
        	// 
        	// LorlaliaDatabaseAttachBtn
        	// 
        	this.LorlaliaDatabaseAttachBtn.Name = "LorlaliaDatabaseAttachBtn";
        	this.LorlaliaDatabaseAttachBtn.Size = new System.Drawing.Size(23, 22);
        	// 
        	// label5
        	// 
        	this.label5.AutoSize = true;
        	this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.label5.Location = new System.Drawing.Point(3, 10);
        	this.label5.Name = "label5";
        	this.label5.Size = new System.Drawing.Size(78, 13);
        	this.label5.TabIndex = 37;
        	this.label5.Text = "Magyarázat:";
        	// 
        	// label6
        	// 
        	this.label6.Location = new System.Drawing.Point(20, 26);
        	this.label6.Name = "label6";
        	this.label6.Size = new System.Drawing.Size(406, 98);
        	this.label6.TabIndex = 36;
        	this.label6.Text = resources.GetString("label6.Text");
        	// 
        	// scriptPanel
        	// 
        	this.scriptPanel.Controls.Add(this.scriptControl);
        	this.scriptPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.scriptPanel.Location = new System.Drawing.Point(0, 31);
        	this.scriptPanel.Name = "scriptPanel";
        	this.scriptPanel.Size = new System.Drawing.Size(443, 292);
        	this.scriptPanel.TabIndex = 0;
        	this.scriptPanel.Visible = false;
        	// 
        	// scriptControl
        	// 
        	this.scriptControl.Controls.Add(this.runScriptTab);
        	this.scriptControl.Controls.Add(this.backupTab);
        	this.scriptControl.Controls.Add(this.upgradeTab);
        	this.scriptControl.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.scriptControl.Location = new System.Drawing.Point(0, 0);
        	this.scriptControl.Name = "scriptControl";
        	this.scriptControl.SelectedIndex = 0;
        	this.scriptControl.Size = new System.Drawing.Size(443, 292);
        	this.scriptControl.TabIndex = 14;
        	// 
        	// runScriptTab
        	// 
        	this.runScriptTab.Controls.Add(this.panel6);
        	this.runScriptTab.Controls.Add(this.toolStrip2);
        	this.runScriptTab.Controls.Add(this.runScriptSplit);
        	this.runScriptTab.Location = new System.Drawing.Point(4, 22);
        	this.runScriptTab.Name = "runScriptTab";
        	this.runScriptTab.Padding = new System.Windows.Forms.Padding(3);
        	this.runScriptTab.Size = new System.Drawing.Size(435, 266);
        	this.runScriptTab.TabIndex = 0;
        	this.runScriptTab.Text = "Futtatás";
        	this.runScriptTab.UseVisualStyleBackColor = true;
        	// 
        	// panel6
        	// 
        	this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel6.Location = new System.Drawing.Point(3, 237);
        	this.panel6.Name = "panel6";
        	this.panel6.Size = new System.Drawing.Size(429, 1);
        	this.panel6.TabIndex = 17;
        	// 
        	// toolStrip2
        	// 
        	this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.RunScriptButton});
        	this.toolStrip2.Location = new System.Drawing.Point(3, 238);
        	this.toolStrip2.Name = "toolStrip2";
        	this.toolStrip2.Size = new System.Drawing.Size(429, 25);
        	this.toolStrip2.TabIndex = 18;
        	this.toolStrip2.Text = "toolStrip2";
        	// 
        	// RunScriptButton
        	// 
        	this.RunScriptButton.Image = global::Cobra.Db.Creator.Properties.Resources.start;
        	this.RunScriptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.RunScriptButton.Name = "RunScriptButton";
        	this.RunScriptButton.Size = new System.Drawing.Size(69, 22);
        	this.RunScriptButton.Text = "Futtatás";
        	this.RunScriptButton.Click += new System.EventHandler(this.RunScriptButton_Click);
        	// 
        	// runScriptSplit
        	// 
        	this.runScriptSplit.BackColor = System.Drawing.Color.Transparent;
        	this.runScriptSplit.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.runScriptSplit.Location = new System.Drawing.Point(3, 3);
        	this.runScriptSplit.Name = "runScriptSplit";
        	this.runScriptSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
        	// 
        	// runScriptSplit.Panel1
        	// 
        	this.runScriptSplit.Panel1.Controls.Add(this.existingCatalogListBox);
        	this.runScriptSplit.Panel1.Controls.Add(this.existingCatalogLabel);
        	// 
        	// runScriptSplit.Panel2
        	// 
        	this.runScriptSplit.Panel2.Controls.Add(this.scriptFileRadio);
        	this.runScriptSplit.Panel2.Controls.Add(this.tsqlTextBox);
        	this.runScriptSplit.Panel2.Controls.Add(this.tSqlRadio);
        	this.runScriptSplit.Panel2.Controls.Add(this.scriptPathTextBox);
        	this.runScriptSplit.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
        	this.runScriptSplit.Size = new System.Drawing.Size(429, 260);
        	this.runScriptSplit.SplitterDistance = 100;
        	this.runScriptSplit.TabIndex = 15;
        	// 
        	// existingCatalogListBox
        	// 
        	this.existingCatalogListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.existingCatalogListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.existingCatalogListBox.FormattingEnabled = true;
        	this.existingCatalogListBox.ItemHeight = 16;
        	this.existingCatalogListBox.Location = new System.Drawing.Point(6, 23);
        	this.existingCatalogListBox.Name = "existingCatalogListBox";
        	this.existingCatalogListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        	this.existingCatalogListBox.Size = new System.Drawing.Size(120, 52);
        	this.existingCatalogListBox.TabIndex = 0;
        	// 
        	// existingCatalogLabel
        	// 
        	this.existingCatalogLabel.AutoSize = true;
        	this.existingCatalogLabel.Location = new System.Drawing.Point(3, 6);
        	this.existingCatalogLabel.Name = "existingCatalogLabel";
        	this.existingCatalogLabel.Size = new System.Drawing.Size(111, 13);
        	this.existingCatalogLabel.TabIndex = 1;
        	this.existingCatalogLabel.Text = "Meglévő adatbázisok:";
        	// 
        	// scriptFileRadio
        	// 
        	this.scriptFileRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        	this.scriptFileRadio.AutoSize = true;
        	this.scriptFileRadio.Checked = true;
        	this.scriptFileRadio.Location = new System.Drawing.Point(6, 102);
        	this.scriptFileRadio.Name = "scriptFileRadio";
        	this.scriptFileRadio.Size = new System.Drawing.Size(135, 17);
        	this.scriptFileRadio.TabIndex = 16;
        	this.scriptFileRadio.TabStop = true;
        	this.scriptFileRadio.Text = "Futtatandó szkript fájl:";
        	this.scriptFileRadio.UseVisualStyleBackColor = true;
        	this.scriptFileRadio.CheckedChanged += new System.EventHandler(this.scriptFileRadio_CheckedChanged);
        	// 
        	// tsqlTextBox
        	// 
        	this.tsqlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.tsqlTextBox.Enabled = false;
        	this.tsqlTextBox.Location = new System.Drawing.Point(6, 26);
        	this.tsqlTextBox.Multiline = true;
        	this.tsqlTextBox.Name = "tsqlTextBox";
        	this.tsqlTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        	this.tsqlTextBox.Size = new System.Drawing.Size(354, 83);
        	this.tsqlTextBox.TabIndex = 14;
        	// 
        	// tSqlRadio
        	// 
        	this.tSqlRadio.AutoSize = true;
        	this.tSqlRadio.Location = new System.Drawing.Point(6, 5);
        	this.tSqlRadio.Name = "tSqlRadio";
        	this.tSqlRadio.Size = new System.Drawing.Size(54, 17);
        	this.tSqlRadio.TabIndex = 15;
        	this.tSqlRadio.Text = "T-SQL";
        	this.tSqlRadio.UseVisualStyleBackColor = true;
        	this.tSqlRadio.CheckedChanged += new System.EventHandler(this.tSqlRadio_CheckedChanged);
        	// 
        	// scriptPathTextBox
        	// 
        	this.scriptPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.scriptPathTextBox.Location = new System.Drawing.Point(147, 101);
        	this.scriptPathTextBox.Name = "scriptPathTextBox";
        	this.scriptPathTextBox.Size = new System.Drawing.Size(211, 21);
        	this.scriptPathTextBox.TabIndex = 12;
        	// 
        	// backupTab
        	// 
        	this.backupTab.Controls.Add(this.panel3);
        	this.backupTab.Controls.Add(this.toolStrip1);
        	this.backupTab.Location = new System.Drawing.Point(4, 22);
        	this.backupTab.Name = "backupTab";
        	this.backupTab.Padding = new System.Windows.Forms.Padding(3);
        	this.backupTab.Size = new System.Drawing.Size(384, 132);
        	this.backupTab.TabIndex = 1;
        	this.backupTab.Text = "Mentés";
        	this.backupTab.UseVisualStyleBackColor = true;
        	// 
        	// panel3
        	// 
        	this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel3.Location = new System.Drawing.Point(3, 103);
        	this.panel3.Name = "panel3";
        	this.panel3.Size = new System.Drawing.Size(378, 1);
        	this.panel3.TabIndex = 11;
        	// 
        	// toolStrip1
        	// 
        	this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
        	this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator4,
			this.toolStripSeparator5});
        	this.toolStrip1.Location = new System.Drawing.Point(3, 104);
        	this.toolStrip1.Name = "toolStrip1";
        	this.toolStrip1.Size = new System.Drawing.Size(378, 25);
        	this.toolStrip1.TabIndex = 12;
        	this.toolStrip1.Text = "toolStrip1";
        	// 
        	// toolStripSeparator4
        	// 
        	this.toolStripSeparator4.Name = "toolStripSeparator4";
        	this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
        	// 
        	// toolStripSeparator5
        	// 
        	this.toolStripSeparator5.Name = "toolStripSeparator5";
        	this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
        	// 
        	// upgradeTab
        	// 
        	this.upgradeTab.Controls.Add(this.upgradeBrowser);
        	this.upgradeTab.Controls.Add(this.panel2);
        	this.upgradeTab.Controls.Add(this.upgradeToolStrip);
        	this.upgradeTab.Controls.Add(this.panel5);
        	this.upgradeTab.Location = new System.Drawing.Point(4, 22);
        	this.upgradeTab.Name = "upgradeTab";
        	this.upgradeTab.Padding = new System.Windows.Forms.Padding(3);
        	this.upgradeTab.Size = new System.Drawing.Size(384, 132);
        	this.upgradeTab.TabIndex = 2;
        	this.upgradeTab.Text = "Konverzió";
        	this.upgradeTab.UseVisualStyleBackColor = true;
        	// 
        	// upgradeBrowser
        	// 
        	dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
        	this.upgradeBrowser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
        	this.upgradeBrowser.BackgroundColor = System.Drawing.Color.White;
        	this.upgradeBrowser.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
        	dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	this.upgradeBrowser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
        	this.upgradeBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.upgradeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.upgradeBrowser.Location = new System.Drawing.Point(3, 43);
        	this.upgradeBrowser.MultiSelect = false;
        	this.upgradeBrowser.Name = "upgradeBrowser";
        	this.upgradeBrowser.Size = new System.Drawing.Size(378, 60);
        	this.upgradeBrowser.TabIndex = 1;
        	// 
        	// panel2
        	// 
        	this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(168)))), ((int)(((byte)(150)))));
        	this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.panel2.Location = new System.Drawing.Point(3, 103);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(378, 1);
        	this.panel2.TabIndex = 4;
        	// 
        	// upgradeToolStrip
        	// 
        	this.upgradeToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
        	this.upgradeToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
        	this.upgradeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.upgradeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.selectAllToolButton2,
			this.toolStripSeparator1,
			this.refreshReportsCheckBox,
			this.autoRefreshCheckBox,
			this.upgradeButton});
        	this.upgradeToolStrip.Location = new System.Drawing.Point(3, 104);
        	this.upgradeToolStrip.Name = "upgradeToolStrip";
        	this.upgradeToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        	this.upgradeToolStrip.Size = new System.Drawing.Size(378, 25);
        	this.upgradeToolStrip.TabIndex = 3;
        	this.upgradeToolStrip.Text = "toolStrip1";
        	// 
        	// selectAllToolButton2
        	// 
        	this.selectAllToolButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        	this.selectAllToolButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.selectAllToolButton2.Name = "selectAllToolButton2";
        	this.selectAllToolButton2.Size = new System.Drawing.Size(29, 22);
        	this.selectAllToolButton2.SelectAll += new System.Action(this.selectAllToolButton2_SelectAll);
        	this.selectAllToolButton2.DeselectAll += new System.Action(this.selectAllToolButton2_DeselectAll);
        	this.selectAllToolButton2.InvertSelection += new System.Action(this.selectAllToolButton2_InvertSelection);
        	// 
        	// toolStripSeparator1
        	// 
        	this.toolStripSeparator1.Name = "toolStripSeparator1";
        	this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        	// 
        	// refreshReportsCheckBox
        	// 
        	this.refreshReportsCheckBox.Checked = true;
        	this.refreshReportsCheckBox.Name = "refreshReportsCheckBox";
        	this.refreshReportsCheckBox.Size = new System.Drawing.Size(111, 22);
        	this.refreshReportsCheckBox.Text = "Riportfrissítéssel";
        	this.refreshReportsCheckBox.CheckedChanged += new System.EventHandler(this.refreshReportsCheckBox_CheckedChanged);
        	// 
        	// autoRefreshCheckBox
        	// 
        	this.autoRefreshCheckBox.Checked = true;
        	this.autoRefreshCheckBox.Name = "autoRefreshCheckBox";
        	this.autoRefreshCheckBox.Size = new System.Drawing.Size(52, 22);
        	this.autoRefreshCheckBox.Text = "Auto";
        	// 
        	// upgradeButton
        	// 
        	this.upgradeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        	this.upgradeButton.Image = global::Cobra.Db.Creator.Properties.Resources.NavMenuRun;
        	this.upgradeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.upgradeButton.Name = "upgradeButton";
        	this.upgradeButton.Size = new System.Drawing.Size(88, 22);
        	this.upgradeButton.Text = "Konvertálás";
        	this.upgradeButton.Click += new System.EventHandler(this.upgradeButton_Click);
        	// 
        	// panel5
        	// 
        	this.panel5.Controls.Add(this.convertRevisionComboBox);
        	this.panel5.Controls.Add(this.label1);
        	this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
        	this.panel5.Location = new System.Drawing.Point(3, 3);
        	this.panel5.Name = "panel5";
        	this.panel5.Size = new System.Drawing.Size(378, 40);
        	this.panel5.TabIndex = 33;
        	// 
        	// convertRevisionComboBox
        	// 
        	this.convertRevisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.convertRevisionComboBox.FormattingEnabled = true;
        	this.convertRevisionComboBox.Items.AddRange(new object[] {
			"20100301"});
        	this.convertRevisionComboBox.Location = new System.Drawing.Point(66, 8);
        	this.convertRevisionComboBox.Name = "convertRevisionComboBox";
        	this.convertRevisionComboBox.Size = new System.Drawing.Size(121, 21);
        	this.convertRevisionComboBox.TabIndex = 27;
        	this.convertRevisionComboBox.SelectionChangeCommitted += new System.EventHandler(this.convertRevisionComboBox_SelectionChangeCommitted);
        	// 
        	// label1
        	// 
        	this.label1.AutoSize = true;
        	this.label1.Location = new System.Drawing.Point(5, 12);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(55, 13);
        	this.label1.TabIndex = 28;
        	this.label1.Text = "Célverzió:";
        	// 
        	// MenuPanel
        	// 
        	this.MenuPanel.Controls.Add(this.newPanel);
        	this.MenuPanel.Controls.Add(this.scriptPanel);
        	this.MenuPanel.Controls.Add(this.programPanel);
        	this.MenuPanel.Controls.Add(this.SepPanel);
        	this.MenuPanel.Controls.Add(this.MainMenuToolStrip);
        	this.MenuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.MenuPanel.Location = new System.Drawing.Point(0, 0);
        	this.MenuPanel.Name = "MenuPanel";
        	this.MenuPanel.Size = new System.Drawing.Size(443, 323);
        	this.MenuPanel.TabIndex = 31;
        	// 
        	// programPanel
        	// 
        	this.programPanel.Controls.Add(this.copyrightLabel);
        	this.programPanel.Controls.Add(this.label8);
        	this.programPanel.Controls.Add(this.titleLabel2);
        	this.programPanel.Controls.Add(this.titleLabel);
        	this.programPanel.Controls.Add(this.panel4);
        	this.programPanel.Controls.Add(this.panel1);
        	this.programPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.programPanel.Location = new System.Drawing.Point(0, 31);
        	this.programPanel.Name = "programPanel";
        	this.programPanel.Size = new System.Drawing.Size(443, 292);
        	this.programPanel.TabIndex = 31;
        	// 
        	// copyrightLabel
        	// 
        	this.copyrightLabel.BackColor = System.Drawing.Color.Transparent;
        	this.copyrightLabel.Dock = System.Windows.Forms.DockStyle.Top;
        	this.copyrightLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.copyrightLabel.ForeColor = System.Drawing.Color.Gray;
        	this.copyrightLabel.Location = new System.Drawing.Point(0, 279);
        	this.copyrightLabel.Name = "copyrightLabel";
        	this.copyrightLabel.Size = new System.Drawing.Size(443, 23);
        	this.copyrightLabel.TabIndex = 8;
        	this.copyrightLabel.Text = "copyright";
        	this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        	// 
        	// label8
        	// 
        	this.label8.BackColor = System.Drawing.Color.Transparent;
        	this.label8.Dock = System.Windows.Forms.DockStyle.Top;
        	this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.label8.ForeColor = System.Drawing.Color.Gray;
        	this.label8.Location = new System.Drawing.Point(0, 256);
        	this.label8.Name = "label8";
        	this.label8.Size = new System.Drawing.Size(443, 23);
        	this.label8.TabIndex = 7;
        	this.label8.Text = "kezelő program";
        	this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        	// 
        	// titleLabel2
        	// 
        	this.titleLabel2.BackColor = System.Drawing.Color.Transparent;
        	this.titleLabel2.Dock = System.Windows.Forms.DockStyle.Top;
        	this.titleLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.titleLabel2.ForeColor = System.Drawing.Color.Gray;
        	this.titleLabel2.Location = new System.Drawing.Point(0, 237);
        	this.titleLabel2.Name = "titleLabel2";
        	this.titleLabel2.Size = new System.Drawing.Size(443, 19);
        	this.titleLabel2.TabIndex = 6;
        	this.titleLabel2.Text = "létrehozását, mentését módosítását";
        	this.titleLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        	// 
        	// titleLabel
        	// 
        	this.titleLabel.BackColor = System.Drawing.Color.Transparent;
        	this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        	this.titleLabel.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.titleLabel.ForeColor = System.Drawing.Color.Gray;
        	this.titleLabel.Location = new System.Drawing.Point(0, 195);
        	this.titleLabel.Name = "titleLabel";
        	this.titleLabel.Size = new System.Drawing.Size(443, 42);
        	this.titleLabel.TabIndex = 5;
        	this.titleLabel.Text = "Adatbázis";
        	this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        	// 
        	// panel4
        	// 
        	this.panel4.BackgroundImage = global::Cobra.Db.Creator.Properties.Resources.Logo_150;
        	this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        	this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
        	this.panel4.Location = new System.Drawing.Point(0, 45);
        	this.panel4.Name = "panel4";
        	this.panel4.Size = new System.Drawing.Size(443, 150);
        	this.panel4.TabIndex = 1;
        	// 
        	// panel1
        	// 
        	this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        	this.panel1.Location = new System.Drawing.Point(0, 0);
        	this.panel1.Name = "panel1";
        	this.panel1.Size = new System.Drawing.Size(443, 45);
        	this.panel1.TabIndex = 0;
        	// 
        	// SepPanel
        	// 
        	this.SepPanel.Dock = System.Windows.Forms.DockStyle.Top;
        	this.SepPanel.Location = new System.Drawing.Point(0, 25);
        	this.SepPanel.Name = "SepPanel";
        	this.SepPanel.Size = new System.Drawing.Size(443, 6);
        	this.SepPanel.TabIndex = 12;
        	// 
        	// MainMenuToolStrip
        	// 
        	this.MainMenuToolStrip.BackColor = System.Drawing.Color.Transparent;
        	this.MainMenuToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.MainMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.databaseManagerBtn,
			this.toolStripSeparator2,
			this.checkVersionBtn,
			this.toolStripSeparator9,
			this.helpMenu,
			this.toolStripSeparator8,
			this.ExitProgrambtn});
        	this.MainMenuToolStrip.Location = new System.Drawing.Point(0, 0);
        	this.MainMenuToolStrip.Name = "MainMenuToolStrip";
        	this.MainMenuToolStrip.Size = new System.Drawing.Size(443, 25);
        	this.MainMenuToolStrip.TabIndex = 0;
        	this.MainMenuToolStrip.Text = "toolStrip1";
        	// 
        	// databaseManagerBtn
        	// 
        	this.databaseManagerBtn.Image = global::Cobra.Db.Creator.Properties.Resources.database_modify;
        	this.databaseManagerBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.databaseManagerBtn.Name = "databaseManagerBtn";
        	this.databaseManagerBtn.Size = new System.Drawing.Size(136, 22);
        	this.databaseManagerBtn.Text = "Adatbázis műveletek";
        	this.databaseManagerBtn.Click += new System.EventHandler(this.newDbBtn_Click);
        	// 
        	// toolStripSeparator2
        	// 
        	this.toolStripSeparator2.Name = "toolStripSeparator2";
        	this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        	// 
        	// checkVersionBtn
        	// 
        	this.checkVersionBtn.Image = global::Cobra.Db.Creator.Properties.Resources.database_modify;
        	this.checkVersionBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.checkVersionBtn.Name = "checkVersionBtn";
        	this.checkVersionBtn.Size = new System.Drawing.Size(180, 22);
        	this.checkVersionBtn.Text = "Adatbázis verzió karbantartás";
        	this.checkVersionBtn.Click += new System.EventHandler(this.checkVersionBtn_Click);
        	// 
        	// toolStripSeparator9
        	// 
        	this.toolStripSeparator9.Name = "toolStripSeparator9";
        	this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
        	// 
        	// helpMenu
        	// 
        	this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutDialogBtn,
			this.errorLogBtn});
        	this.helpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.helpMenu.Name = "helpMenu";
        	this.helpMenu.Size = new System.Drawing.Size(47, 22);
        	this.helpMenu.Text = "Súgó";
        	// 
        	// aboutDialogBtn
        	// 
        	this.aboutDialogBtn.Image = global::Cobra.Db.Creator.Properties.Resources.info;
        	this.aboutDialogBtn.Name = "aboutDialogBtn";
        	this.aboutDialogBtn.Size = new System.Drawing.Size(129, 22);
        	this.aboutDialogBtn.Text = "Névjegy";
        	this.aboutDialogBtn.Click += new System.EventHandler(this.aboutDialogBtn_Click);
        	// 
        	// errorLogBtn
        	// 
        	this.errorLogBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.errorLogOpenBtn,
			this.errorLogDeleteBtn});
        	this.errorLogBtn.Name = "errorLogBtn";
        	this.errorLogBtn.Size = new System.Drawing.Size(129, 22);
        	this.errorLogBtn.Text = "Hibanapló";
        	// 
        	// errorLogOpenBtn
        	// 
        	this.errorLogOpenBtn.Image = global::Cobra.Db.Creator.Properties.Resources.open;
        	this.errorLogOpenBtn.Name = "errorLogOpenBtn";
        	this.errorLogOpenBtn.Size = new System.Drawing.Size(129, 22);
        	this.errorLogOpenBtn.Text = "Megnyitás";
        	this.errorLogOpenBtn.Click += new System.EventHandler(this.errorLogOpenBtn_Click);
        	// 
        	// errorLogDeleteBtn
        	// 
        	this.errorLogDeleteBtn.Image = global::Cobra.Db.Creator.Properties.Resources.delete;
        	this.errorLogDeleteBtn.Name = "errorLogDeleteBtn";
        	this.errorLogDeleteBtn.Size = new System.Drawing.Size(129, 22);
        	this.errorLogDeleteBtn.Text = "Törlés";
        	this.errorLogDeleteBtn.Click += new System.EventHandler(this.errorLogDeleteBtn_Click);
        	// 
        	// toolStripSeparator8
        	// 
        	this.toolStripSeparator8.Name = "toolStripSeparator8";
        	this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
        	// 
        	// ExitProgrambtn
        	// 
        	this.ExitProgrambtn.Image = global::Cobra.Db.Creator.Properties.Resources.end_of_program;
        	this.ExitProgrambtn.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.ExitProgrambtn.Name = "ExitProgrambtn";
        	this.ExitProgrambtn.Size = new System.Drawing.Size(64, 20);
        	this.ExitProgrambtn.Text = "Kilépés";
        	this.ExitProgrambtn.Click += new System.EventHandler(this.exitBtn_Click);
        	// 
        	// MainForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BannerType = Cobra.Base.BaseForm.BannerTypes.Plain;
        	this.ClientSize = new System.Drawing.Size(443, 380);
        	this.MaximizeBox = false;
        	this.MaximumSize = new System.Drawing.Size(1000, 1000);
        	this.MinimumSize = new System.Drawing.Size(173, 74);
        	this.Name = "MainForm";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "Adatbázis kezelő";
        	this.Load += new System.EventHandler(this.MainForm_Load);
        	this.Shown += new System.EventHandler(this.MainForm_Shown);
        	this.MainPanel.ResumeLayout(false);
        	this.MainPanel.PerformLayout();
        	this.statusStrip1.ResumeLayout(false);
        	this.statusStrip1.PerformLayout();
        	this.newPanel.ResumeLayout(false);
        	this.newTabControl.ResumeLayout(false);
        	this.newFromScriptTab.ResumeLayout(false);
        	this.newFromScriptTab.PerformLayout();
        	this.toolStrip3.ResumeLayout(false);
        	this.toolStrip3.PerformLayout();
        	this.languageDependentPanel.ResumeLayout(false);
        	this.languageDependentPanel.PerformLayout();
        	this.newFromPreviousTabPage.ResumeLayout(false);
        	this.newFromPreviousTabPage.PerformLayout();
        	this.toolStrip4.ResumeLayout(false);
        	this.toolStrip4.PerformLayout();
        	this.backupTabPage.ResumeLayout(false);
        	this.backupTabPage.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.backupBrowser)).EndInit();
        	this.panel10.ResumeLayout(false);
        	this.panel10.PerformLayout();
        	this.backupToolStrip.ResumeLayout(false);
        	this.backupToolStrip.PerformLayout();
        	this.toolStrip5.ResumeLayout(false);
        	this.toolStrip5.PerformLayout();
        	this.scriptPanel.ResumeLayout(false);
        	this.scriptControl.ResumeLayout(false);
        	this.runScriptTab.ResumeLayout(false);
        	this.runScriptTab.PerformLayout();
        	this.toolStrip2.ResumeLayout(false);
        	this.toolStrip2.PerformLayout();
        	this.runScriptSplit.Panel1.ResumeLayout(false);
        	this.runScriptSplit.Panel1.PerformLayout();
        	this.runScriptSplit.Panel2.ResumeLayout(false);
        	this.runScriptSplit.Panel2.PerformLayout();
        	this.runScriptSplit.ResumeLayout(false);
        	this.backupTab.ResumeLayout(false);
        	this.backupTab.PerformLayout();
        	this.toolStrip1.ResumeLayout(false);
        	this.toolStrip1.PerformLayout();
        	this.upgradeTab.ResumeLayout(false);
        	this.upgradeTab.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.upgradeBrowser)).EndInit();
        	this.upgradeToolStrip.ResumeLayout(false);
        	this.upgradeToolStrip.PerformLayout();
        	this.panel5.ResumeLayout(false);
        	this.panel5.PerformLayout();
        	this.MenuPanel.ResumeLayout(false);
        	this.MenuPanel.PerformLayout();
        	this.programPanel.ResumeLayout(false);
        	this.MainMenuToolStrip.ResumeLayout(false);
        	this.MainMenuToolStrip.PerformLayout();
        	this.ResumeLayout(false);
        	
        }
		#endregion
	}
}
