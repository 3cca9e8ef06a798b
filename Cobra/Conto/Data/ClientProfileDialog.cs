/*
 * Lets the user choose the interface language from a fixed list. SafeLoad takes the current
 * language id from ClientProfile, or from UserConfig when that is empty, and selects the matching
 * combo entry. HasChanges compares the selected entry's id with that loaded id. AcceptChanges
 * writes the chosen id to UserConfig and ClientProfile, and shows a notice only when the language
 * actually changed.
 */
namespace Cobra.Conto.Data
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Config;
    using Cobra.Custom;
    using Cobra.Profile;

    /// <summary>
    /// The client's profile: the language of the user interface (Cobra.Profile.ClientProfile).
    /// OK saves it in the user's settings (UserConfig.Language); it applies from the next start.
    /// </summary>
    public class ClientProfileDialog : DialogBase
    {
        /// <summary>
        /// Each row holds a culture id and its display name. The combo's item index equals the row
        /// index, which HasChanges and AcceptChanges rely on.
        /// </summary>
        private static readonly string[,] Languages =
        {
            { "hu-HU", "magyar" }, { "en-US", "English" }, { "en-GB", "English (United Kingdom)" }, { "de-DE", "Deutsch" }
        };

        private readonly CComboBox mLanguageCombo;
        private string mLanguageId;

        public ClientProfileDialog()
        {
            Text = "Kliens profil";
            ClientSize = new Size(380, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            CLabel label = new CLabel();
            label.Text = "Felület nyelve:";
            label.Location = new Point(12, 18);
            label.AutoSize = true;
            mLanguageCombo = new CComboBox();
            mLanguageCombo.Name = "languageCombo";
            mLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mLanguageCombo.Location = new Point(120, 14);
            mLanguageCombo.Width = 230;
            for (int i = 0; i < Languages.GetLength(0); i++)
                mLanguageCombo.Items.Add(Languages[i, 1]);
            DataPanel.Controls.Add(label);
            DataPanel.Controls.Add(mLanguageCombo);
        }

        protected override void SafeLoad()
        {
            // The ClientProfile value wins; UserConfig.Language is used only when ClientProfile's
            // id is null or empty.
            mLanguageId = string.IsNullOrEmpty(ClientProfile.UILanguageId) ? UserConfig.Language : ClientProfile.UILanguageId;
            // An id that is not in the list gives -1, and Math.Max turns that into 0, the first
            // entry (hu-HU). HasChanges then compares "hu-HU" with the unknown id and reports a
            // change, so OK saves hu-HU.
            mLanguageCombo.SelectedIndex = Math.Max(0, IndexOf(mLanguageId));
        }

        protected override bool HasChanges()
        {
            // This uses an exact, case-sensitive comparison, unlike IndexOf. An id loaded as
            // "HU-hu" selects hu-HU but still counts as a change.
            return mLanguageCombo.SelectedIndex >= 0 && Languages[mLanguageCombo.SelectedIndex, 0] != mLanguageId;
        }

        protected override void AcceptChanges()
        {
            int index = mLanguageCombo.SelectedIndex;
            if (index < 0)
                return;
            // Both stores get the same id, and ClientProfile also gets the display name.
            UserConfig.Language = Languages[index, 0];
            ClientProfile.UILanguageId = Languages[index, 0];
            ClientProfile.UILanguageName = Languages[index, 1];
            if (Languages[index, 0] != mLanguageId)
                CMessageBox.Success(this, "A nyelv a program következő indításától érvényes.");
        }

        private static int IndexOf(string languageId)
        {
            // The match ignores case, so "EN-us" finds index 1.
            for (int i = 0; i < Languages.GetLength(0); i++)
                if (string.Equals(Languages[i, 0], languageId, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }
    }
}
