/*
 * Tests run the tray program's form, its settings dialog and its mail screens against a fresh demo
 * database for each test. Mail goes to a local aiosmtpd process started through Python, whose
 * printed output collects in mReceived. Tray() points the form's EmailManager at a settings file
 * in a temp folder, which starts with no SMTP server; DefineSmtpServer then adds one through the
 * dialog. WaitFor polls while pumping window messages until mail arrives or states change. Dispose
 * stops the sender, hides the tray icon, kills the SMTP process and removes the address book and
 * temp folder.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Cobra.Conto.MailSender;
using Cobra.Custom;
using CobraMessageServer;
using Enterprise.Tests.Support;
using Lorlalia.Util;
using Xunit;
using F = Enterprise.Tests.Support.DemoDatabase;

namespace Enterprise.Tests.Mail
{
    /// <summary>
    /// CobraMessageServer (C1-C9): the tray form with its mail sender, the settings dialog, and the
    /// 002 mail screens its menu opens, sending to an aiosmtpd started by the test.
    /// </summary>
    [Collection("sql")]
    public sealed class MailTests : IDisposable
    {
        /// <summary>
        /// Static, so every test instance gets its own database: Mail1, Mail2, and so on.
        /// </summary>
        private static int sDatabases;
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "mailtests-" + Guid.NewGuid().ToString("N"));
        private readonly string mCfg;
        /// <summary>
        /// The address book beside the program is deleted in both the constructor and Dispose, so
        /// each test starts without one.
        /// </summary>
        private readonly string mBook = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "EmailBook.xml");
        private Process mSmtp;
        /// <summary>
        /// The process output handler appends to this on another thread, so writers lock it.
        /// </summary>
        private readonly StringBuilder mReceived = new StringBuilder();
        /// <summary>
        /// Kept so Dispose can stop the sender and remove the tray icon even when a test fails.
        /// </summary>
        private MainForm mTray;

        public MailTests(SqlServerFixture fixture)
        {
            string name = "Mail" + (++sDatabases);
            DemoDatabase.Create(fixture.Server, name);
            Cobra.Db.ConnectionManager.Catalog = name;
            Directory.CreateDirectory(mDir);
            mCfg = Path.Combine(mDir, "CobraMessageServer.exe.cfg");
            // An empty server list is the starting state, which the first test relies on.
            File.WriteAllText(mCfg, "<configuration><SmtpServers /></configuration>");
            File.Delete(mBook);
        }

        [Fact]
        public void WithoutSmtpServerStartIsRefusedWithBalloon()
        {
            MainForm tray = Tray();
            F.Invoke(tray, "StartMailSender_Click", null, EventArgs.Empty);
            // With no server defined, starting is refused with a balloon and the status stays
            // Stopped.
            Assert.Equal("Még nincs egyetlen SMTP szerver sem definiálva!", F.Field<NotifyIcon>(tray, "trayIcon").BalloonTipText);
            Assert.Equal(EmailManager.EmailManagerStatus.Stopped, F.Field<EmailManager.EmailManagerStatus>(tray, "emailSenderStatus"));
        }

        [Fact]
        public void GroupMailFromAddressBookAndTemplateIsSentAndShownSent()
        {
            MainForm tray = Tray();
            // Defining a server through the dialog leaves the sender Started, as the next
            // assertion checks.
            DefineSmtpServer(tray, StartSmtp());
            Assert.Equal(EmailManager.EmailManagerStatus.Started, F.Field<EmailManager.EmailManagerStatus>(tray, "emailSenderStatus"));
            Assert.Contains("<SmtpServer Host=\"127.0.0.1\"", File.ReadAllText(mCfg));

            // C7: a template through the browser's insert dialog
            using (EmailTemplateBrowser templates = new EmailTemplateBrowser(99))
            using (new Dialogs(f => Fill(f, "nameEdit", "Hírlevél", "subjectEdit", "Tavaszi ajánlat")))
            {
                templates.Show();
                F.Invoke(templates, "InvokeDetailDialog", 0);
            }

            // C6: a group with two addresses imported from a text file
            string import = Path.Combine(mDir, "book.txt");
            // Tab-separated lines of address, name, salutation and a fourth field, written in code
            // page 1250.
            File.WriteAllText(import, "anna@example.com\tKiss Anna\tKedves Anna\t111\nbela@example.com\tNagy Béla\tTisztelt Nagy Úr\t222\n", Encoding.GetEncoding(1250));
            EmailAddressBook book = new EmailAddressBook();
            book.Show();
            CDataGrid groups = F.Field<CDataGrid>(book, "Grid");
            groups.InsertRow();
            groups.CurrentCell.Value = "Ügyfelek";
            groups.EndEdit();
            F.Field<TextEdit>(book, "TextFilePathEditEdit").Value = import;
            F.Invoke(book, "importDataFillupBtn_Click", null, EventArgs.Empty);
            F.Field<Button>(book, "OkBtn").PerformClick();
            // Two EmailAddress elements in the saved book show that both lines were imported.
            Assert.Equal(2, Regex.Matches(File.ReadAllText(mBook), "<EmailAddress>").Count);

            // C5: one mail per address, the salutation put into the template
            GroupedEmailSending group = new GroupedEmailSending(99, 0);
            group.SafeShow();
            F.Field<CComboBox>(group, "emailCombo").SelectedIndex = 0;
            F.Invoke(group, "addressBookFillUpBtn_Click", null, EventArgs.Empty);
            F.Field<CComboBox>(group, "emailTemplateCombo").SelectedIndex = 0;
            F.Invoke(group, "emailTemplateCombo_SelectionChangeCommitted", null, EventArgs.Empty);
            // Message boxes are answered Yes, and their texts collect in Shown.
            using (Dialogs boxes = Dialogs.Answer(DialogResult.Yes))
            {
                F.Invoke(group, "ActionBtn_Click", null, EventArgs.Empty);
                Assert.Contains("2 email sikeresen átadva", string.Join("\n", boxes.Shown));
            }
            group.Close();

            // aiosmtpd prints a line containing END MESSAGE after each mail, so two of them mean
            // both mails arrived; Decoded then turns the base64 body lines back into text.
            string mails = WaitFor(() => Regex.Matches(mReceived.ToString(), "END MESSAGE").Count == 2 ? Decoded() : null);
            // The template body set in Fill has its second word replaced by each address's
            // salutation field.
            Assert.Contains("<p>Kedves Kedves Anna!</p>", mails);
            Assert.Contains("<p>Kedves Tisztelt Nagy Úr!</p>", mails);

            // C4: the queue shows both mails sent
            EmailStateBrowser browser = new EmailStateBrowser();
            browser.IsFromTray = true;
            browser.SafeShow();
            DataGridView grid = F.Field<DataGridView>(browser, "Browser");
            // Sending is asynchronous, so the grid is refreshed on each poll until both rows show
            // the sent state.
            string states = WaitFor(() =>
            {
                F.Invoke(browser, "Browser_RecRefreshCommand", null, EventArgs.Empty);
                string s = string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["stateColumn"].FormattedValue));
                return s == "Elküldve,Elküldve" ? s : null;
            });
            Assert.Equal("Elküldve,Elküldve", states);
            browser.Close();
        }

        [Fact]
        public void StopAndExitEndTheSender()
        {
            MainForm tray = Tray();
            DefineSmtpServer(tray, StartSmtp());
            // After stopping, the start menu item is enabled again, so starting once more must
            // work before exit disposes the form.
            F.Invoke(tray, "StopMailSender_Click", null, EventArgs.Empty);
            Assert.Equal(CobraMessageServer.LocalText.MsgBalloon_MailSenderStopped, F.Field<NotifyIcon>(tray, "trayIcon").BalloonTipText);
            Assert.True(F.Field<ContextMenu>(tray, "trayMenu").MenuItems["startMailSenderMenuItem"].Enabled);
            F.Invoke(tray, "StartMailSender_Click", null, EventArgs.Empty);
            Assert.Equal(EmailManager.EmailManagerStatus.Started, F.Field<EmailManager.EmailManagerStatus>(tray, "emailSenderStatus"));
            F.Invoke(tray, "ExitMainForm_Click", null, EventArgs.Empty);
            Assert.True(tray.IsDisposed);
        }

        [Fact]
        public void AboutAndErrorLogOpen()
        {
            MainForm tray = Tray();
            // The logged exception is what the error log viewer should later display.
            Cobra.Context.CApplicationContext.LogException(new InvalidOperationException("mail test error"));
            string text = null;
            // Every shown dialog is closed so that each Invoke returns; only the error log
            // viewer's first TextBox is read.
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (f is ErrorLogViewer)
                    text = Dialogs.AllControls(f).OfType<TextBox>().First().Text;
                f.Close();
                return true;
            }))
            {
                F.Invoke(tray, "AboutContractTray_Click", null, EventArgs.Empty);
                F.Invoke(tray, "OpenErrorLog_Click", null, EventArgs.Empty);
                // One dialog from the about item and one from the error log item.
                Assert.Equal(2, dialogs.Shown.Count);
            }
            Assert.Contains("mail test error", text);
        }

        [Fact]
        public void MailRefusedBySmtpServerIsMarkedFailedWithTheError()
        {
            // A port from FreePort has no listener, so delivery fails and the mail must end Failed
            // with a non-empty ErrorText.
            File.WriteAllText(mCfg, "<configuration><SmtpServers><SmtpServer Host=\"127.0.0.1\" Port=\"" + FreePort()
                + "\" FromAddress=\"cobra@example.com\" /></SmtpServers></configuration>");
            int id = new EmailSender().Send("anna@example.com", "Tárgy", "Szöveg", 0, DateTime.Now, false);
            // The using disposes the manager at the end, which ends its scheduler before the
            // test's database and files go away.
            using (EmailManager manager = new EmailManager(mCfg))
            {
                manager.StartMailSenderScheduler();
                string error = WaitFor(() =>
                {
                    using (SqlConnection connection = Cobra.Db.ConnectionManager.GetSqlConnection())
                    using (SqlCommand command = new SqlCommand("SELECT State, ErrorText FROM Email WHERE Id = @Id", connection))
                    {
                        command.Parameters.AddWithValue("@Id", id);
                        connection.Open();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            reader.Read();
                            return reader.GetInt32(0) == (int)EmailStates.Failed ? reader.GetString(1) : null;
                        }
                    }
                });
                Assert.NotEmpty(error);
            }
        }

        [Fact]
        public void NewBookShowsImportedAddressesAndTheCheckMarksTheBadOne()
        {
            // C6: a new, empty book (no EmailBook.xml), a group made in it, three addresses imported
            string import = Path.Combine(mDir, "book.txt");
            // The second address has no @ and is the one expected to be flagged.
            File.WriteAllText(import, "anna@example.com\tKiss Anna\tKedves Anna\t111\nbela-example.com\tNagy Béla\tTisztelt Nagy Úr\t222\ncili@example.com\tTóth Cili\tKedves Cili\t333\n", Encoding.GetEncoding(1250));
            using (EmailAddressBook book = new EmailAddressBook())
            {
                book.Show();
                CDataGrid groups = F.Field<CDataGrid>(book, "Grid");
                groups.InsertRow();
                groups.EditingControl.Text = "Ügyfelek";
                groups.EndEdit();
                F.Field<TextEdit>(book, "TextFilePathEditEdit").Value = import;
                F.Field<Button>(book, "importDataFillupBtn").PerformClick();
                DataGridView items = F.Field<CDataGrid>(book, "ItemGrid");
                Assert.Equal("anna@example.com,bela-example.com,cili@example.com",
                    string.Join(",", items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["emailColumn"].Value)));
                using (Dialogs boxes = Dialogs.Answer(DialogResult.OK))
                {
                    F.Field<ToolStripButton>(book, "EmailValidatingBtn").PerformClick();
                    // The message box reports one bad address, and only the middle row gets the
                    // error text.
                    Assert.Contains("Hibás email címek száma:  1", string.Join("\n", boxes.Shown));
                }
                Assert.Equal(",Hibás email cím,", string.Join(",", items.Rows.Cast<DataGridViewRow>().Select(r => r.ErrorText)));
            }
        }

        /// <summary>
        /// Callers use this before any sender action, so every later read or write of the server
        /// list uses mCfg.
        /// </summary>
        private MainForm Tray()
        {
            mTray = new MainForm();
            mTray.Show();
            // the tray program's settings file is <exe>.cfg; here a file of the test's own
            EmailManager manager = F.Field<EmailManager>(mTray, "mEmailManager");
            typeof(EmailManager).GetField("mConfigFileName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(manager, mCfg);
            return mTray;
        }

        /// <summary>C2: the settings dialog from the tray menu, one server added.</summary>
        private static void DefineSmtpServer(MainForm tray, int port)
        {
            // The handler runs on the modal settings dialog that the menu click opens; pressing OK
            // closes it, so the Invoke returns.
            using (new Dialogs(f =>
            {
                F.Invoke(f, "addServerBtn_Click", null, EventArgs.Empty);
                F.Field<TextBox>(f, "hostEdit").Text = "127.0.0.1";
                F.Field<NumericUpDown>(f, "portEdit").Value = port;
                F.Field<TextBox>(f, "fromAddressEdit").Text = "cobra@example.com";
                F.Field<Button>(f, "OkBtn").PerformClick();
                return true;
            }))
                F.Invoke(tray, "ConfigMailSender_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Always returns true. Setting DialogResult to OK closes a modal form that is not the
        /// template dialog.
        /// </summary>
        private static bool Fill(Form form, string nameField, string name, string subjectField, string subject)
        {
            if (!(form is EmailTemplateDialog))
            {
                form.DialogResult = DialogResult.OK;
                return true;
            }
            F.Field<TextEdit>(form, nameField).Value = name;
            F.Field<TextEdit>(form, subjectField).Value = subject;
            F.Field<LiveSwitch.TextControl.Editor>(form, "htmlEditor").BodyHtml = "<p>Kedves megszolitas!</p>";
            F.Field<Button>(form, "OkBtn").PerformClick();
            return true;
        }

        private int StartSmtp()
        {
            int port = FreePort();
            // -u keeps Python's output unbuffered, so each printed line reaches OutputDataReceived
            // as soon as it is written.
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + port);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.StandardOutputEncoding = Encoding.UTF8;
            mSmtp = Process.Start(info);
            mSmtp.OutputDataReceived += (s, e) => { lock (mReceived) mReceived.AppendLine(e.Data); };
            mSmtp.BeginOutputReadLine();
            // Waits until a TCP connection succeeds, so the server is listening before the port is
            // passed back.
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return "up"; } catch (SocketException) { return null; } });
            return port;
        }

        /// <summary>The received bodies, base64 lines decoded.</summary>
        private string Decoded()
        {
            string text;
            lock (mReceived) text = mReceived.ToString();
            // Lines of at least 16 base64 characters, with optional = padding, are decoded as
            // UTF-8; all other lines pass through unchanged.
            return string.Join("\n", text.Split('\n').Select(l => l.Trim()).Select(l =>
                Regex.IsMatch(l, "^[A-Za-z0-9+/]{16,}=*$") ? Encoding.UTF8.GetString(Convert.FromBase64String(l)) : l));
        }

        /// <summary>Polls (the UI thread keeps running) until the value comes, at most 30 s.</summary>
        private static string WaitFor(Func<string> value)
        {
            // 300 tries with 100 ms sleeps give the 30 s limit. The first non-null value is
            // returned; otherwise a TimeoutException is thrown.
            for (int i = 0; i < 300; i++)
            {
                string result = value();
                if (result != null)
                    return result;
                Application.DoEvents();
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system choose a free port. After Stop, nothing listens on
            // it until some other code binds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (mTray != null && !mTray.IsDisposed)
            {
                // The manager is disposed first so the sender stops, and the icon is hidden so no
                // tray icon outlives the form.
                F.Field<EmailManager>(mTray, "mEmailManager").Dispose();
                F.Field<NotifyIcon>(mTray, "trayIcon").Visible = false;
                mTray.Dispose();
            }
            if (mSmtp != null && !mSmtp.HasExited)
                mSmtp.Kill();
            File.Delete(mBook);
            Directory.Delete(mDir, true);
        }
    }
}
