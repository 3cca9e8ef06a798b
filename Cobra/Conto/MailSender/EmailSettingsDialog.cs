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
        private DataTable mSmtpServers;

        private DataGridView serverGrid;
        private DataGridViewTextBoxColumn hostColumn;
        private DataGridViewTextBoxColumn portColumn;
        private DataGridViewTextBoxColumn fromAddressColumn;
        private BindingSource smtpServerBindingSource;
        private Button addServerBtn;
        private Button deleteServerBtn;
        private Label hostLabel;
        private TextBox hostEdit;
        private Label portLabel;
        private NumericUpDown portEdit;
        private CheckBox enableSslCheckBox;
        private Label userNameLabel;
        private TextBox userNameEdit;
        private Label passwordLabel;
        private TextBox passwordEdit;
        private Label fromAddressLabel;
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
            IsNewRec = mSmtpServers.Rows.Count == 0;
            UpdateEditState();
        }

        protected override bool HasChanges()
        {
            smtpServerBindingSource.EndEdit();
            return mSmtpServers != null && mSmtpServers.GetChanges() != null;
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in mSmtpServers.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row.IsNull("Host") || ((string)row["Host"]).Trim().Length == 0
                    || row.IsNull("FromAddress") || ((string)row["FromAddress"]).Trim().Length == 0)
                {
                    throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }
                try
                {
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
                row["Host"] = ((string)row["Host"]).Trim();
                row["FromAddress"] = ((string)row["FromAddress"]).Trim();
            }
            SmtpSettings.Save(mConfigFileName, mSmtpServers);
            mSmtpServers.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            if (mSmtpServers != null)
                mSmtpServers.RejectChanges();
        }

        private void addServerBtn_Click(object sender, EventArgs e)
        {
            smtpServerBindingSource.EndEdit();
            mSmtpServers.Rows.Add(mSmtpServers.NewRow());
            smtpServerBindingSource.Position = smtpServerBindingSource.Count - 1;
            UpdateEditState();
            hostEdit.Focus();
        }

        private void deleteServerBtn_Click(object sender, EventArgs e)
        {
            if (smtpServerBindingSource.Current == null)
                return;
            smtpServerBindingSource.RemoveCurrent();
            UpdateEditState();
        }

        /// <summary>The fields are editable only while a server is chosen.</summary>
        private void UpdateEditState()
        {
            bool hasCurrent = smtpServerBindingSource.Current != null;
            hostEdit.Enabled = hasCurrent;
            portEdit.Enabled = hasCurrent;
            enableSslCheckBox.Enabled = hasCurrent;
            userNameEdit.Enabled = hasCurrent;
            passwordEdit.Enabled = hasCurrent;
            fromAddressEdit.Enabled = hasCurrent;
            deleteServerBtn.Enabled = hasCurrent;
        }

        private void InitializeComponent()
        {
            serverGrid = new DataGridView();
            hostColumn = new DataGridViewTextBoxColumn();
            portColumn = new DataGridViewTextBoxColumn();
            fromAddressColumn = new DataGridViewTextBoxColumn();
            smtpServerBindingSource = new BindingSource();
            addServerBtn = new Button();
            deleteServerBtn = new Button();
            hostLabel = new Label();
            hostEdit = new TextBox();
            portLabel = new Label();
            portEdit = new NumericUpDown();
            enableSslCheckBox = new CheckBox();
            userNameLabel = new Label();
            userNameEdit = new TextBox();
            passwordLabel = new Label();
            passwordEdit = new TextBox();
            fromAddressLabel = new Label();
            fromAddressEdit = new TextBox();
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
            DataPanel.Controls.Add(hostLabel);
            DataPanel.Controls.Add(hostEdit);
            DataPanel.Controls.Add(portLabel);
            DataPanel.Controls.Add(portEdit);
            DataPanel.Controls.Add(enableSslCheckBox);
            DataPanel.Controls.Add(userNameLabel);
            DataPanel.Controls.Add(userNameEdit);
            DataPanel.Controls.Add(passwordLabel);
            DataPanel.Controls.Add(passwordEdit);
            DataPanel.Controls.Add(fromAddressLabel);
            DataPanel.Controls.Add(fromAddressEdit);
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
            // hostLabel
            // 
            hostLabel.Location = new Point(12, 137);
            hostLabel.Name = "hostLabel";
            hostLabel.Size = new Size(120, 16);
            hostLabel.Text = "SMTP szerver: *";
            // 
            // hostEdit
            // 
            hostEdit.DataBindings.Add(new Binding("Text", smtpServerBindingSource, "Host", true, DataSourceUpdateMode.OnPropertyChanged));
            hostEdit.Location = new Point(140, 134);
            hostEdit.Name = "hostEdit";
            hostEdit.Size = new Size(202, 20);
            hostEdit.TabIndex = 3;
            // 
            // portLabel
            // 
            portLabel.Location = new Point(12, 163);
            portLabel.Name = "portLabel";
            portLabel.Size = new Size(120, 16);
            portLabel.Text = "Port: *";
            // 
            // portEdit
            // 
            portEdit.DataBindings.Add(new Binding("Value", smtpServerBindingSource, "Port", true, DataSourceUpdateMode.OnPropertyChanged));
            portEdit.Location = new Point(140, 160);
            portEdit.Maximum = 65535;
            portEdit.Minimum = 1;
            portEdit.Name = "portEdit";
            portEdit.Size = new Size(70, 20);
            portEdit.TabIndex = 4;
            portEdit.Value = 25;
            // 
            // enableSslCheckBox
            // 
            enableSslCheckBox.DataBindings.Add(new Binding("Checked", smtpServerBindingSource, "EnableSsl", true, DataSourceUpdateMode.OnPropertyChanged));
            enableSslCheckBox.Location = new Point(230, 160);
            enableSslCheckBox.Name = "enableSslCheckBox";
            enableSslCheckBox.Size = new Size(112, 20);
            enableSslCheckBox.TabIndex = 5;
            enableSslCheckBox.Text = "SSL (STARTTLS)";
            // 
            // userNameLabel
            // 
            userNameLabel.Location = new Point(12, 189);
            userNameLabel.Name = "userNameLabel";
            userNameLabel.Size = new Size(120, 16);
            userNameLabel.Text = "Felhasználónév:";
            // 
            // userNameEdit
            // 
            userNameEdit.DataBindings.Add(new Binding("Text", smtpServerBindingSource, "UserName", true, DataSourceUpdateMode.OnPropertyChanged));
            userNameEdit.Location = new Point(140, 186);
            userNameEdit.Name = "userNameEdit";
            userNameEdit.Size = new Size(202, 20);
            userNameEdit.TabIndex = 6;
            // 
            // passwordLabel
            // 
            passwordLabel.Location = new Point(12, 215);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new Size(120, 16);
            passwordLabel.Text = "Jelszó:";
            // 
            // passwordEdit
            // 
            passwordEdit.DataBindings.Add(new Binding("Text", smtpServerBindingSource, "Password", true, DataSourceUpdateMode.OnPropertyChanged));
            passwordEdit.Location = new Point(140, 212);
            passwordEdit.Name = "passwordEdit";
            passwordEdit.Size = new Size(202, 20);
            passwordEdit.TabIndex = 7;
            passwordEdit.UseSystemPasswordChar = true;
            // 
            // fromAddressLabel
            // 
            fromAddressLabel.Location = new Point(12, 241);
            fromAddressLabel.Name = "fromAddressLabel";
            fromAddressLabel.Size = new Size(120, 16);
            fromAddressLabel.Text = "Feladó email cím: *";
            // 
            // fromAddressEdit
            // 
            fromAddressEdit.DataBindings.Add(new Binding("Text", smtpServerBindingSource, "FromAddress", true, DataSourceUpdateMode.OnPropertyChanged));
            fromAddressEdit.Location = new Point(140, 238);
            fromAddressEdit.Name = "fromAddressEdit";
            fromAddressEdit.Size = new Size(202, 20);
            fromAddressEdit.TabIndex = 8;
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
    }
}
