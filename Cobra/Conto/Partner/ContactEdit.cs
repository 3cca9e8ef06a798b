namespace Cobra.Conto.Partner
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Cobra.Conto.Data;
    using Cobra.Custom;

    /// <summary>
    /// Choosing a contact person of a partner: a combo of the partner's contacts (dbo.Contact).
    /// ContactId is the chosen contact's Id, 0 when none is chosen.
    /// </summary>
    public class ContactEdit : CComboBox
    {
        private readonly DataTable mContacts;
        private readonly SqlTableAdapter mAdapter;
        private int mPartnerId;

        public ContactEdit()
        {
            mContacts = new DataTable("Contact");
            mContacts.Columns.Add("Id", typeof(int));
            mContacts.Columns.Add("Name", typeof(string));
            mAdapter = new SqlTableAdapter("SELECT [Id], [Name] FROM [dbo].[Contact] WHERE [PartnerId] = @PartnerId ORDER BY [Name]", null, null, null);
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>The partner whose contacts are listed.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PartnerId
        {
            get { return mPartnerId; }
            set
            {
                mPartnerId = value;
                try
                {
                    mAdapter.Fill(mContacts, SqlTableAdapter.NewParam("@PartnerId", value));
                }
                catch (SqlException)
                {
                    mContacts.Clear();
                }
                if (DataSource == null)
                {
                    DisplayMember = "Name";
                    ValueMember = "Id";
                    DataSource = mContacts;
                }
                SelectedIndex = -1;
            }
        }

        /// <summary>Id of the chosen contact; 0: none.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ContactId
        {
            get { return SelectedValue is int ? (int)SelectedValue : 0; }
        }
    }
}
