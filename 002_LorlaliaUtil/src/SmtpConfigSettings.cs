using System;
using System.IO;
using System.Windows.Forms;
using Cobra.Db;
using Cobra.Util;

namespace Lorlalia.Util
{
    /// <summary>
    /// Az SMTP beállítások, amelyeket az SmtpConfigDialog ír a felhasználó Smtp.settings
    /// fájljába: Load az aktuális szerver és adatbázis sorát olvassa be,
    /// a jelszót visszafejtve.
    /// </summary>
    public class SmtpConfigSettings
    {
        public string SmtpHost { get; private set; }
        public int SmtpPort { get; private set; }
        public string SmtpLoginName { get; private set; }
        public string SmtpPassword { get; private set; }
        public string FromAddress { get; private set; }

        /// <summary>
        /// Reads the settings; false when the file or a row for the current database is missing
        /// (the properties then stay empty).
        /// </summary>
        public bool Load()
        {
            string path = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Application.CompanyName), Application.ProductName), "Smtp.settings");
            if (!File.Exists(path))
                return false;
            SmtpConfigDialogDataSet dataSet = new SmtpConfigDialogDataSet();
            PluginParam.ReadXml(dataSet, File.ReadAllText(path));
            SmtpConfigDialogDataSet.SmtpDatabaseRow found = null;
            foreach (SmtpConfigDialogDataSet.SmtpDatabaseRow row in dataSet.SmtpDatabase.Rows)
                if (!row.IsNull("ServerName") && !row.IsNull("Catalog")
                    && row.ServerName == ConnectionManager.Server && row.Catalog == ConnectionManager.Catalog)
                {
                    found = row;
                    break;
                }
            if (found == null)
                return false;
            if (!found.IsSmtpHostNull())
                SmtpHost = found.SmtpHost;
            if (!found.IsSmtpPortNull())
                SmtpPort = found.SmtpPort;
            if (!found.IsSmtpLoginNameNull())
                SmtpLoginName = found.SmtpLoginName;
            if (!found.IsSmtpPasswordNull())
                SmtpPassword = TripleDESCryptoService.DecryptString(found.SmtpPassword, "<encryption-key>");
            if (!found.IsFromAddressNull())
                FromAddress = found.FromAddress;
            return true;
        }
    }
}
