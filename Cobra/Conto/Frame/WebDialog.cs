namespace Cobra.Conto.Frame
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>
    /// The inner web browser: an address line and the page. Where no browser control can be made
    /// (no engine installed), the window says so and the address can be opened outside.
    /// </summary>
    public class WebDialog : ViewerBase
    {
        /// <summary>The page opened at start.</summary>
        public static string HomeUrl = "http://www.product.example";

        private readonly TextBox mAddressText;
        private WebBrowser mBrowser;

        public WebDialog()
        {
            Text = "Web böngésző";
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Panel addressPanel = new Panel();
            addressPanel.Dock = DockStyle.Top;
            addressPanel.Height = 26;
            addressPanel.Padding = new Padding(3);
            mAddressText = new TextBox();
            mAddressText.Dock = DockStyle.Fill;
            mAddressText.Text = HomeUrl;
            mAddressText.KeyDown += new KeyEventHandler(AddressText_KeyDown);
            Button goBtn = new Button();
            goBtn.Text = "Ugrás";
            goBtn.Width = 80;
            goBtn.Dock = DockStyle.Right;
            goBtn.Click += new EventHandler(GoBtn_Click);
            Button outerBtn = new Button();
            outerBtn.Text = "Külső böngésző";
            outerBtn.Width = 110;
            outerBtn.Dock = DockStyle.Right;
            outerBtn.Click += new EventHandler(OuterBtn_Click);
            addressPanel.Controls.AddRange(new Control[] { mAddressText, goBtn, outerBtn });
            Control page;
            try
            {
                mBrowser = new WebBrowser();
                mBrowser.ScriptErrorsSuppressed = true;
                page = mBrowser;
            }
            catch (Exception exception)
            {
                mBrowser = null;
                Label label = new Label();
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Text = "A beépített böngésző nem érhető el ezen a gépen (" + exception.Message + ").";
                page = label;
            }
            page.Dock = DockStyle.Fill;
            DataPanel.Controls.Add(page);
            DataPanel.Controls.Add(addressPanel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Navigate();
        }

        private void Navigate()
        {
            if (mBrowser == null)
                return;
            try
            {
                mBrowser.Navigate(mAddressText.Text);
            }
            catch (Exception exception)
            {
                CMessageBox.Warning(this, "Az oldal nem nyitható meg.", exception.Message);
            }
        }

        private void AddressText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Navigate();
        }

        private void GoBtn_Click(object sender, EventArgs e)
        {
            Navigate();
        }

        private void OuterBtn_Click(object sender, EventArgs e)
        {
            Cobra.Util.BaseUtils.StartBrowser(this, mAddressText.Text, true);
        }
    }
}
