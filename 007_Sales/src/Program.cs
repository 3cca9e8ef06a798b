using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Config;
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
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SetUILanguage();

            SalesFrame frame = new SalesFrame();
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
