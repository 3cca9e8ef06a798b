namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The base of the read-only viewers. MainPanel holds DataPanel, FilterPanel (bottom, hidden
    /// until a form shows it) and FunctionPanel (bottom) with FunctionSeparatorPanel and
    /// ButtonsPanel holding the close button.
    /// </summary>
    public class ViewerBase : BaseForm
    {
        protected Panel FunctionPanel;
        protected Panel DataPanel;
        protected Panel ButtonsPanel;
        protected Panel FunctionSeparatorPanel;
        protected Panel FilterPanel;

        public ViewerBase()
        {
            DataPanel = NewPanel("DataPanel", DockStyle.Fill, new Size(300, 206));
            FilterPanel = NewPanel("FilterPanel", DockStyle.Bottom, new Size(300, 39));
            FilterPanel.Visible = false;
            FunctionPanel = NewPanel("FunctionPanel", DockStyle.Bottom, new Size(300, 39));
            FunctionSeparatorPanel = NewPanel("FunctionSeparatorPanel", DockStyle.Top, new Size(300, 1));
            ButtonsPanel = NewPanel("ButtonsPanel", DockStyle.Right, new Size(93, 38));
            Button closeBtn = NewButton("CloseBtn", "Bezár", 0);
            closeBtn.Click += new EventHandler(CloseBtn_Click);
            SuspendLayout();
            BuildFunctionPanel(FunctionPanel, FunctionSeparatorPanel, ButtonsPanel, closeBtn);
            MainPanel.Controls.Add(DataPanel);
            MainPanel.Controls.Add(FilterPanel);
            MainPanel.Controls.Add(FunctionPanel);
            CancelButton = closeBtn;
            ResumeLayout(false);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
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
