/*
 * Main window of the admin module, built on FrameBase. The constructor loads the navigator menu
 * from an embedded XML resource and switches on the admin profile. When the form is first shown,
 * it needs an open database, puts a clickable language item in the status line, and loops the
 * login dialog until the login succeeds or is abandoned. It forces a password change on first
 * login, then restores the stored favorites and menu font. Navigator commands and toolstrip clicks
 * open browser forms or dialogs. Exit writes the favorites and font back to the user profile
 * before closing.
 */
using System;
using System.ComponentModel;

using Cobra.Config;


using Cobra.Admin;
using Cobra.Admin.Properties;
using Cobra.Base;
using Cobra.Context;
using Cobra.Conto.Admin;
using Cobra.Conto.Data;
using Cobra.Conto.Frame;
using Cobra.Conto.Report;
using Cobra.Db;
using Cobra.Profile;
using Cobra.Util;
using Lorlalia.Util;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;


namespace Cobra.Admin
{
	/// <summary>
	///	Admin modul főablaka.
	/// </summary>
	public partial class AdminFrame : FrameBase
	{
		//--------------------------------------------------------------------------------
		public AdminFrame()
		{
			InitializeComponent();

			#pragma warning disable 0618
			// Warning 0618 (use of obsolete members) is suppressed around these calls, and alias
			// configuration is made writable here.
			AppConfig.ReadOnlyAliases	= false;
			Type appType				= this.GetType();
			// The resource name is the runtime type's namespace plus "Navigator.xml"; for
			// AdminFrame itself this gives "Cobra.Admin.Navigator.xml", which must match the
			// embedded resource's name.
			string navigatorResName		= string.Format("{0}.{1}", appType.Namespace, "Navigator.xml");
			FrameNavigator.LoadFromResource(appType.Assembly, navigatorResName, UserConfig.Language);
			#pragma warning restore 0618

			base.UseAdminProfile = true;
			RuntimePolicyHelper.Initialize();
		}
		//--------------------------------------------------------------------------------
		private void AdminFrame_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Aktuális munkafelület-nyelv képének betöltése.
		/// </summary>
		private void SetUILanguageFlag()
		{
			// The flag is reset first, so any culture other than the four listed below leaves
			// UILanguageFlag null and the status item shows no image.
			UILanguageFlag = null;
			switch (ClientProfile.UILanguageId)
			{
				case "hu-HU":
					UILanguageFlag = Resources.flag_16_hu;
					break;

				case "en-US":
					UILanguageFlag = Resources.flag_16_us;
					break;

				case "en-GB":
					UILanguageFlag = Resources.flag_16_gb;
					break;

				case "de-DE":
					UILanguageFlag = Resources.flag_16_de;
					break;
			}
		}
		//--------------------------------------------------------------------------------
		private void AdminFrame_Shown(object sender, EventArgs e)
		{
			//--------------------------------------------------------------
			// Ha nincs DbProfile-os connection, akkor kilépés a programból:
			if (!base.DbIsOpen)
			{
				//----------------------------------------------------------
				this.Tag = DialogResult.Abort;
				// Without an open database connection nothing else runs: Tag is marked Abort and
				// the window closes before any login is attempted.
				this.Close();
				//----------------------------------------------------------
			}
			else
			{
				//-----------------------------------------------------------
				ClientProfile.UILanguageId = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
				// The language id comes from the current thread's UI culture. The four known
				// cultures get fixed display names, and any other culture falls back to its own
				// native name.
				switch (ClientProfile.UILanguageId)
				{
					case "hu-HU":
						ClientProfile.UILanguageName = "magyar";
						break;

					case "en-US":
						ClientProfile.UILanguageName = "English";
						break;

					case "en-GB":
						ClientProfile.UILanguageName = "English";
						break;

					case "de-DE":
						ClientProfile.UILanguageName = "Deutsch";
						break;

					default:
						ClientProfile.UILanguageName = System.Threading.Thread.CurrentThread.CurrentUICulture.NativeName;
						break;
				}

				// This must run after UILanguageId is set, because the flag is chosen from that
				// id.
				SetUILanguageFlag();
				//-----------------------------------------------------------
				ToolStripStatusLabel label = AddStatusLineItem(ClientProfile.UILanguageName, UILanguageFlag, "Language", null);
				label.IsLink = true;
				// The status item behaves like a link, so clicking it opens the language chooser
				// in LanguageLabel_Click.
				label.Click += new EventHandler(this.LanguageLabel_Click);
				//-----------------------------------------------------------
				// Felhasználó ellenörzése:
				bool userCancel = false;
				// Login result codes as used here: 0 success, 1 try count reached, 2 unknown user,
				// 3 locked user.
				int loginResult = 0;
				string message = string.Empty;
				string userName;
				// The loop re-prompts only for results above 1. For example, a result of 2 shows a
				// warning and asks again. A result of 1 shows its warning and leaves the loop, and
				// the check below then closes the form. A result of 0 leaves the loop as a
				// success.
				do
				{
					userName = string.Empty;
					userCancel = !AdminLoginDialog.GetLogin(this, out userName);
					if (!userCancel)
					{
						loginResult = AdminUser.Login(userName);
						switch (loginResult)
						{
							case 1: CMessageBox.Warning(this, LocalText.LoginTryCountReached); break;
							case 2: CMessageBox.Warning(this, LocalText.LoginUnknownUser); break;
							case 3: CMessageBox.Warning(this, LocalText.LoginLockedUser); break;
						}
					}
				} while (!userCancel && loginResult > 1);

				// Cancelling the dialog or any non-zero result after the loop ends the program
				// with Tag set to Abort.
				if (userCancel || loginResult > 0)
				{
					//--------------------------------------------------------
					this.Tag = DialogResult.Abort;
					this.Close();
					//--------------------------------------------------------
				}
				else
				{
					//--------------------------------------------------------
					// FIRST LOGIN? CHANGE PASSWORD !
					if (AdminUser.LoginState == AdminUser.LoginStates.FirstLogin)
					{
						//----------------------------------------------------
						CMessageBox.Warning(this, LocalText.UserNeedPassword);
						// A first-time user who escapes the password dialog, or never reaches a
						// valid password, cannot continue and the form closes.
						if (!ChangePassword())
						{
							//-------------------------------------------------
							this.Tag = DialogResult.Abort;
							this.Close();
							//-------------------------------------------------
							return;
						}
						//----------------------------------------------------
					}
					//--------------------------------------------------------
					XmlDocument favDoc = new XmlDocument();
					// With no resolver, the document does not fetch external resources while
					// parsing the stored favorites.
					favDoc.XmlResolver = null;
					// There is no catch here: if the stored favorites string cannot be parsed, the
					// exception leaves this handler.
					try
					{
						//----------------------------------------------------
						favDoc.LoadXml(AdminUser.Favorites);
						// Only a root element named Favorites is passed on, which matches the
						// element ExitProgram writes. Any other root is ignored.
						XmlElement favElem = (XmlElement)favDoc["Favorites"];
						if (favElem != null)
						{
							FrameNavigator.FavoritesLoad(favElem);
						}
						//----------------------------------------------------
					}
					finally
					{
						favDoc = null;
					}
					//--------------------------------------------------------
					// Menüsor kezdeti megjelenítése:
					if (AdminUser.StartFavorites)
					{
						FrameNavigator.VisibleTree = Navigator.MenuTypes.Favorites;
					}
					//--------------------------------------------------------
					// Menük betünetének beállítása:
					if (!string.IsNullOrEmpty(AdminUser.MenuTreeFont))
					{
						//----------------------------------------------------
						Font menuTreeFont = null;
						try
						{
							menuTreeFont = FontUtils.ConvertFromString(AdminUser.MenuTreeFont);
							// Only sizes from 8 to 16 inclusive are accepted. A stored 18pt font
							// is discarded, and the navigator keeps its current font.
							if (menuTreeFont.Size > 16 || menuTreeFont.Size < 8)
							{
								menuTreeFont = null;
							}
						}
						catch
						{
							// An unparsable font string is ignored in the same way as an
							// out-of-range size.
							menuTreeFont = null;
						}
						//----------------------------------------------------
						if (menuTreeFont != null)
						{
							FrameNavigator.MenuTreeFont = menuTreeFont;
						}
						//----------------------------------------------------
					}
					//--------------------------------------------------------
					ShowAbout();
					//--------------------------------------------------------
				}
			}
		}
		//--------------------------------------------------------------------------------
		private bool ChangePassword()
		{
			//----------------------------------------------------------
			bool success = true;

			bool userEscaped = false;
			string userPassword = string.Empty;
			// The start value is Valid. If SetPassword throws, the dialog is shown again.
			AdminUser.PasswordValidity validity = AdminUser.PasswordValidity.Valid;
			// setFailed keeps the loop running after an exception from SetPassword. In that case
			// validity still holds the value from the previous attempt.
			bool setFailed = false;
			// The dialog repeats until the user escapes, or SetPassword returns Valid without
			// throwing. An invalid password shows the message for its validity code and asks
			// again.
			do
			{
				//------------------------------------------------------
				userEscaped = !PasswordDialog.GetPassword(this, out userPassword);
				if (!userEscaped)
				{
					//--------------------------------------------------
					try
					{
						setFailed = false;
						validity = AdminUser.SetPassword(userPassword);
						if (validity != AdminUser.PasswordValidity.Valid)
						{
							CMessageBox.Warning(this, AdminUser.PasswordValidityMessage(validity));
						}
					}
					catch (Exception ex)
					{
						setFailed = true;
						CMessageBox.Warning(this, ex);
					}
					//------------------------------------------------------
				}
			} while (!userEscaped && (setFailed || validity != AdminUser.PasswordValidity.Valid));
			
			// Escaping on the first prompt leaves validity at its Valid start value, so the
			// userEscaped test alone makes the result false here.
			if (userEscaped || validity != AdminUser.PasswordValidity.Valid)
			{
				//--------------------------------------------------
				success = false;
				//--------------------------------------------------
			}
			return success;
			//----------------------------------------------------------
		}
		//--------------------------------------------------------------------------------
		protected void LanguageLabel_Click(object sender, EventArgs e)
		{
			bool langChanged = false;
			using (UILangBrowser dlgUILang = new UILangBrowser())
			{
				dlgUILang.UILanguageId = ClientProfile.UILanguageId;

				// The restart question is only asked when the chosen language differs from the
				// configured one. Its default button is the second one, No.
				if (dlgUILang.ShowDialog(this) == DialogResult.OK)
				{
					//----------------------------------------------------------
					if (UserConfig.Language != dlgUILang.UILanguageId)
					{
						//------------------------------------------------------
						if (CMessageBox.Show(this, base.MsgConfirmRestart, CMessageBox.CapConfirmation, MessageBoxButtons.YesNo,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							//--------------------------------------------------
							UserConfig.Language = dlgUILang.UILanguageId;
							// The new language is stored in UserConfig, which the constructor
							// reads when loading the navigator. It only takes effect after the
							// restart below.
							langChanged = true;
							//--------------------------------------------------
						}
						//------------------------------------------------------
					}
					//----------------------------------------------------------
				}
			}
			//----------------------------------------------------------
			// Program újraindítása kell:
			if (langChanged)
			{
				//--------------------------------------------------------
				this.Tag = DialogResult.Retry;
				//--------------------------------------------------------
				System.Windows.Forms.Application.Restart();
				//--------------------------------------------------------
			}
		}
		//--------------------------------------------------------------------------------
		private void AdminFrame_FormClosed(object sender, FormClosedEventArgs e)
		{
		}
		//--------------------------------------------------------------------------------
		private void ExitProgram()
		{
			// The wait box is started without any matching stop call in this method.
			WaitBox wait = new WaitBox();
			wait.Line = "Program leállítási folyamat....";
			wait.Start("Kilépés programból", false);

			// Favorites, font and profile are saved, and the form closed, only when the login
			// state is LoggedIn.
			if (AdminUser.LoginStates.LoggedIn == AdminUser.LoginState)
			{
				XmlDocument favDoc = new XmlDocument();
				// The favorites are written under a Favorites root element and stored as XML text.
				// The Shown handler later reads back exactly this root.
				XmlNode favNode = favDoc.CreateNode(XmlNodeType.Element, "Favorites", string.Empty);
				favDoc.AppendChild(favNode);
				FrameNavigator.FavoritesSave(favNode);
				AdminUser.Favorites = favDoc.OuterXml;
				// The font is stored as a string so that FontUtils.ConvertFromString can restore
				// it at the next login, subject to the 8 to 16 size check.
				AdminUser.MenuTreeFont = FontUtils.ConvertToString(FrameNavigator.MenuTreeFont);
				AdminUser.SaveProfile();
				this.Close();
			}
		}
		//--------------------------------------------------------------------------------
		private void FrameNavigator_ExitPressed()
		{
			// The navigator's exit closes the form directly, without the profile saving done in
			// ExitProgram.
			this.Close();
		}
		//--------------------------------------------------------------------------------
		private void FrameNavigator_ExecuteCommand(Navigator.MenuTypes Origin, string Command)
		{
			// Commands are dispatched by the menu tree they came from. Favorites-origin commands
			// do nothing here, and an unknown origin throws InvalidEnumArgumentException.
			switch (Origin)
			{
				case Navigator.MenuTypes.Main: RunMainCommand(Command); break;
				case Navigator.MenuTypes.Favorites: break;
				case Navigator.MenuTypes.Root: RunRootCommand(Command); break;
				case Navigator.MenuTypes.Settings: RunSettingsCommand(Command); break;
				case Navigator.MenuTypes.Help:
					// Help commands are handled inline. Any command string not listed falls to the
					// under-construction message.
					switch (Command)
					{
						case "Help": ShowHelpContents(); break;
						case "About": using (ContoAbout dialog = new ContoAbout()) { dialog.ShowDialog(this); } break;
						case "Internet.Conto": BaseUtils.StartBrowser(this, "http://www.product.example", true); break;
						case "Internet.Telehelp": BaseUtils.StartBrowser(this, "http://help.vendor.example", true); break;
						case "Internet.Forum": BaseUtils.StartBrowser(this, "http://forum.vendor.example", true); break;
						case "Internet.CheckForUpgrade": base.CheckForUpgrade("http://ftp.vendor.example/ccn/ccn100hu/repo/x86/repo.xrs"); break;
						case "ErrorLog": base.ShowErrorLog(); break;
						default: CMessageBox.UnderConstruction(this); break;
					} break;
				default: throw new InvalidEnumArgumentException();
			}
		}
		//--------------------------------------------------------------------------------
		private void RunSettingsCommand(string Command)
		{
			switch (Command)
			{
				//------------------------------------------------------------------------
				case "Password":
					// The result of ChangePassword is ignored here, so escaping the dialog leaves
					// the current password unchanged.
					ChangePassword();
					break;

				case "Function.SystemProfile":
					{
						SystemProfileBrowserHandler dialog = new SystemProfileBrowserHandler();
						dialog.Show();
						break;
					}

				case "Function.General":
					{
						// The dialog receives the admin-profile flag set in the constructor.
						GeneralSettingsDialogHandler dialog = new GeneralSettingsDialogHandler(base.UseAdminProfile);
						if (dialog.ShowDialog(this) == DialogResult.OK)
						{
							// On OK, the chosen navigator font is applied at once. It is saved to
							// the profile only through ExitProgram.
							FrameNavigator.MenuTreeFont = dialog.NavigatorFont;
						}
						break;
					}
				//------------------------------------------------------------------------
				case "Alias":
					{
						AliasBrowser dialog = new AliasBrowser();
						dialog.Show();
					}
					break;
				//------------------------------------------------------------------------
				default:
					CMessageBox.UnderConstruction(this);
					break;
			}
		}
		//--------------------------------------------------------------------------------
		private void RunRootCommand(string Command)
		{
			// Every root-menu command shows the under-construction message, whatever the command
			// string.
			CMessageBox.UnderConstruction(this);
		}
		//--------------------------------------------------------------------------------
		private void RunMainCommand(string Command)
		{
			// Each recognised command opens its own browser or form non-modally. Unrecognised
			// commands show the under-construction message.
			switch (Command)
			{
				//------------------------------------------------------------------------
				case "User":
					{
						UserBrowserHandler dialog = new UserBrowserHandler();
						dialog.Show();
						break;
					}

				case "UserGroup":
					{
						UserGroupBrowserHandler dialog = new UserGroupBrowserHandler();
						dialog.Show();
						break;
					}

				case "WorkGroup":
					{
						WorkGroupBrowserHandler dialog = new WorkGroupBrowserHandler();
						dialog.Show();
						break;
					}
				//------------------------------------------------------------------------
				case "Report.ReportBrowser":
					{
						ReportBrowserHandler dialog = new ReportBrowserHandler(this);
						dialog.Show();
						break;
					}
				case "Report.ReportService":
					{
						// The connection is checked first. Without a working connection the user
						// gets the no-internet message instead.
						if (InternetCheck.HasWorkingConnection())
						{
							try
							{
								//--------------------
							}
							catch (Exception ex)
							{
								CMessageBox.Error(LocalText.ErrorOccurred, ex);
							}
						}
						else
						{
							CMessageBox.NoInternet();
						}
						break;
					}
				case "Report.OfflineReportService":
					{
						break;
					}
				//------------------------------------------------------------------------
				case "License.Browse":
					{
						LicenseBrowserHandler dialog = new LicenseBrowserHandler();
						dialog.Show();
						break;
					}
				case "License.Activation":
					{
						// Ha a licensz már aktiválva van, akkor nem aktiváljuk!:
						if (LicenseReader.Active)
						{
							CMessageBox.Success(string.Format(LocalText.LicenseAlreadyActive, LicenseReader.Id));
						}
						else
						{
							if (LicenseReader.Loaded)
							{
								LicenseActivationForm dialog = new LicenseActivationForm();
								dialog.Show();
							}
							else
							{
								CMessageBox.Warning(LocalText.LicenseNotFound);
							}
						}
						break;
					}

				case "FuncSpaces":
					{
						FuncSpacesFormHandler dialog = new FuncSpacesFormHandler();
						dialog.Show();
						break;
					}
				//------------------------------------------------------------------------
				case "Plugins":
					{
						PluginBrowserHandler dialog = new PluginBrowserHandler();
						dialog.Show();
						break;
					}
				//------------------------------------------------------------------------
				default:
					CMessageBox.UnderConstruction(this);
					break;
			}
		}

		private void ShowAbout()
		{
			AboutInfo about = new AboutInfo();
			// Both labels sit in the logo group box and are filled once, after a successful login.
			this.versionLabel.Text = "Verzió: " + about.ShortVersion;
			this.copyrightLabel.Text = about.Copyright;
		}

		/// <summary>
		/// These toolstrip handlers open the same forms as the matching navigator commands, so each
		/// action can be reached from either place.
		/// </summary>
		private void UsersBtn_Click(object sender, EventArgs e)
		{
			UserBrowserHandler dialog = new UserBrowserHandler();
			dialog.Show();
		}

		private void UserGroupBtn_Click(object sender, EventArgs e)
		{
			UserGroupBrowserHandler dialog = new UserGroupBrowserHandler();
			dialog.Show();
		}

		private void FunctionFieldBtn_Click(object sender, EventArgs e)
		{
			FuncSpacesFormHandler dialog = new FuncSpacesFormHandler();
			dialog.Show();
		}

		private void userMassBtn_Click(object sender, EventArgs e)
		{
			// This dialog is shown modally with no owner window passed.
			UserMassDialog dlg = new UserMassDialog();
			dlg.ShowDialog();
		}

		/// <summary>
		/// This handler is wired both to the SystemDefaultMenu parent item and to its
		/// SystemDefaultBtn child in the designer.
		/// </summary>
		private void SystemDefaultBtn_Click(object sender, EventArgs e)
		{
			SystemProfileBrowserHandler dialog = new SystemProfileBrowserHandler();
			dialog.Show();
		}

		private void GeneralSettingsBtn_Click(object sender, EventArgs e)
		{
			GeneralSettingsDialogHandler dialog = new GeneralSettingsDialogHandler(base.UseAdminProfile);
			// Unlike the navigator's Function.General path, this dialog's result and font are not
			// applied to the navigator.
			dialog.ShowDialog(this);
		}

		private void PasswordChangingBtn_Click(object sender, EventArgs e)
		{
			ChangePassword();
		}

		private void defaultRightBtn_Click(object sender, EventArgs e)
		{
			// The dialog is opened for the profile key "Right.DataSpace.Default".
			SystemProfileDialog form = new SystemProfileDialog("Right.DataSpace.Default");
			form.SafeShowDialog();
		}

		private void DatabaseUpdateBtn_Click(object sender, EventArgs e)
		{
			DatabaseUpdate form = new DatabaseUpdate();
			form.Show();
		}

		private void AboutBtn_Click(object sender, EventArgs e)
		{
			About dialog = new About();
			dialog.ShowDialog();
		}

		private void OpenOuterWebBrowserBtn_Click(object sender, EventArgs e)
		{
			BaseUtils.StartBrowser(this, "http://www.partner-site.example", true);
		}

		private void OpenInnerWebBrowserBtn_Click(object sender, EventArgs e)
		{
			WebDialog browser = new WebDialog();
			browser.Show();
		}

		private void DeleteErrorLogBtn_Click(object sender, EventArgs e)
		{
			// The confirmation defaults to the second button (No), and answering No aborts before
			// anything is touched.
			if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

			string fileName = CApplicationContext.LogFileName;

			try
			{
				// A missing log file is not an error: success is still reported. Any exception
				// from the delete is shown as a warning with its message.
				if (System.IO.File.Exists(fileName))
				{
					System.IO.File.Delete(fileName);
				}
				CMessageBox.Success();
			}
			catch (Exception ex)
			{
				CMessageBox.Warning(this, ex.Message);
			}
		}

		private void OpenErrorLogBtn_Click(object sender, EventArgs e)
		{
			ShowErrorLog();
		}

		private void Exit_Click(object sender, EventArgs e)
		{
			// The toolstrip exit goes through ExitProgram, which saves the profile when logged in,
			// unlike the navigator's exit, which closes directly.
			ExitProgram();
		}
	}
}
