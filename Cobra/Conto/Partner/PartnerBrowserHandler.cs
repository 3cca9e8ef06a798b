namespace Cobra.Conto.Partner
{
    /// <summary>Opens the partner browser (not modal).</summary>
    public class PartnerBrowserHandler
    {
        /// <summary>The kind of partners the browser is opened for (PartnerDialog.ScreenTypes); new partners get it.</summary>
        public int PartnerDialogType { get; set; }

        public void Show()
        {
            PartnerBrowser browser = new PartnerBrowser((PartnerDialog.ScreenTypes)PartnerDialogType);
            browser.SafeShow();
        }
    }
}
