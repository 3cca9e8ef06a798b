namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Net;
    using System.Net.Mail;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Cobra.Context;
    using Cobra.Conto.MailSender.MailSenderDataSetTableAdapters;
    using Cobra.Db;

    /// <summary>
    /// The mail sender of CobraMessageServer. Its scheduler (a thread pool timer) takes the
    /// queued mails of [dbo].[Email] whose due date has come, sends each through the SMTP servers
    /// of the settings file (the first that takes it) and marks it sent, or failed with the error
    /// text. The status events are raised on the thread that calls Start/Stop/Pause/Continue and
    /// ShowSettingsDialog (the tray program's UI thread), never on the timer's.
    /// </summary>
    public class EmailManager : IDisposable
    {
        public enum EmailManagerStatus
        {
            Stopped,
            Started,
            Paused
        }

        public delegate void EmailSenderStatusChangeHandler(EmailManagerStatus status);

        public event EmailSenderStatusChangeHandler EmailSenderStopped;
        public event EmailSenderStatusChangeHandler EmailSenderStarted;
        public event EmailSenderStatusChangeHandler EmailSenderConfigChanged;
        public event EmailSenderStatusChangeHandler EmailSenderPaused;
        public event EmailSenderStatusChangeHandler EmailSenderContinued;

        private const string MsgNoSmtpServer = "Még nincs egyetlen SMTP szerver sem definiálva!";

        /// <summary>Milliseconds between two looks at the queue.</summary>
        private const int SchedulerPeriod = 5000;

        /// <summary>Milliseconds one SMTP send may take.</summary>
        private const int SmtpTimeout = 30000;

        private readonly string mConfigFileName;
        private readonly object mSendLock = new object();
        private DataTable mSmtpServers;
        private System.Threading.Timer mTimer;
        private volatile EmailManagerStatus mStatus = EmailManagerStatus.Stopped;
        private volatile bool mStopping;

        /// <summary>cfgFile: the settings file holding the SMTP servers (&lt;exe&gt;.cfg).</summary>
        public EmailManager(string cfgFile)
        {
            mConfigFileName = cfgFile;
            mSmtpServers = SmtpSettings.Load(mConfigFileName);
        }

        /// <summary>The number of SMTP servers defined.</summary>
        public int SmtpRowcount()
        {
            return mSmtpServers.Rows.Count;
        }

        /// <summary>
        /// Starts sending. Refused (exception) when no SMTP server is defined or the database
        /// cannot be reached. Raises EmailSenderStarted.
        /// </summary>
        public void StartMailSenderScheduler()
        {
            if (mStatus != EmailManagerStatus.Stopped)
                return;
            if (SmtpRowcount() == 0)
                throw new InvalidOperationException(MsgNoSmtpServer);
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
                connection.Open();
            mStopping = false;
            mStatus = EmailManagerStatus.Started;
            mTimer = new System.Threading.Timer(new TimerCallback(Scheduler_Tick), mSmtpServers.Copy(), 0, SchedulerPeriod);
            Raise(EmailSenderStarted);
        }

        /// <summary>
        /// Stops sending, waiting for a mail being sent to finish, and raises EmailSenderStopped
        /// (also when the sender was not running).
        /// </summary>
        public void StopMailSenderScheduler()
        {
            StopTimer();
            Raise(EmailSenderStopped);
        }

        /// <summary>Holds sending until ContinueMailSenderScheduler; raises EmailSenderPaused.</summary>
        public void PauseMailSenderScheduler()
        {
            if (mStatus != EmailManagerStatus.Started)
                return;
            mStatus = EmailManagerStatus.Paused;
            Raise(EmailSenderPaused);
        }

        /// <summary>Goes on sending after a pause; raises EmailSenderContinued.</summary>
        public void ContinueMailSenderScheduler()
        {
            if (mStatus != EmailManagerStatus.Paused)
                return;
            mStatus = EmailManagerStatus.Started;
            Raise(EmailSenderContinued);
        }

        /// <summary>
        /// Edits the SMTP servers. After OK they are saved into the settings file and
        /// EmailSenderConfigChanged is raised (the tray program restarts the sender with them).
        /// </summary>
        public void ShowSettingsDialog()
        {
            using (EmailSettingsDialog dialog = new EmailSettingsDialog(mConfigFileName))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            mSmtpServers = SmtpSettings.Load(mConfigFileName);
            Raise(EmailSenderConfigChanged);
        }

        /// <summary>Stops the scheduler without raising events.</summary>
        public void Dispose()
        {
            StopTimer();
        }

        private void StopTimer()
        {
            mStopping = true;
            if (mTimer != null)
            {
                mTimer.Dispose();
                mTimer = null;
            }
            // Waits for a send in progress; it ends after its current mail.
            lock (mSendLock)
            {
                mStatus = EmailManagerStatus.Stopped;
            }
        }

        private void Raise(EmailSenderStatusChangeHandler handler)
        {
            if (handler != null)
                handler(mStatus);
        }

        private void Scheduler_Tick(object state)
        {
            // A tick that comes while the previous one still sends is skipped.
            if (!Monitor.TryEnter(mSendLock))
                return;
            try
            {
                if (mStatus == EmailManagerStatus.Started && !mStopping)
                    SendDueMails((DataTable)state);
            }
            catch (Exception exception)
            {
                CApplicationContext.LogException(exception);
            }
            finally
            {
                Monitor.Exit(mSendLock);
            }
        }

        private void SendDueMails(DataTable smtpServers)
        {
            using (SqlConnection connection = ConnectionManager.GetSqlConnection())
            {
                EmailTableAdapter adapter = new EmailTableAdapter();
                adapter.Connection = connection;
                MailSenderDataSet.EmailDataTable mails = new MailSenderDataSet.EmailDataTable();
                adapter.FillDue(mails);
                foreach (MailSenderDataSet.EmailRow mail in mails.Rows)
                {
                    if (mStatus != EmailManagerStatus.Started || mStopping)
                        break;
                    string error = Send(mail, smtpServers);
                    adapter.SetState(mail.Id, error == null ? EmailStates.Sent : EmailStates.Failed, error);
                }
            }
        }

        /// <summary>Sends the mail through the first server that takes it; null, or the last server's error.</summary>
        private static string Send(MailSenderDataSet.EmailRow mail, DataTable smtpServers)
        {
            string error = null;
            foreach (DataRow server in smtpServers.Rows)
            {
                try
                {
                    using (MailMessage message = new MailMessage())
                    using (SmtpClient client = new SmtpClient((string)server["Host"], (int)server["Port"]))
                    {
                        message.From = new MailAddress((string)server["FromAddress"], mail.IsFromNameNull() ? null : mail.FromName, Encoding.UTF8);
                        foreach (string address in mail.To.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (address.Trim().Length > 0)
                                message.To.Add(address.Trim());
                        }
                        message.Subject = mail.IsSubjectNull() ? string.Empty : mail.Subject;
                        message.SubjectEncoding = Encoding.UTF8;
                        message.Body = mail.IsBodyNull() ? string.Empty : mail.Body;
                        message.BodyEncoding = Encoding.UTF8;
                        message.IsBodyHtml = mail.MailAsHtml;
                        client.EnableSsl = (bool)server["EnableSsl"];
                        client.Timeout = SmtpTimeout;
                        string userName = Convert.ToString(server["UserName"]);
                        if (userName.Length > 0)
                            client.Credentials = new NetworkCredential(userName, Convert.ToString(server["Password"]));
                        client.Send(message);
                    }
                    return null;
                }
                catch (Exception exception)
                {
                    error = exception.InnerException == null ? exception.Message
                        : exception.Message + " " + exception.InnerException.Message;
                }
            }
            return error;
        }
    }
}
