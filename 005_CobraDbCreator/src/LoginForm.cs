/*
 * Copies SqlManager's connection settings into the fields when the form is built. On OK it checks
 * that a server is given and, for SQL authentication, a user, then writes the trimmed values back
 * to SqlManager. The Windows-authentication box switches the user and password fields on and off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;

namespace Cobra.Db.Creator
{
    /// <summary>
    /// Login dialog of the database manager: server, authentication, SQL user, password and
    /// catalog. It starts with SqlManager's current values (those of the settings file); on OK it
    /// sets SqlManager's connection fields, which MainForm then tries.
    /// </summary>
    public class LoginForm : DialogBase
    {
        private Label serverLabel;
        private TextBox serverTextBox;
        private CheckBox trustedCheckBox;
        private Label userLabel;
        private TextBox userTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private Label catalogLabel;
        private TextBox catalogTextBox;

        public LoginForm()
        {
            InitializeComponent();

            serverTextBox.Text = SqlManager.ServerName;
            trustedCheckBox.Checked = SqlManager.TrustedConnection;
            userTextBox.Text = SqlManager.SqlUser;
            passwordTextBox.Text = SqlManager.SqlPassword;
            catalogTextBox.Text = SqlManager.InitialCatalog;
            // Run once by hand because setting Checked raises CheckedChanged only when the value
            // actually changes. This call brings the fields in line in both cases.
            trustedCheckBox_CheckedChanged(trustedCheckBox, EventArgs.Empty);
        }

        protected override void OnValidate()
        {
            // Trim makes a blank server or user count as empty. The user is required only when
            // Windows authentication is off.
            if (serverTextBox.Text.Trim().Length == 0 || (!trustedCheckBox.Checked && userTextBox.Text.Trim().Length == 0))
            {
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
        }

        protected override void AcceptChanges()
        {
            SqlManager.ServerName = serverTextBox.Text.Trim();
            SqlManager.TrustedConnection = trustedCheckBox.Checked;
            // With Windows authentication the user and password are cleared, so no earlier SQL
            // login is kept. The password is stored untrimmed, unlike the other fields.
            SqlManager.SqlUser = trustedCheckBox.Checked ? string.Empty : userTextBox.Text.Trim();
            SqlManager.SqlPassword = trustedCheckBox.Checked ? string.Empty : passwordTextBox.Text;
            SqlManager.InitialCatalog = catalogTextBox.Text.Trim();
        }

        private void trustedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            userTextBox.Enabled = !trustedCheckBox.Checked;
            passwordTextBox.Enabled = !trustedCheckBox.Checked;
        }

        private void InitializeComponent()
        {
            serverLabel = new Label();
            serverTextBox = new TextBox();
            trustedCheckBox = new CheckBox();
            userLabel = new Label();
            userTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            catalogLabel = new Label();
            catalogTextBox = new TextBox();
            DataPanel.SuspendLayout();
            SuspendLayout();

            serverLabel.AutoSize = true;
            serverLabel.Location = new Point(12, 15);
            serverLabel.Name = "serverLabel";
            serverLabel.Text = "* Szerver:";

            serverTextBox.Location = new Point(130, 12);
            serverTextBox.Name = "serverTextBox";
            serverTextBox.Size = new Size(200, 21);
            serverTextBox.TabIndex = 0;

            trustedCheckBox.AutoSize = true;
            trustedCheckBox.Location = new Point(130, 40);
            trustedCheckBox.Name = "trustedCheckBox";
            trustedCheckBox.TabIndex = 1;
            trustedCheckBox.Text = "Windows hitelesítés";
            trustedCheckBox.UseVisualStyleBackColor = true;
            trustedCheckBox.CheckedChanged += new EventHandler(trustedCheckBox_CheckedChanged);

            userLabel.AutoSize = true;
            userLabel.Location = new Point(12, 68);
            userLabel.Name = "userLabel";
            userLabel.Text = "* SQL felhasználó:";

            userTextBox.Location = new Point(130, 65);
            userTextBox.Name = "userTextBox";
            userTextBox.Size = new Size(200, 21);
            userTextBox.TabIndex = 2;

            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(12, 95);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Text = "Jelszó:";

            passwordTextBox.Location = new Point(130, 92);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Size = new Size(200, 21);
            passwordTextBox.TabIndex = 3;
            passwordTextBox.UseSystemPasswordChar = true;

            catalogLabel.AutoSize = true;
            catalogLabel.Location = new Point(12, 122);
            catalogLabel.Name = "catalogLabel";
            catalogLabel.Text = "Adatbázis:";

            catalogTextBox.Location = new Point(130, 119);
            catalogTextBox.Name = "catalogTextBox";
            catalogTextBox.Size = new Size(200, 21);
            catalogTextBox.TabIndex = 4;

            DataPanel.Controls.Add(serverLabel);
            DataPanel.Controls.Add(serverTextBox);
            DataPanel.Controls.Add(trustedCheckBox);
            DataPanel.Controls.Add(userLabel);
            DataPanel.Controls.Add(userTextBox);
            DataPanel.Controls.Add(passwordLabel);
            DataPanel.Controls.Add(passwordTextBox);
            DataPanel.Controls.Add(catalogLabel);
            DataPanel.Controls.Add(catalogTextBox);

            AcceptButton = OkBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, 250);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bejelentkezés";
            ShowInfoLabel = false;
            DataPanel.ResumeLayout(false);
            DataPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
