/*
 * Shows two password fields and accepts the dialog only when both hold the same text. GetPassword
 * wraps showing the dialog and reading the result into one call, returning the typed password
 * through an out parameter.
 */
namespace Cobra.Conto.Frame
{
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Login;

    /// <summary>Asks for a new password twice (ContoUser / AdminUser.SetPassword stores it).</summary>
    public class PasswordDialog : DialogBase
    {
        private readonly TextBox mPasswordText;
        private readonly TextBox mRepeatText;

        public PasswordDialog()
        {
            Text = "Jelszó módosítása";
            InfoText = "Új jelszó megadása";
            mPasswordText = LoginDialog.AddField(DataPanel, "Új jelszó:", 0, true);
            mRepeatText = LoginDialog.AddField(DataPanel, "Új jelszó ismét:", 1, true);
            LoginDialog.SetDialogLayout(this, 360, 120);
            AcceptButton = OkBtn;
        }

        /// <summary>Shows the dialog; false when the user cancelled it.</summary>
        public static bool GetPassword(IWin32Window owner, out string password)
        {
            using (PasswordDialog dialog = new PasswordDialog())
            {
                bool ok = dialog.ShowDialog(owner) == DialogResult.OK;
                // The text is read before the using block disposes the dialog; on cancel the out
                // value is empty, never null.
                password = ok ? dialog.mPasswordText.Text : string.Empty;
                return ok;
            }
        }

        /// <summary>
        /// A mismatch is reported by throwing InvalidValueException; two equal texts pass, two
        /// empty ones included.
        /// </summary>
        protected override void OnValidate()
        {
            if (mPasswordText.Text != mRepeatText.Text)
                throw new InvalidValueException("A két jelszó nem egyezik.");
        }
    }
}
