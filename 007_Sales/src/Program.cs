using System;
using Cobra.Base;
using Cobra.Context;

namespace Sales
{
    /// <summary>
    /// Start of the Sales program: the user interface language of the user's settings, the
    /// error log for unhandled errors, then SalesFrame. The frame's Tag tells how it ended:
    /// Abort (no database, login refused, licence error) closes the program with exit code 1.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            CApplicationContext.Start(e => CMessageBox.Error(null, "Váratlan hiba történt. A részletek a hibanaplóban találhatók.", e.Message));
            CApplicationContext.SetUILanguage();
            CApplicationContext.Run(new SalesFrame());
        }
    }
}
