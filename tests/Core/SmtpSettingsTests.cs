/*
 * Saves SMTP settings through SmtpConfigDialog under two catalogs and reads them back with
 * SmtpConfigSettings. Each catalog must keep its own port and password, and the password must not
 * appear as plain text in the settings file. XDG_CONFIG_HOME points at a new temp folder for the
 * test, so the file starts absent and is found under that folder. The finally block restores the
 * variable and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Custom;
using Cobra.Db;
using Enterprise.Tests.Support;
using Lorlalia.Util;
using Xunit;

namespace Enterprise.Tests.Core
{
    /// <summary>
    /// The SMTP settings that SmtpConfigDialog stores: the password is saved encrypted (the licence
    /// library's StringEncryption, joined with TripleDESCryptoService) and read back by SmtpConfigSettings.
    /// </summary>
    [Collection("sql")]
    public class SmtpSettingsTests
    {
        public SmtpSettingsTests(SqlServerFixture fixture)
        {
            // The dialog keeps one settings row per server and catalog of the connection.
            ConnectionManager.Catalog = "CoreSmtp";
        }

        [Fact]
        public void SmtpSettingsAreKeptPerDatabaseWithThePasswordEncrypted()
        {
            string home = Path.Combine(Path.GetTempPath(), "core-xdg-" + Guid.NewGuid().ToString("N"));
            string before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                // Fills every field, with the same password twice, before the dialog shows. OK is
                // queued through BeginInvoke so the click happens inside ShowDialog's loop, and
                // the dialog's result is returned.
                DialogResult Save(int port, string password)
                {
                    using (SmtpConfigDialog dialog = new SmtpConfigDialog())
                    using (new Dialogs(f =>
                    {
                        DemoDatabase.Field<TextEdit>(f, "smtpServerEdit").Value = "127.0.0.1";
                        DemoDatabase.Field<IntegerEdit>(f, "smtpPortEdit").Value = port;
                        DemoDatabase.Field<TextEdit>(f, "smtpLoginNameEdit").Value = "mailer";
                        DemoDatabase.Field<TextEdit>(f, "smtpPasswordEdit").Value = password;
                        DemoDatabase.Field<TextEdit>(f, "smtpPasswordReTypeEdit").Value = password;
                        DemoDatabase.Field<TextEdit>(f, "fromAddressEdit").Value = "sales@example.com";
                        f.BeginInvoke((Action)(() => DemoDatabase.Field<Button>(f, "OkBtn").PerformClick()));
                        return true;
                    }))
                        return dialog.ShowDialog();
                }
                // a file whose one row is another database's: the current database gets a row of its own
                ConnectionManager.Catalog = "CoreSmtpOther";
                // Saving under the other catalog first means the file already holds a row when
                // CoreSmtp is saved.
                Assert.Equal(DialogResult.OK, Save(25, "Masik-1"));
                ConnectionManager.Catalog = "CoreSmtp";
                Assert.Equal(DialogResult.OK, Save(2525, "Titok-42"));
                // Single fails unless exactly one Smtp.settings file exists below home, so both
                // catalogs share that one file.
                string file = Directory.GetFiles(home, "Smtp.settings", SearchOption.AllDirectories).Single();
                // Checks only that the plain password is missing from the file, not any particular
                // encrypted form.
                Assert.DoesNotContain("Titok-42", File.ReadAllText(file));

                SmtpConfigSettings settings = new SmtpConfigSettings();
                Assert.True(settings.Load());
                Assert.Equal("Titok-42", settings.SmtpPassword);
                Assert.Equal(2525, settings.SmtpPort);
                Assert.Equal("sales@example.com", settings.FromAddress);
                // After the switch, a new SmtpConfigSettings must load the other catalog's row:
                // port 25, not 2525.
                ConnectionManager.Catalog = "CoreSmtpOther";
                settings = new SmtpConfigSettings();
                Assert.True(settings.Load());
                Assert.Equal(25, settings.SmtpPort);
            }
            finally
            {
                // Setting null removes the variable again when it was unset before the test.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
                if (Directory.Exists(home))
                    Directory.Delete(home, true);
            }
        }
    }
}
