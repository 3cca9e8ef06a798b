namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Formázott (RTF) szövegszerkesztő: egy RichTextBox, fölötte egy formázó eszköztárral (félkövér,
    /// dőlt, aláhúzott) és jobbgombos menüvel (kivágás, másolás, beillesztés, mindent kijelöl).
    /// A Value az RTF szöveg (üres szövegnél null).
    /// </summary>
    public class CRichTextEdit : UserControl
    {
        private readonly RichTextBox mRichTextBox;
        private readonly ToolBar mToolbar;
        private readonly ToolBarButton mBoldBtn;
        private readonly ToolBarButton mItalicBtn;
        private readonly ToolBarButton mUnderlineBtn;
        private readonly ContextMenuStrip mContextMenu;
        private bool mShowToolbar = true;
        private bool mShowRightClickMenu = true;

        public CRichTextEdit()
        {
            mRichTextBox = new RichTextBox();
            mRichTextBox.Name = "richTextBox";
            mRichTextBox.BorderStyle = BorderStyle.None;
            mRichTextBox.Dock = DockStyle.Fill;

            mToolbar = new ToolBar();
            mToolbar.Name = "toolBar";
            mToolbar.Appearance = ToolBarAppearance.Flat;
            mToolbar.Divider = false;
            mToolbar.ShowToolTips = true;
            mToolbar.Dock = DockStyle.Top;
            mBoldBtn = CreateToolbarButton("F", "Félkövér");
            mItalicBtn = CreateToolbarButton("D", "Dőlt");
            mUnderlineBtn = CreateToolbarButton("A", "Aláhúzott");
            mToolbar.Buttons.AddRange(new ToolBarButton[] { mBoldBtn, mItalicBtn, mUnderlineBtn });
            mToolbar.ButtonClick += new ToolBarButtonClickEventHandler(Toolbar_ButtonClick);

            mContextMenu = new ContextMenuStrip();
            mContextMenu.Items.Add("Kivágás", null, delegate { mRichTextBox.Cut(); });
            mContextMenu.Items.Add("Másolás", null, delegate { mRichTextBox.Copy(); });
            mContextMenu.Items.Add("Beillesztés", null, delegate { mRichTextBox.Paste(); });
            mContextMenu.Items.Add(new ToolStripSeparator());
            mContextMenu.Items.Add("Mindent kijelöl", null, delegate { mRichTextBox.SelectAll(); });
            mContextMenu.Opening += new CancelEventHandler(ContextMenu_Opening);
            mRichTextBox.ContextMenuStrip = mContextMenu;

            Controls.Add(mRichTextBox);
            Controls.Add(mToolbar);
        }

        /// <summary>
        /// A szerkesztő szövegdoboza.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RichTextBox RichTextBox
        {
            get { return mRichTextBox; }
        }

        /// <summary>
        /// A formázó eszköztár.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolBar Toolbar
        {
            get { return mToolbar; }
        }

        /// <summary>
        /// A szöveg RTF alakban.
        /// </summary>
        public string RtfText
        {
            get { return mRichTextBox.Rtf; }
            set { mRichTextBox.Rtf = value; }
        }

        /// <summary>
        /// A szöveg RTF alakban, üres szövegnél null. Beállításkor RTF vagy sima szöveg (string,
        /// byte[]) is megadható; a null és a DBNull törli a szöveget.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return (mRichTextBox.TextLength == 0) ? null : mRichTextBox.Rtf; }
            set
            {
                string lText = null;
                if (value is byte[])
                {
                    lText = Encoding.Default.GetString((byte[])value);
                }
                else if (value != null && value != DBNull.Value)
                {
                    lText = value.ToString();
                }
                if (string.IsNullOrEmpty(lText))
                {
                    mRichTextBox.Clear();
                }
                else if (lText.StartsWith(@"{\rtf", StringComparison.Ordinal))
                {
                    mRichTextBox.Rtf = lText;
                }
                else
                {
                    mRichTextBox.Text = lText;
                }
            }
        }

        [DefaultValue(true)]
        public bool ShowToolbar
        {
            get { return mShowToolbar; }
            set
            {
                mShowToolbar = value;
                mToolbar.Visible = value;
            }
        }

        [DefaultValue(true)]
        public bool ShowRightClickMenu
        {
            get { return mShowRightClickMenu; }
            set { mShowRightClickMenu = value; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return mRichTextBox.ReadOnly; }
            set
            {
                mRichTextBox.ReadOnly = value;
                mToolbar.Enabled = !value;
            }
        }

        [DefaultValue(false)]
        public bool AutoWordSelection
        {
            get { return mRichTextBox.AutoWordSelection; }
            set { mRichTextBox.AutoWordSelection = value; }
        }

        private static ToolBarButton CreateToolbarButton(string text, string toolTip)
        {
            ToolBarButton lButton = new ToolBarButton(text);
            lButton.Style = ToolBarButtonStyle.ToggleButton;
            lButton.ToolTipText = toolTip;
            return lButton;
        }

        private void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            FontStyle lStyle = FontStyle.Regular;
            if (e.Button == mBoldBtn) lStyle = FontStyle.Bold;
            else if (e.Button == mItalicBtn) lStyle = FontStyle.Italic;
            else if (e.Button == mUnderlineBtn) lStyle = FontStyle.Underline;
            Font lFont = mRichTextBox.SelectionFont ?? mRichTextBox.Font;
            mRichTextBox.SelectionFont = new Font(lFont, e.Button.Pushed ? (lFont.Style | lStyle) : (lFont.Style & ~lStyle));
            mRichTextBox.Focus();
        }

        private void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (!mShowRightClickMenu)
            {
                e.Cancel = true;
                return;
            }
            mContextMenu.Items[0].Enabled = !mRichTextBox.ReadOnly;
            mContextMenu.Items[2].Enabled = !mRichTextBox.ReadOnly;
        }
    }
}
