namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data.SqlClient;
    using Cobra.Conto.MailSender.MailSenderDataSetTableAdapters;

    /// <summary>
    /// One mail of the mail queue ([dbo].[Email]). A new mail (AId 0) is queued by Save, and
    /// CobraMessageServer's EmailManager sends it once its DueDate has come. Runs on the caller's
    /// connection and transaction and never commits.
    /// </summary>
    public class MailSender
    {
        private readonly MailSenderDataSet mDataSet = new MailSenderDataSet();
        private readonly EmailTableAdapter mAdapter = new EmailTableAdapter();
        private readonly MailSenderDataSet.EmailRow mEmailRow;

        /// <summary>
        /// AId 0 makes a new, queued mail (due now, plain text, no sender avatar or user); a
        /// positive AId loads that mail. A positive ASrcAvatarId sets the sender avatar.
        /// </summary>
        public MailSender(int AId, int ASrcAvatarId, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            mAdapter.Connection = AConnection;
            mAdapter.Transaction = ATransaction;
            if (AId > 0)
            {
                mAdapter.FillById(mDataSet.Email, AId);
                if (mDataSet.Email.Rows.Count == 0)
                    throw new ArgumentException(string.Format("Nincs {0} azonosítójú email.", AId));
                mEmailRow = mDataSet.Email[0];
            }
            else
            {
                mEmailRow = mDataSet.Email.NewEmailRow();
                mEmailRow.MailAsHtml = false;
                mEmailRow.DueDate = DateTime.Now;
                mEmailRow.State = (int)EmailStates.Queued;
                mEmailRow.CreateDate = DateTime.Now;
                mDataSet.Email.AddEmailRow(mEmailRow);
            }
            if (ASrcAvatarId > 0)
                mEmailRow.SrcAvatarId = ASrcAvatarId;
        }

        /// <summary>The mail's row; its Id is the database's after Save.</summary>
        public MailSenderDataSet.EmailRow EmailRow
        {
            get { return mEmailRow; }
        }

        /// <summary>Writes the mail into the queue (insert or update).</summary>
        public void Save()
        {
            mAdapter.Update(mDataSet.Email);
        }
    }
}
