/*
 * Lays out a record browser and reports how editing or deleting a record ended. The constructor
 * builds the panels and the two-button bar through BaseForm's NewPanel, NewButton and
 * BuildFunctionPanel, and OnLoad then decides from Modal whether the select button shows. The
 * select and close buttons end a modal browser by setting DialogResult and a modeless one by
 * calling Close. ShowRecDetailResult and ShowRecDeleteResult first pass the result to
 * ShowConflict, which shows a warning when another user got in the way; any other result becomes
 * the banner's InfoText.
 */
namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the record browsers. MainPanel holds SelectPanel (top), DataPanel (the grid),
    /// FilterPanel (under the grid) and FunctionPanel (bottom) with FunctionSeparatorPanel and
    /// ButtonsPanel holding OkBtn and the close button. OkBtn (select the current record and close
    /// with OK) is visible only when the browser is shown modally, i.e. opened for choosing a
    /// record.
    /// </summary>
    public class BrowserBase : BaseForm
    {
        private const string MsgConfirmDelete = "Biztosan törli a kijelölt tételt?";
        private const string MsgDeletedByOtherUser = "A tételt időközben egy másik felhasználó törölte.";
        private const string MsgChangedByOtherUser = "A tételt időközben egy másik felhasználó módosította. A lista frissült, próbálja újra.";
        private const string MsgEnteredByOtherUser = "A tételt egy másik felhasználó szerkeszti, a művelet megszakadt.";

        protected Panel FunctionPanel;
        protected Panel DataPanel;
        protected Panel ButtonsPanel;
        protected Panel FunctionSeparatorPanel;
        protected Panel FilterPanel;
        protected Panel SelectPanel;
        protected Button OkBtn;
        private readonly Button mCloseBtn;

        public BrowserBase()
        {
            SelectPanel = NewPanel("SelectPanel", DockStyle.Top, new Size(300, 1));
            DataPanel = NewPanel("DataPanel", DockStyle.Fill, new Size(300, 204));
            FilterPanel = NewPanel("FilterPanel", DockStyle.Bottom, new Size(300, 1));
            FunctionPanel = NewPanel("FunctionPanel", DockStyle.Bottom, new Size(300, 39));
            FunctionSeparatorPanel = NewPanel("FunctionSeparatorPanel", DockStyle.Top, new Size(300, 1));
            // The width is reset by BuildFunctionPanel to buttons × 94 − 1, which for these two
            // buttons gives the same 187.
            ButtonsPanel = NewPanel("ButtonsPanel", DockStyle.Right, new Size(187, 38));
            // Index 0 puts the button at x = 6 and index 1 at x = 6 + 94 = 100.
            OkBtn = NewButton("OkBtn", "Kiválaszt", 0);
            mCloseBtn = NewButton("CloseBtn", "Bezár", 1);
            OkBtn.Click += new EventHandler(OkBtn_Click);
            mCloseBtn.Click += new EventHandler(CloseBtn_Click);
            SuspendLayout();
            BuildFunctionPanel(FunctionPanel, FunctionSeparatorPanel, ButtonsPanel, OkBtn, mCloseBtn);
            // WinForms docks controls in reverse order of adding, so the Fill panel added first is
            // docked last and gets the space the Top and Bottom panels leave; FunctionPanel, added
            // last, takes the very bottom, with FilterPanel above it.
            MainPanel.Controls.Add(DataPanel);
            MainPanel.Controls.Add(FilterPanel);
            MainPanel.Controls.Add(SelectPanel);
            MainPanel.Controls.Add(FunctionPanel);
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // ShowDialog marks the form modal before it loads, so Modal is already known here.
            OkBtn.Visible = Modal;
            base.OnLoad(e);
        }

        /// <summary>Chooses the current record: closes the browser with DialogResult.OK.</summary>
        protected void OkBtn_Click(object sender, EventArgs e)
        {
            // For a modal browser, setting DialogResult alone ends ShowDialog with OK; a modeless
            // one has to close itself, and its DialogResult stays OK.
            DialogResult = DialogResult.OK;
            if (!Modal)
                Close();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Cancel ends ShowDialog; nothing else is needed.
            if (Modal)
                DialogResult = DialogResult.Cancel;
            else
                Close();
        }

        /// <summary>Asks whether the record described by info may be deleted.</summary>
        protected bool ConfirmRecDelete(string info)
        {
            // With null or empty info only the question is asked; otherwise a blank line separates
            // it from the record's description.
            string text = string.IsNullOrEmpty(info) ? MsgConfirmDelete : MsgConfirmDelete + Environment.NewLine + Environment.NewLine + info;
            // Button2 as default makes Enter answer No, so a hasty key press keeps the record.
            return CMessageBox.Show(this, text, CMessageBox.CapConfirmation, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>Reports the outcome of editing a record: conflicts with other users as a warning, the rest in the banner.</summary>
        protected void ShowRecDetailResult(RecResults result)
        {
            // A conflict gets only the warning; the banner keeps its old text.
            if (!ShowConflict(result))
                InfoText = ResultText(result);
        }

        /// <summary>Reports the outcome of deleting the record described by info.</summary>
        protected void ShowRecDeleteResult(RecResults result, string info)
        {
            if (ShowConflict(result))
                return;
            switch (result)
            {
                // These results count as a successful delete, DeletedByUser among them.
                case RecResults.Ok:
                case RecResults.Success:
                case RecResults.Refresh:
                case RecResults.Changes:
                case RecResults.SavedOk:
                case RecResults.DeletedByUser:
                    InfoText = "Törölve: " + info;
                    break;
                default:
                    InfoText = "Nem törölve: " + info;
                    break;
            }
        }

        private bool ShowConflict(RecResults result)
        {
            string message;
            // Only these three results count as conflicts; any other gives false and is left to
            // the caller.
            switch (result)
            {
                case RecResults.DeletedByOtherUser: message = MsgDeletedByOtherUser; break;
                case RecResults.ChangedByOtherUser: message = MsgChangedByOtherUser; break;
                case RecResults.EnteredByOtherUser: message = MsgEnteredByOtherUser; break;
                default: return false;
            }
            CMessageBox.Warning(this, message);
            return true;
        }

        private static string ResultText(RecResults result)
        {
            switch (result)
            {
                case RecResults.Ok:
                case RecResults.Success:
                case RecResults.Refresh:
                case RecResults.Changes:
                case RecResults.SavedOk:
                    return "Mentve";
                case RecResults.Failed:
                    return "Sikertelen művelet";
                case RecResults.Abort:
                    return "Megszakítva";
                // Every result not listed above, DeletedByUser included, reads as no change.
                default:
                    return "Nincs változás";
            }
        }
    }
}
