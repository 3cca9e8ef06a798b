namespace Cobra.Base
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The form-level commands of a base form, raised from the keyboard: F5 raises FormRefresh
    /// (reload the data), Ctrl+L raises FormChangeLog (show the change log of the data).
    /// </summary>
    public class FormManager : Component
    {
        public event EventHandler FormRefresh;
        public event EventHandler FormChangeLog;

        /// <summary>Raises FormRefresh; false when nobody handles it.</summary>
        internal bool RaiseFormRefresh(object sender)
        {
            EventHandler handler = FormRefresh;
            if (handler == null)
                return false;
            handler(sender, EventArgs.Empty);
            return true;
        }

        /// <summary>Raises FormChangeLog; false when nobody handles it.</summary>
        internal bool RaiseFormChangeLog(object sender)
        {
            EventHandler handler = FormChangeLog;
            if (handler == null)
                return false;
            handler(sender, EventArgs.Empty);
            return true;
        }
    }
}
