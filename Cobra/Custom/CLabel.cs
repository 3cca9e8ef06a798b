/*
 * Draws a label that, when LinkStyle is on, paints its own text underlined in blue, or gray when
 * disabled, under a hand cursor; otherwise the stock Label painting is used.
 */
namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Címke; LinkStyle esetén hivatkozásként (aláhúzva, kéz kurzorral) jelenik meg, és a kattintás
    /// (Click) a hozzá tartozó műveletet indítja.
    /// </summary>
    public class CLabel : Label
    {
        private bool mLinkStyle;

        [DefaultValue(false)]
        public bool LinkStyle
        {
            get { return mLinkStyle; }
            set
            {
                mLinkStyle = value;
                Cursor = value ? Cursors.Hand : Cursors.Default;
                // Forces a repaint so OnPaint switches between the two drawing paths at once.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!mLinkStyle)
            {
                base.OnPaint(e);
                return;
            }
            // The underlined font is built from the current font and disposed after drawing;
            // WordBreak lets long text wrap within the client area.
            using (Font lFont = new Font(Font, Font.Style | FontStyle.Underline))
            {
                TextRenderer.DrawText(e.Graphics, Text, lFont, ClientRectangle, Enabled ? Color.Blue : SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
