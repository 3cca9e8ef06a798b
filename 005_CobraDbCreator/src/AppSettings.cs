/*
 * Loads and saves the SQL connection settings and the auto-login flag in an XML file. The file
 * sits next to the executable, named with an added ".cfg" extension. The constructor builds that
 * path and loads at once, copying values into static members of SqlManager and DbCreator. Save
 * reads those same static members back and writes them out. The password is stored encrypted with
 * the SQL user name as key, so the user must be known before the password is decrypted. Load
 * swallows every error, while Save rethrows.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Lorlalia.Util;

namespace Cobra.Db.Creator
{
    public class AppSettings
	{
        /// <summary>
        /// Full path of the config file, set once by the constructor and shared by Load and Save.
        /// </summary>
        private string mFileName = string.Empty;
		
        #region sections
        /// <summary>
        /// Name of the single element under the root that holds every setting, so Load and Save
        /// agree on it.
        /// </summary>
        private string mSectionParameres = "Parameters";
        #endregion
        public AppSettings()
        {
            // For example "C:\App\Creator.exe" becomes "C:\App\Creator.exe.cfg".
            mFileName = string.Format("{0}.{1}", Application.ExecutablePath, "cfg");
            Load();

        }

        private static string mAppDataFolder = string.Empty;
        /// <summary>
        /// Builds ApplicationData\CompanyName\ProductName on first access, creating the directory
        /// if needed, and returns the cached path afterwards.
        /// </summary>
        public static string AppDataFolder
        {
            get
            {
                if (string.IsNullOrEmpty(mAppDataFolder))
                {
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
        
        #region load
        public void Load()
        {
			try
			{
           		XmlDocument doc = new XmlDocument();
              	// A missing or malformed file throws here, and the empty catch leaves the
              	// SqlManager settings as they were.
              	doc.Load(mFileName);
              	XmlNode root = doc.DocumentElement;
              	// szabályzók beolvasása
              	XmlNode paramsNode = null;
              	XmlNodeList paramsNodes = root.SelectNodes(mSectionParameres);
              	// Exactly one Parameters element is required; zero or duplicate elements leave
              	// paramsNode null, so nothing is loaded or reset.
              	if (paramsNodes.Count == 1)
              	{
              		paramsNode = paramsNodes.Item(0);
              	}
              	// betöltés
              	if (paramsNode != null)
              	{
              		// mindenhonnan default érték legyen
              		SqlManager.InitialCatalog = string.Empty;
                    // Every setting is reset first so that elements missing from the file do not
                    // keep earlier values; trusted connection and custom script default to true.
                    SqlManager.Port = 0;
                    SqlManager.ServerName = string.Empty;
                    SqlManager.SqlUser = string.Empty;
                    SqlManager.SqlPassword = string.Empty;
                    SqlManager.TimeOut = 0;
                    SqlManager.TrustedConnection = true;
                    SqlManager.CustomScriptNeeded = true;
              		paramsNodes = paramsNode.SelectNodes("InitialCatalog");
              		// Each element is applied only when it appears exactly once; otherwise the
              		// default set above stays.
              		if (paramsNodes.Count == 1)
              		{
                        SqlManager.InitialCatalog = paramsNodes.Item(0).InnerText;
              		}
              		paramsNodes = paramsNode.SelectNodes("ServerName");
              		if (paramsNodes.Count == 1)
              		{
                        SqlManager.ServerName = paramsNodes.Item(0).InnerText;
              		}
                    paramsNodes = paramsNode.SelectNodes("SqlUser");
                    if (paramsNodes.Count == 1)
                    {
                        SqlManager.SqlUser = paramsNodes.Item(0).InnerText;
                    }
              		paramsNodes = paramsNode.SelectNodes("TrustedConnection");
              		if (paramsNodes.Count == 1)
              		{
                        // Convert.ToBoolean accepts the "True"/"False" text that Save writes; any
                        // other text throws into the empty catch and skips every later element.
                        SqlManager.TrustedConnection = Convert.ToBoolean(paramsNodes.Item(0).InnerText);
              		}

                    // The password is read only for SQL authentication, and only after SqlUser,
                    // because the user name is the decryption key.
                    if (!SqlManager.TrustedConnection)
                    {
                        paramsNodes = paramsNode.SelectNodes("SqlUser");
                        if (paramsNodes.Count == 1)
                        {
                            SqlManager.SqlUser = paramsNodes.Item(0).InnerText;
                        }
                        paramsNodes = paramsNode.SelectNodes("SqlPassword");
                        // An empty stored password or an empty user name skips decryption and
                        // leaves SqlPassword empty.
                        if (paramsNodes.Count == 1 && !string.IsNullOrEmpty(paramsNodes.Item(0).InnerText)&& !string.IsNullOrEmpty(SqlManager.SqlUser))
                        {
                            SqlManager.SqlPassword = TripleDESCryptoService.DecryptString(paramsNodes.Item(0).InnerText, SqlManager.SqlUser);
                        }
                    }

                    paramsNodes = paramsNode.SelectNodes("CustomScriptNeeded");
              		if (paramsNodes.Count == 1)
              		{
                        SqlManager.CustomScriptNeeded = Convert.ToBoolean(paramsNodes.Item(0).InnerText);
              		}
              		paramsNodes = paramsNode.SelectNodes("TimeOut");
              		if (paramsNodes.Count == 1)
              		{
                        // Non-numeric text throws here and leaves Port and AutoLogin at their
                        // defaults.
                        SqlManager.TimeOut = Convert.ToInt32(paramsNodes.Item(0).InnerText);
              		}
              		paramsNodes = paramsNode.SelectNodes("Port");
              		if (paramsNodes.Count == 1)
              		{
                        SqlManager.Port = Convert.ToInt32(paramsNodes.Item(0).InnerText);
                    }
                    paramsNodes = paramsNode.SelectNodes("AutoLogin");
                    if (paramsNodes.Count == 1)
                    {
                        // AutoLogin is kept on DbCreator rather than SqlManager, but it
                        // round-trips through the same Parameters element.
                        DbCreator.AutoLogin = Convert.ToBoolean(paramsNodes.Item(0).InnerText);
                    }

                }
			}
			catch
            {
            }
        }
		#endregion

		#region save
        public void Save()
        {
			System.Xml.XmlTextWriter wr = null;
			try
			{
				// Opening the writer on a path creates or overwrites the file, using the code page
				// 1250 encoding.
				wr = new System.Xml.XmlTextWriter(mFileName, System.Text.Encoding.GetEncoding(1250));
				wr.Formatting = System.Xml.Formatting.Indented;
				// Passing true writes standalone="yes" in the XML declaration.
				wr.WriteStartDocument(true);
				wr.WriteComment("Cobra configuration file");
				wr.WriteStartElement("configuration");
				// Writes the Parameters element inside the configuration root, which is where Load
				// looks through DocumentElement.
				Save(wr);
				wr.WriteEndElement();
				wr.WriteEndDocument();
				wr.Flush();
				wr.Close();
			}
			catch (Exception)
			{
					// The exception is rethrown unchanged after the finally block disposes the
					// writer.
					throw;
			}
			finally
			{
				// wr is still null if the constructor threw, so Dispose runs only on a writer that
				// was actually created.
				if (wr != null)
				{
					((IDisposable)wr).Dispose();
				}
			}

        }

        private void Save(XmlWriter writer)
        {
        	writer.WriteStartElement(mSectionParameres);
			writer.WriteElementString("InitialCatalog", SqlManager.InitialCatalog);
        	writer.WriteElementString("ServerName", SqlManager.ServerName);
            // With a trusted connection, empty user and password elements are written, so no
            // credentials are stored; otherwise the password is encrypted with the user name as
            // key, matching Load.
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
            // TimeOut and Port are written as plain integers, which Load parses back with
            // Convert.ToInt32.
            writer.WriteElementString("TimeOut", SqlManager.TimeOut.ToString());
        	writer.WriteElementString("Port", SqlManager.Port.ToString());
        	writer.WriteElementString("TrustedConnection", SqlManager.TrustedConnection.ToString());
            writer.WriteElementString("CustomScriptNeeded", SqlManager.CustomScriptNeeded.ToString());
            writer.WriteElementString("AutoLogin", DbCreator.AutoLogin.ToString());
			writer.WriteEndElement();
        }
        #endregion
	}

}
