/*
 * Edits one row of dbo.Query, a name and free SQL text, through a single-row DataTable bound to
 * the two edit controls. SafeLoad either adds an empty row (Id below 1) or fills the row by Id.
 * OnValidate, HasChanges, AcceptChanges and RejectChanges then work on that same table, and
 * AcceptChanges writes it back with the insert or update command and stores the resulting Id. The
 * static Run executes any SQL text on its own connection and shows the rows in a read-only grid
 * window; the "Próba" button uses it on the unsaved text.
 */
namespace Cobra.Conto.Query
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;
    using Cobra.Db;

    /// <summary>One stored query (dbo.Query): its name and SQL text, which "Próba" runs before saving.</summary>
    internal class QueryDialog : DialogBase
    {
        private readonly DataTable mQuery;
        private readonly SqlTableAdapter mQueryAdapter;
        private readonly BindingSource mBinding;
        private readonly TextEdit mNameEdit;
        private readonly TextBox mTextBox;

        public QueryDialog(int id)
        {
            Id = id;
            // The table's columns match the SELECT and the insert's re-select, so Name and
            // QueryText line up with the adapter's commands by column name.
            mQuery = SqlTableAdapter.NewIdentityTable("Query");
            mQuery.Columns.Add("Name", typeof(string));
            mQuery.Columns.Add("QueryText", typeof(string));
            // No delete command is given, so this dialog only inserts or updates. The insert
            // re-selects the new row by SCOPE_IDENTITY, so the Id the server assigns comes back
            // with it.
            mQueryAdapter = new SqlTableAdapter(
                "SELECT [Id], [Name], [QueryText] FROM [dbo].[Query] WHERE [Id] = @Id",
                "INSERT INTO [dbo].[Query] ([Name], [QueryText]) VALUES (@Name, @QueryText); SELECT [Id], [Name], [QueryText] FROM [dbo].[Query] WHERE [Id] = SCOPE_IDENTITY()",
                "UPDATE [dbo].[Query] SET [Name] = @Name, [QueryText] = @QueryText WHERE [Id] = @Original_Id",
                null);
            mBinding = new BindingSource(mQuery, null);
            CLabel nameLabel = new CLabel();
            nameLabel.Text = "Megnevezés:";
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(12, 16);
            mNameEdit = new TextEdit();
            mNameEdit.Name = "nameEdit";
            mNameEdit.Location = new Point(100, 12);
            mNameEdit.Width = 380;
            // Both controls bind through mBinding, so SafeLoad's ResetBindings and HasChanges's
            // EndEdit reach them together.
            mNameEdit.DataBindings.Add(new Binding("Value", mBinding, "Name", true));
            mTextBox = new TextBox();
            mTextBox.Name = "queryTextBox";
            mTextBox.Multiline = true;
            mTextBox.ScrollBars = ScrollBars.Both;
            mTextBox.AcceptsReturn = true;
            mTextBox.WordWrap = false;
            mTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            mTextBox.Location = new Point(12, 42);
            mTextBox.Size = new Size(576, 250);
            mTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mTextBox.DataBindings.Add(new Binding("Text", mBinding, "QueryText", true));
            Button testBtn = NewButton("TestBtn", "Próba", 0);
            testBtn.Click += new EventHandler(TestBtn_Click);
            FunctionPanel.Controls.Add(testBtn);
            DataPanel.Controls.Add(nameLabel);
            DataPanel.Controls.Add(mNameEdit);
            DataPanel.Controls.Add(mTextBox);
            Text = "Lekérdezés";
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        /// <summary>The query's Id (after saving a new query, the Id it got).</summary>
        public int Id { get; private set; }

        /// <summary>Runs the SQL text and shows its result in a grid.</summary>
        internal static void Run(IWin32Window owner, string name, string sql)
        {
            DataTable result = new DataTable("Result");
            try
            {
                // SqlDataAdapter opens and closes the connection itself, and it is disposed after
                // Fill. Only SqlException is caught and shown as a warning, in which case no
                // window opens; other exceptions go to the caller.
                using (SqlConnection connection = ConnectionManager.GetSqlConnection())
                using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
                    adapter.Fill(result);
            }
            catch (SqlException exception)
            {
                CMessageBox.Warning(owner, "A lekérdezés futtatása sikertelen.", exception);
                return;
            }
            using (ResultViewer viewer = new ResultViewer(name, result))
                viewer.SafeShowDialog(owner);
        }

        /// <summary>The result of a query run, in a read-only grid.</summary>
        private class ResultViewer : ViewerBase
        {
            public ResultViewer(string name, DataTable result)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.DataSource = result;
                DataPanel.Controls.Add(grid);
                Text = name;
                // The row count becomes the info text; for example, 12 rows give "12 sor".
                InfoText = result.Rows.Count + " sor";
                ClientSize = new Size(700, 450);
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        protected override void SafeLoad()
        {
            // An Id of 0 or below means a new query. One empty row is added so the bindings have a
            // row to edit and the insert command runs on save.
            if (Id < 1)
            {
                IsNewRec = true;
                mQuery.Rows.Add(mQuery.NewRow());
            }
            else
            {
                mQueryAdapter.Fill(mQuery, SqlTableAdapter.NewParam("@Id", Id));
                // An Id with no row ends loading with an error instead of showing an empty form.
                if (mQuery.Rows.Count == 0)
                    throw new InvalidValueException("A lekérdezés nem található.");
            }
            // The row was added or filled after the binding was set up, so the controls reread it
            // only after this reset.
            mBinding.ResetBindings(false);
        }

        protected override void OnValidate()
        {
            // Both the name and the SQL text are required. The text is checked on the TextBox
            // itself, so what is typed counts even before it reaches the row.
            if (mNameEdit.DataField.IsNull || mTextBox.TextLength == 0)
                throw new InvalidValueException("A megnevezés és a lekérdezés szövege kötelező.");
        }

        protected override bool HasChanges()
        {
            // EndEdit pushes pending control edits into the row first; otherwise the last typed
            // value would not count as a change.
            mBinding.EndEdit();
            return DataChanges.Exist(mQuery);
        }

        protected override void AcceptChanges()
        {
            // The update runs on a copy. If it throws, mQuery keeps its pending changes, and they
            // are accepted only after Update returns.
            DataTable query = mQuery.Copy();
            mQueryAdapter.Update(query);
            // The Id is read from the copy's first row, the one the adapter wrote and, for an
            // insert, re-selected.
            Id = (int)query.Rows[0]["Id"];
            mQuery.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            mQuery.RejectChanges();
        }

        private void TestBtn_Click(object sender, EventArgs e)
        {
            // Empty text is ignored. Otherwise the current, possibly unsaved text runs, with the
            // current name as the window title.
            if (mTextBox.TextLength > 0)
                Run(this, mNameEdit.Text, mTextBox.Text);
        }
    }
}
