/*
 * Shows a modal dialog that asks for a user name and a password. GetLogin returns the trimmed name
 * and the password only after OK, and keeps the name in a static field so the next dialog in the
 * process starts with it filled in and puts the focus on the password. AddField and
 * SetDialogLayout are static helpers that lay out the labelled rows and the fixed frame, and other
 * dialogs of the assembly can use them too.
 */
namespace Cobra.Conto.Login
{
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>Asks for the user name and password of the login (ContoUser.Login checks them).</summary>
    public class LoginDialog : DialogBase
    {
        /// <summary>
        /// Shared by every instance for the life of the process; it is set only after OK, so
        /// cancelling keeps the earlier name.
        /// </summary>
        private static string mLastName = string.Empty;
        private readonly TextBox mNameText;
        private readonly TextBox mPasswordText;

        public LoginDialog()
        {
            Text = "Bejelentkezés";
            InfoText = "Felhasználónév és jelszó";
            mNameText = AddField(DataPanel, "Felhasználónév:", 0, false);
            mPasswordText = AddField(DataPanel, "Jelszó:", 1, true);
            mNameText.Text = mLastName;
            SetDialogLayout(this, 360, 120);
            AcceptButton = OkBtn;
        }

        /// <summary>Shows the dialog; false when the user cancelled it.</summary>
        public static bool GetLogin(IWin32Window owner, out string userName, out string password)
        {
            using (LoginDialog dialog = new LoginDialog())
            {
                bool ok = dialog.ShowDialog(owner) == DialogResult.OK;
                // The name is trimmed but the password is not, so leading or trailing spaces stay
                // part of the password.
                userName = ok ? dialog.mNameText.Text.Trim() : string.Empty;
                password = ok ? dialog.mPasswordText.Text : string.Empty;
                if (ok)
                    mLastName = userName;
                return ok;
            }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            // When a remembered name was filled in, the password box gets the focus; otherwise the
            // default focus is kept.
            if (mNameText.Text.Length > 0)
                mPasswordText.Select();
        }

        /// <summary>Adds a label and a text box as the row-th line of the panel.</summary>
        internal static TextBox AddField(Panel panel, string caption, int row, bool password)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            // Rows are 30 pixels apart from y=14, so row 0 is at 14 and row 1 at 44; the 130-wide
            // label ends at x=142, just before the box at 146.
            label.SetBounds(12, 14 + row * 30, 130, 22);
            TextBox text = new TextBox();
            text.SetBounds(146, 14 + row * 30, 190, 22);
            text.UseSystemPasswordChar = password;
            panel.Controls.Add(label);
            panel.Controls.Add(text);
            return text;
        }

        /// <summary>Fixed dialog frame around a data panel of the given size.</summary>
        internal static void SetDialogLayout(Form form, int width, int dataHeight)
        {
            // For the login dialog, a data height of 120 gives a client area of 360 by 214 (120 +
            // 55 + 39).
            form.ClientSize = new Size(width, dataHeight + 55 + 39);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
