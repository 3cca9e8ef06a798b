/*
 * Runs the message server as a form that lives only in the system tray. OnLoad builds an
 * EmailManager from a config file next to the executable and subscribes to its status events.
 * OnShown hides the form, shows the tray icon and starts the sender when at least one SMTP row
 * exists. Menu clicks send commands to the manager, and its events come back to handlers that swap
 * the icon, show balloon tips and set the status property, which enables or disables the start and
 * stop items. Restart and exit both set a flag and stop the sender; the Stopped handler then
 * either starts it again or disposes the manager and closes the form.
 */
using System;
using System.Drawing;
using System.Resources;

using System.Windows.Forms;
using System.ComponentModel;

using Cobra.Base;

using Cobra.Conto.MailSender;

namespace CobraMessageServer
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	internal class MainForm : BaseForm
	{
		#region Properties

		private NotifyIcon trayIcon;
		private ContextMenu trayMenu;

		/// <summary>
		/// Backing field for mEmailSenderStatus; assign through the property so the menu stays in
		/// step with it.
		/// </summary>
		private EmailManager.EmailManagerStatus emailSenderStatus;

		/// <summary>
		/// Every assignment refreshes the start and stop items, so it must not be set before
		/// trayMenu has been built.
		/// </summary>
		private EmailManager.EmailManagerStatus mEmailSenderStatus
		{
			get
			{
				return emailSenderStatus;
			}
			set
			{
				emailSenderStatus = value;

				ChangeContextMenuState();
			}
		}

		#endregion



		#region Declarations
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Created in OnLoad rather than in the constructor, so OnShown and every click handler
		/// depend on the form having loaded first.
		/// </summary>
		EmailManager mEmailManager;
		string mConfigFileName;

		/// <summary>
		/// Set by a restart request. The Stopped handler reads it to start again instead of
		/// reporting a stop, and the Started handler reads it to choose the restarted text and then
		/// clears it.
		/// </summary>
		bool mRestart = false;
		/// <summary>
		/// Once true, the next Stopped event disposes the manager and closes the form. Nothing in
		/// this class resets it.
		/// </summary>
		bool mExit = false;

		#endregion

		#region NonGenerated

		public MainForm() : base()
		{
			InitializeComponent();

			// The menu has to exist first: InitTrayIcon attaches trayMenu, and the status
			// assignment below looks up menu items by name.
			InitContextMenu();

			InitTrayIcon();

			// Assigning through the property rather than the field enables start and disables stop
			// for the initial state.
			mEmailSenderStatus = EmailManager.EmailManagerStatus.Stopped;
		}

		/// <summary>
		/// As a field initializer this runs before the constructor body, so InitTrayIcon can
		/// already load icons from it.
		/// </summary>
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));

		private void InitTrayIcon()
		{
			trayIcon = new NotifyIcon();

            trayIcon.Text = LocalText.HeaderText;
            // Starts with the stop icon to match the initial Stopped status.
            trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_stop")));
			trayIcon.ContextMenu = trayMenu;
		}
        

		private void InitContextMenu()
		{
			trayMenu = new ContextMenu();

            MenuItem menuItem0_Service = new MenuItem("Beállítások", new EventHandler(ConfigMailSender_Click));
			trayMenu.MenuItems.Add(menuItem0_Service);
			menuItem0_Service.DefaultItem = true;

			trayMenu.MenuItems.Add("-");

			// The Name given here is the key ChangeContextMenuState uses to find this item. If a
			// name changes, that lookup finds no item.
			trayMenu.MenuItems.Add(new MenuItem(LocalText.ContextMenuStartMailSender,
				new EventHandler(StartMailSender_Click)) { Name = "startMailSenderMenuItem" });

			trayMenu.MenuItems.Add(new MenuItem(LocalText.ContextMenuStopMailSender,
				new EventHandler(StopMailSender_Click)) { Name = "stopMailSenderMenuItem" });

			trayMenu.MenuItems.Add("-");

			trayMenu.MenuItems.Add(new MenuItem(LocalText.ContextMenuCheckEmail,
                new EventHandler(CheckEmailMainForm_Click)) { Name = "checkEmailMenuItem" });

            trayMenu.MenuItems.Add("-");

            #region Kibővített email funkciók

            // Parent item with no click handler. Its three children are added by looking it up
            // through its Name.
            trayMenu.MenuItems.Add(new MenuItem("Email műveletek") { Name = "emailOperationMenuItem" });

            trayMenu.MenuItems["emailOperationMenuItem"].MenuItems.Add(new MenuItem("Csoportos email küldés",
                new EventHandler(GroupingEmailSendingMainForm_Click)) { Name = "groupingEmailMenuItem" });

            trayMenu.MenuItems["emailOperationMenuItem"].MenuItems.Add(new MenuItem("Email címtár",
                new EventHandler(AddressBookMainForm_Click)) { Name = "addressBookMenuItem" });

            trayMenu.MenuItems["emailOperationMenuItem"].MenuItems.Add(new MenuItem("Email sablon",
                new EventHandler(EmailTemplateMainForm_Click)) { Name = "emailTemplateMenuItem" });


            trayMenu.MenuItems.Add("-");

            #endregion Kibővített email funkciók


			// AboutBox showing:
            MenuItem menuItemAbout = new MenuItem("Névjegy", new EventHandler(AboutContractTray_Click));
			trayMenu.MenuItems.Add(menuItemAbout);

            trayMenu.MenuItems.Add("-");

            trayMenu.MenuItems.Add(new MenuItem("Hibanapló",
                new EventHandler(OpenErrorLog_Click)) { Name = "openErrorLogMenuItem" });

			trayMenu.MenuItems.Add("-");

            trayMenu.MenuItems.Add(new MenuItem(LocalText.ContextMenuExit,
                new EventHandler(ExitMainForm_Click)) { Name = "exitMenuItem" });
		}

		private void ChangeContextMenuState()
		{
			// Start is enabled only in Stopped; in Started and Paused only stop is enabled. Any
			// other status leaves both items as they were.
			switch(mEmailSenderStatus)
			{
				case EmailManager.EmailManagerStatus.Stopped:
					trayMenu.MenuItems["startMailSenderMenuItem"].Enabled = true;
                    trayMenu.MenuItems["stopMailSenderMenuItem"].Enabled = false;
					break;
				case EmailManager.EmailManagerStatus.Started:
					trayMenu.MenuItems["startMailSenderMenuItem"].Enabled = false;
                    trayMenu.MenuItems["stopMailSenderMenuItem"].Enabled = true;
					break;
				case EmailManager.EmailManagerStatus.Paused:
					trayMenu.MenuItems["startMailSenderMenuItem"].Enabled = false;
                    trayMenu.MenuItems["stopMailSenderMenuItem"].Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                if(components != null)
                    components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 266);
            this.MinimumSize = new System.Drawing.Size(263, 93);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);

        }
		#endregion

		#region Generated DesignForm Variables

		#endregion

		#region Generated DesignForm Events

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);


			// The form is hidden as soon as it first appears, leaving only the tray icon visible.
			trayIcon.Visible = true;
			this.Visible = false;
			this.ShowInTaskbar = false;


			// Auto-start is attempted only when at least one SMTP row exists. Any exception from
			// starting is dropped here, so the icon and status stay at stopped.
			if(mEmailManager.SmtpRowcount() > 0)
			{
				try
				{

					mEmailManager.StartMailSenderScheduler();
				}
				catch { }
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The config path is the executable path with ".cfg" appended, e.g. Server.exe becomes
			// Server.exe.cfg.
			mConfigFileName = string.Format("{0}.{1}", Application.ExecutablePath, "cfg");

			// note the delegate functions
			mEmailManager = new EmailManager(mConfigFileName);

			// These handlers make every icon, balloon and menu-state change. The click handlers
			// only send commands.
			mEmailManager.EmailSenderStopped +=new EmailManager.EmailSenderStatusChangeHandler(mEmailManager_EmailSenderStopped);
			mEmailManager.EmailSenderStarted +=new EmailManager.EmailSenderStatusChangeHandler(mEmailManager_EmailSenderStarted);
			mEmailManager.EmailSenderConfigChanged +=new EmailManager.EmailSenderStatusChangeHandler(mEmailManager_EmailSenderConfigChanged);
			mEmailManager.EmailSenderPaused +=new EmailManager.EmailSenderStatusChangeHandler(mEmailManager_EmailSenderPaused);
			mEmailManager.EmailSenderContinued += new EmailManager.EmailSenderStatusChangeHandler(mEmailManager_EmailSenderContinued);
		}

		#endregion

		#region Módosítás??

		int emailProductId = 99;

		///<summary>
		///Levelküldő beállítása
		/// </summary>		
		private void ConfigMailSender_Click(object sender, System.EventArgs e)
		{
			try
			{
				mEmailManager.ShowSettingsDialog();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		
		///<summary>
		///Levelküldő elindítása
        /// </summary>		
		private void StartMailSender_Click(object sender, System.EventArgs e)
		{
			// With no SMTP row there is no start attempt. A balloon and the error icon are shown
			// instead, and the status stays unchanged.
			if(mEmailManager.SmtpRowcount() > 0)
			{
				try
				{
					mEmailManager.StartMailSenderScheduler();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				trayIcon.BalloonTipTitle = "Email küldő központ";
				trayIcon.BalloonTipText = "Még nincs egyetlen SMTP szerver sem definiálva!";
				trayIcon.ShowBalloonTip(1);

                trayIcon.Icon = CobraMessageServer.Properties.Resources.messageserver_error;
			}
		}

		
		///<summary>
		///Levelküldő leállítása
		/// </summary>		
		private void StopMailSender_Click(object sender, System.EventArgs e)
		{
			mEmailManager.StopMailSenderScheduler();
		}

		
		///<summary>
		///Levelküldő szüneteltetése
		/// </summary>		
		private void PauseMailSender_Click(object sender, System.EventArgs e)
		{
			mEmailManager.PauseMailSenderScheduler();
		}

		
		///<summary>
		///Levelküldő folytatása
		/// </summary>		
		private void ContinueMailSender_Click(object sender, System.EventArgs e)
		{
			mEmailManager.ContinueMailSenderScheduler();
		}

		
		///<summary>
		///Levelküldő újraindítása
		/// </summary>		
		private void RestartMailSender_Click(object sender, System.EventArgs e)
		{
			// Set before stopping so that, when the Stopped handler runs, it starts the sender
			// again instead of reporting a stop.
			mRestart = true;

			mEmailManager.StopMailSenderScheduler();
		}

		private void CheckEmailMainForm_Click(object sender, System.EventArgs e)
		{
            Cobra.Conto.MailSender.EmailStateBrowser browser = new Cobra.Conto.MailSender.EmailStateBrowser();
            browser.IsFromTray = true;
            browser.SafeShow();
        }

        private void AddressBookMainForm_Click(object sender, System.EventArgs e)
        {
            Lorlalia.Util.EmailAddressBook emailAB = new Lorlalia.Util.EmailAddressBook();
            emailAB.Show();
        }


        private void GroupingEmailSendingMainForm_Click(object sender, System.EventArgs e)
        {
            Lorlalia.Util.GroupedEmailSending grpEmailSend = new Lorlalia.Util.GroupedEmailSending(emailProductId, 0);
            grpEmailSend.SafeShow();
        }

        private void EmailTemplateMainForm_Click(object sender, System.EventArgs e)
        {
            Lorlalia.Util.EmailTemplateBrowser statementEmailTemplate = new Lorlalia.Util.EmailTemplateBrowser(emailProductId);
            statementEmailTemplate.Show();
        }


        ///<summary>
        ///Névjegy 
        /// </summary>		
        private void AboutContractTray_Click(object sender, System.EventArgs e)
        {
            About CobraAbout = new About();
            CobraAbout.ShowDialog();
        }

        private void OpenErrorLog_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the viewer once its modal dialog closes.
			using (Lorlalia.Util.ErrorLogViewer frmError = new Lorlalia.Util.ErrorLogViewer())
			{
                frmError.ShowDialog();
            }
		}

		///<summary>
		///Teljes kilépés
		/// </summary>		
		private void ExitMainForm_Click(object sender, System.EventArgs e)
		{
			// Like restart, this only sets a flag and stops the sender. The Stopped handler does
			// the disposal and closing.
			mExit = true;

			mEmailManager.StopMailSenderScheduler();
		}

		
		private void mEmailManager_EmailSenderConfigChanged(EmailManager.EmailManagerStatus status)
		{
			trayIcon.BalloonTipTitle = LocalText.MsgBalloon_Header;
			trayIcon.BalloonTipText = LocalText.MsgBalloon_ChangeConfig;
			trayIcon.ShowBalloonTip(1);

			// A config change reuses the restart path. The click handler ignores its null sender
			// and args.
			RestartMailSender_Click(null, null);
		}


		private void mEmailManager_EmailSenderStarted(EmailManager.EmailManagerStatus status)
		{
			mEmailSenderStatus = EmailManager.EmailManagerStatus.Started;

			trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_start")));

			trayIcon.BalloonTipTitle = LocalText.MsgBalloon_Header;

			// Clearing the flag here makes later ordinary starts show the plain started text.
			if(mRestart)
			{
				trayIcon.BalloonTipText = LocalText.MsgBalloon_MailSenderRestarted;
				mRestart = false;
			}
			else
			{
				trayIcon.BalloonTipText = LocalText.MsgBalloon_MailSenderStarted;
			}

			trayIcon.ShowBalloonTip(10000);
		}

		private void mEmailManager_EmailSenderStopped(EmailManager.EmailManagerStatus status)
		{
			// On restart the status property is not set to Stopped, so the menu keeps its Started
			// state until the next Started event. The return skips the stop balloon.
			if(mRestart)
			{
                trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_stop")));
				
				mEmailManager.StartMailSenderScheduler();
				return;
			}

			if(mExit)
			{
				// On exit the manager is disposed and the tray icon hidden before the form closes,
				// so no icon is left in the tray.
				mEmailManager.Dispose();

				trayIcon.Visible = false;

				this.Close();
			}
			else
			{
				trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_stop")));

				mEmailSenderStatus = EmailManager.EmailManagerStatus.Stopped;

				trayIcon.BalloonTipTitle = LocalText.MsgBalloon_Header;
				trayIcon.BalloonTipText = LocalText.MsgBalloon_MailSenderStopped;
				trayIcon.ShowBalloonTip(10000);
			}
		}

		private void mEmailManager_EmailSenderContinued(EmailManager.EmailManagerStatus status)
		{
			trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_start")));

			mEmailSenderStatus = EmailManager.EmailManagerStatus.Started;

			trayIcon.BalloonTipTitle = LocalText.MsgBalloon_Header;
			trayIcon.BalloonTipText = LocalText.MsgBalloon_MailSenderContinued;
			trayIcon.ShowBalloonTip(10000);
		}

		private void mEmailManager_EmailSenderPaused(EmailManager.EmailManagerStatus status)
		{
			// Setting Paused through the property keeps start disabled and stop enabled.
			trayIcon.Icon = ((Icon)(resources.GetObject("messageserver_suspended")));

			mEmailSenderStatus = EmailManager.EmailManagerStatus.Paused;

			trayIcon.BalloonTipTitle = LocalText.MsgBalloon_Header;
			trayIcon.BalloonTipText = LocalText.MsgBalloon_MailSenderPaused;
			trayIcon.ShowBalloonTip(10000);
		}

		#endregion
	}
}
