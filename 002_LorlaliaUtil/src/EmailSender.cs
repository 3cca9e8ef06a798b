/*
 * Saves an outgoing email as a row through Cobra.Conto.MailSender.MailSender and returns that
 * row's Id. The first Send opens its own connection and transaction and passes them to the second.
 * It commits on success, rolls back on any exception and always closes the connection. The second
 * Send fills the mail row inside whatever connection and transaction the caller supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Cobra.Conto.Login;
using Cobra.Db;

namespace Lorlalia.Util
{
    public  class EmailSender
    {      

        public int Send(string AEmailAddress, string AEmailSubject, string AEmailBody,
            int AvatarId, DateTime ADueDate, bool IsHtml)
        {
            int _Id = 0;
            SqlConnection mConnection = ConnectionManager.GetSqlConnection();
            mConnection.Open();
            SqlTransaction mTran = mConnection.BeginTransaction();
            try
            {
                _Id = Send(AEmailAddress, AEmailSubject, AEmailBody, AvatarId, ADueDate, IsHtml, mConnection, mTran);
                mTran.Commit();
                return _Id;

            }
            catch (Exception _ex)
            {
                mTran.Rollback();
                throw _ex;
            }
            finally
            {
                mConnection.Close();
            }
        }

        public int Send(string AEmailAddress, string AEmailSubject, string AEmailBody,
            int AAvatarId, DateTime ADueDate, bool IsHtml, SqlConnection AConnection, SqlTransaction ATransaction)
        {
            int _Id = 0;

            // wasClosed makes this overload close only a connection it opened itself, so a
            // caller's open connection stays open for the rest of its transaction.
            bool wasClosed = false;
            if (AConnection.State == ConnectionState.Closed)
            {
                AConnection.Open();
                wasClosed = true;
            }
            try
            {
                Cobra.Conto.MailSender.MailSender _Mail =
                    new Cobra.Conto.MailSender.MailSender(0, 0, AConnection, ATransaction);
                _Mail.EmailRow.Subject = AEmailSubject;
                _Mail.EmailRow.DueDate = ADueDate;
                _Mail.EmailRow.Body = AEmailBody;
                _Mail.EmailRow.FromName = null;
                _Mail.EmailRow.To = AEmailAddress;
                // An avatar id of zero or less leaves SrcAvatarId and ContoUserId unset; a
                // positive id records it as the source together with the logged-in ContoUser.Id.
                if (AAvatarId > 0)
                    _Mail.EmailRow.SrcAvatarId = AAvatarId;
                _Mail.EmailRow.MailAsHtml = IsHtml;
                if (AAvatarId > 0)
                    _Mail.EmailRow.ContoUserId = ContoUser.Id;
                _Mail.Save();
                // The Id is read after Save, so it is the row's value as Save left it.
                _Id = _Mail.EmailRow.Id;
                _Mail = null;
            }
            catch (Exception _ex)
            {
                throw _ex;
            }
            finally
            {
                if (wasClosed) AConnection.Close();
            }
            return _Id;
        }

      
    }
}
