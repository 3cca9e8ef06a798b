using System;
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
			CApplicationContext.Start(e => MessageBox.Show(e.Message, LocalText.MsgBalloon_Header, MessageBoxButtons.OK, MessageBoxIcon.Error));
			Application.Run(new MainForm());
		}
	}
}
