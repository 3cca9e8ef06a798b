using System;
using Cobra.Base;
using Cobra.Context;

namespace Cobra.Admin
{
    /// <summary>
    /// Start of the admin program: the user interface language of the user's settings, the
    /// error log for unhandled errors, then AdminFrame. The frame's Tag tells how it ended:
    /// Abort (no database, login refused) closes the program; Retry (the language was changed)
    /// needs nothing here, since the frame has already started the program anew through
    /// Application.Restart (which works under Mono as well).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            CApplicationContext.Start(e => CMessageBox.Error(null, "Váratlan hiba történt. A részletek a hibanaplóban találhatók.", e.Message));
            CApplicationContext.SetUILanguage();
            CApplicationContext.Run(new AdminFrame());
        }
    }
}
