namespace Cobra.Config
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Settings of the user (not of the machine), kept in
    /// &lt;ApplicationData&gt;/Lorlalia/&lt;exe name&gt;/UserConfig.xml.
    /// </summary>
    public static class UserConfig
    {
        private const string DefaultLanguage = "hu-HU";

        private static string FileName
        {
            get
            {
                // The path is built on every access from the executable's name, so each program of
                // the suite keeps its own file. For Conto.exe it ends in
                // Lorlalia\Conto\UserConfig.xml.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lorlalia");
                folder = Path.Combine(folder, Path.GetFileNameWithoutExtension(Application.ExecutablePath));
                return Path.Combine(folder, "UserConfig.xml");
            }
        }

        /// <summary>Culture name of the user interface language (default "hu-HU"); setting it saves it.</summary>
        public static string Language
        {
            get
            {
                try
                {
                    if (File.Exists(FileName))
                    {
                        XmlDocument document = new XmlDocument();
                        // Loading resolves no external resources.
                        document.XmlResolver = null;
                        document.Load(FileName);
                        // A missing or empty Language element falls back to the default. Only
                        // XmlException is swallowed; I/O errors reach the caller.
                        XmlNode node = document.DocumentElement.SelectSingleNode("Language");
                        if (node != null && node.InnerText.Length > 0)
                            return node.InnerText;
                    }
                }
                catch (XmlException)
                {
                }
                return DefaultLanguage;
            }
            set
            {
                // Save fails if the folder is missing, so it is created first.
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("UserConfig");
                document.AppendChild(root);
                XmlElement language = document.CreateElement("Language");
                // A null value is stored as an empty element, which the getter reads back as
                // "hu-HU".
                language.InnerText = value ?? string.Empty;
                root.AppendChild(language);
                // The whole file is rewritten. Any element other than Language does not survive a
                // save.
                document.Save(FileName);
            }
        }
    }
}
