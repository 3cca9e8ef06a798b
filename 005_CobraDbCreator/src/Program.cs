using System;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;

namespace Cobra.Db.Creator
{
    internal static class Program
    {
        /// <summary>
        /// Runs the database manager. Its settings (server, SQL login, catalog, auto-login) are
        /// read from &lt;exe&gt;.cfg by SqlManager's AppSettings before MainForm shows the login;
        /// unhandled errors go to the error log (CApplicationContext.LogFileName) that the help
        /// menu opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CApplicationContext.Start(e => CMessageBox.Error(null, "Váratlan hiba történt.", e.Message));

            // <exe>.cfg is read into SqlManager (and the auto-login flag) by SqlManager's static
            // AppSettings, on MainForm's first use of SqlManager.
            Application.Run(new MainForm());
        }
    }
}
