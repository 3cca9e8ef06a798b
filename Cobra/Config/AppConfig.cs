namespace Cobra.Config
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The program's database aliases, read from the settings file beside the executable
    /// (&lt;exe&gt;.cfg, e.g. Sales.exe.cfg):
    /// <code>
    /// &lt;configuration&gt;
    ///   &lt;Parameters&gt;&lt;CurrentAlias&gt;Demo&lt;/CurrentAlias&gt;&lt;/Parameters&gt;
    ///   &lt;Aliases&gt;
    ///     &lt;Alias Name="Demo" Server="127.0.0.1,14330" Catalog="Lorlalia" Timeout="30"
    ///            OneUser="False" ForeignLicense="False" UserID="cobra" Password="cobra" /&gt;
    ///   &lt;/Aliases&gt;
    /// &lt;/configuration&gt;
    /// </code>
    /// Name, Server and Catalog are required; the other attributes may be left out. The alias
    /// named by Parameters/CurrentAlias is the current one, otherwise the first alias.
    /// </summary>
    public static class AppConfig
    {
        private static readonly AliasDataTable mAliases = new AliasDataTable();

        static AppConfig()
        {
            ReadOnlyAliases = true;
            Load();
        }

        /// <summary>The settings file: &lt;exe&gt;.cfg.</summary>
        public static string FileName
        {
            get { return string.Format("{0}.{1}", Application.ExecutablePath, "cfg"); }
        }

        /// <summary>Whether the alias list may be edited by the user (the admin program allows it).</summary>
        public static bool ReadOnlyAliases { get; set; }

        public static AliasDataTable Aliases
        {
            get { return mAliases; }
        }

        /// <summary>The alias the program connects through, or null when the file has none.</summary>
        public static DataRow CurrentAlias { get; set; }

        /// <summary>(Re)reads the aliases from <see cref="FileName"/>; a missing or broken file gives no alias.</summary>
        public static void Load()
        {
            mAliases.Clear();
            CurrentAlias = null;
            string current = null;
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(FileName);
                XmlNode node = document.DocumentElement.SelectSingleNode("Parameters/CurrentAlias");
                if (node != null)
                    current = node.InnerText.Trim();
                foreach (XmlNode aliasNode in document.DocumentElement.SelectNodes("Aliases/Alias"))
                {
                    DataRow row = mAliases.NewRow();
                    row[mAliases.NameColumn] = Attribute(aliasNode, "Name", string.Empty);
                    row[mAliases.ServerColumn] = Attribute(aliasNode, "Server", string.Empty);
                    row[mAliases.CatalogColumn] = Attribute(aliasNode, "Catalog", string.Empty);
                    row[mAliases.TimeoutColumn] = Convert.ToInt32(Attribute(aliasNode, "Timeout", "0"));
                    row[mAliases.OneUserColumn] = Convert.ToBoolean(Attribute(aliasNode, "OneUser", "False"));
                    row[mAliases.ForeignLicenseColumn] = Convert.ToBoolean(Attribute(aliasNode, "ForeignLicense", "False"));
                    row[mAliases.UserIDColumn] = Attribute(aliasNode, "UserID", string.Empty);
                    row[mAliases.PasswordColumn] = Attribute(aliasNode, "Password", string.Empty);
                    mAliases.Rows.Add(row);
                }
            }
            catch (Exception exception) when (exception is System.IO.IOException || exception is XmlException
                || exception is FormatException || exception is UnauthorizedAccessException)
            {
                // No usable settings file: the program runs without an alias.
            }
            mAliases.AcceptChanges();
            foreach (DataRow row in mAliases.Rows)
            {
                if (current == null || string.Equals((string)row[mAliases.NameColumn], current, StringComparison.OrdinalIgnoreCase))
                {
                    CurrentAlias = row;
                    break;
                }
            }
            if (CurrentAlias == null && mAliases.Rows.Count > 0)
                CurrentAlias = mAliases.Rows[0];
        }

        private static string Attribute(XmlNode node, string name, string defaultValue)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? defaultValue : attribute.Value;
        }
    }

    /// <summary>The alias list of <see cref="AppConfig"/>.</summary>
    public class AliasDataTable : DataTable
    {
        public AliasDataTable() : base("Alias")
        {
            Columns.Add("Name", typeof(string));
            Columns.Add("Server", typeof(string));
            Columns.Add("Catalog", typeof(string));
            Columns.Add("Timeout", typeof(int));
            Columns.Add("OneUser", typeof(bool));
            Columns.Add("ForeignLicense", typeof(bool));
            Columns.Add("UserID", typeof(string));
            Columns.Add("Password", typeof(string));
        }

        public DataColumn NameColumn { get { return Columns["Name"]; } }
        public DataColumn ServerColumn { get { return Columns["Server"]; } }
        public DataColumn CatalogColumn { get { return Columns["Catalog"]; } }
        public DataColumn TimeoutColumn { get { return Columns["Timeout"]; } }
        public DataColumn OneUserColumn { get { return Columns["OneUser"]; } }
        public DataColumn ForeignLicenseColumn { get { return Columns["ForeignLicense"]; } }
        public DataColumn UserIDColumn { get { return Columns["UserID"]; } }
        public DataColumn PasswordColumn { get { return Columns["Password"]; } }
    }
}
