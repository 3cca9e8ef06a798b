/*
 * Edits an address book of email groups and their addresses, kept as an XML file beside the
 * executable. Load reads the file into the data set, or creates the file from the empty data set
 * when it is missing. The AcceptChanges override writes the whole data set back, and the
 * HasChanges and RejectChanges overrides work on the same data set. A tab-separated text file
 * picked through an open-file dialog can be imported into the selected group. The addresses shown
 * for the current group can be checked for valid email syntax.
 */
using System;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Cobra.Base;
using Cobra.Custom;
using Cobra.Util;

namespace Lorlalia.Util
{
    public partial class EmailAddressBook : DialogBase
    {
        /// <summary>
        /// Empty until load runs; AcceptChanges writes to whatever path is here, and
        /// File.WriteAllText throws on an empty path.
        /// </summary>
        private String path = string.Empty;
        public EmailAddressBook()
        {
            InitializeComponent();
        }

        private void EmailAddressBook_Load(object sender, EventArgs e)
        {
            path = Path.GetDirectoryName(Application.ExecutablePath) + "\\EmailBook.xml";

            try
            {
                if (File.Exists(path))
                {
                    StreamReader sr = new StreamReader(path);
                    String res = sr.ReadToEnd();
                    sr.Close();
                    emailAddressBookDataSet.AddressBook.Clear();
                    Cobra.Util.PluginParam.ReadXml(emailAddressBookDataSet, res);
                }
                else
                {
                    // A missing file is created from the empty data set with its schema, so the
                    // next load finds a file to read.
                    StringWriter sw = new StringWriter();
                    emailAddressBookDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                    File.WriteAllText(path, sw.ToString());
                }
            }
            catch (Exception ex)
            {
                // An unread book must not be overwritten by a later save.
                path = string.Empty;
                CMessageBox.Warning(this, ex.Message);
            }
        }

        protected override void AcceptChanges()
        {
            try
            {
                StringWriter sw = new StringWriter();
                emailAddressBookDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                File.WriteAllText(path, sw.ToString());

                // Changes are accepted only after the write succeeds; if File.WriteAllText throws,
                // the data set keeps its pending changes and HasChanges still reports them.
                emailAddressBookDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void RejectChanges()
        {
            emailAddressBookDataSet.RejectChanges();
        }

        protected override Boolean HasChanges()
        {
            Developer.EndEditBinding(addressBookBindingSource);
            Developer.EndEditBinding(addressBookItemBindingSource);
            return (emailAddressBookDataSet != null) ? emailAddressBookDataSet.HasChanges() : false;
        }

        private void OpenDialogBtn_Click(object sender, EventArgs e)
        {
            MakeOpenDialog();
        }

        private void TextFilePathEditEdit_EditLookup(object sender, EventArgs e)
        {
            MakeOpenDialog();
        }

        private void MakeOpenDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // DefaultExt is added when the user types a name without an extension; the path field
            // changes only when the dialog returns OK.
            dialog.DefaultExt = "txt";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TextFilePathEditEdit.Value = dialog.FileName;
            }
        }

        private void importDataFillupBtn_Click(object sender, EventArgs e)
        {
            // A group must be selected because every imported row takes its AddressBookId from the
            // hidden Id column of the current group row.
            if (TextFilePathEditEdit.DataField.Value == null) return;

            if (Grid.CurrentRow == null)
            {
                CMessageBox.Warning(this, "Csoportnév nincs megadva");
                return;
            }

            try
            {
                EmailAddressBookDataSet.AddressBookItemRow addressBookItemRow = null;
                // The file is read as code page 1250 (Windows Central European) text.
                StreamReader sr = new StreamReader(TextFilePathEditEdit.Text, Encoding.GetEncoding(1250));
                String contentText = sr.ReadToEnd();
                String delimiter = "\t";
                int j = 0;

                string[] lineSplitted = Regex.Split(contentText, Environment.NewLine);
                foreach (String lineSplit in lineSplitted)
                {
                    if (lineSplit == "") continue;

                    string[] entries = lineSplit.Replace("\r\t", "\n").Split(delimiter.ToCharArray());

                    addressBookItemRow = emailAddressBookDataSet.AddressBookItem.NewAddressBookItemRow();
                    addressBookItemRow.AddressBookId = (Int32)Grid.CurrentRow.Cells[idColumn.Index].Value;

                    // A line with fewer than four fields throws IndexOutOfRangeException, which
                    // ends the import in the catch, while rows added from earlier lines stay in
                    // the table.
                    addressBookItemRow.EmailAddress = entries[0];
                    addressBookItemRow.PartnerName = entries[1];
                    addressBookItemRow.Addresse = entries[2];
                    addressBookItemRow.PhonNumber = entries[3];

                    // Added rows stay pending in the data set until AcceptChanges writes the book.
                    emailAddressBookDataSet.AddressBookItem.AddAddressBookItemRow(addressBookItemRow);

                    j++;
                }

                sr.Close();
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(ex.Message);
            }
        }

        private bool IsValidEmail(string email)
        {
            bool validEmailAddress = false;
            try
            {
                MailAddress doubtfulEmailAddress = new MailAddress(email);
                if (doubtfulEmailAddress.Address == email) validEmailAddress = true;

                return validEmailAddress;
            }
            catch (Exception) { return false; }
        }


        private void EmailValidatingBtn_Click(object sender, EventArgs e)
        {
            Int32 errorCount = 0;

            // Only the rows in ItemGrid are checked, which are the items of the selected group;
            // the placeholder new row is skipped.
            foreach (DataGridViewRow row in ItemGrid.Rows)
            {
                if (row.IsNewRow) continue;

                if (!IsValidEmail(row.Cells[emailColumn.Index].Value.ToString()))
                {
                    row.ErrorText = "Hibás email cím";
                    ++errorCount;
                }
            }

            if (errorCount > 0)
                CMessageBox.Warning(this, "Hibás email címek száma:  " + errorCount.ToString());
            else CMessageBox.Success(this, "Nincs hibás email cím");
        }
    }
}
