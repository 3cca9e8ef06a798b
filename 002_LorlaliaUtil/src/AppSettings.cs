/*
 * Keeps SQL connection settings in an XML file beside the executable and copies them into the
 * static properties of SqlManager, plus the AutoLogin flag of DbCreator. The constructor builds
 * the file path and calls Load at once. Load resets the SqlManager values to defaults, then
 * overwrites each one found in the single Parameters section. Save writes the same properties back
 * under a configuration root, passing the password through TripleDESCryptoService with the SQL
 * user name as second argument, which is why Load decrypts only after reading that user.
 * AppDataFolder stands apart and lazily builds and creates a per-user data directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Lorlalia.Util
{
    public class AppSettings
    {

        /// <summary>
        /// Full path of the settings file; set once in the constructor and used by both Load and
        /// Save.
        /// </summary>
        string mFileName = string.Empty;
        /// <summary>
        /// Element name of the one section that Load reads and Save writes.
        /// </summary>
        string mSectionParameres = "Parameters";

        public AppSettings()
        {
            // Appends .cfg to the full executable path, so App.exe reads and writes App.exe.cfg in
            // the same folder.
            mFileName = string.Format("{0}.{1}", Application.ExecutablePath, "cfg");
            Load();
        }

        /// <summary>
        /// Cache for AppDataFolder; empty means not yet computed.
        /// </summary>
        static string mAppDataFolder = string.Empty;

        public static string AppDataFolder
        {
            get
            {
                // Computed on first access only; later calls return the cached path without
                // checking that the directory still exists.
                if (string.IsNullOrEmpty(mAppDataFolder))
                {
                    // Builds the roaming application data folder, then company and product
                    // subfolders, from the assembly's company and product attributes.
                    mAppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName);
                    mAppDataFolder = Path.Combine(mAppDataFolder, Application.ProductName);
                    if (!Directory.Exists(mAppDataFolder))
                    {
                        Directory.CreateDirectory(mAppDataFolder);
                    }
                }

                return mAppDataFolder;
            }
        }

        public void Load()
        {
            // A missing or malformed file, or a value that fails to convert, ends loading
            // silently; settings already assigned before the failure keep their new values.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(mFileName);
                XmlNode root = doc.DocumentElement;
                XmlNode section = null;

                // The section is used only if the root has exactly one Parameters child; none or
                // several leave every setting untouched.
                XmlNodeList xdPrm = root.SelectNodes(mSectionParameres);
                if (xdPrm.Count == 1)
                    section = xdPrm.Item(0);
                if (section != null)
                {
                    // Defaults applied before reading: empty names, zero port and timeout (zero
                    // later means no explicit connect timeout), trusted connection and custom
                    // script on. An element missing from the file keeps these values, while
                    // AutoLogin is not reset and keeps its prior value.
                    SqlManager.InitialCatalog = string.Empty;
                    SqlManager.Port = 0;
                    SqlManager.ServerName = string.Empty;
                    SqlManager.SqlUser = string.Empty;
                    SqlManager.SqlPassword = string.Empty;
                    SqlManager.TimeOut = 0;
                    SqlManager.TrustedConnection = true;
                    SqlManager.CustomScriptNeeded = true;
                    // Each element is read only when it occurs exactly once in the section, and
                    // its text is taken as is.
                    xdPrm = section.SelectNodes("InitialCatalog");
                    if (xdPrm.Count == 1)
                        SqlManager.InitialCatalog = xdPrm.Item(0).InnerText;
                    xdPrm = section.SelectNodes("ServerName");
                    if (xdPrm.Count == 1)
                        SqlManager.ServerName = xdPrm.Item(0).InnerText;
                    xdPrm = section.SelectNodes("SqlUser");
                    if (xdPrm.Count == 1)
                        SqlManager.SqlUser = xdPrm.Item(0).InnerText;
                    xdPrm = section.SelectNodes("TrustedConnection");
                    if (xdPrm.Count == 1)
                        SqlManager.TrustedConnection = Convert.ToBoolean(xdPrm.Item(0).InnerText);
                    // User and password matter only for SQL authentication; with TrustedConnection
                    // true the password stays empty.
                    if (!SqlManager.TrustedConnection)
                    {
                        xdPrm = section.SelectNodes("SqlUser");
                        if (xdPrm.Count == 1)
                            SqlManager.SqlUser = xdPrm.Item(0).InnerText;
                        xdPrm = section.SelectNodes("SqlPassword");
                        // Decryption needs both a non-empty stored value and a non-empty user
                        // name, since the user name is the second argument to DecryptString.
                        if (xdPrm.Count == 1 && !string.IsNullOrEmpty(xdPrm.Item(0).InnerText) && !string.IsNullOrEmpty(SqlManager.SqlUser))
                        {
                            SqlManager.SqlPassword = TripleDESCryptoService.DecryptString(xdPrm.Item(0).InnerText, SqlManager.SqlUser);
                        }
                    }
                    // Convert.ToBoolean accepts the True/False text that Save writes; other text
                    // throws, and the catch then leaves the settings after this one at their
                    // defaults.
                    xdPrm = section.SelectNodes("CustomScriptNeeded");
                    if (xdPrm.Count == 1)
                        SqlManager.CustomScriptNeeded = Convert.ToBoolean(xdPrm.Item(0).InnerText);
                    xdPrm = section.SelectNodes("TimeOut");
                    if (xdPrm.Count == 1)
                        SqlManager.TimeOut = Convert.ToInt32(xdPrm.Item(0).InnerText);
                    xdPrm = section.SelectNodes("Port");
                    if (xdPrm.Count == 1)
                        SqlManager.Port = Convert.ToInt32(xdPrm.Item(0).InnerText);
                    xdPrm = section.SelectNodes("AutoLogin");
                    if (xdPrm.Count == 1)
                    {
                        DbCreator.AutoLogin = Convert.ToBoolean(xdPrm.Item(0).InnerText);
                    }
                }
            }
            catch
            {

            }
        }
        
        public void Save()
        {
            try
            {
                // Overwrites the whole file on each call, encoded with code page 1250.
                using (XmlTextWriter writer = new XmlTextWriter(mFileName, System.Text.Encoding.GetEncoding(1250)))
                {
                    writer.Formatting = Formatting.Indented;
                    // Writes the XML declaration with standalone="yes".
                    writer.WriteStartDocument(true);
                    writer.WriteComment("Cobra configuration file");
                    writer.WriteStartElement("configuration");
                    Save(writer);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception)
            {
                // Write errors reach the caller unchanged, unlike Load, which swallows them.
                throw;
            }
        }

        /// <summary>
        /// Writes the Parameters section. Load looks elements up by name, so their order here does
        /// not matter to it. Booleans and integers go out through ToString, giving text that Load's
        /// Convert calls parse back.
        /// </summary>
        void Save(XmlWriter writer)
        {
            writer.WriteStartElement(mSectionParameres);
            writer.WriteElementString("InitialCatalog", SqlManager.InitialCatalog);
            writer.WriteElementString("ServerName", SqlManager.ServerName);
            // With Windows authentication, empty SqlUser and SqlPassword elements are written so
            // no credentials are stored; otherwise the password is stored encrypted with the user
            // name as second argument.
            if (!SqlManager.TrustedConnection)
            {
                writer.WriteElementString("SqlUser", SqlManager.SqlUser);
                writer.WriteElementString("SqlPassword", TripleDESCryptoService.EncryptString(SqlManager.SqlPassword, SqlManager.SqlUser));
            }
            else
            {
                writer.WriteElementString("SqlUser", string.Empty);
                writer.WriteElementString("SqlPassword", string.Empty);
            }
            writer.WriteElementString("TimeOut", SqlManager.TimeOut.ToString());
            writer.WriteElementString("Port", SqlManager.Port.ToString());
            writer.WriteElementString("TrustedConnection", SqlManager.TrustedConnection.ToString());
            writer.WriteElementString("CustomScriptNeeded", SqlManager.CustomScriptNeeded.ToString());
            writer.WriteElementString("AutoLogin", DbCreator.AutoLogin.ToString());
            writer.WriteEndElement();
        }
    }
}
