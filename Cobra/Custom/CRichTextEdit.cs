namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Formázott (RTF) szövegszerkesztő: egy RichTextBox, fölötte egy (gomb nélküli) eszköztárral,
    /// amelyet a tervezők elrejtenek. A Value az RTF szöveg (üres szövegnél null).
    /// </summary>
    public class CRichTextEdit : UserControl
    {
        private readonly RichTextBox mRichTextBox;
        private readonly ToolBar mToolbar;
        private bool mShowToolbar = true;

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
        /// Az eszköztár.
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

        /// <summary>
        /// A tervezők kikapcsolják; jobbgombos menü nincs.
        /// </summary>
        public bool ShowRightClickMenu { get; set; }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return mRichTextBox.ReadOnly; }
            set { mRichTextBox.ReadOnly = value; }
        }

        [DefaultValue(false)]
        public bool AutoWordSelection
        {
            get { return mRichTextBox.AutoWordSelection; }
            set { mRichTextBox.AutoWordSelection = value; }
        }
    }
}
