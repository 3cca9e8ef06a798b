using System;
using System.Threading;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;

namespace Cobra.Db.Creator
{
    internal static class Program
    {
        private const string MsgUnhandledError = "Váratlan hiba történt.";

        /// <summary>
        /// Runs the database manager. Its settings (server, SQL login, catalog, auto-login) are
        /// read from &lt;exe&gt;.cfg by SqlManager's AppSettings before MainForm shows the login;
        /// unhandled errors go to the error log (CApplicationContext.LogFileName) that the help
        /// menu opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // <exe>.cfg is read into SqlManager (and the auto-login flag) by SqlManager's static
            // AppSettings, on MainForm's first use of SqlManager.
            Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Error writes the exception to the error log and shows it.
            CMessageBox.Error(null, MsgUnhandledError, e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            CApplicationContext.LogException(e.ExceptionObject as Exception);
        }
    }
}
