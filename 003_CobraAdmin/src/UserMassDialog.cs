/*
 * Lets a user edit many user rows in one grid, fill each row with a generated password, and save
 * everything in one SQL transaction. Load sets column defaults, and the overridden OnPreValidate,
 * AcceptChanges, RejectChanges and HasChanges hooks validate, save or discard the dataset.
 * UpdateAll writes ContoUser deletions, modifications and additions, then adds a hashed single-use
 * UserPassword row for each new or changed password, and commits only if no step throws. The
 * toolbar buttons fill the password cells and copy each row's name, login and password to the
 * clipboard as tab-separated lines.
 */
using System;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Util;
using Cobra.Db;
using Cobra.Admin.UserMassDialogDataSetTableAdapters;
using System.Data.SqlClient;
using System.Data;

namespace Cobra.Admin
{
    public partial class UserMassDialog : DialogBase
    {
        /// <summary>
        /// Holds the UserPassword row most recently built by the loop in UpdateAll.
        /// </summary>
        private UserMassDialogDataSet.UserPasswordRow userPasswordRow = null;
        private SaltedHash mSaltedHash = new SaltedHash();

        public UserMassDialog()
        {
            InitializeComponent();
            this.SetConnection();
        }

        private void UserMassDialog_Load(object sender, EventArgs e)
        {
            // With these defaults, rows added through the grid's new-row line start with zero
            // counters and empty names, which OnPreValidate then reports as missing.
            this.userMassDialogDataSet.ContoUser.StateColumn.DefaultValue = 0;
            this.userMassDialogDataSet.ContoUser.LoginFailsColumn.DefaultValue = 0;
            this.userMassDialogDataSet.ContoUser.LoginNameColumn.DefaultValue = string.Empty;
            this.userMassDialogDataSet.ContoUser.FullNameColumn.DefaultValue = string.Empty;
        }

        protected override void OnPreValidate()
        {
            foreach (UserMassDialogDataSet.ContoUserRow user in this.userMassDialogDataSet.ContoUser)
            {
                // An empty full or login name in any row aborts the save with this exception,
                // before AcceptChanges runs.
                if (user.FullName.Length == 0 || user.LoginName.Length == 0) throw new InvalidValueException("Hibás vagy hiányzó néz adatok");
            }
        }

        protected override void AcceptChanges()
        {
            UpdateAll();
        }

        private void UpdateAll()
        {
            SqlConnection conn = this.Connection;
            conn.Open();
            SqlTransaction tr = conn.BeginTransaction();
            try
            {
                contoUserTableAdapter.Connection = conn;
                contoUserTableAdapter.Transaction = tr;
                userPasswordTableAdapter.Connection = conn;
                userPasswordTableAdapter.Transaction = tr;
                // With this set to false, each row keeps its Added or Modified state after the
                // adapter writes it, so the password loop below can still find those rows. The
                // states are cleared only by AcceptChanges after the commit.
                contoUserTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                userPasswordTableAdapter.Adapter.AcceptChangesDuringUpdate = false;

                // Deletes go first, then modifications, then inserts. Each Select returns only the
                // rows in the given state.
                contoUserTableAdapter.Update(this.userMassDialogDataSet.ContoUser.Select(null, null, DataViewRowState.Deleted));
                contoUserTableAdapter.Update(this.userMassDialogDataSet.ContoUser.Select(null, null, DataViewRowState.ModifiedCurrent));
                contoUserTableAdapter.Update(this.userMassDialogDataSet.ContoUser.Select(null, null, DataViewRowState.Added));

                string hash_str, salt_str;

                // The loop runs after the inserts so that c.Id holds the key the database
                // assigned. It stores a new single-use password only for added or modified rows
                // that hold a password.
                foreach (UserMassDialogDataSet.ContoUserRow c in this.userMassDialogDataSet.ContoUser)
                {
                    if (c.RowState != DataRowState.Added && c.RowState != DataRowState.Modified) continue;
                    // Rows whose password cell was never filled keep the passwords already stored
                    // for them.
                    if (c.IsNull(this.userMassDialogDataSet.ContoUser.PasswordColumn)) continue;
                    hash_str = null;
                    salt_str = null;
                    mSaltedHash.GetHashAndSaltString(c.Password, out hash_str, out salt_str);

                    userPasswordRow = userMassDialogDataSet.UserPassword.NewUserPasswordRow();
                    userPasswordRow.ContoUserId = c.Id;
                    // The transaction is passed because SqlClient rejects a command on a
                    // connection with a pending local transaction unless the command carries that
                    // transaction.
                    userPasswordRow.Stored = ConnectionManager.GetServerTimeStamp(conn, tr);
                    userPasswordRow.PasswordHash = hash_str;
                    userPasswordRow.PasswordSalt = salt_str;
                    userPasswordRow.SingleUse = true;

                    userMassDialogDataSet.UserPassword.AddUserPasswordRow(userPasswordRow);
                }

                userPasswordTableAdapter.Update(this.userMassDialogDataSet.UserPassword);

                tr.Commit();
                // Clearing row states after the commit makes HasChanges return false and removes
                // deleted rows from the tables.
                this.userMassDialogDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                // Only UserPassword is rolled back in memory, which drops the hash rows just
                // added. ContoUser edits stay pending in the grid, so they can be corrected and
                // saved again.
                this.userMassDialogDataSet.UserPassword.RejectChanges();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        protected override void RejectChanges()
        {
            userMassDialogDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // The binding's open edit is ended first, so a value still being typed counts toward
            // the result.
            Developer.EndEditBinding(this.contoUserBindingSource);
            return userMassDialogDataSet.HasChanges();
        }

        private void generatePasswordBtn_Click(object sender, EventArgs e)
        {
            Developer.EndEditBinding(this.contoUserBindingSource);
            try
            {
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    // The grid's placeholder new row has no data row behind it.
                    if (row.IsNewRow) continue;

                    // Each row gets 8 characters from this alphabet, which has no letter o and no
                    // digit 0. Writing the cell marks the row Modified, so UpdateAll hashes the
                    // password.
                    row.Cells[passwordColumn.Index].Value = Passwords.Generate(8, "abcdefghijklmnpqrstuvwxyz123456789");
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Error(this, "Hiba a jelszó generálás műveletben", ex);
            }
        }

        private void copyClipboardBtn_Click(object sender, EventArgs e)
        {
            string clipboardtext = string.Empty;

            try
            {
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (row.IsNewRow) continue;

                    // For example, full name "Test User", login "tuser" and password "k3mx8pqa"
                    // give the line "Test User\ttuser\tk3mx8pqa" plus a newline. If an exception
                    // stops the loop, the lines built so far are still copied below.
                    clipboardtext = clipboardtext + row.Cells[fullNameColumn.Index].Value.ToString() + "\t"
                                                  + row.Cells[loginNameColumn.Index].Value.ToString() + "\t"
                                                  + row.Cells[passwordColumn.Index].Value.ToString() + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Error(this, "Hiba a vágólapra másolás műveletben", ex);
            }

            // Clipboard.SetText rejects an empty string, so nothing is copied when the grid has no
            // data rows.
            if (clipboardtext.Length > 0)
                Clipboard.SetText(clipboardtext);
        }
    }
}
