/*
 * Edits the SMTP servers held in the settings file. SafeLoad loads them into a DataTable and binds
 * it through one BindingSource: the read-only grid shows the list, and the text boxes, port
 * spinner and SSL check box edit the row the grid has selected. HasChanges, OnValidate,
 * AcceptChanges and RejectChanges are DialogBase hooks. They work on that table and its row
 * states: deleted rows are skipped, pending edits are committed before changes are counted, and
 * the table is marked clean after it is saved to the file.
 */
namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Net.Mail;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>
    /// EmailManager's settings: the list of SMTP servers (host, port, SSL, login, password,
    /// sender address) of the settings file. The list shows the servers; the fields under it
    /// edit the chosen one. OK saves the list into the file.
    /// </summary>
    public class EmailSettingsDialog : DialogBase
    {
        private readonly string mConfigFileName;
        /// <summary>
        /// Null until SafeLoad runs, which is why HasChanges and RejectChanges check it for null.
        /// </summary>
        private DataTable mSmtpServers;

        private DataGridView serverGrid;
        private DataGridViewTextBoxColumn hostColumn;
        private DataGridViewTextBoxColumn portColumn;
        private DataGridViewTextBoxColumn fromAddressColumn;
        private BindingSource smtpServerBindingSource;
        private Button addServerBtn;
        private Button deleteServerBtn;
        private TextBox hostEdit;
        private NumericUpDown portEdit;
        private CheckBox enableSslCheckBox;
        private TextBox userNameEdit;
        private TextBox passwordEdit;
        private TextBox fromAddressEdit;

        /// <summary>cfgFile: the settings file whose SmtpServers element the dialog edits.</summary>
        public EmailSettingsDialog(string cfgFile)
        {
            mConfigFileName = cfgFile;
            InitializeComponent();
        }

        protected override void SafeLoad()
        {
            mSmtpServers = SmtpSettings.Load(mConfigFileName);
            smtpServerBindingSource.DataSource = mSmtpServers;
            // Bound only now: Mono's grid binds its columns to the list it first sees.
            serverGrid.DataSource = smtpServerBindingSource;
            // An empty server list counts as a new record.
            IsNewRec = mSmtpServers.Rows.Count == 0;
            UpdateEditState();
        }

        protected override bool HasChanges()
        {
            // Pushes a pending edit of the current row from the bound fields into the table, so
            // GetChanges sees it; without this an edit that is still open would not count as a
            // change.
            smtpServerBindingSource.EndEdit();
            return mSmtpServers != null && mSmtpServers.GetChanges() != null;
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in mSmtpServers.Rows)
            {
                // The values of a deleted DataRow cannot be read, so deleted rows are skipped here
                // and in AcceptChanges.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // A host or sender that is missing or only whitespace fails with the not-null
                // message.
                if (row.IsNull("Host") || ((string)row["Host"]).Trim().Length == 0
                    || row.IsNull("FromAddress") || ((string)row["FromAddress"]).Trim().Length == 0)
                {
                    throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }
                try
                {
                    // The MailAddress is built only to parse the address; a FormatException marks
                    // it as invalid.
                    new MailAddress(((string)row["FromAddress"]).Trim());
                }
                catch (FormatException)
                {
                    throw new InvalidValueException("Hibás feladó email cím: " + row["FromAddress"]);
                }
            }
        }

        protected override void AcceptChanges()
        {
            foreach (DataRow row in mSmtpServers.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // These casts have no null checks, so they need the Host and FromAddress values
                // that OnValidate requires.
                row["Host"] = ((string)row["Host"]).Trim();
                row["FromAddress"] = ((string)row["FromAddress"]).Trim();
            }
            SmtpSettings.Save(mConfigFileName, mSmtpServers);
            // Clears the row states after the save, so HasChanges reports nothing and deleted rows
            // leave the table.
            mSmtpServers.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            if (mSmtpServers != null)
                mSmtpServers.RejectChanges();
        }

        private void addServerBtn_Click(object sender, EventArgs e)
        {
            // Commits the current row's edits before a new row is added and made current.
            smtpServerBindingSource.EndEdit();
            mSmtpServers.Rows.Add(mSmtpServers.NewRow());
            // The new row is last in the binding source, so Count - 1 selects it and the bound
            // fields show it.
            smtpServerBindingSource.Position = smtpServerBindingSource.Count - 1;
            UpdateEditState();
            hostEdit.Focus();
        }

        private void deleteServerBtn_Click(object sender, EventArgs e)
        {
            if (smtpServerBindingSource.Current == null)
                return;
            // Deletes the current row's DataRow through its view; a row added since the last save
            // is removed outright.
            smtpServerBindingSource.RemoveCurrent();
            UpdateEditState();
        }

        /// <summary>The fields are editable only while a server is chosen.</summary>
        private void UpdateEditState()
        {
            // Current is null when the list is empty, for example after the last server has been
            // deleted.
            bool hasCurrent = smtpServerBindingSource.Current != null;
            hostEdit.Enabled = hasCurrent;
            portEdit.Enabled = hasCurrent;
            enableSslCheckBox.Enabled = hasCurrent;
            userNameEdit.Enabled = hasCurrent;
            passwordEdit.Enabled = hasCurrent;
            fromAddressEdit.Enabled = hasCurrent;
            deleteServerBtn.Enabled = hasCurrent;
        }

        /// <summary>
        /// Builds the read-only grid of host, port and sender, the two buttons and the field rows
        /// for the current server, at y=134, 160, 186, 212 and 238 (26 pixels apart) with tab
        /// indexes 3 to 8.
        /// </summary>
        private void InitializeComponent()
        {
            serverGrid = new DataGridView();
            hostColumn = new DataGridViewTextBoxColumn();
            portColumn = new DataGridViewTextBoxColumn();
            fromAddressColumn = new DataGridViewTextBoxColumn();
            smtpServerBindingSource = new BindingSource();
            addServerBtn = new Button();
            deleteServerBtn = new Button();
            portEdit = new NumericUpDown();
            enableSslCheckBox = new CheckBox();
            DataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)serverGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)smtpServerBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)portEdit).BeginInit();
            SuspendLayout();
            // 
            // DataPanel
            // 
            DataPanel.Controls.Add(serverGrid);
            DataPanel.Controls.Add(addServerBtn);
            DataPanel.Controls.Add(deleteServerBtn);
            // 
            // serverGrid
            // 
            serverGrid.AllowUserToAddRows = false;
            serverGrid.AllowUserToDeleteRows = false;
            serverGrid.AutoGenerateColumns = false;
            serverGrid.BackgroundColor = Color.White;
            serverGrid.Columns.AddRange(new DataGridViewColumn[] { hostColumn, portColumn, fromAddressColumn });
            serverGrid.Location = new Point(12, 12);
            serverGrid.MultiSelect = false;
            serverGrid.Name = "serverGrid";
            serverGrid.ReadOnly = true;
            serverGrid.RowHeadersVisible = false;
            serverGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            serverGrid.Size = new Size(330, 110);
            serverGrid.TabIndex = 0;
            // 
            // hostColumn
            // 
            hostColumn.DataPropertyName = "Host";
            hostColumn.HeaderText = "SMTP szerver";
            hostColumn.Name = "hostColumn";
            hostColumn.Width = 130;
            // 
            // portColumn
            // 
            portColumn.DataPropertyName = "Port";
            portColumn.HeaderText = "Port";
            portColumn.Name = "portColumn";
            portColumn.Width = 50;
            // 
            // fromAddressColumn
            // 
            fromAddressColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            fromAddressColumn.DataPropertyName = "FromAddress";
            fromAddressColumn.HeaderText = "Feladó";
            fromAddressColumn.Name = "fromAddressColumn";
            // 
            // addServerBtn
            // 
            addServerBtn.Location = new Point(350, 12);
            addServerBtn.Name = "addServerBtn";
            addServerBtn.Size = new Size(81, 25);
            addServerBtn.TabIndex = 1;
            addServerBtn.Text = "Új";
            addServerBtn.UseVisualStyleBackColor = true;
            addServerBtn.Click += new EventHandler(addServerBtn_Click);
            // 
            // deleteServerBtn
            // 
            deleteServerBtn.Location = new Point(350, 43);
            deleteServerBtn.Name = "deleteServerBtn";
            deleteServerBtn.Size = new Size(81, 25);
            deleteServerBtn.TabIndex = 2;
            deleteServerBtn.Text = "Töröl";
            deleteServerBtn.UseVisualStyleBackColor = true;
            deleteServerBtn.Click += new EventHandler(deleteServerBtn_Click);
            // 
            // the fields of the chosen server
            // 
            hostEdit = AddTextField("host", "SMTP szerver: *", "Host", 134, 3);
            AddLabel("port", "Port: *", 160);
            portEdit.DataBindings.Add(new Binding("Value", smtpServerBindingSource, "Port", true, DataSourceUpdateMode.OnPropertyChanged));
            portEdit.Location = new Point(140, 160);
            portEdit.Maximum = 65535;
            portEdit.Minimum = 1;
            portEdit.Name = "portEdit";
            portEdit.Size = new Size(70, 20);
            portEdit.TabIndex = 4;
            portEdit.Value = 25;
            DataPanel.Controls.Add(portEdit);
            enableSslCheckBox.DataBindings.Add(new Binding("Checked", smtpServerBindingSource, "EnableSsl", true, DataSourceUpdateMode.OnPropertyChanged));
            enableSslCheckBox.Location = new Point(230, 160);
            enableSslCheckBox.Name = "enableSslCheckBox";
            enableSslCheckBox.Size = new Size(112, 20);
            enableSslCheckBox.TabIndex = 5;
            enableSslCheckBox.Text = "SSL (STARTTLS)";
            DataPanel.Controls.Add(enableSslCheckBox);
            userNameEdit = AddTextField("userName", "Felhasználónév:", "UserName", 186, 6);
            passwordEdit = AddTextField("password", "Jelszó:", "Password", 212, 7);
            passwordEdit.UseSystemPasswordChar = true;
            fromAddressEdit = AddTextField("fromAddress", "Feladó email cím: *", "FromAddress", 238, 8);
            // 
            // EmailSettingsDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(444, 370);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EmailSettingsDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Levélküldő beállítások";
            DataPanel.ResumeLayout(false);
            DataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)serverGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)smtpServerBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)portEdit).EndInit();
            ResumeLayout(false);
        }

        /// <summary>A label, in the fields' row at top, with the name &lt;name&gt;Label.</summary>
        private void AddLabel(string name, string text, int top)
        {
            Label label = new Label();
            // Shifted 3 pixels down so the label text lines up with the 20-high box in the same
            // row.
            label.Location = new Point(12, top + 3);
            label.Name = name + "Label";
            label.Size = new Size(120, 16);
            label.Text = text;
            DataPanel.Controls.Add(label);
        }

        /// <summary>A labelled text box (&lt;name&gt;Edit) in the row at top, bound to the chosen server's column.</summary>
        private TextBox AddTextField(string name, string text, string column, int top, int tabIndex)
        {
            AddLabel(name, text, top);
            TextBox edit = new TextBox();
            // OnPropertyChanged writes each keystroke into the current row at once, not only when
            // the box loses the focus.
            edit.DataBindings.Add(new Binding("Text", smtpServerBindingSource, column, true, DataSourceUpdateMode.OnPropertyChanged));
            edit.Location = new Point(140, top);
            edit.Name = name + "Edit";
            edit.Size = new Size(202, 20);
            edit.TabIndex = tabIndex;
            DataPanel.Controls.Add(edit);
            return edit;
        }
    }
}
