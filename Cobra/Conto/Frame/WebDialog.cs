namespace Cobra.Conto.Frame
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>
    /// The inner web browser: the product's page in a browser control.
    /// </summary>
    public class WebDialog : ViewerBase
    {
        /// <summary>The page opened at start.</summary>
        private const string HomeUrl = "http://www.product.example";

        private readonly WebBrowser mBrowser;

        public WebDialog()
        {
            Text = "Web böngésző";
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            mBrowser = new WebBrowser();
            mBrowser.ScriptErrorsSuppressed = true;
            mBrowser.Dock = DockStyle.Fill;
            DataPanel.Controls.Add(mBrowser);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            mBrowser.Navigate(HomeUrl);
        }
    }
}
