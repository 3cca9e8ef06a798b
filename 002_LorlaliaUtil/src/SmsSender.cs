/*
 * Builds one SMS record in memory through mostly write-only properties and stores it, along with
 * relation records linking it to rows of other tables, through typed table adapters. NewSms must
 * be called first: it creates the row that every property and MakeSmsRelation use. The three Save
 * overloads differ only in who owns the connection and transaction, and all of them end in the
 * two-argument overload. MakeSmsRelation takes the same kind of connection and transaction, so an
 * SMS and its links can commit together.
 */
using System.Data.SqlClient;
using Cobra.Db;

namespace Lorlalia.Util
{
    public class SmsSender
    {
        /// <summary>
        /// Holds the Sms and SmsRelation tables whose pending changes the adapters write.
        /// </summary>
        private SmsSenderDataSet smsSenderDataSet = new SmsSenderDataSet();
        private SmsSenderDataSetTableAdapters.SmsTableAdapter smsTableAdapter = new SmsSenderDataSetTableAdapters.SmsTableAdapter();
        private SmsSenderDataSetTableAdapters.SmsRelationTableAdapter smsRelationTableAdapter = new SmsSenderDataSetTableAdapters.SmsRelationTableAdapter();

        public int Id
        {
            set
            {
                row.Id = value;
            }
            get
            {
                return row.Id;
            }
        }

        public System.DateTime DueDate
        {
            set
            {
                row.DueDate = value;
            }
        }

        public int ContoUserId
        {
            set
            {
                row.ContoUserId = value;
            }
        }

        public int SrcAvatarId
        {
            set
            {
                row.SrcAvatarId = value;
            }
        }

        public int ContactId
        {
            set
            {
                row.ContactId = value;
            }
        }

        public string Body
        {
            set
            {
                row.Body = value;
            }
        }

        public string PhoneNumber
        {
            set
            {
                row.PhoneNumber = value;
            }
        }

        public string ContactName
        {
            set
            {
                row.ContactName = value;
            }
        }

        public int PartnerId
        {
            set
            {
                row.PartnerId = value;
            }
        }

		/// <summary>
		/// Null until NewSms runs, so any property accessed before then fails on a null reference.
		/// </summary>
		private SmsSenderDataSet.SmsRow row = null;

        public void NewSms()
        {
            // Clearing first leaves exactly one row in Sms, so Update only ever writes the current
            // SMS.
            smsSenderDataSet.Sms.Clear();
		    
		    row = smsSenderDataSet.Sms.NewSmsRow();

		    // Gives the non-body fields defaults, so a caller may set only some of the properties
		    // before saving.
		    row.TypeId = 0;
		    row.DueDate = System.DateTime.Today;
		    row.Body = string.Empty;
		    row.PhoneNumber = string.Empty;
            
		    // Adding the row marks it as new, so the next adapter Update inserts it.
		    smsSenderDataSet.Sms.AddSmsRow(row);
        }

		/// <summary>
		/// Opens and closes its own connection. Any exception rolls back and is rethrown, so the
		/// caller learns that the row was not stored.
		/// </summary>
		public void Save()
		{
		    // This overload owns the connection: it opens it here and closes it in finally,
		    // whether or not the commit succeeds.
		    var workConnection = ConnectionManager.GetSqlConnection();
		    workConnection.Open();

		    var workTransaction = workConnection.BeginTransaction();

		    try
		    {
		        Save(workConnection, workTransaction);
		        workTransaction.Commit();
		    }
            catch
		    {
		        workTransaction.Rollback();
		        throw;
		    }
		    finally
		    {
		        workConnection.Close();
		    }
		}

        /// <summary>
        /// The connection must already be open and is left open for the caller; errors are rolled
        /// back and rethrown.
        /// </summary>
        public void Save(SqlConnection workConnection)
        {
            var workTransaction = workConnection.BeginTransaction();

            try
            {
                Save(workConnection, workTransaction);
                workTransaction.Commit();
            }
            catch
            {
                workTransaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Neither commits nor rolls back, leaving the transaction's outcome to the caller.
        /// </summary>
        public void Save(SqlConnection WorkConnection, SqlTransaction WorkTransaction)
        {
            smsTableAdapter.Connection = WorkConnection;
            smsTableAdapter.Transaction = WorkTransaction;

            smsTableAdapter.Update(smsSenderDataSet.Sms);
        }

        public void MakeSmsRelation(int ARelatedId, int ATableId, SqlConnection WorkConnection, SqlTransaction WorkTransaction)
        {
            // Without a current SMS there is nothing to link, so the call silently does nothing.
            if (row == null) return;

            smsRelationTableAdapter.Connection = WorkConnection;
            smsRelationTableAdapter.Transaction = WorkTransaction;
            
            var relRow = smsSenderDataSet.SmsRelation.NewSmsRelationRow();
            // Takes whatever Id the row holds at this moment, so it reflects any value set or
            // refreshed by an earlier Save.
            relRow.SmsId = row.Id;
            relRow.RelatedId = ARelatedId;
            relRow.TableId = ATableId;

            smsSenderDataSet.SmsRelation.AddSmsRelationRow(relRow);

            // SmsRelation is never cleared, so this Update runs over every relation row added
            // since the object was created.
            smsRelationTableAdapter.Update(smsSenderDataSet.SmsRelation);
        }
    }
}
