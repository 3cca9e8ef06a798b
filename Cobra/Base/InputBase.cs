namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the input forms (and of DialogBase): DataPanel and FunctionPanel (bottom) with
    /// FunctionSeparatorPanel and ButtonsPanel holding OkBtn and CancelBtn. OK runs OnOk: here
    /// OnValidate, then the form closes with DialogResult.OK; an exception of OnValidate is shown
    /// and the form stays open.
    /// </summary>
    public class InputBase : BaseForm
    {
        private const string MsgErrInput = "Hiba történt az adatok feldolgozása közben.";

        protected Panel FunctionPanel;
        protected Panel DataPanel;
        protected Panel ButtonsPanel;
        protected Panel FunctionSeparatorPanel;
        protected Button OkBtn;
        protected Button CancelBtn;

        public InputBase()
        {
            DataPanel = NewPanel("DataPanel", DockStyle.Fill, new Size(300, 206));
            FunctionPanel = NewPanel("FunctionPanel", DockStyle.Bottom, new Size(300, 39));
            FunctionSeparatorPanel = NewPanel("FunctionSeparatorPanel", DockStyle.Top, new Size(300, 1));
            ButtonsPanel = NewPanel("ButtonsPanel", DockStyle.Right, new Size(187, 38));
            OkBtn = NewButton("OkBtn", "OK", 0);
            CancelBtn = NewButton("CancelBtn", "Mégsem", 1);
            OkBtn.Click += new EventHandler(OkBtn_Click);
            CancelBtn.Click += new EventHandler(CancelBtn_Click);
            SuspendLayout();
            BuildFunctionPanel(FunctionPanel, FunctionSeparatorPanel, ButtonsPanel, OkBtn, CancelBtn);
            MainPanel.Controls.Add(DataPanel);
            MainPanel.Controls.Add(FunctionPanel);
            CancelButton = CancelBtn;
            ResumeLayout(false);
        }

        /// <summary>Checks and processes the input; throw (e.g. InvalidValueException) to keep the form open.</summary>
        protected virtual void OnValidate()
        {
        }

        /// <summary>What OK does.</summary>
        protected virtual void OnOk()
        {
            try
            {
                OnValidate();
            }
            catch (InvalidValueException exception)
            {
                CMessageBox.Warning(this, exception.Message);
                return;
            }
            catch (Exception exception)
            {
                CMessageBox.Error(this, MsgErrInput, exception);
                return;
            }
            CloseOk();
        }

        /// <summary>Closes the form with DialogResult.OK.</summary>
        protected void CloseOk()
        {
            DialogResult = DialogResult.OK;
            if (!Modal)
                Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            OnOk();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // As the form's CancelButton the button already has DialogResult.Cancel, which
            // closes a modal form before this handler runs.
            Button button = (Button)sender;
            if (!Modal)
                Close();
            else if (button.DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }
    }
}
