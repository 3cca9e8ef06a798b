/*
 * Builds a small fixed-size modal dialog on the fly with a prompt, a text box and two buttons; the
 * caller's value is overwritten only when the user confirms with OK, so cancelling leaves it
 * untouched.
 */
namespace Cobra.Base
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Asks the user for one line of text.</summary>
    public static class CInputBox
    {
        /// <summary>Shows the prompt with value in the text box; on OK value holds the text entered.</summary>
        public static DialogResult Show(string caption, string prompt, ref string value)
        {
            // The using block disposes the form and its controls once the dialog returns, which is
            // why the text is read inside it.
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(320, 100);
                Label label = new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true };
                // A null value shows an empty box rather than failing.
                TextBox textBox = new TextBox { Text = value ?? string.Empty, Location = new Point(10, 30), Width = 300 };
                // A button with a DialogResult closes the modal form on click, so no click handler
                // is needed.
                Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 65), Size = new Size(75, 25) };
                Button cancelButton = new Button { Text = "Mégsem", DialogResult = DialogResult.Cancel, Location = new Point(235, 65), Size = new Size(75, 25) };
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                // Enter triggers OK and Esc triggers the cancel button; closing by the title bar
                // also returns Cancel.
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                    value = textBox.Text;
                return result;
            }
        }
    }
}
