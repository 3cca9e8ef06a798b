/*
 * Backs up the current SQL Server database to a folder the user picks, and remembers that folder
 * in BackupPath.xml next to the executable. On load the dataset gets one BackupParam row, whose
 * BackupPath is bound to the text box, and is then replaced by the saved XML if that file exists.
 * OnPerformAction commits the binding and passes the work connection's server and database to
 * BackupDb. BackupDb checks the folder, asks for confirmation and runs BACKUP DATABASE on a
 * separate connection. After a successful backup it rewrites the XML if the folder changed, and
 * closes the form if the checkbox is ticked.
 */
#region Using directives

using Cobra.Base;
using Cobra.Util;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

#endregion
namespace Lorlalia.Util
{
    public class BackupDatabase : Cobra.Base.ActionBase
    {
        private System.Windows.Forms.Button openBtn;
        private System.Windows.Forms.TextBox fileTextBox;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.CheckBox closeCheckBox;
        private System.Windows.Forms.BindingSource backupParamBindingSource;
        private BackupDatabaseDataSet backupDatabaseDataSet;

        /// <summary>
        /// Shared by BackupDb's success and error paths, each of which stops it before showing a
        /// message.
        /// </summary>
        private WaitBox waitbox = new WaitBox();
        private SqlConnection workConnection = null;
        private string path = string.Empty;
        private string oldPath = string.Empty;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public BackupDatabase()
        {
            InitializeComponent();
        }

        private void SaveDatabase_Load(object sender, EventArgs e)
        {
            // Munkakapcsolat lekérdezése
            workConnection = Cobra.Db.ConnectionManager.GetSqlConnection();
            // Seeds an empty row so the bound text box has a row to edit. When no settings file
            // exists yet, this row and the schema are what gets written out.
            BackupDatabaseDataSet.BackupParamRow row1 = backupDatabaseDataSet.BackupParam.NewBackupParamRow();
            row1.BackupPath = string.Empty;
            backupDatabaseDataSet.BackupParam.AddBackupParamRow(row1);
            
            path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\BackupPath.xml";
            try
            {
                if (System.IO.File.Exists(path))
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(path);
                    string text = reader.ReadToEnd();
                    reader.Close();
                    // Clearing first keeps the seeded empty row from staying alongside the rows
                    // read from the file.
                    backupDatabaseDataSet.BackupParam.Clear();
                    PluginParam.ReadXml(backupDatabaseDataSet, text);
                    if (backupDatabaseDataSet.BackupParam.Rows.Count > 0)
                    {
                        row1 = (BackupDatabaseDataSet.BackupParamRow)backupDatabaseDataSet.BackupParam.Rows[0];
                    }
                }
                else
                {
                    StringWriter settingsWriter = new StringWriter();
                    backupDatabaseDataSet.WriteXml(settingsWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(path, settingsWriter.ToString());
                }
            }
            catch
            {
            }
            // Remembers the folder shown after loading, so BackupDb rewrites the XML only when the
            // user has picked a different one.
            oldPath = fileTextBox.Text;
        }

        /// <summary>
        /// Művelet elindítása
        /// </summary> 
        protected override void OnPerformAction()
        {
            // Pushes the text box value into the BackupParam row, so the WriteXml after a
            // successful backup saves the folder actually used.
            Developer.EndEditBinding(backupParamBindingSource);
            BackupDb(workConnection.DataSource, workConnection.Database);
        }

        /// <summary>
        /// Adatbázis mentése
        /// </summary>
        private void BackupDb(string pServerName, string pCatalog)
        {
            if (fileTextBox.TextLength == 0)
            {
                CMessageBox.Warning(this, "Mentés helye nincs megadva!");
            }
            else if (!System.IO.Directory.Exists(fileTextBox.Text))
            {
                CMessageBox.Warning(this, "Nem létező (hibás) könyvtárnév");
            }
            else
            {
                // Rákérdezés, hogy el kell e indítani a műveletet
                if (CMessageBox.Show(this, "Adatbázis mentési művelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                waitbox.Line = "Adatbázis mentési folyamat";
                waitbox.Start("Hosszantartó művelet", false);

                bool isSuccsesful = false;

                // Az adatbázis mentés nevének meghatározása: dbname_20181210_0823.bak
                string backdbname = workConnection.Database + "_" +

                     DateTime.Now.Year.ToString() + (DateTime.Now.Month).ToString("00") + (DateTime.Now.Day).ToString("00") + "_"
                     + (DateTime.Now.Hour).ToString("00") + (DateTime.Now.Minute).ToString("00") + ".bak";

                string strDestination = fileTextBox.Text + "\\" + backdbname;

                using (SqlConnection ActiveSQLConnection = new SqlConnection())
                {
                    try
                    {
                        // Uses Windows integrated security with a 300-second connect timeout,
                        // built from the work connection's server and database rather than its own
                        // connection string.
                        ActiveSQLConnection.ConnectionString = GetConnectionString(pServerName, pCatalog);
                        ActiveSQLConnection.Open();

                        // The database name is a parameter wrapped by QUOTENAME, and single quotes
                        // in the file name are doubled, so both can be embedded in the dynamically
                        // executed BACKUP statement.
                        string strSQL = @"DECLARE @path NVARCHAR(4000)
DECLARE @running NVARCHAR(4000)
EXEC master.dbo.xp_instance_regread  N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer',N'BackupDirectory', @path OUTPUT, 'no_output';
SET @running = 'BACKUP DATABASE ' + QUOTENAME(@database) + ' TO DISK = N''' + REPLACE(@backupfilename, '''', '''''') + '''' +
' WITH NOFORMAT, NOINIT, NAME = N''' + ''', SKIP, NOREWIND, NOUNLOAD, STATS = 10'
EXECUTE (@running);";

                        using (SqlCommand command = new SqlCommand(strSQL, ActiveSQLConnection))
                        {
                            // The value is in seconds, about 2.8 hours, so long backups are not
                            // cut off by the default 30-second timeout.
                            command.CommandTimeout = 10000;
                            command.Parameters.AddWithValue("@database", workConnection.Database);
                            command.Parameters.AddWithValue("@backupfilename", strDestination);
                            command.ExecuteNonQuery();
                        }

                        waitbox.Stop();
                        CMessageBox.Success(this, "Adatbázsi sikeresen mentve" + Environment.NewLine + backdbname + Environment.NewLine + "néven");
                        // Rögzíteni kell a backuphoz giv megadott utvonalat ha másmik mint az eddig rögzített
                        if (oldPath != fileTextBox.Text)
                        {
                            StringWriter sw1 = new StringWriter();
                            backupDatabaseDataSet.WriteXml(sw1, XmlWriteMode.WriteSchema);
                            try
                            {
                                File.WriteAllText(path, sw1.ToString());
                            }
                            catch  
                            {
                            }

                        }
                        // Set only after the backup and its message succeed; it decides below
                        // whether the form closes.
                        isSuccsesful = true;
                    }
                    catch (Exception Err)
                    {
                        // Any error from opening the connection or running the backup is shown as
                        // a warning, and the form stays open.
                        waitbox.Stop();
                        CMessageBox.Warning(this, Err.Message);
                    }
                    finally
                    {
                        ActiveSQLConnection.Close();
                    }
                }
                // Runs outside the try block, after the connection has been released by the using
                // statement.
                if (closeCheckBox.Checked && isSuccsesful) Close();
            }
        }

        /// <summary>
        /// Adatbázis visszaállítása
        /// </summary>
        private void RestoreDb(string backdbname, string dbname)
        {
        }

        /// <summary>
        /// Adatkapcsolat lekérdezése
        /// </summary>
        private string GetConnectionString(string pServerName, string pInitialCatalog)
        {
            SqlConnectionStringBuilder newBuilder = new SqlConnectionStringBuilder();
            // Clear on a freshly built builder leaves it empty, so only the four properties below
            // make up the string.
            newBuilder.Clear();
            newBuilder.DataSource = pServerName;
            newBuilder.InitialCatalog = pInitialCatalog;
            newBuilder.ConnectTimeout = 300;
            newBuilder.IntegratedSecurity = true;
            return newBuilder.ConnectionString;
        }
        private void openBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Mentés helye";
            // If the dialog is cancelled, the text box keeps its previous folder.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                fileTextBox.Text = dlg.SelectedPath;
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
        /// Designer layout. It binds fileTextBox.Text to BackupParam.BackupPath through the binding
        /// source, starts closeCheckBox checked, and hooks the Load and open-button events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.targetLabel = new System.Windows.Forms.Label();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.openBtn = new System.Windows.Forms.Button();
            this.closeCheckBox = new System.Windows.Forms.CheckBox();
            this.backupDatabaseDataSet = new Lorlalia.Util.BackupDatabaseDataSet();
            this.backupParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupDatabaseDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupParamBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.closeCheckBox);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 45);
            this.FunctionPanel.Size = new System.Drawing.Size(389, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.closeCheckBox, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.openBtn);
            this.DataPanel.Controls.Add(this.fileTextBox);
            this.DataPanel.Controls.Add(this.targetLabel);
            this.DataPanel.Size = new System.Drawing.Size(389, 45);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(296, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(389, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(389, 84);
            // 
            // targetLabel
            // 
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(13, 16);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(81, 13);
            this.targetLabel.TabIndex = 0;
            this.targetLabel.Text = "Mentés helye:*";
            // 
            // fileTextBox
            // 
            this.fileTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.backupParamBindingSource, "BackupPath", true));
            this.fileTextBox.Location = new System.Drawing.Point(100, 13);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(243, 21);
            this.fileTextBox.TabIndex = 1;
            // 
            // openBtn
            // 
            this.openBtn.Location = new System.Drawing.Point(350, 12);
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(30, 23);
            this.openBtn.TabIndex = 2;
            this.openBtn.Text = "...";
            this.openBtn.UseVisualStyleBackColor = true;
            this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
            // 
            // closeCheckBox
            // 
            this.closeCheckBox.AutoSize = true;
            this.closeCheckBox.Checked = true;
            this.closeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.closeCheckBox.Location = new System.Drawing.Point(92, 10);
            this.closeCheckBox.Name = "closeCheckBox";
            this.closeCheckBox.Size = new System.Drawing.Size(198, 17);
            this.closeCheckBox.TabIndex = 6;
            this.closeCheckBox.Text = "Sikeres mentés után ablak bezárása";
            this.closeCheckBox.UseVisualStyleBackColor = true;
            // 
            // backupDatabaseDataSet
            // 
            this.backupDatabaseDataSet.DataSetName = "BackupDatabaseDataSet";
            this.backupDatabaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // backupParamBindingSource
            // 
            this.backupParamBindingSource.DataMember = "BackupParam";
            this.backupParamBindingSource.DataSource = this.backupDatabaseDataSet;
            // 
            // BackupDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 139);
            this.MinimumSize = new System.Drawing.Size(255, 128);
            this.Name = "BackupDatabase";
            this.Text = "Adatbázis mentés";
            this.Load += new System.EventHandler(this.SaveDatabase_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.backupDatabaseDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupParamBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
