/*
 * Edits the stored value of one named setting in the SystemProfile table. The constructor builds a
 * single text field. SafeLoad reads the stored value into mValue and shows it in that field, and
 * HasChanges compares the field's text with mValue. AcceptChanges writes the text back as an
 * update, or as an insert when no row has that name, then makes the saved text the new mValue.
 * mValue is the baseline that all three methods share.
 */
namespace Cobra.Conto.Admin
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Login;

    /// <summary>Edits the value of one system profile setting (SystemProfile row by Name).</summary>
    public class SystemProfileDialog : DialogBase
    {
        private readonly string mName;
        private readonly TextBox mValueText;
        private string mValue = string.Empty;

        public SystemProfileDialog(string name)
        {
            mName = name;
            Text = "Rendszer profil: " + name;
            mValueText = LoginDialog.AddField(DataPanel, name, 0, false);
            LoginDialog.SetDialogLayout(this, 460, 60);
            SetConnection();
        }

        protected override void SafeLoad()
        {
            using (SqlCommand command = new SqlCommand("SELECT [Value] FROM [dbo].[SystemProfile] WHERE [Name] = @Name", Connection))
            {
                command.Parameters.AddWithValue("@Name", mName);
                // The connection is opened only for this one query and is closed in the finally
                // block, even when the query throws.
                Connection.Open();
                try
                {
                    object value = command.ExecuteScalar();
                    // A missing row (ExecuteScalar gives null) and a NULL column both load as an
                    // empty string. A new setting therefore opens with an empty field, and
                    // HasChanges stays false until the user types.
                    mValue = value == null || value == DBNull.Value ? string.Empty : (string)value;
                }
                finally
                {
                    Connection.Close();
                }
            }
            // This is cleared even when no row exists, because the insert fallback in
            // AcceptChanges covers that case.
            IsNewRec = false;
            mValueText.Text = mValue;
        }

        protected override bool HasChanges()
        {
            return mValueText.Text != mValue;
        }

        protected override void AcceptChanges()
        {
            Connection.Open();
            try
            {
                using (SqlCommand command = new SqlCommand("UPDATE [dbo].[SystemProfile] SET [Value] = @Value WHERE [Name] = @Name", Connection))
                {
                    command.Parameters.AddWithValue("@Name", mName);
                    command.Parameters.AddWithValue("@Value", mValueText.Text);
                    // ExecuteNonQuery returns the number of affected rows. Zero means no row has
                    // this Name, so the same command, with its @Name and @Value parameters, is
                    // reused as an INSERT.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        command.CommandText = "INSERT INTO [dbo].[SystemProfile] ([Name], [Value]) VALUES (@Name, @Value)";
                        command.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                Connection.Close();
            }
            // The saved text becomes the baseline, so HasChanges returns false until the next
            // edit.
            mValue = mValueText.Text;
        }
    }
}
