/*
 * A button whose Kind supplies its caption: setting Kind writes that kind's text only while the
 * button has no text, so a caption set first is kept.
 */
namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Nyomógomb, amelynek a fajtája (Kind) adja a feliratát, ha nincs saját felirata.
    /// </summary>
    public class CButton : Button
    {
        /// <summary>
        /// A gomb fajtái.
        /// </summary>
        public enum Kinds
        {
            None,
            Apply,
            Import
        }

        private Kinds mKind = Kinds.None;

        [DefaultValue(Kinds.None)]
        public Kinds Kind
        {
            get { return mKind; }
            set
            {
                mKind = value;
                // Once a kind's caption fills Text, a later Kind change leaves it: Apply then
                // Import keeps the Apply caption.
                if (string.IsNullOrEmpty(Text))
                {
                    Text = KindText(value);
                }
            }
        }

        private static string KindText(Kinds kind)
        {
            switch (kind)
            {
                case Kinds.Apply: return "Végrehajtás";
                case Kinds.Import: return "Átvétel";
            }
            // None gives empty text, so the button's Text stays empty.
            return string.Empty;
        }
    }
}
