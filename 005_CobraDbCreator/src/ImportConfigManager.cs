/*
 * Holds the import tool's settings in static state (printer choices, a scanner name, license
 * server details and a table of database aliases) and moves them to and from an XML file named by
 * a relative path, so it resolves against the process's current directory. The static constructor
 * runs Load, so the first use of any member fills this state. Load first resets the printer and
 * scanner settings and empties the alias table, then applies whatever the file holds. It swallows
 * every error, so values read before a failure stay. Save writes the Parameters section, then the
 * Aliases section, under one configuration root.
 */
using System;
using System.Xml;
using System.Text;
using System.Drawing.Printing;
using System.Data;

namespace Cobra.Db.Creator
{
    public static class ImportConfigManager
    {
        /// <summary>
        /// Runs once, before the first access to any static member, so callers never see the fields
        /// before a load attempt.
        /// </summary>
        static ImportConfigManager() {
            Load();
        }

        public static ConfigDataSet.AliasRow CurrentAlias { get; set; }

        public static ConfigDataSet.AliasDataTable Aliases {
            get { return mConfigDataSet.Alias; }
        }

        public static ConfigDataSet DataSet {
            get { return mConfigDataSet; }
        }

        public static bool UseWinPrinter {
            get { return mUseWinPrinter; }
            set { mUseWinPrinter = value; }
        }

        public static string DefPrinter {
            // The stored name is used only when UseWinPrinter is false and the name is not empty;
            // in every other case the Windows default is queried on each read, so a value set
            // while UseWinPrinter is true has no visible effect.
            get { return ((UseWinPrinter || String.IsNullOrEmpty(mDefPrinter)) ? WindowsDefaultPrinterName() : mDefPrinter); }
            set { mDefPrinter = value; }
        }

        public static bool UseDefBillPrinter {
            get { return mUseDefBillPrinter; }
            set { mUseDefBillPrinter = value; }
        }

        public static string BillPrinter {
            // Falls back through DefPrinter, so the chain can end at the Windows default: with
            // UseDefBillPrinter false, an empty stored name and UseWinPrinter true, this returns
            // the Windows default printer.
            get { return ((UseDefBillPrinter || String.IsNullOrEmpty(mBillPrinter)) ? DefPrinter : mBillPrinter); }
            set { mBillPrinter = value; }
        }

        public static string Scanner {
            get { return mScanner; }
            set { mScanner = value; }
        }

        public static string LicenseServer { get; set; }
        public static string LicenseCatalog { get; set; }
        public static int LicenseTimeout { get; set; }

        /// <summary>
        /// A new PrinterSettings starts on the system default printer, so its name is that default;
        /// any exception while reading it yields an empty string instead of an error.
        /// </summary>
        public static string WindowsDefaultPrinterName() {
            string dp;
            PrinterSettings ps = new PrinterSettings();
            try {
                dp = ps.PrinterName;
            } catch {
                dp = String.Empty;
            } finally {
                ps = null;
            }
            return dp;
        }

        private static bool mUseWinPrinter = true;
        private static string mDefPrinter = String.Empty;
        private static bool mUseDefBillPrinter = true;
        private static string mBillPrinter = String.Empty;
        private static string mScanner = String.Empty;
        private static string mFileName = "Cobra.Import.exe.cfg";
        private static ConfigDataSet mConfigDataSet = new ConfigDataSet();
        private static string mSectionParameres = "Parameters";

        /// <summary>
        /// License values are not reset here; they keep earlier values when the file has no License
        /// element.
        /// </summary>
        public static void Load() {
            UseWinPrinter = true;
            DefPrinter = String.Empty;
            UseDefBillPrinter = true;
            BillPrinter = String.Empty;
            Scanner = String.Empty;
            Aliases.Clear();
            try {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, references in the document to external resources are not
                // fetched while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(mFileName);
                XmlNode configuration = xmlDocument.DocumentElement;

                XmlNode tmpXmlNode = null;
                XmlNodeList tmpXmlNodeList = configuration.SelectNodes(mSectionParameres);
                // The section is used only when exactly one Parameters element exists; none or
                // several are treated as no section, and the same exactly-one rule applies to each
                // setting below.
                if (tmpXmlNodeList.Count == 1)
                    tmpXmlNode = tmpXmlNodeList.Item(0);

                // Parameters
                if (tmpXmlNode != null) {
                    tmpXmlNodeList = tmpXmlNode.SelectNodes("UseWinPrinter");
                    if (tmpXmlNodeList.Count == 1)
                        UseWinPrinter = Convert.ToBoolean(tmpXmlNodeList.Item(0).InnerText);
                    // DefPrinter is read only when UseWinPrinter is false, which matches Save
                    // writing it only in that case.
                    if (!UseWinPrinter) {
                        tmpXmlNodeList = tmpXmlNode.SelectNodes("DefPrinter");
                        if (tmpXmlNodeList.Count == 1)
                            DefPrinter = tmpXmlNodeList.Item(0).InnerText;
                    }
                    tmpXmlNodeList = tmpXmlNode.SelectNodes("UseDefBillPrinter");
                    if (tmpXmlNodeList.Count == 1)
                        UseDefBillPrinter = Convert.ToBoolean(tmpXmlNodeList.Item(0).InnerText);
                    if (!UseDefBillPrinter) {
                        tmpXmlNodeList = tmpXmlNode.SelectNodes("BillPrinter");
                        if (tmpXmlNodeList.Count == 1)
                            BillPrinter = tmpXmlNodeList.Item(0).InnerText;
                    }
                    tmpXmlNodeList = tmpXmlNode.SelectNodes("Scanner");
                    if (tmpXmlNodeList.Count == 1)
                        Scanner = tmpXmlNodeList.Item(0).InnerText;
                    // License Server
                    tmpXmlNodeList = tmpXmlNode.SelectNodes("License");
                    if (tmpXmlNodeList.Count == 1) {
                        XmlNode xn = tmpXmlNodeList.Item(0);
                        // Server and Catalog must be present; a missing one throws, and the outer
                        // catch then skips the remaining settings and every alias, while Timeout
                        // is optional and stays 0.
                        LicenseServer = xn.Attributes["Server"].Value;
                        LicenseCatalog = xn.Attributes["Catalog"].Value;
                        LicenseTimeout = 0;
                        XmlAttribute xa = xn.Attributes["Timeout"];
                        if (xa != null)
                            LicenseTimeout = Convert.ToInt32(xa.Value);
                    }
                }
                // Aliases
                tmpXmlNodeList = configuration.SelectNodes("Aliases/Alias");
                // Each alias needs Name, Server and Catalog; a missing one stops the loop, but
                // rows added before it remain in the table.
                for (int i = 0; i < tmpXmlNodeList.Count; i++) {
                    XmlNode tmp = tmpXmlNodeList.Item(i);
                    ConfigDataSet.AliasRow row = Aliases.NewAliasRow();
                    row.Name = tmp.Attributes["Name"].Value;
                    row.Server = tmp.Attributes["Server"].Value;
                    row.Catalog = tmp.Attributes["Catalog"].Value;
                    row.Timeout = 0;
                    row.OneUser = false;
                    row.ForeignLicense = false;
                    XmlAttribute xa = tmp.Attributes["Timeout"];
                    if (xa != null)
                        row.Timeout = Convert.ToInt32(xa.Value);
                    xa = tmp.Attributes["OneUser"];
                    if (xa != null)
                        row.OneUser = Convert.ToBoolean(xa.Value);
                    xa = tmp.Attributes["ForeignLicense"];
                    if (xa != null)
                        row.ForeignLicense = Convert.ToBoolean(xa.Value);
                    Aliases.Rows.Add(row);
                }
            } catch { }
            // Marks every loaded row as unchanged, so the table starts with no pending changes,
            // even after a partial load.
            DataSet.AcceptChanges();
            CurrentAlias = null;
            // The first alias becomes current, or CurrentAlias stays null when none were loaded.
            if (Aliases.Count > 0)
                CurrentAlias = (ConfigDataSet.AliasRow)Aliases.Rows[0];
        }

        /// <summary>
        /// Appends a row and accepts it at once, so the new alias counts as unchanged and is
        /// written by the next Save.
        /// </summary>
        public static void AddAlias(string AName, string AServer, string ACatalog, int ATimeout, bool AOneUser, bool AForeignLicense) {
            ConfigDataSet.AliasRow row = Aliases.NewAliasRow();
            row.Name = AName;
            row.Server = AServer;
            row.Catalog = ACatalog;
            row.Timeout = ATimeout;
            row.OneUser = AOneUser;
            row.ForeignLicense = AForeignLicense;
            Aliases.Rows.Add(row);
            DataSet.AcceptChanges();
        }

        public static void AddDefaultLocalAlias() {
            // Adds a fixed alias with timeout 0 and both flags off.
            AddAlias("CobraConto", @".\CobraConto", "CobraConto", 0, false, false);
        }

        public static void Save() {
            // Overwrites the file using code page 1250, which the XML declaration names so Load
            // can decode it; any failure is rethrown, and the using block disposes the writer.
            using (XmlTextWriter tmpWriter = new XmlTextWriter(mFileName, Encoding.GetEncoding(1250))) {
                try {
                    tmpWriter.Formatting = Formatting.Indented;
                    tmpWriter.WriteStartDocument(true);
                    tmpWriter.WriteComment("Cobra configuration file");
                    tmpWriter.WriteStartElement("configuration");
                    Save((XmlWriter)tmpWriter);
                    tmpWriter.WriteEndElement();
                    tmpWriter.WriteEndDocument();
                    tmpWriter.Flush();
                    tmpWriter.Close();
                } catch (Exception) {
                    throw;
                }
            }
        }

        /// <summary>
        /// Booleans are written with ToString as True or False, which Convert.ToBoolean in Load
        /// reads back.
        /// </summary>
        private static void Save(XmlWriter writer) {
            writer.WriteStartElement(mSectionParameres);
            writer.WriteElementString("UseWinPrinter", UseWinPrinter.ToString());
            if (!UseWinPrinter) {
                writer.WriteElementString("DefPrinter", DefPrinter);
            }
            writer.WriteElementString("UseDefBillPrinter", UseDefBillPrinter.ToString());
            if (!UseDefBillPrinter) {
                writer.WriteElementString("BillPrinter", BillPrinter);
            }
            if (!String.IsNullOrEmpty(Scanner)) {
                writer.WriteElementString("Scanner", Scanner);
            }
            // License Server 
            writer.WriteStartElement("License");
            writer.WriteAttributeString("Server", LicenseServer);
            writer.WriteAttributeString("Catalog", LicenseCatalog);
            writer.WriteAttributeString("Timeout", LicenseTimeout.ToString());
            writer.WriteEndElement();
            // section
            writer.WriteEndElement();
            // Aliases
            writer.WriteStartElement("Aliases");
            foreach (DataRow row in Aliases.Rows) {
                writer.WriteStartElement("Alias");
                // Writes one attribute for every column of the alias table, named after the
                // column, and a null value becomes an empty string through ToString.
                foreach (DataColumn column in Aliases.Columns) {
                    writer.WriteAttributeString(column.ColumnName, row[column].ToString());
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

    }
}
