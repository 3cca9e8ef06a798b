using System;
using System.Threading;
using System.Windows.Forms;
using Cobra.Context;

namespace CobraMessageServer
{
	internal static class Program
	{
		/// <summary>
		/// Runs the tray program. Its settings (database alias and SMTP servers) are read from
		/// &lt;exe&gt;.cfg by Cobra.Config.AppConfig and EmailManager; unhandled errors go to the
		/// error log (CApplicationContext.LogFileName) that the tray menu shows.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

			Application.Run(new MainForm());
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			CApplicationContext.LogException(e.Exception);
			MessageBox.Show(e.Exception.Message, LocalText.MsgBalloon_Header, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			CApplicationContext.LogException(e.ExceptionObject as Exception);
		}
	}
}
