namespace Cobra.Base
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A small window that tells the user a long operation is running on the UI thread: Start
    /// shows it, Line changes its text line, Stop closes it.
    /// </summary>
    public class WaitBox
    {
        private Form mForm;
        private Label mLineLabel;
        private string mLine = string.Empty;

        /// <summary>The text line under the caption; shown at once while the box is open.</summary>
        public string Line
        {
            get { return mLine; }
            set
            {
                mLine = value ?? string.Empty;
                if (mLineLabel != null)
                {
                    mLineLabel.Text = mLine;
                    mLineLabel.Refresh();
                }
            }
        }

        public void Start(string caption)
        {
            Start(caption, true);
        }

        /// <summary>Shows the box with the caption; topMost keeps it above the other windows.</summary>
        public void Start(string caption, bool topMost)
        {
            Stop();
            mForm = new Form();
            mForm.Text = caption;
            mForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            mForm.ControlBox = false;
            mForm.ShowInTaskbar = false;
            mForm.StartPosition = FormStartPosition.CenterScreen;
            mForm.TopMost = topMost;
            mForm.ClientSize = new Size(320, 70);
            mLineLabel = new Label();
            mLineLabel.Dock = DockStyle.Fill;
            mLineLabel.TextAlign = ContentAlignment.MiddleCenter;
            mLineLabel.Text = mLine;
            mForm.Controls.Add(mLineLabel);
            mForm.Show();
            mForm.Refresh();
        }

        public void Stop()
        {
            if (mForm != null)
            {
                mForm.Close();
                mForm.Dispose();
                mForm = null;
                mLineLabel = null;
            }
        }
    }
}
