/*
 * Hosts a check box on a tool strip. The item wraps a new CheckBox, exposes its Checked state and
 * re-raises its CheckedChanged with the tool strip item as sender.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Jelölőnégyzet eszköztáron.
    /// </summary>
    [DefaultEvent("CheckedChanged")]
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public event EventHandler CheckedChanged;

        public ToolStripCheckBox()
            : base(new CheckBox())
        {
            CheckBox.AutoSize = true;
            CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
        }

        /// <summary>
        /// A befogadott jelölőnégyzet.
        /// </summary>
        [Browsable(false)]
        public CheckBox CheckBox
        {
            // The hosted control given to the base constructor, cast back to CheckBox.
            get { return (CheckBox)Control; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                // The sender is the item, not the inner CheckBox, and the event arguments are
                // passed through unchanged.
                CheckedChanged(this, e);
            }
        }
    }
}
