using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Config;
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
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SetUILanguage();

            AdminFrame frame = new AdminFrame();
            Application.Run(frame);
            if (frame.Tag is DialogResult && (DialogResult)frame.Tag == DialogResult.Abort)
                Environment.ExitCode = 1;
        }

        /// <summary>The user interface language saved by the language choice (UserConfig.Language).</summary>
        private static void SetUILanguage()
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(UserConfig.Language);
            }
            catch (ArgumentException)
            {
                // An unknown culture name leaves the system's language.
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            CApplicationContext.LogException(e.Exception);
            CMessageBox.Error(null, "Váratlan hiba történt. A részletek a hibanaplóban találhatók.", e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            CApplicationContext.LogException(e.ExceptionObject as Exception);
        }
    }
}
