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
    /// Choosing a partner: a combo of the partners (dbo.Partner, by name, with auto-complete), read
    /// again each time it drops down, so partners added meanwhile appear. Value (bindable) and
    /// PartnerId are the chosen partner's Id, 0 when none is chosen.
    /// </summary>
    public class PartnerEdit : CComboBox
    {
        private readonly DataTable mPartners;
        private readonly SqlTableAdapter mAdapter;
        private int mPartnerId;
        private bool mLoading;

        /// <summary>The chosen partner changed (the change notification of Value for data binding).</summary>
        public event EventHandler ValueChanged;

        public PartnerEdit()
        {
            mPartners = new DataTable("Partner");
            mPartners.Columns.Add("Id", typeof(int));
            mPartners.Columns.Add("Name", typeof(string));
            mAdapter = new SqlTableAdapter("SELECT [Id], [Name] FROM [dbo].[Partner] ORDER BY [Name]", null, null, null);
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>Id of the chosen partner; 0: none.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PartnerId
        {
            get { return mPartnerId; }
            set
            {
                mPartnerId = value;
                ShowPartner();
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>The chosen partner's Id for data binding (null / DBNull: none).</summary>
        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return mPartnerId; }
            set { PartnerId = value == null || value is DBNull ? 0 : Convert.ToInt32(value); }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode)
                LoadPartners();
        }

        protected override void OnDropDown(EventArgs e)
        {
            LoadPartners();
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (mLoading)
                return;
            int id = SelectedValue is int ? (int)SelectedValue : 0;
            if (id != mPartnerId)
            {
                mPartnerId = id;
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Typed text takes the partner it names (before the binding writes Value); text that
            // names no partner clears the choice.
            if (SelectedIndex < 0)
            {
                int index = FindStringExact(Text);
                if (index >= 0)
                    SelectedIndex = index;
                else if (mPartnerId != 0)
                    PartnerId = 0;
            }
            base.OnValidating(e);
        }

        private void LoadPartners()
        {
            mLoading = true;
            try
            {
                mAdapter.Fill(mPartners);
                if (DataSource == null)
                {
                    DisplayMember = "Name";
                    ValueMember = "Id";
                    DataSource = mPartners;
                }
            }
            catch (SqlException)
            {
                // Without a database the list stays empty.
            }
            finally
            {
                mLoading = false;
            }
            ShowPartner();
        }

        private void ShowPartner()
        {
            if (DataSource == null)
                return;
            mLoading = true;
            try
            {
                if (mPartnerId > 0)
                    SelectedValue = mPartnerId;
                if (mPartnerId <= 0 || SelectedIndex < 0)
                {
                    SelectedIndex = -1;
                    Text = string.Empty;
                }
            }
            finally
            {
                mLoading = false;
            }
        }
    }
}
