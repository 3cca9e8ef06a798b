namespace Cobra.Conto.Admin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Login;
    using Cobra.Util;

    /// <summary>
    /// General settings of the user's profile: the navigator's font (NavigatorFont, applied and
    /// saved by the frame) and whether the navigator starts with the favourites (saved here).
    /// </summary>
    public class GeneralSettingsDialogHandler : DialogBase
    {
        private readonly Label mFontLabel;
        private readonly CheckBox mStartFavoritesCheck;
        private Font mNavigatorFont;

        public GeneralSettingsDialogHandler(bool useAdminProfile)
        {
            Text = "Általános beállítások";
            // A missing or unparsable stored font falls back to the default control font.
            mNavigatorFont = StoredFont() ?? Control.DefaultFont;
            Label caption = new Label();
            caption.Text = "A menü betűtípusa:";
            caption.SetBounds(12, 16, 130, 22);
            mFontLabel = new Label();
            mFontLabel.BorderStyle = BorderStyle.Fixed3D;
            mFontLabel.SetBounds(146, 14, 200, 24);
            Button fontBtn = new Button();
            fontBtn.Text = "...";
            fontBtn.SetBounds(352, 14, 30, 24);
            fontBtn.Click += new EventHandler(FontBtn_Click);
            mStartFavoritesCheck = new CheckBox();
            mStartFavoritesCheck.Text = "Indításkor a kedvencek látszanak";
            mStartFavoritesCheck.SetBounds(12, 48, 330, 22);
            mStartFavoritesCheck.Checked = ContoUser.StartFavorites;
            DataPanel.Controls.AddRange(new Control[] { caption, mFontLabel, fontBtn, mStartFavoritesCheck });
            LoginDialog.SetDialogLayout(this, 400, 90);
            ShowFont();
        }

        /// <summary>The chosen font of the navigator.</summary>
        public Font NavigatorFont
        {
            get { return mNavigatorFont; }
        }

        /// <summary>
        /// Only the favourites flag counts here. The frame reads the font through NavigatorFont
        /// itself.
        /// </summary>
        protected override bool HasChanges()
        {
            return mStartFavoritesCheck.Checked != ContoUser.StartFavorites;
        }

        protected override void AcceptChanges()
        {
            ContoUser.StartFavorites = mStartFavoritesCheck.Checked;
            // The flag is set first because SaveUserProfile writes the profile as it stands.
            ContoUser.SaveUserProfile();
        }

        private static Font StoredFont()
        {
            try
            {
                // Any exception while parsing the stored text yields null rather than failing the
                // dialog.
                return string.IsNullOrEmpty(ContoUser.MenuTreeFont) ? null : FontUtils.ConvertFromString(ContoUser.MenuTreeFont);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void ShowFont()
        {
            // Example: "Tahoma, 8.25 pt".
            mFontLabel.Text = string.Format("{0}, {1} pt", mNavigatorFont.Name, mNavigatorFont.SizeInPoints);
        }

        private void FontBtn_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = mNavigatorFont;
                // The dialog only offers sizes from 8 to 16 points.
                dialog.MinSize = 8;
                dialog.MaxSize = 16;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The font is kept only on OK. Cancel leaves the previous choice.
                    mNavigatorFont = dialog.Font;
                    ShowFont();
                }
            }
        }
    }
}
