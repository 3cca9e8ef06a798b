/*
 * Drives the database creator's main form from a test. Create points SqlManager at the server with
 * a SQL login and the master catalog, sets the form's name box and prefill check boxes through
 * reflection, and calls its create button handler directly. Meanwhile a Dialogs instance answers
 * each modal message box with OK and collects its text. Field and Invoke are the reflection
 * helpers used here, and Invoke rethrows the handler's own exception rather than the reflection
 * wrapper.
 */
using System.Reflection;
using System.Windows.Forms;
using Cobra.Db.Creator;

namespace Enterprise.Tests.Support
{
    /// <summary>
    /// Makes a database through Cobra.Db.Creator's own create path (MainForm's "Új adatbázis"
    /// with every prefill box ticked), as the programs' demo database.
    /// </summary>
    public static class DemoDatabase
    {
        public static void Connect(string server)
        {
            SqlManager.ServerName = server;
            SqlManager.TrustedConnection = false;
            SqlManager.SqlUser = "cobra";
            SqlManager.SqlPassword = "cobra";
            // Uses master as the catalog, so the connection works before the named database
            // exists.
            SqlManager.InitialCatalog = "master";
        }

        /// <summary>Runs the create button's handler; returns the texts of the message boxes it showed.</summary>
        public static string Create(string server, string name)
        {
            Connect(server);
            using (MainForm form = new MainForm())
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
            {
                Field<TextBox>(form, "NewDatabaseTextBox").Text = name;
                foreach (string box in new[] { "systemProfileCheckBox", "singleUserCheckBox", "currencyCheckBox", "languageCheckBox",
                    "countryCheckBox", "zipCodeCheckBox", "bankCheckBox", "firmBaseCheckBox", "partnerBaseCheckBox" })
                    Field<CheckBox>(form, box).Checked = true;
                // Leaves custom data unticked, so only the listed prefill boxes apply.
                Field<CheckBox>(form, "customDataCheckBox").Checked = false;
                // Runs on the test's thread, and any message box opens its own modal loop, where
                // the Dialogs timer answers it. This call returns once the handler finishes.
                Invoke(form, "createDbButton_Click", null, System.EventArgs.Empty);
                return string.Join("\n", dialogs.Shown);
            }
        }

        public static T Field<T>(object target, string name)
        {
            // GetField returns null for an unknown name, which ends in a NullReferenceException,
            // and a wrong T ends in an InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception, so a test sees its real type instead of
                // TargetInvocationException.
                throw ex.InnerException;
            }
        }
    }
}
