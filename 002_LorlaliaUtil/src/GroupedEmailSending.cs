/*
 * Builds a recipient list in a grid and hands one templated email per row to an email sender.
 * Recipients come from an address book XML file beside the executable, from partner channels
 * filtered by category and channel id, or from a tab-separated text file. For all three,
 * toAddingCheckBox decides whether the grid is cleared first or appended to. Picking a template
 * stores its subject and HTML body in fields that the send handler reads later. Sending puts each
 * row's salutation in place of a placeholder word and schedules the message for the chosen date.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cobra.Db;
using Cobra.Util;
using Cobra.Custom;
using LiveSwitch.TextControl;
using System.Text.RegularExpressions;
using Cobra.Base;
using System.Data;
using System.Collections.Generic;

namespace Lorlalia.Util
{
    public partial class GroupedEmailSending : BaseForm
    {
        #region Private params:
        /// <summary>
        /// Filters the templates loaded in SafeLoad; set once in the constructor.
        /// </summary>
        private int mProductId = 0;
        /// <summary>
        /// Passed to the partner channel query; a value below 1 removes the partner tab on load.
        /// </summary>
        private int mChannelId = 0;
        /// <summary>
        /// Set only by emailTemplateCombo_SelectionChangeCommitted and read by ActionBtn_Click, so
        /// both stay empty until the user commits a template choice.
        /// </summary>
        string subject = string.Empty;
        string body = string.Empty;
        SmtpConfigSettings smtpConfigSettings = null;
        #endregion
        Button OpenDialogBtn;
        Button importDataFillupBtn;
        TextLabel pathLabel;
        TextEdit TextFilePathEditEdit;
        CDataGrid Grid;
        DateEdit dueDateEdit;
        Label duedateLabel;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private CComboBox emailCombo;
        private BindingSource addressBookBindingSource;
        private EmailAddressBookDataSet emailAddressBookDataSet;
        private Label addressBookLabel;
        private Panel panel2;
        private DataGridToolStrip dataGridToolStrip1;
        private Panel panel4;
        private Button addressBookFillUpBtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton deleteAllRowBtn;
        private SplitContainer splitContainer1;
        private GroupBox HelpGroupBox;
        private Label label2;
        private LinkLabel linkLabel2;
        private Label label3;
        private LinkLabel linkLabel3;
        private Label FiemLabel;
        private LinkLabel FirmLinkLabel;
        private Label label1;
        private LinkLabel linkLabel1;
        private CheckBox CloseCheckBox;
        private TabControl tabControl;
        private TabPage importPage;
        private Panel panel3;
        private TabPage addressBookPage;
        private TabPage partnerPage;
        private Button RefreshPartnerChannelBtn;
        private CComboBox partnerCategoryCombo;
        private Panel panel6;
        private Label partnerCategoryLabel;
        private BindingSource categoryBindingSource;
        private GroupedEmailSendingDataSet groupedEmailSendingDataSet;
        private GroupedEmailSendingDataSetTableAdapters.CategoryTableAdapter categoryTableAdapter;
        private BindingSource addressBookItemBindingSource;
        private BindingSource partnerChannelBindingSource;
        private GroupedEmailSendingDataSetTableAdapters.PartnerChannelTableAdapter partnerChannelTableAdapter;
        private LinkLabel linkLabel4;
        private Label label4;
        private TabControl tabControl1;
        private TabPage sendPage;
        private TabPage showPage;
        private CComboBox emailTemplateCombo;
        private TextLabel templateLabel;
        private BindingSource lorlaliaEmailTemplateBindingSource;
        private GroupedEmailSendingDataSetTableAdapters.LorlaliaEmailTemplateTableAdapter lorlaliaEmailTemplateTableAdapter;
        private Panel panel1;
        private Editor htmlEditor;
        /// <summary>
        /// Row of the most recently committed template, or null when the lookup by Id found
        /// nothing.
        /// </summary>
        private GroupedEmailSendingDataSet.LorlaliaEmailTemplateRow tempRow = null;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn emailCoulumn;
        private DataGridViewTextBoxColumn addresseColumn;
        private Panel sablonPanel;
        private CheckBox toAddingCheckBox;
        private Label rowsLabel1;
        private Label rowsLabel2;
        private Label rowsLabel3;
        protected Panel FunctionPanel;
        protected Panel ButtonsPanel;
        protected CButton ActionBtn;
        protected Panel FunctionSeparatorPanel;
        private Panel ButtomPanel;

        public GroupedEmailSending(int pProductId, int pChannelId)
        {
            // InitializeComponent runs first so that the controls, datasets and table adapters
            // exist before anything else touches them.
            InitializeComponent();
            SetConnection();
            this.mProductId = pProductId;
            this.mChannelId = pChannelId;
        }

        #region Event methods:
        /// <summary>
        /// Runs when the form loads, after the constructor has stored the product and channel ids.
        /// </summary>
        protected override void SafeLoad()
        {
            smtpConfigSettings = new SmtpConfigSettings();
            smtpConfigSettings.Load();
            // Replaces the Category table, because the designer sets ClearBeforeFill.
            this.categoryTableAdapter.Fill(this.groupedEmailSendingDataSet.Category, 97);
          
            this.lorlaliaEmailTemplateTableAdapter.Fill(this.groupedEmailSendingDataSet.LorlaliaEmailTemplate, mProductId);
            // Leaves the template unselected, so the user must commit a choice that fills subject
            // and body.
            this.emailTemplateCombo.SelectedIndex = -1;
            this.dueDateEdit.Value = DateTime.Today;

            // The address book file sits in the executable's directory, one book file per
            // installation.
            string fileSpec = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "EmailBook.xml";
            try
            {
                // An existing file is loaded into a freshly cleared AddressBook table; otherwise
                // the empty dataset is written with its schema, which creates the file for later
                // runs.
                if (File.Exists(fileSpec))
                {
                    StreamReader sr = new StreamReader(fileSpec);
                    string xml = sr.ReadToEnd();
                    sr.Close();
                    emailAddressBookDataSet.AddressBook.Clear();
                    PluginParam.ReadXml(emailAddressBookDataSet, xml);
                }
                else
                {
                    StringWriter sw = new StringWriter();
                    emailAddressBookDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
                    File.WriteAllText(fileSpec, sw.ToString());
                }
            }
            catch { }
            emailCombo.SelectedIndex = -1;
            this.partnerCategoryCombo.SelectedIndex = -1;
            // The partner query needs a channel id, so without a positive one the source tab is
            // removed.
            if (mChannelId < 1)
                this.tabControl.TabPages.Remove(this.partnerPage);
        }

        private void ActionBtn_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: recipients, send date, template. The first failure warns the
            // user and stops.
            if (Grid.RowCount == 0)
            {
                CMessageBox.Warning(this, "Nincs címzett kiválasztva");
                return;
            }
            if (this.dueDateEdit.DataField.IsNull)
            {
                CMessageBox.Warning(this, "Küldés ideje nincs megadva");
                return;
            }
            if (this.emailTemplateCombo.SelectedValue == null)
            {
                CMessageBox.Warning(this, "Email sablon nincs kiválasztva");
                return;
            }
            // Button2 makes No the default answer, so pressing Enter cancels the send.
            if (CMessageBox.Show(this, "Művelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No) return;
            bool Ok = false;
            int Db = 0;
            WaitBox wb = new WaitBox();
            wb.Line = "Hosszantartó művelet";
            wb.Start("Hírlevelek küldése", false);
            EmailSender emailSender = new EmailSender();
            try
            {
                // Db counts every row visited, including rows skipped below for an empty address;
                // it numbers the progress line and the final message.
                foreach (DataGridViewRow dgr in Grid.Rows)
                {
                    Db++;
                    wb.Line = "(" + Db.ToString() + ") --> " + Convert.ToString(dgr.Cells[nameColumn.Index].Value);
                    // Itt cserélem ki a folt szót a megszólításra:
                    var bodyactuall = body;
                    // A row with no salutation keeps the template body unchanged, placeholder word
                    // included. Partner rows always fall here because their salutation cell is
                    // never filled.
                    if (dgr.Cells[addresseColumn.Index].Value != null)
                    {
                        bodyactuall = body.Replace("megszolitas", dgr.Cells[addresseColumn.Index].Value.ToString());
                    }
                    // Kiküldés:
                    string emailTo = Convert.ToString(dgr.Cells[emailCoulumn.Index].Value);
                    if (string.IsNullOrEmpty(emailTo))
                        continue;
                    // Every message shares one subject and the due date from dueDateEdit. Delivery
                    // time comes from that value, not from this loop.
                    emailSender.Send(emailTo, subject, bodyactuall, 0, (DateTime)this.dueDateEdit.Value, true);

                }
                wb.Stop();
                CMessageBox.Success(string.Format("{0} email sikeresen átadva email küldő központnak", Db.ToString())); Ok = true;
                emailSender = null;
            }
            catch (Exception err) { wb.Stop(); CMessageBox.Warning(this, "Hiba az email küldése közben", err.Message); }
            if (Ok)
                if (this.CloseCheckBox.Checked) Close();
        }

        private void OpenDialogBtn_Click(object sender, System.EventArgs e)
        {
            this.MakeOpenDialog();
        }

        private void TextFilePathEditEdit_EditLookup(object sender, System.EventArgs e)
        {
            this.MakeOpenDialog();
        }

        /// <summary>
        /// Shared by the browse button and the edit box's lookup event. A chosen path goes into the
        /// edit box, and cancelling leaves the old path.
        /// </summary>
        private void MakeOpenDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "txt";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.TextFilePathEditEdit.Value = openFileDialog.FileName;
            }
        }

        private void importDataFillupBtn_Click(object sender, EventArgs e)
        {
            if (this.TextFilePathEditEdit.DataField.Value == null)
                return;
            try
            {
                // Unticked means replace: the grid is emptied before new rows are added.
                if (!this.toAddingCheckBox.Checked)
                    this.Grid.Rows.Clear();
                // The file is decoded as Windows-1250 regardless of how it was saved.
                StreamReader sr = new StreamReader(this.TextFilePathEditEdit.Text, System.Text.Encoding.GetEncoding(1250));
                string text = sr.ReadToEnd();
                string mezoVal = "\t";
                // New rows start after the existing ones. Because the grid disallows user-added
                // rows, RowCount equals the data row count and i indexes the row added next.
                int i = this.Grid.RowCount;
                // Lines are split on the platform newline, and blank lines are ignored.
                string[] sorok = Regex.Split(text, System.Environment.NewLine);
                foreach (string mezok in sorok)
                {
                    if (mezok == "")
                        continue;
                    // Each line must hold name, email and salutation separated by tabs, for
                    // example "name<TAB>email<TAB>salutation". With fewer than three fields the
                    // indexing throws after the row was added, and the catch shows the message.
                    // Rows added up to that point stay in the grid.
                    string[] cellak = mezok.Replace("\r\t", "\n").Split(mezoVal.ToCharArray());
                    this.Grid.Rows.Add(1);
                    this.Grid.Rows[i].Cells[nameColumn.Index].Value = cellak[0];
                    this.Grid.Rows[i].Cells[emailCoulumn.Index].Value = cellak[1];
                    this.Grid.Rows[i].Cells[addresseColumn.Index].Value = cellak[2];
                    i++;
                }
                // Shows the grid's total row count, including earlier rows when appending.
                this.rowsLabel3.Text = "Sorok száma: " + i.ToString();
                sr.Close();
            }
            catch (Exception err)
            {
                CMessageBox.Warning(err.Message);
            }
        }

        private void addressBookFillUpBtn_Click(object sender, EventArgs e)
        {
            if (this.emailCombo.SelectedValue == null)
                return;
            if (!this.toAddingCheckBox.Checked)
                this.Grid.Rows.Clear();
            int i = this.Grid.RowCount;
            // Reads every AddressBookItem row already in memory and keeps those whose
            // AddressBookId equals the selected book's Id.
            foreach (EmailAddressBookDataSet.AddressBookItemRow row in emailAddressBookDataSet.AddressBookItem.Rows)
            {
                if (row.AddressBookId == (int)this.emailCombo.SelectedValue)
                {
                    this.Grid.Rows.Add(1);
                    if(!row.IsEmailAddressNull())
                        this.Grid.Rows[i].Cells[emailCoulumn.Index].Value = row.EmailAddress;
                    if (!row.IsPartnerNameNull())
                        this.Grid.Rows[i].Cells[nameColumn.Index].Value = row.PartnerName;
                    if (!row.IsAddresseNull())
                    {
                        this.Grid.Rows[i].Cells[addresseColumn.Index].Value =row.Addresse;
                    }
                    else
                        this.Grid.Rows[i].Cells[addresseColumn.Index].Value = "T. Cím!";
                    i++;
                }
            }
            this.rowsLabel1.Text = "Sorok száma: " + i.ToString();
        }

        /// <summary>
        /// Partner channel bettöltése:
        /// </summary>
        private void RefreshPartnerChannelBtn_Click(object sender, EventArgs e)
        {
            int val = 0;
            // With no category selected, 0 is passed as the category filter.
            if (this.partnerCategoryCombo.SelectedValue != null)
                val = (int)this.partnerCategoryCombo.SelectedValue;
            // ClearBeforeFill is set, so each click replaces the PartnerChannel table rather than
            // adding to it.
            this.partnerChannelTableAdapter.Fill(this.groupedEmailSendingDataSet.PartnerChannel, val, mChannelId);

            if (!this.toAddingCheckBox.Checked)
                    this.Grid.Rows.Clear();
            int i = this.Grid.RowCount;
            foreach (GroupedEmailSendingDataSet.PartnerChannelRow row in groupedEmailSendingDataSet.PartnerChannel.Rows)
            {
                this.Grid.Rows.Add(1);
                // Only the channel value (used as the address) and the partner name are filled;
                // the salutation cell stays empty.
                this.Grid.Rows[i].Cells[emailCoulumn.Index].Value = row.ChannelValue;
                this.Grid.Rows[i].Cells[nameColumn.Index].Value = row.PartnerName;
                i++;
            }
            this.rowsLabel2.Text = "Sorok száma: " + i.ToString();
        }

        #endregion

        #region azzok, amiket nem lehet:
        private void deleteAllRowBtn_Click(object sender, EventArgs e)
        {
            // Empties the grid without resetting the row-count labels.
            this.Grid.Rows.Clear();
        }

        /// <summary>
        /// Kiválasztódott a combobox-ból az email sablon:
        /// </summary>
        private void emailTemplateCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A null selection clears only the preview; the stored subject and body keep their
            // previous values.
            if (emailTemplateCombo.SelectedValue == null)
            {
                htmlEditor.DocumentText = string.Empty;
            }
            else
            {
                tempRow = null;
                // Looks the template up by the combo's Id value in the table filled on load.
                tempRow = groupedEmailSendingDataSet.LorlaliaEmailTemplate.FindById((int)emailTemplateCombo.SelectedValue);
                if (tempRow != null)
                {
                    htmlEditor.BodyHtml = tempRow.BodyHtml;
                    subject = tempRow.Subject;
                    body = tempRow.BodyHtml;
                    // Switches to the preview tab so the user sees the chosen body.
                    tabControl1.SelectedTab = showPage;
                }
                else
                {
                    // An Id with no matching row clears the preview and both stored strings.
                    htmlEditor.BodyHtml = string.Empty;
                    subject = string.Empty;
                    body = string.Empty;
                }

            }
        }


        #endregion


    }
}
