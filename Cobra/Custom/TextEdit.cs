/*
 * A text box on top of EditBase that keeps empty text as null, draws a gray hint over the empty,
 * unfocused box and offers a lookup action. The first EditLookup subscriber creates a borderless
 * "..." button inside the box, which is then shown or hidden as subscribers come and go. The
 * button and F4 both call the subscribers, except when the box is read-only. Focus changes repaint
 * the hint, and resizing places the button.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Szöveges szerkesztőmező. Üres szövegnél az értéke null. Ha van EditLookup feliratkozó, a mező
    /// jobb szélén egy "..." gomb jelenik meg, amely az EditLookup eseményt váltja ki.
    /// </summary>
    public class TextEdit : EditBase
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// Never null, because the GrayText setter turns null into empty; this lets the paint code
        /// read its Length.
        /// </summary>
        private string mGrayText = string.Empty;
        private Button mLookupButton;
        /// <summary>
        /// The backing delegate of the EditLookup event; whether it is null decides whether the
        /// button is visible.
        /// </summary>
        private EventHandler mEditLookup;

        /// <summary>
        /// A keresőgomb (...) megnyomása.
        /// </summary>
        public event EventHandler EditLookup
        {
            add
            {
                mEditLookup += value;
                UpdateLookupButton();
            }
            remove
            {
                mEditLookup -= value;
                UpdateLookupButton();
            }
        }

        /// <summary>
        /// Az üres mezőben szürkén megjelenő útmutató szöveg.
        /// </summary>
        [DefaultValue("")]
        public string GrayText
        {
            get { return mGrayText; }
            set
            {
                mGrayText = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override object ConvertValue(object value)
        {
            // EditBase only passes values other than null and DBNull here. Any such value is
            // stored as its ToString text, with empty text stored as null.
            string lText = value.ToString();
            return (lText.Length == 0) ? null : lText;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // F4 a keresőgombbal egyenértékű.
            if (e.KeyCode == Keys.F4 && mEditLookup != null && !ReadOnly)
            {
                e.Handled = true;
                mEditLookup(this, EventArgs.Empty);
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The hint is drawn only while unfocused, so each focus change repaints to show or
            // hide it.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The hint is drawn on top after the base has painted, and only when the box is empty
            // and unfocused. The visible button's width is left out so that the hint does not run
            // under it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && mGrayText.Length > 0 && TextLength == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle lBounds = ClientRectangle;
                    if (mLookupButton != null && mLookupButton.Visible)
                    {
                        lBounds.Width -= mLookupButton.Width;
                    }
                    TextRenderer.DrawText(g, mGrayText, Font, lBounds, SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceLookupButton();
        }

        private void UpdateLookupButton()
        {
            if (mEditLookup != null && mLookupButton == null)
            {
                mLookupButton = new Button();
                mLookupButton.Image = ToolImages.Lookup();
                mLookupButton.AccessibleName = "...";
                mLookupButton.TabStop = false;
                mLookupButton.Cursor = Cursors.Default;
                mLookupButton.FlatStyle = FlatStyle.Flat;
                mLookupButton.FlatAppearance.BorderSize = 0;
                mLookupButton.BackColor = SystemColors.Control;
                mLookupButton.Padding = Padding.Empty;
                mLookupButton.Click += new EventHandler(LookupButton_Click);
                Controls.Add(mLookupButton);
                PlaceLookupButton();
            }
            if (mLookupButton != null)
            {
                mLookupButton.Visible = (mEditLookup != null);
            }
        }

        private void PlaceLookupButton()
        {
            if (mLookupButton == null)
            {
                return;
            }
            int lHeight = ClientSize.Height;
            // The button is as tall as the client area and 4 pixels wider than that height, placed
            // at the right edge; a 120x20 client area gives bounds (96, 0, 24, 20).
            mLookupButton.Bounds = new Rectangle(ClientSize.Width - lHeight - 4, 0, lHeight + 4, lHeight);
        }

        private void LookupButton_Click(object sender, EventArgs e)
        {
            if (mEditLookup != null && Enabled && !ReadOnly)
            {
                mEditLookup(this, EventArgs.Empty);
            }
        }
    }
}
