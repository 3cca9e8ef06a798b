/*
 * Raises selection commands from a split button. The button face and the first menu item both
 * raise SelectAll, and the other two items raise DeselectAll and InvertSelection. The events carry
 * no sender or arguments.
 */
namespace Cobra.Custom
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Kijelölő eszköztárgomb: a gomb maga mindent kijelöl, a lenyíló részében a kijelölés
    /// megszüntetése és megfordítása is választható.
    /// </summary>
    public class SelectAllToolButton : ToolStripSplitButton
    {
        public event Action SelectAll;
        public event Action DeselectAll;
        public event Action InvertSelection;

        public SelectAllToolButton()
        {
            Text = "Mindet kijelöli";
            ToolTipText = "Kijelölés";
            Image = ToolImages.SelectAll();
            DropDownItems.Add(new ToolStripMenuItem("Mindet kijelöli", null, new EventHandler(SelectAllItem_Click)));
            DropDownItems.Add(new ToolStripMenuItem("Kijelölés megszüntetése", null, new EventHandler(DeselectAllItem_Click)));
            DropDownItems.Add(new ToolStripMenuItem("Kijelölés megfordítása", null, new EventHandler(InvertSelectionItem_Click)));
        }

        protected override void OnButtonClick(EventArgs e)
        {
            // The base call comes first, so the split button's own ButtonClick subscribers run
            // before SelectAll.
            base.OnButtonClick(e);
            Raise(SelectAll);
        }

        private void SelectAllItem_Click(object sender, EventArgs e)
        {
            Raise(SelectAll);
        }

        private void DeselectAllItem_Click(object sender, EventArgs e)
        {
            Raise(DeselectAll);
        }

        private void InvertSelectionItem_Click(object sender, EventArgs e)
        {
            Raise(InvertSelection);
        }

        /// <summary>
        /// The event's delegate arrives as a parameter, so an event with no subscribers (null) is
        /// skipped, and the check and the call use the same delegate.
        /// </summary>
        private static void Raise(Action action)
        {
            if (action != null)
            {
                action();
            }
        }
    }
}
