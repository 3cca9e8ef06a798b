namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the edit dialogs. MainPanel holds DataPanel (the dialog's fields) and
    /// FunctionPanel (bottom) with FunctionSeparatorPanel and ButtonsPanel holding OkBtn and
    /// CancelBtn.
    /// OK: ends the pending edits (HasChanges), runs OnPreValidate and OnValidate, then
    /// AcceptChanges (the save), and closes the dialog with DialogResult.OK. An exception of
    /// the validation is shown as a warning (e.g. an InvalidValueException's message), one of
    /// the save as an error; the dialog then stays open.
    /// Cancel or closing the window: when HasChanges reports unsaved changes the user is asked
    /// first; then RejectChanges runs.
    /// </summary>
    public class DialogBase : InputBase
    {
        private const string MsgConfirmCancel = "Az adatok módosultak. Elveti a módosításokat?";
        private const string InfoNewRec = "Új adat felvitele";
        private const string InfoEdit = "Adatok módosítása";
        private const string InfoReadOnly = "Csak olvasható";

        private bool mIsNewRec;
        private bool mReadOnly;
        private bool mAccepted;

        public DialogBase()
        {
            InfoText = InfoEdit;
        }

        /// <summary>True when the dialog edits a new record.</summary>
        public bool IsNewRec
        {
            get { return mIsNewRec; }
            set
            {
                mIsNewRec = value;
                UpdateInfoText();
            }
        }

        /// <summary>A read-only dialog shows its data but cannot save it (OK is disabled).</summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set
            {
                mReadOnly = value;
                OkBtn.Enabled = !value;
                UpdateInfoText();
            }
        }

        /// <summary>Checks made before OnValidate; throw (e.g. InvalidValueException) to refuse.</summary>
        protected virtual void OnPreValidate()
        {
        }

        /// <summary>Saves the changes.</summary>
        protected virtual void AcceptChanges()
        {
        }

        /// <summary>Drops the changes.</summary>
        protected virtual void RejectChanges()
        {
        }

        /// <summary>Whether there are unsaved changes (ends the pending edits of the bindings).</summary>
        protected virtual bool HasChanges()
        {
            return false;
        }

        protected override void OnOk()
        {
            if (mReadOnly)
                return;
            try
            {
                WriteActiveBindings();
                HasChanges();
                OnPreValidate();
                OnValidate();
            }
            catch (Exception exception)
            {
                CMessageBox.Warning(this, exception.Message);
                return;
            }
            try
            {
                AcceptChanges();
            }
            catch (Exception exception)
            {
                CMessageBox.Error(this, CMessageBox.MsgErrSave, exception);
                return;
            }
            mAccepted = true;
            CloseOk();
        }

        /// <summary>Pushes the value of the control being edited (and of its parents) into the bound data.</summary>
        private void WriteActiveBindings()
        {
            Control control = ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            for (; control != null && control != this; control = control.Parent)
            {
                foreach (Binding binding in control.DataBindings)
                    binding.WriteValue();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || mAccepted || LoadFailed)
                return;
            bool changes;
            try
            {
                changes = !mReadOnly && HasChanges();
            }
            catch (Exception)
            {
                changes = false;
            }
            if (changes && CMessageBox.Show(this, MsgConfirmCancel, CMessageBox.CapConfirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            RejectChanges();
        }

        private void UpdateInfoText()
        {
            InfoText = mReadOnly ? InfoReadOnly : (mIsNewRec ? InfoNewRec : InfoEdit);
        }
    }
}
