// Stand-in for LiveSwitch.TextControl.Editor, the HTML editor control that 002's
// GroupedEmailSending places; the real control is not available here. This one is a plain
// WinForms UserControl that holds the HTML document as text and shows the HTML of its body in a
// multi-line text box, where the user can read and edit it. It renders no HTML and has no tool
// strip.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LiveSwitch.TextControl
{
    public class Editor : UserControl
    {
        private static readonly Regex BodyRegex = new Regex(@"(<body[^>]*>)(.*)(</body\s*>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex TagRegex = new Regex(@"<[^>]*>", RegexOptions.Singleline);
        private static readonly Regex HeadRegex = new Regex(@"<(head|script|style)[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private TextBox textBox;
        private string mDocument = string.Empty;
        private bool mUpdating = false;
        private Color mBodyBackgroundColor = Color.White;
        private FontSize mFontSize = FontSize.Three;
        private bool mShowToolStrip = true;

        public Editor()
        {
            textBox = new TextBox();
            SuspendLayout();
            textBox.Multiline = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.AcceptsReturn = true;
            textBox.AcceptsTab = true;
            textBox.WordWrap = true;
            textBox.Dock = DockStyle.Fill;
            textBox.Name = "textBox";
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            Controls.Add(textBox);
            Name = "Editor";
            ResumeLayout(false);
            ApplyFontSize();
        }

        /// <summary>
        /// The whole HTML document. A null value (as the designer writes for an empty document)
        /// leaves the text as it is.
        /// </summary>
        public string DocumentText
        {
            get { return mDocument; }
            set
            {
                if (value == null)
                    return;
                mDocument = value;
                ShowBody();
            }
        }

        /// <summary>
        /// The whole HTML document, the same as DocumentText.
        /// </summary>
        public string Html
        {
            get { return DocumentText; }
            set { DocumentText = value; }
        }

        /// <summary>
        /// The HTML inside the document's body (the whole document when it has no body tag).
        /// Setting it replaces the body's content; a document with no body tag becomes a simple
        /// HTML document around it. Null leaves the text as it is.
        /// </summary>
        public string BodyHtml
        {
            get
            {
                Match lMatch = BodyRegex.Match(mDocument);
                return lMatch.Success ? lMatch.Groups[2].Value : mDocument;
            }
            set
            {
                if (value == null)
                    return;
                mDocument = ReplaceBody(mDocument, value);
                ShowBody();
            }
        }

        /// <summary>
        /// The body's inner HTML, the same as BodyHtml.
        /// </summary>
        public string InnerHtml
        {
            get { return BodyHtml; }
            set { BodyHtml = value; }
        }

        /// <summary>
        /// The body's text with the tags stripped and the HTML entities decoded. Setting it makes
        /// the body that text, HTML-encoded, with line breaks as &lt;br&gt;. Null leaves the text as it is.
        /// </summary>
        public string BodyText
        {
            get
            {
                string lHtml = HeadRegex.Replace(BodyHtml, string.Empty);
                lHtml = Regex.Replace(lHtml, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                return WebUtility.HtmlDecode(TagRegex.Replace(lHtml, string.Empty));
            }
            set
            {
                if (value == null)
                    return;
                BodyHtml = WebUtility.HtmlEncode(value).Replace("\r\n", "\n").Replace("\n", "<br>");
            }
        }

        /// <summary>
        /// The background colour of the document's body. The stand-in renders no HTML and only
        /// keeps it.
        /// </summary>
        public Color BodyBackgroundColor
        {
            get { return mBodyBackgroundColor; }
            set { mBodyBackgroundColor = value; }
        }

        /// <summary>
        /// The background colour of the editing area.
        /// </summary>
        public Color EditorBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }

        /// <summary>
        /// The text colour of the editing area.
        /// </summary>
        public Color EditorForeColor
        {
            get { return textBox.ForeColor; }
            set { textBox.ForeColor = value; }
        }

        /// <summary>
        /// The HTML font size of the editing area (Three is the browsers' normal size).
        /// </summary>
        public FontSize FontSize
        {
            get { return mFontSize; }
            set
            {
                mFontSize = value;
                ApplyFontSize();
            }
        }

        /// <summary>
        /// Whether the formatting tool strip shows. The stand-in has no tool strip and only keeps it.
        /// </summary>
        public bool ShowToolStrip
        {
            get { return mShowToolStrip; }
            set { mShowToolStrip = value; }
        }

        private static string ReplaceBody(string pDocument, string pBodyHtml)
        {
            Match lMatch = BodyRegex.Match(pDocument);
            if (!lMatch.Success)
                return "<html><body>" + pBodyHtml + "</body></html>";
            return pDocument.Substring(0, lMatch.Groups[2].Index) + pBodyHtml + pDocument.Substring(lMatch.Groups[3].Index);
        }

        private void ShowBody()
        {
            mUpdating = true;
            try
            {
                textBox.Text = BodyHtml;
            }
            finally
            {
                mUpdating = false;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (mUpdating)
                return;
            // What the user types becomes the body's HTML.
            mDocument = ReplaceBody(mDocument, textBox.Text);
        }

        private void ApplyFontSize()
        {
            // The browsers' points for HTML sizes 1 to 7.
            float[] lPoints = new float[] { 7.5f, 10f, 12f, 13.5f, 18f, 24f, 36f };
            int lIndex = Math.Max(1, Math.Min(7, (int)mFontSize)) - 1;
            textBox.Font = new Font(Font.FontFamily, lPoints[lIndex]);
        }
    }
}
