/*
 * Drives the admin application's WinForms screens end to end against a SQL Server demo database,
 * checking both what appears on screen and what lands in the tables. The constructor builds the
 * demo database on the first test instance only and points every connection at it, and Dispose
 * tears down any forms a test left open. Modal windows are answered by a Dialogs interceptor whose
 * callback, built in Answer, consumes the queued login pairs and passwords in order, so a test
 * must queue them before the window appears. Private handlers and fields are reached through
 * reflection (Call and DemoDatabase.Field), and database outcomes are read back with Scalar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cobra.Admin;
using Cobra.Conto.Admin;
using Cobra.Conto.Frame;
using Cobra.Conto.Login;
using Enterprise.Tests.Support;
using Xunit;

namespace Enterprise.Tests.Admin
{
    /// <summary>The jobs of Cobra.Admin through AdminFrame, UserMassDialog and DatabaseUpdate.</summary>
    [Collection("sql")]
    public class AdminTests : IDisposable
    {
        /// <summary>
        /// Catalog name used both to create the database and for every later connection.
        /// </summary>
        private const string Db = "AdminTests";
        /// <summary>
        /// Static because xUnit makes a new instance per test; the "sql" collection keeps these
        /// tests from running in parallel, so the unguarded check is not raced.
        /// </summary>
        private static bool sCreated;
        /// <summary>
        /// Flat list of name/password pairs: each login dialog takes two entries, and an empty list
        /// cancels the dialog.
        /// </summary>
        private readonly List<string> mLogins = new List<string>();
        /// <summary>
        /// Each password-change dialog takes one entry and types it into both the password and
        /// repeat fields.
        /// </summary>
        private readonly List<string> mPasswords = new List<string>();
        /// <summary>
        /// Interceptor from the latest Answer call; Shown and the update test read its record after
        /// its using block has ended.
        /// </summary>
        private Dialogs mDialogs;

        public AdminTests(SqlServerFixture fixture)
        {
            if (!sCreated)
            {
                DemoDatabase.Create(fixture.Server, Db);
                sCreated = true;
            }
            // ConnectionManager.Catalog is static, so it is set for every test, not only the one
            // that created the database.
            Cobra.Db.ConnectionManager.Catalog = Db;
        }

        public void Dispose()
        {
            // ToList takes a snapshot first, because disposing a form removes it from OpenForms
            // while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        /// <summary>Answers login dialogs (name/password pairs from mLogins), password dialogs (mPasswords), and every other window with OK.</summary>
        private Dialogs Answer()
        {
            mDialogs = new Dialogs(form =>
            {
                // Matched by type name rather than type; clicking its "Open" button accepts the
                // FileName preset on the file dialog.
                if (form.GetType().Name == "DialogForm")
                {
                    Dialogs.AllControls(form).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    return true;
                }
                if (form is LoginDialog)
                {
                    // Cancel when no pairs are queued.
                    if (mLogins.Count == 0) { form.DialogResult = DialogResult.Cancel; return true; }
                    Set(form, "mNameText", mLogins[0]);
                    Set(form, "mPasswordText", mLogins[1]);
                    // Removes the pair just used: Start("cobra", "rossz", "cobra", "cobra")
                    // answers the first dialog with cobra/rossz and the second with cobra/cobra.
                    // An odd count throws on mLogins[1].
                    mLogins.RemoveRange(0, 2);
                }
                else if (form is PasswordDialog)
                {
                    // An empty mPasswords throws here, so every expected password prompt needs a
                    // queued entry.
                    Set(form, "mPasswordText", mPasswords[0]);
                    Set(form, "mRepeatText", mPasswords[0]);
                    mPasswords.RemoveAt(0);
                }
                // Login and password dialogs, and any window that does not derive from BaseForm,
                // are accepted; other BaseForm screens are cancelled.
                form.DialogResult = form is PasswordDialog || form is LoginDialog || !(form is Cobra.Base.BaseForm) ? DialogResult.OK : DialogResult.Cancel;
                return true;
            });
            return mDialogs;
        }

        private static void Set(Form form, string field, string text)
        {
            DemoDatabase.Field<TextBox>(form, field).Text = text;
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Walks up the base types because, with DeclaredOnly, each lookup sees only that
            // type's own members, and private methods of a base class are not returned by a lookup
            // on the derived type.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    // Unwraps the reflection wrapper so a test sees the handler's own exception
                    // type.
                    try { return info.Invoke(target, args); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                }
            }
            // Reached only when no type in the chain declares the name.
            throw new MissingMethodException(method);
        }

        /// <summary>Starts AdminFrame as Program.Main does; its Shown handler runs the login loop.</summary>
        private AdminFrame Start(params string[] logins)
        {
            // Appended, so pairs left unused by an earlier Start are consumed first.
            mLogins.AddRange(logins);
            AdminFrame frame = new AdminFrame();
            using (Answer())
            {
                frame.Show();
                // Show raises Shown, whose handler runs the login loop; DoEvents pumps the queued
                // messages so the loop finishes while the interceptor is still active.
                Application.DoEvents();
            }
            return frame;
        }

        /// <summary>
        /// Texts recorded by the latest interceptor, one per line, for Contains checks on messages.
        /// </summary>
        private string Shown { get { return string.Join("\n", mDialogs.Shown); } }

        private static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection connection = Cobra.Db.ConnectionManager.GetSqlConnection())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                // Parameters are named by position: the first argument binds to @p0, the second to
                // @p1.
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Types the users into UserMassDialog's rows, generates passwords, OK; returns the generated passwords.</summary>
        private static string[] MassUsers(params string[] logins)
        {
            using (UserMassDialog dialog = new UserMassDialog())
            using (Dialogs.Answer(DialogResult.OK))
            {
                dialog.Show();
                // The grid's dataset, reached through its private field.
                UserMassDialogDataSet data = DemoDatabase.Field<UserMassDialogDataSet>(dialog, "userMassDialogDataSet");
                foreach (string login in logins)
                {
                    // Rows go into the grid's table directly: Mono's DataGridView/DataView add a phantom row per typed row.
                    UserMassDialogDataSet.ContoUserRow row = (UserMassDialogDataSet.ContoUserRow)data.ContoUser.NewRow();
                    row.FullName = "Teszt " + login;
                    row.LoginName = login;
                    data.ContoUser.Rows.Add(row);
                }
                // The generate-passwords handler fills passwordColumn for every row.
                Call(dialog, "generatePasswordBtn_Click", null, EventArgs.Empty);
                DataGridView grid = DemoDatabase.Field<DataGridView>(dialog, "Grid");
                // The new-row placeholder is skipped, so the array has one password per login in
                // grid order, and callers index it in the order the logins were passed.
                string[] passwords = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["passwordColumn"].Value).ToArray();
                Call(dialog, "OkBtn_Click", null, EventArgs.Empty);
                // OK remains the result only if the save in OkBtn_Click went through.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                return passwords;
            }
        }

        [Fact]
        public void LoginLoopWarnsOnWrongPasswordThenShowsFrame()
        {
            // The first pair has a wrong password and the second the right one, so the warning and
            // a successful login are both expected.
            AdminFrame frame = Start("cobra", "rossz", "cobra", "cobra");
            Assert.Contains("Hibás felhasználónév vagy jelszó.", Shown);
            Assert.Equal(AdminUser.LoginStates.LoggedIn, AdminUser.LoginState);
            Assert.StartsWith("Verzió: ", DemoDatabase.Field<Label>(frame, "versionLabel").Text);
            // Together with the line above, the label must carry a version after its prefix.
            Assert.NotEqual("Verzió: ", DemoDatabase.Field<Label>(frame, "versionLabel").Text);
            Assert.True(frame.Visible);
            // A null Tag marks a normal start; the lockout test expects Abort here.
            Assert.Null(frame.Tag);
        }

        [Fact]
        public void ThirdWrongPasswordLocksUserAndAborts()
        {
            string[] passwords = MassUsers("zarolt");
            // Three failed attempts for the same new user.
            AdminFrame frame = Start("zarolt", "x1", "zarolt", "x2", "zarolt", "x3");
            Assert.Contains("Elfogyott a megengedett bejelentkezési kísérletek száma.", Shown);
            Assert.Equal(DialogResult.Abort, frame.Tag);
            // Even the correct generated password now yields 3, the result the test expects for a
            // locked user.
            Assert.Equal(3, AdminUser.Login("zarolt", passwords[0]));
        }

        [Fact]
        public void MassUsersSaveAndFirstLoginForcesPasswordChange()
        {
            string[] passwords = MassUsers("tomeg1", "tomeg2");
            // Generated passwords are eight characters long.
            Assert.All(passwords, p => Assert.Equal(8, p.Length));
            // Both generated passwords must be stored as single-use.
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[UserPassword] p JOIN [dbo].[ContoUser] u ON u.[Id] = p.[ContoUserId] WHERE u.[LoginName] IN (@p0, @p1) AND p.[SingleUse] = 1", "tomeg1", "tomeg2")));
            // A single-use password logs in with 0 but leaves the state at FirstLogin.
            Assert.Equal(0, AdminUser.Login("tomeg2", passwords[1]));
            Assert.Equal(AdminUser.LoginStates.FirstLogin, AdminUser.LoginState);

            // Order matters: the password dialog gets "abc" first, which must be rejected as too
            // short, and then "ujjelszo1".
            mPasswords.AddRange(new[] { "abc", "ujjelszo1" });
            AdminFrame frame = Start("tomeg1", passwords[0]);
            Assert.Contains("A jelszó túl rövid", Shown);
            Assert.Null(frame.Tag);
            Assert.Equal(0, AdminUser.Login("tomeg1", "ujjelszo1"));
            Assert.Equal(AdminUser.LoginStates.LoggedIn, AdminUser.LoginState);
            // After the change the old single-use password yields 2.
            Assert.Equal(2, AdminUser.Login("tomeg1", passwords[0]));
        }

        [Theory]
        [InlineData("UsersBtn_Click", typeof(UserBrowserHandler))]
        [InlineData("UserGroupBtn_Click", typeof(UserGroupBrowserHandler))]
        [InlineData("defaultRightBtn_Click", typeof(SystemProfileDialog))]
        [InlineData("SystemDefaultBtn_Click", typeof(SystemProfileBrowserHandler))]
        [InlineData("GeneralSettingsBtn_Click", typeof(GeneralSettingsDialogHandler))]
        [InlineData("FunctionFieldBtn_Click", typeof(FuncSpacesFormHandler))]
        [InlineData("DatabaseUpdateBtn_Click", typeof(DatabaseUpdate))]
        [InlineData("AboutBtn_Click", typeof(About))]
        [InlineData("OpenInnerWebBrowserBtn_Click", typeof(WebDialog))]
        public void ToolbarItemOpensItsScreen(string handler, Type screen)
        {
            AdminFrame frame = Start("cobra", "cobra");
            List<Type> opened = new List<Type>();
            // Every window routed through the interceptor is recorded and cancelled.
            using (new Dialogs(form => { opened.Add(form.GetType()); form.DialogResult = DialogResult.Cancel; return true; }))
            {
                Call(frame, handler, null, EventArgs.Empty);
                // Screens that stay open without passing through the interceptor are picked up
                // from OpenForms.
                opened.AddRange(Application.OpenForms.Cast<Form>().Select(f => f.GetType()));
            }
            Assert.Contains(screen, opened);
        }

        [Fact]
        public void UsersScreenDeletesTheChosenRowSavesGroupAndLockAndLeavesANewUsersGroupEmpty()
        {
            // SCOPE_IDENTITY returns a decimal, hence the conversion.
            int group = Convert.ToInt32(Scalar("INSERT INTO [dbo].[UserGroup] ([Name]) VALUES (N'Értékesítők'); SELECT SCOPE_IDENTITY()"));
            // g_torolt is to be deleted; g_zarolt starts with State 1, which the grid shows as a
            // checked box.
            Scalar("INSERT INTO [dbo].[ContoUser] ([LoginName], [FullName], [State], [LoginFails]) VALUES ('g_torolt', N'Törölt', 0, 0), ('g_zarolt', N'Zárolt', 1, 0)");
            using (UserBrowserHandler dialog = new UserBrowserHandler())
            using (Dialogs.Answer(DialogResult.OK))
            {
                dialog.Show();
                DataGridView grid = Dialogs.AllControls(dialog).OfType<DataGridView>().Single();
                Func<string, DataGridViewRow> row = login => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["LoginNameColumn"].Value == login);
                Func<string, ToolStripItem> button = name => Dialogs.AllControls(dialog).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == name);

                // Selecting the row by its header makes it the target of the delete button.
                Dialogs.ClickRowHeader(grid, row("g_torolt").Index);
                button("deleteRowBtn").PerformClick();
                DataGridViewCell locked = row("g_zarolt").Cells["StateColumn"];
                Assert.Equal(true, locked.FormattedValue);
                grid.CurrentCell = locked;
                // Content click on the current checkbox cell toggles it off; the CurrentCell
                // assignment above makes it the active cell.
                Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(locked.ColumnIndex, locked.RowIndex));
                grid.CurrentCell = row("g_zarolt").Cells["UserGroupIdColumn"];
                grid.BeginEdit(true);
                ComboBox combo = (ComboBox)grid.EditingControl;
                // The group cell's editor lists group names, so the new group is chosen by its
                // name.
                combo.SelectedIndex = combo.FindStringExact("Értékesítők");
                button("insertRowBtn").PerformClick();
                // After insert, the new row's first cell is already in edit mode, so the login
                // name is typed into its editor.
                grid.EditingControl.Text = "g_uj";
                grid.CurrentCell = grid.CurrentRow.Cells["FullNameColumn"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Új";
                grid.EndEdit();
                // Moving to the new row must have committed the group choice on g_zarolt.
                Assert.Equal("Értékesítők", row("g_zarolt").Cells["UserGroupIdColumn"].FormattedValue);

                Call(dialog, "OkBtn_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[ContoUser] WHERE [LoginName] = 'g_torolt'")));
            // Expects the new group's id and State 0, for example "5|0" if the insert got id 5.
            Assert.Equal(group + "|0", Scalar("SELECT CAST([UserGroupId] AS NVARCHAR(10)) + '|' + CAST([State] AS NVARCHAR(10)) FROM [dbo].[ContoUser] WHERE [LoginName] = 'g_zarolt'"));
            // The new user has no group and is unlocked.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[ContoUser] WHERE [LoginName] = 'g_uj' AND [UserGroupId] IS NULL AND [State] = 0")));
        }

        [Fact]
        public void DatabaseUpdateRunsOnlyAListedRevisionAndRecordsIt()
        {
            // A unique folder keeps runs from seeing each other's scripts.
            string dir = Path.Combine(Path.GetTempPath(), "admin-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // 999 is expected to be rejected as not a listed revision; 102 is expected to run.
            File.WriteAllText(Path.Combine(dir, "999.sql"), "CREATE TABLE [dbo].[Rossz] ([Id] INT)");
            File.WriteAllText(Path.Combine(dir, "102.sql"), "CREATE TABLE [dbo].[Frissitett] ([Id] INT)");
            using (DatabaseUpdate form = new DatabaseUpdate())
            {
                form.Show();
                ComboBox products = DemoDatabase.Field<ComboBox>(form, "ProductCombo");
                products.SelectedValue = 1;
                Assert.Equal("Service", products.Text);
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, which
                // fires only on user changes, so the handler is called directly.
                Call(form, "ProductCombo_SelectionChangeCommitted", null, EventArgs.Empty);
                List<string> shown = new List<string>();
                foreach (string file in new[] { "999.sql", "102.sql" })
                {
                    // A fresh file dialog each time: Mono reuses the dialog's window, which Dialogs answers once.
                    OpenFileDialog files = new OpenFileDialog();
                    files.FileName = Path.Combine(dir, file);
                    // Swaps the form's private dialog for one whose FileName points at this
                    // script.
                    form.GetType().GetField("openFileDialog", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, files);
                    using (Answer())
                        Call(form, "OpenFileBtn_Click", null, EventArgs.Empty);
                    // Saved now, because the next Answer replaces mDialogs.
                    shown.AddRange(mDialogs.Shown);
                }
                using (Answer())
                    Call(form, "RunScriptBtn_Click", null, EventArgs.Empty);
                Assert.Contains("A frissítés fájl nem szerepel az adatbázis verziók között!", string.Join("\n", shown));
            }
            // Revision 102 must be recorded for product 1.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[LorlaliaDatabaseRevison] WHERE [Revision] = 102 AND [ProductId] = 1")));
            // The count succeeds only if the 102 script created the table; it must exist and be
            // empty.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[Frissitett]")));
        }

        private static TreeNode Node(AdminFrame frame, Navigator.MenuTypes menu, string command, out TreeView tree)
        {
            Navigator navigator = DemoDatabase.Field<Navigator>(frame, "FrameNavigator");
            tree = (TreeView)((IDictionary)DemoDatabase.Field<object>(navigator, "mTrees"))[menu];
            // Searches nested nodes too, and takes the first whose Tag has a Command field equal
            // to the command; First throws if none matches.
            return All(tree.Nodes).First(n => n.Tag != null && (string)n.Tag.GetType().GetField("Command").GetValue(n.Tag) == command);
        }

        /// <summary>
        /// Yields each node before its children, recursing depth first.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void ExitSavesFavouritesAndFontThatTheNextStartShows()
        {
            AdminFrame frame = Start("cobra", "cobra");
            TreeView tree;
            TreeNode node = Node(frame, Navigator.MenuTypes.Main, "UserGroup", out tree);
            tree.SelectedNode = node;
            Navigator navigator = DemoDatabase.Field<Navigator>(frame, "FrameNavigator");
            navigator.VisibleTree = Navigator.MenuTypes.Main;
            // Adds the selected node of the visible tree, so both are set beforehand.
            Call(navigator, "AddFavorite_Click", null, EventArgs.Empty);
            navigator.MenuTreeFont = new Font(FontFamily.GenericSansSerif, 12f);
            // Any confirmation window raised on exit is answered by Answer.
            using (Answer())
                Call(frame, "Exit_Click", null, EventArgs.Empty);
            Assert.False(frame.Visible);

            // A fresh login; the favourite and the font must come back from the saved settings.
            AdminFrame next = Start("cobra", "cobra");
            Navigator nextNavigator = DemoDatabase.Field<Navigator>(next, "FrameNavigator");
            Assert.Equal(12f, nextNavigator.MenuTreeFont.Size);
            Assert.NotNull(Node(next, Navigator.MenuTypes.Favorites, "UserGroup", out tree));
        }

        [Fact]
        public void NavigatorCommandRunsInTheFrame()
        {
            AdminFrame frame = Start("cobra", "cobra");
            TreeView tree;
            TreeNode node = Node(frame, Navigator.MenuTypes.Main, "WorkGroup", out tree);
            tree.SelectedNode = node;
            // Enter on the selected node runs its command, which should open the work group
            // screen.
            Call(DemoDatabase.Field<Navigator>(frame, "FrameNavigator"), "Tree_KeyDown", tree, new KeyEventArgs(Keys.Enter));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is WorkGroupBrowserHandler);
        }
    }
}
