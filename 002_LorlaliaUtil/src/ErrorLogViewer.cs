/*
 * Shows the program's error log read-only in a monospaced text box that fills the viewer. SafeLoad
 * reads the whole file each time it runs and scrolls to the end of the text; if there is no file,
 * it shows a message instead.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;

namespace Lorlalia.Util
{
    /// <summary>
    /// Hibanapló megjelenítése: a program hibanapló fájlja (CApplicationContext.LogFileName)
    /// csak olvasható szövegként.
    /// </summary>
    public class ErrorLogViewer : ViewerBase
    {
        private readonly TextBox logTextBox;

        public ErrorLogViewer()
        {
            logTextBox = new TextBox();
            logTextBox.Name = "logTextBox";
            logTextBox.Multiline = true;
            logTextBox.ReadOnly = true;
            logTextBox.BackColor = SystemColors.Window;
            logTextBox.ScrollBars = ScrollBars.Both;
            logTextBox.WordWrap = false;
            logTextBox.Dock = DockStyle.Fill;
            logTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            DataPanel.Controls.Add(logTextBox);
            Text = "Hibanapló";
            ShowInfoLabel = false;
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void SafeLoad()
        {
            string fileName = CApplicationContext.LogFileName;
            // A missing log file is shown as an empty log rather than raised as an error.
            if (!File.Exists(fileName))
            {
                logTextBox.Text = "A hibanapló üres.";
                return;
            }
            // The program may still be appending to the log, so it is opened for shared access.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                logTextBox.Text = reader.ReadToEnd();
            // Putting the caret after the last character and scrolling to it brings the end of the
            // log, where new entries are appended, into view.
            logTextBox.Select(logTextBox.TextLength, 0);
            logTextBox.ScrollToCaret();
        }
    }
}
