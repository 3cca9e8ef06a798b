namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the forms that run one operation: DataPanel (its parameters) and
    /// FunctionPanel (bottom) with FunctionSeparatorPanel and ButtonsPanel holding the action
    /// button, which runs OnPerformAction. An exception of the operation is shown to the user.
    /// </summary>
    public class ActionBase : BaseForm
    {
        private const string MsgErrAction = "Hiba történt a művelet végrehajtása közben.";

        protected Panel FunctionPanel;
        protected Panel DataPanel;
        protected Panel ButtonsPanel;
        protected Panel FunctionSeparatorPanel;

        public ActionBase()
        {
            DataPanel = NewPanel("DataPanel", DockStyle.Fill, new Size(300, 206));
            FunctionPanel = NewPanel("FunctionPanel", DockStyle.Bottom, new Size(300, 39));
            FunctionSeparatorPanel = NewPanel("FunctionSeparatorPanel", DockStyle.Top, new Size(300, 1));
            ButtonsPanel = NewPanel("ButtonsPanel", DockStyle.Right, new Size(93, 38));
            Button actionBtn = NewButton("ActionBtn", "Indítás", 0);
            actionBtn.Click += new EventHandler(ActionBtn_Click);
            SuspendLayout();
            BuildFunctionPanel(FunctionPanel, FunctionSeparatorPanel, ButtonsPanel, actionBtn);
            MainPanel.Controls.Add(DataPanel);
            MainPanel.Controls.Add(FunctionPanel);
            ResumeLayout(false);
        }

        /// <summary>The form's operation, run by the action button.</summary>
        protected virtual void OnPerformAction()
        {
        }

        private void ActionBtn_Click(object sender, EventArgs e)
        {
            try
            {
                OnPerformAction();
            }
            catch (InvalidValueException exception)
            {
                CMessageBox.Warning(this, exception.Message);
            }
            catch (Exception exception)
            {
                CMessageBox.Error(this, MsgErrAction, exception);
            }
        }
    }
}
