/*
 * Edits SMTP settings (host, port, login, password, sender address) kept per database in an XML
 * file named Smtp.settings under the user's application data folder. SafeLoad reads the file into
 * a typed DataSet and picks or creates the row for the current ConnectionManager.Server and
 * Catalog. It then copies that row's fields into the edit controls. OnValidate requires every
 * field and matching password entries. AcceptChanges writes the controls back into that row and
 * rewrites the whole DataSet, with its schema, to the same file. The password is stored encrypted
 * with TripleDESCryptoService.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Conto.Link;
using Cobra.Custom;
using Cobra.Db;
using Cobra.Util;



namespace Lorlalia.Util
{
    public class SmtpConfigDialog : DialogBase
    {
        GroupBox groupBox2;
        TextEdit smtpLoginNameEdit;
        TextLabel textLabel4;
        IntegerEdit smtpPortEdit;
        TextLabel textLabel3;
        TextEdit smtpServerEdit;
        TextLabel textLabel2;
        TextEdit smtpPasswordEdit;
        TextLabel textLabel5;
        TextLabel textLabel6;
        TextEdit fromAddressEdit;
        SmtpConfigDialogDataSet smtpConfigDialogDataSet;
        TextEdit smtpPasswordReTypeEdit;
        TextLabel textLabel8;

        /// <summary>
        /// The row being edited; null until SafeLoad chooses or creates it, and both the control
        /// filling and AcceptChanges go through it.
        /// </summary>
        SmtpConfigDialogDataSet.SmtpDatabaseRow edr = null;

        System.ComponentModel.IContainer components = null;

        public SmtpConfigDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Full settings file path, set by SafeLoad and written to by AcceptChanges, so SafeLoad
        /// must run first.
        /// </summary>
        string path = string.Empty;
        /// <summary>
        /// A file with no rows gets a new row, and so does a file whose rows are all for another
        /// server or catalog than the current connection's.
        /// </summary>
        protected override void SafeLoad()
        {
            //Get Settings path
            path = GetDirectory() + "\\Smtp.settings";
            //If Exist Load from path
            if (File.Exists(path))
            {
                // The whole file is read into a string before parsing.
                StreamReader sr = new StreamReader(path);
                string content = sr.ReadToEnd();
                sr.Close();
                try
                {

                    // Parse errors land in the catch below, which falls back to a new row.
                    PluginParam.ReadXml(smtpConfigDialogDataSet, content);
                    int c = smtpConfigDialogDataSet.SmtpDatabase.Rows.Count;
                    if (c == 0)
                    {
                        MakeNewSmtpDatabaseRow();
                    }
                    else if (c == 1 && smtpConfigDialogDataSet.SmtpDatabase.Rows[0]["ServerName"].Equals(ConnectionManager.Server)
                        && smtpConfigDialogDataSet.SmtpDatabase.Rows[0]["Catalog"].Equals(ConnectionManager.Catalog))
                    {
                        // A single row is used only when both its server and catalog match the
                        // connection; otherwise the loop below decides.
                        edr = (SmtpConfigDialogDataSet.SmtpDatabaseRow)smtpConfigDialogDataSet.SmtpDatabase.Rows[0];
                    }
                    else
                    {
                        // Otherwise the first row matching the current server and catalog wins. If
                        // none matches, a new row is appended, so the other databases' settings stay
                        // in the file.
                        for (int i = 0; i < c; i++)
                        {
                            SmtpConfigDialogDataSet.SmtpDatabaseRow row = (SmtpConfigDialogDataSet.SmtpDatabaseRow)smtpConfigDialogDataSet.SmtpDatabase.Rows[i];
                            if (row.ServerName == ConnectionManager.Server && row.Catalog == ConnectionManager.Catalog)
                            {
                                edr = row;
                                break;
                            }
                        }
                        if (edr == null)
                            MakeNewSmtpDatabaseRow();
                    }
                }
                catch
                {
                    // A failure before a row was chosen leaves edr null and creates a new row; a
                    // row already chosen is kept.
                    if (edr == null)
                        MakeNewSmtpDatabaseRow();
                }

            }
            else
            {
                MakeNewSmtpDatabaseRow();
            }
            // Each control is set only when its column is not null, so a new row leaves the
            // controls at their defaults.
            if (!edr.IsSmtpHostNull())
                smtpServerEdit.Value = edr.SmtpHost;
            if (!edr.IsSmtpPortNull())
                smtpPortEdit.Value = edr.SmtpPort;
            if (!edr.IsSmtpLoginNameNull())
                smtpLoginNameEdit.Value = edr.SmtpLoginName;
            // The key string passed here must equal the one AcceptChanges encrypts with, or the
            // stored password cannot be read back.
            if (!edr.IsSmtpPasswordNull())
                smtpPasswordEdit.Value = TripleDESCryptoService.DecryptString(edr.SmtpPassword, "<encryption-key>");
            if (!edr.IsFromAddressNull())
            {
                fromAddressEdit.Value = edr.FromAddress;
            }
            // The retype box is prefilled so that accepting without touching the password passes
            // the match check in OnValidate.
            smtpPasswordReTypeEdit.Value = smtpPasswordEdit.Value;

        }

        /// <summary>
        /// The new row is stamped with the current server and catalog, so the next load matches it.
        /// It is added to the table, so WriteXml saves it, and IsNewRec is set.
        /// </summary>
        private void MakeNewSmtpDatabaseRow()
        {
            IsNewRec = true;
            edr = smtpConfigDialogDataSet.SmtpDatabase.NewSmtpDatabaseRow();
            edr.ServerName = ConnectionManager.Server;
            edr.Catalog = ConnectionManager.Catalog;
            smtpConfigDialogDataSet.SmtpDatabase.AddSmtpDatabaseRow(edr);
        }

        protected override void OnValidate()
        {
            // Any empty field throws InvalidValueException with the shared not-null message.
            if (smtpServerEdit.DataField.IsNull ||
                smtpPortEdit.DataField.IsNull ||
                smtpLoginNameEdit.DataField.IsNull ||
                smtpPasswordEdit.DataField.IsNull ||
                fromAddressEdit.DataField.IsNull)
            {
                throw new Cobra.Base.InvalidValueException(CMessageBox.MsgErrNotNull);
            }


            // The two entries are compared by their string forms; a mismatch throws before
            // anything is written.
            if (!smtpPasswordEdit.Value.ToString().Equals(smtpPasswordReTypeEdit.Value.ToString()))
            {
                throw new Cobra.Base.InvalidValueException("A jelszó és a jelszó megerősítés eltér egymástól.");

            }
        }

        protected override void AcceptChanges()
        {


            edr.SmtpHost = smtpServerEdit.Value.ToString();
            // The port value is unboxed straight to int.
            edr.SmtpPort = (int)smtpPortEdit.Value;
            edr.SmtpLoginName = smtpLoginNameEdit.Value.ToString();
            edr.SmtpPassword = TripleDESCryptoService.EncryptString(smtpPasswordEdit.Value.ToString(), "<encryption-key>");
            edr.FromAddress = fromAddressEdit.Value.ToString();

            try
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                // Every row is written, including those of other servers and catalogs, so
                // rewriting the file keeps their settings; the schema goes with the data.
                smtpConfigDialogDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                // The file at path is overwritten in full.
                File.WriteAllText(path, sw.ToString());
            }
            catch
            {
            }

        }

        protected override void RejectChanges()
        {
            // Rolls the DataSet back to its last accepted state, which also drops a row added by
            // MakeNewSmtpDatabaseRow.
            smtpConfigDialogDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Changes are reported unconditionally, whatever the controls hold.
            return true;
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
        /// Returns ApplicationData\CompanyName\ProductName and creates the folder if missing, so
        /// the later WriteAllText has a directory to write into.
        /// </summary>
        public string GetDirectory()
        {
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                 Application.CompanyName);
            path = System.IO.Path.Combine(path, Application.ProductName);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Texts, positions and sizes of every control come from the form's resources through
        /// ApplyResources rather than from values set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpConfigDialog));
            smtpConfigDialogDataSet = new SmtpConfigDialogDataSet();
            textLabel2 = new TextLabel();
            groupBox2 = new GroupBox();
            textLabel8 = new TextLabel();
            smtpPasswordReTypeEdit = new TextEdit();
            smtpPasswordEdit = new TextEdit();
            textLabel5 = new TextLabel();
            smtpLoginNameEdit = new TextEdit();
            textLabel4 = new TextLabel();
            smtpPortEdit = new IntegerEdit();
            textLabel3 = new TextLabel();
            smtpServerEdit = new TextEdit();
            fromAddressEdit = new TextEdit();
            textLabel6 = new TextLabel();
            FunctionPanel.SuspendLayout();
            DataPanel.SuspendLayout();
            ButtonsPanel.SuspendLayout();
            MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)smtpConfigDialogDataSet).BeginInit();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // FunctionPanel
            // 
            resources.ApplyResources(FunctionPanel, "FunctionPanel");
            // 
            // DataPanel
            // 
            resources.ApplyResources(DataPanel, "DataPanel");
            DataPanel.Controls.Add(groupBox2);
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(ButtonsPanel, "ButtonsPanel");
            // 
            // FunctionSeparatorPanel
            // 
            resources.ApplyResources(FunctionSeparatorPanel, "FunctionSeparatorPanel");
            // 
            // MainPanel
            // 
            resources.ApplyResources(MainPanel, "MainPanel");
            // 
            // smtpConfigDialogDataSet
            // 
            smtpConfigDialogDataSet.DataSetName = "SmtpConfigDialogDataSet";
            smtpConfigDialogDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // textLabel2
            // 
            resources.ApplyResources(textLabel2, "textLabel2");
            textLabel2.Name = "textLabel2";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(fromAddressEdit);
            groupBox2.Controls.Add(textLabel6);
            groupBox2.Controls.Add(textLabel8);
            groupBox2.Controls.Add(smtpPasswordReTypeEdit);
            groupBox2.Controls.Add(smtpPasswordEdit);
            groupBox2.Controls.Add(textLabel5);
            groupBox2.Controls.Add(smtpLoginNameEdit);
            groupBox2.Controls.Add(textLabel4);
            groupBox2.Controls.Add(smtpPortEdit);
            groupBox2.Controls.Add(textLabel3);
            groupBox2.Controls.Add(smtpServerEdit);
            groupBox2.Controls.Add(textLabel2);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // textLabel8
            // 
            resources.ApplyResources(textLabel8, "textLabel8");
            textLabel8.Name = "textLabel8";
            // 
            // smtpPasswordReTypeEdit
            // 
            smtpPasswordReTypeEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(smtpPasswordReTypeEdit, "smtpPasswordReTypeEdit");
            smtpPasswordReTypeEdit.Name = "smtpPasswordReTypeEdit";
            // 
            // smtpPasswordEdit
            // 
            smtpPasswordEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(smtpPasswordEdit, "smtpPasswordEdit");
            smtpPasswordEdit.Name = "smtpPasswordEdit";
            // 
            // textLabel5
            // 
            resources.ApplyResources(textLabel5, "textLabel5");
            textLabel5.Name = "textLabel5";
            // 
            // smtpLoginNameEdit
            // 
            smtpLoginNameEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(smtpLoginNameEdit, "smtpLoginNameEdit");
            smtpLoginNameEdit.Name = "smtpLoginNameEdit";
            // 
            // textLabel4
            // 
            resources.ApplyResources(textLabel4, "textLabel4");
            textLabel4.Name = "textLabel4";
            // 
            // smtpPortEdit
            // 
            smtpPortEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(smtpPortEdit, "smtpPortEdit");
            smtpPortEdit.Name = "smtpPortEdit";
            // 
            // textLabel3
            // 
            resources.ApplyResources(textLabel3, "textLabel3");
            textLabel3.Name = "textLabel3";
            // 
            // smtpServerEdit
            // 
            smtpServerEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(smtpServerEdit, "smtpServerEdit");
            smtpServerEdit.Name = "smtpServerEdit";
            // 
            // fromAddressEdit
            // 
            fromAddressEdit.AutoCompleteMode = AutoCompleteMode.Append;
            resources.ApplyResources(fromAddressEdit, "fromAddressEdit");
            fromAddressEdit.Name = "fromAddressEdit";
            // 
            // textLabel6
            // 
            resources.ApplyResources(textLabel6, "textLabel6");
            textLabel6.Name = "textLabel6";
            // 
            // SmtpConfigDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SmtpConfigDialog";
            FunctionPanel.ResumeLayout(false);
            DataPanel.ResumeLayout(false);
            ButtonsPanel.ResumeLayout(false);
            MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)smtpConfigDialogDataSet).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }


    }
}
