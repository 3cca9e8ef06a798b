/*
 * Edits one partner row together with its contact rows and channel rows, held as three tables in
 * one DataSet. SafeLoad fills them from the database, or starts a single new partner row when Id
 * is below 1. It then binds the name edit and the category combo to the partner row and the two
 * tabbed grids to the child tables. OnValidate and HasChanges prepare the save. AcceptChanges then
 * writes a copy of the DataSet in one transaction: the partner first, so that its Id can be
 * stamped on newly added child rows. On success the Id property holds the saved partner's Id for
 * the caller.
 */
namespace Cobra.Conto.Partner
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;

    /// <summary>
    /// One partner (dbo.Partner: name, category) with its contact persons
    /// (dbo.Contact) and addresses on the contact channels (dbo.PartnerChannel); OK saves all in
    /// one transaction. An Id below 1 makes a new partner of the screen type.
    /// </summary>
    public class PartnerDialog : DialogBase
    {
        /// <summary>The kinds of partner screens; a new partner is stored with its kind (Partner.PartnerType).</summary>
        public enum ScreenTypes
        {
            /// <summary>
            /// Stored as an int in Partner.PartnerType; the cast in the constructor depends on
            /// these values.
            /// </summary>
            Customer = 0,
            Supplier = 1
        }

        /// <summary>The partners' categories in dbo.Category (TableType).</summary>
        private const int PartnerCategoryTableType = 97;

        /// <summary>
        /// Holds the three edited tables (Partner, Contact, PartnerChannel). Category and Channel
        /// are lookup lists kept outside it, so HasChanges and AcceptChanges never see them.
        /// </summary>
        private readonly DataSet mData;
        private readonly DataTable mPartner;
        private readonly DataTable mContact;
        private readonly DataTable mChannel;
        private readonly DataTable mCategories;
        private readonly DataTable mChannels;
        private readonly BindingSource mPartnerBinding;
        private readonly SqlTableAdapter mPartnerAdapter;
        private readonly SqlTableAdapter mContactAdapter;
        private readonly SqlTableAdapter mChannelAdapter;
        private readonly SqlTableAdapter mCategoryAdapter;
        private readonly SqlTableAdapter mChannelListAdapter;
        private readonly TextEdit mNameEdit;
        private readonly CComboBox mCategoryCombo;
        private readonly CDataGrid mContactGrid;
        private readonly CDataGrid mChannelGrid;

        public PartnerDialog(int id, ScreenTypes screenType)
        {
            Id = id;
            mData = new DataSet("PartnerDialog");
            mPartner = SqlTableAdapter.NewIdentityTable("Partner");
            mPartner.Columns.Add("Name", typeof(string));
            // A new row takes its PartnerType from the screen type through this default. The
            // update statement never writes PartnerType, so the kind is fixed once the partner has
            // been inserted.
            mPartner.Columns.Add("PartnerType", typeof(int)).DefaultValue = (int)screenType;
            mPartner.Columns.Add("CategoryId", typeof(int));
            mContact = SqlTableAdapter.NewIdentityTable("Contact");
            mContact.Columns.Add("PartnerId", typeof(int));
            mContact.Columns.Add("Name", typeof(string)).Caption = "Név";
            mContact.Columns.Add("Email", typeof(string)).Caption = "E-mail";
            mContact.Columns.Add("Phone", typeof(string)).Caption = "Telefon";
            mChannel = SqlTableAdapter.NewIdentityTable("PartnerChannel");
            mChannel.Columns.Add("PartnerId", typeof(int));
            mChannel.Columns.Add("ChannelId", typeof(int));
            mChannel.Columns.Add("ChannelValue", typeof(string));
            mData.Tables.AddRange(new DataTable[] { mPartner, mContact, mChannel });
            mCategories = new DataTable("Category");
            mChannels = new DataTable("Channel");

            const string partnerColumns = "[Id], [Name], [PartnerType], [CategoryId]";
            // Each insert is followed by a SELECT of the row with its SCOPE_IDENTITY Id, so the Id
            // the database assigned comes back. AcceptChanges reads the partner's new Id from the
            // row right after this adapter's Update. There is no delete statement for the partner.
            mPartnerAdapter = new SqlTableAdapter(
                "SELECT " + partnerColumns + " FROM [dbo].[Partner] WHERE [Id] = @Id",
                "INSERT INTO [dbo].[Partner] ([Name], [PartnerType], [CategoryId]) VALUES (@Name, @PartnerType, @CategoryId); " +
                "SELECT " + partnerColumns + " FROM [dbo].[Partner] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[Partner] SET [Name] = @Name, [CategoryId] = @CategoryId WHERE [Id] = @Original_Id",
                null);
            // The update statements here and below never write PartnerId, so an existing child row
            // stays with its partner. Only added rows get PartnerId, stamped in AcceptChanges.
            mContactAdapter = new SqlTableAdapter(
                "SELECT [Id], [PartnerId], [Name], [Email], [Phone] FROM [dbo].[Contact] WHERE [PartnerId] = @PartnerId ORDER BY [Name]",
                "INSERT INTO [dbo].[Contact] ([PartnerId], [Name], [Email], [Phone]) VALUES (@PartnerId, @Name, @Email, @Phone); " +
                "SELECT [Id], [PartnerId], [Name], [Email], [Phone] FROM [dbo].[Contact] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[Contact] SET [Name] = @Name, [Email] = @Email, [Phone] = @Phone WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[Contact] WHERE [Id] = @Original_Id");
            mChannelAdapter = new SqlTableAdapter(
                "SELECT [Id], [PartnerId], [ChannelId], [ChannelValue] FROM [dbo].[PartnerChannel] WHERE [PartnerId] = @PartnerId ORDER BY [Id]",
                "INSERT INTO [dbo].[PartnerChannel] ([PartnerId], [ChannelId], [ChannelValue]) VALUES (@PartnerId, @ChannelId, @ChannelValue); " +
                "SELECT [Id], [PartnerId], [ChannelId], [ChannelValue] FROM [dbo].[PartnerChannel] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[PartnerChannel] SET [ChannelId] = @ChannelId, [ChannelValue] = @ChannelValue WHERE [Id] = @Original_Id",
                "DELETE FROM [dbo].[PartnerChannel] WHERE [Id] = @Original_Id");
            mCategoryAdapter = new SqlTableAdapter("SELECT [Id], [Name] FROM [dbo].[Category] WHERE [TableType] = @TableType ORDER BY [Name]", null, null, null);
            mChannelListAdapter = new SqlTableAdapter("SELECT [Id], [Name] FROM [dbo].[Channel] ORDER BY [Id]", null, null, null);

            // Both header controls bind through this source. It is created before any partner row
            // exists, which is why SafeLoad resets its bindings after filling.
            mPartnerBinding = new BindingSource(mData, "Partner");
            mNameEdit = AddEdit("Név:", 0, "Name");
            mCategoryCombo = new CComboBox();
            mCategoryCombo.Name = "categoryCombo";
            mCategoryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField("Kategória:", 1, mCategoryCombo);

            mContactGrid = NewGrid("contactGrid");
            mChannelGrid = NewGrid("channelGrid");
            TabControl tabs = new TabControl();
            tabs.Location = new Point(12, 70);
            tabs.Size = new Size(596, 284);
            tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabs.TabPages.Add(NewPage("Kapcsolattartók", mContactGrid));
            tabs.TabPages.Add(NewPage("Elérhetőségek", mChannelGrid));
            DataPanel.Controls.Add(tabs);

            Text = "Partner";
            ClientSize = new Size(620, 460);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        /// <summary>The partner's Id (after saving a new partner, the Id it got).</summary>
        public int Id { get; private set; }

        protected override void SafeLoad()
        {
            // The lookup lists are filled first, so the combo and the channel column have their
            // items before any value is bound.
            mCategoryAdapter.Fill(mCategories, SqlTableAdapter.NewParam("@TableType", PartnerCategoryTableType));
            mChannelListAdapter.Fill(mChannels);
            mCategoryCombo.DisplayMember = "Name";
            mCategoryCombo.ValueMember = "Id";
            mCategoryCombo.DataSource = mCategories;
            // The combo's DataSource is set before SelectedValue is bound. With OnPropertyChanged,
            // a new choice is written to CategoryId as soon as it is made, not only when the combo
            // loses focus.
            mCategoryCombo.DataBindings.Add(new Binding("SelectedValue", mPartnerBinding, "CategoryId", true, DataSourceUpdateMode.OnPropertyChanged));
            if (Id < 1)
            {
                // A new partner gets one row with an empty name. Its child tables stay empty until
                // rows are added in the grids.
                IsNewRec = true;
                DataRow row = mPartner.NewRow();
                row["Name"] = string.Empty;
                mPartner.Rows.Add(row);
            }
            else
            {
                mPartnerAdapter.Fill(mPartner, SqlTableAdapter.NewParam("@Id", Id));
                // An Id that matches no partner row stops the load with an InvalidValueException
                // instead of opening an empty form.
                if (mPartner.Rows.Count == 0)
                    throw new InvalidValueException("A partner nem található.");
                mContactAdapter.Fill(mContact, SqlTableAdapter.NewParam("@PartnerId", Id));
                mChannelAdapter.Fill(mChannel, SqlTableAdapter.NewParam("@PartnerId", Id));
            }
            // The binding source was created while the table was empty; resetting it makes the
            // name edit and the category combo show the row just added or filled.
            mPartnerBinding.ResetBindings(false);
            mContactGrid.DataSource = mContact;
            // Runs over the grid's generated columns: each takes its table column's caption as its
            // header, and Id and PartnerId are hidden.
            foreach (DataGridViewColumn column in mContactGrid.Columns)
            {
                column.HeaderText = mContact.Columns[column.DataPropertyName].Caption;
                column.Visible = column.DataPropertyName != "Id" && column.DataPropertyName != "PartnerId";
            }
            ComboColumn channelColumn = new ComboColumn();
            channelColumn.DataPropertyName = "ChannelId";
            channelColumn.HeaderText = "Csatorna";
            channelColumn.DataSource = mChannels;
            channelColumn.DisplayMember = "Name";
            channelColumn.ValueMember = "Id";
            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
            valueColumn.DataPropertyName = "ChannelValue";
            valueColumn.HeaderText = "Elérhetőség";
            // Generation is turned off before DataSource is set, so the grid shows only the
            // channel combo and value columns. The combo column displays the channel's name for
            // the stored ChannelId.
            mChannelGrid.AutoGenerateColumns = false;
            mChannelGrid.Columns.AddRange(new DataGridViewColumn[] { channelColumn, valueColumn });
            mChannelGrid.DataSource = mChannel;
            mNameEdit.Focus();
        }

        protected override void OnValidate()
        {
            if (mNameEdit.DataField.IsNull)
                throw new InvalidValueException("A név megadása kötelező.");
            // Rows marked as deleted are skipped, since reading a deleted DataRow's values throws.
            // Every other channel row needs both a channel and a value; contact rows are not
            // checked.
            foreach (DataRow row in mChannel.Rows)
                if (row.RowState != DataRowState.Deleted && (row.IsNull("ChannelId") || row.IsNull("ChannelValue")))
                    throw new InvalidValueException("Az elérhetőség csatornája és értéke kötelező.");
        }

        protected override bool HasChanges()
        {
            // Pending edits are pushed into the tables first: open grid cells, the partner
            // binding, then the current row edit of each child table. DataChanges then sees the
            // same values that AcceptChanges would save.
            mContactGrid.EndEdit();
            mChannelGrid.EndEdit();
            mPartnerBinding.EndEdit();
            ((CurrencyManager)BindingContext[mContact]).EndCurrentEdit();
            ((CurrencyManager)BindingContext[mChannel]).EndCurrentEdit();
            return DataChanges.Exist(mData);
        }

        protected override void AcceptChanges()
        {
            // Saved from a copy: a failed save leaves the rows and their states as they were.
            DataSet data = mData.Copy();
            Connection.Open();
            SqlTransaction transaction = Connection.BeginTransaction();
            try
            {
                mPartnerAdapter.Transaction = mContactAdapter.Transaction = mChannelAdapter.Transaction = transaction;
                // The partner is saved first so that a new partner has its database Id before any
                // child row refers to it.
                mPartnerAdapter.Update(data.Tables["Partner"]);
                int id = (int)data.Tables["Partner"].Rows[0]["Id"];
                // Only added child rows are stamped. For example, a new partner saved as Id 57
                // gives PartnerId 57 to every contact and channel row added in the grids, while
                // modified rows keep their own.
                foreach (DataTable table in new DataTable[] { data.Tables["Contact"], data.Tables["PartnerChannel"] })
                    foreach (DataRow row in table.Rows)
                        if (row.RowState == DataRowState.Added)
                            row["PartnerId"] = id;
                mContactAdapter.Update(data.Tables["Contact"]);
                mChannelAdapter.Update(data.Tables["PartnerChannel"]);
                transaction.Commit();
                Id = id;
            }
            catch (Exception)
            {
                // Rollback undoes every table written in this save, and the rethrow passes the
                // error on. mData and Id are left unchanged.
                transaction.Rollback();
                throw;
            }
            finally
            {
                mPartnerAdapter.Transaction = mContactAdapter.Transaction = mChannelAdapter.Transaction = null;
                Connection.Close();
            }
            // This runs only after a commit. It marks the edited rows as unchanged, so HasChanges
            // reports no changes until the next edit.
            mData.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            // Returns all three edited tables to their last accepted state, dropping added rows
            // and restoring deleted and changed ones.
            mData.RejectChanges();
        }

        private TextEdit AddEdit(string label, int line, string column)
        {
            TextEdit edit = new TextEdit();
            edit.Name = column + "Edit";
            edit.DataBindings.Add(new Binding("Value", mPartnerBinding, column, true));
            AddField(label, line, edit);
            return edit;
        }

        private void AddField(string label, int line, Control control)
        {
            CLabel caption = new CLabel();
            caption.Text = label;
            caption.AutoSize = true;
            caption.Location = new Point(12, 16 + line * 27);
            control.Location = new Point(110, 12 + line * 27);
            control.Width = 380;
            DataPanel.Controls.Add(caption);
            DataPanel.Controls.Add(control);
        }

        private static CDataGrid NewGrid(string name)
        {
            CDataGrid grid = new CDataGrid();
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            // Rows are not added through the grid's empty last row.
            grid.AllowUserToAddRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            return grid;
        }

        private static TabPage NewPage(string text, CDataGrid grid)
        {
            TabPage page = new TabPage(text);
            DataGridToolStrip toolStrip = new DataGridToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.ImagesOnly = true;
            toolStrip.DataGrid = grid;
            page.Controls.Add(grid);
            page.Controls.Add(toolStrip);
            return page;
        }
    }
}
