/*
 * Holds printer, scanner, license and alias settings in static fields and properties, persisted to
 * the XML file in mFileName. The static constructor calls Load on first use of the class, so the
 * file is read before any property is seen. Alias rows sit in the Alias table of one shared
 * ConfigDataSet, with CurrentAlias referring to one of them. Save replaces the whole file from the
 * in-memory state, in the shape Load expects to parse.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.Drawing.Printing;

namespace Cobra.Db.Creator
{
    public static class ContoConfigManager
    {
        /// <summary>
        /// These fields keep only explicitly set values; DefPrinter and BillPrinter apply fallbacks
        /// when reading. The initial values equal the defaults Load restores.
        /// </summary>
        private static bool mUseWinPrinter = true;
        private static string mDefPrinter = string.Empty;
        private static bool mUseDefBillPrinter = true;
        private static string mBillPrinter = string.Empty;

        private static string mScanner = string.Empty;

        /// <summary>
        /// A relative path, resolved against the current directory; Load reads it and Save
        /// overwrites it.
        /// </summary>
        private static string mFileName = @"Cobra.Conto.exe.cfg";
        /// <summary>
        /// Created once; Load empties and refills its Alias table rather than swapping in a new
        /// dataset.
        /// </summary>
        private static ConfigDataSet mConfigDataSet = new ConfigDataSet();
        /// <summary>
        /// Element name of the settings block, shared by the XPath in Load and the writer in Save.
        /// </summary>
        private static string mSectionParameres = "Parameters";

        /// <summary>
        /// First access to the class triggers Load. Because Load catches its own read and parse
        /// errors, a missing file leaves defaults in place.
        /// </summary>
        static ContoConfigManager()
        {
            Load();
        }

        public static void Load()
        {
            // Resetting first means settings absent from the file end up at these defaults. The
            // license values are left untouched and survive from earlier state.
            UseWinPrinter = true;
            DefPrinter = string.Empty;
            UseDefBillPrinter = true;
            BillPrinter = string.Empty;

            Scanner = string.Empty;

            //Aliases;
            Aliases.Clear();

            // The first exception stops parsing where it occurs, for example a missing file, a
            // value Convert cannot parse, or an absent required attribute. Values and rows read
            // before it remain.
            try
            {
                XmlDocument lConfig = new XmlDocument();
                // A null resolver keeps external DTDs or entities referenced in the file from
                // being fetched.
                lConfig.XmlResolver = null;
                lConfig.Load(mFileName);
                XmlNode lConfiguration = lConfig.DocumentElement;

                XmlNode lParameters = null;
                XmlNodeList lNodes = lConfiguration.SelectNodes(mSectionParameres);
                // Only exactly one Parameters element counts; none or several leave every setting
                // below at its default.
                if (lNodes.Count == 1) lParameters = lNodes.Item(0);

                if (lParameters != null)
                {
                    //--- UseWinPrinter ---
                    lNodes = lParameters.SelectNodes("UseWinPrinter");
                    // Each value is read only when exactly one element matches. bool.ToString in
                    // Save produces True or False, which Convert.ToBoolean parses back.
                    if (lNodes.Count == 1)
                        UseWinPrinter = Convert.ToBoolean(lNodes.Item(0).InnerText);

                    // --- DefPrinter ---
                    if (!UseWinPrinter)
                    {
                        // DefPrinter is taken only when UseWinPrinter is false, so this relies on
                        // UseWinPrinter having been read above; otherwise mDefPrinter stays empty.
                        lNodes = lParameters.SelectNodes("DefPrinter");
                        if (lNodes.Count == 1)
                            DefPrinter = lNodes.Item(0).InnerText;
                    }
                    //--- UseDefBillPrinter ---
                    lNodes = lParameters.SelectNodes("UseDefBillPrinter");
                    if (lNodes.Count == 1)
                        UseDefBillPrinter = Convert.ToBoolean(lNodes.Item(0).InnerText);

                    //--- BillPrinter ---
                    if (!UseDefBillPrinter)
                    {
                        // BillPrinter is taken only when UseDefBillPrinter is false, parsed just
                        // before.
                        lNodes = lParameters.SelectNodes("BillPrinter");
                        if (lNodes.Count == 1)
                            BillPrinter = lNodes.Item(0).InnerText;
                    }

                    //--- Scanner ---
                    lNodes = lParameters.SelectNodes("Scanner");
                    if (lNodes.Count == 1)
                        Scanner = lNodes.Item(0).InnerText;

                    //--- License ---
                    lNodes = lParameters.SelectNodes("License");
                    if (lNodes.Count == 1)
                    {
                        XmlNode lLicense = lNodes.Item(0);
                        // A License element without Server or Catalog throws, and the catch then
                        // also skips the aliases, which are read later.
                        LicenseServer = lLicense.Attributes["Server"].Value;
                        LicenseCatalog = lLicense.Attributes["Catalog"].Value;
                        // Timeout is optional; 0 is kept when the attribute is missing.
                        LicenseTimeout = 0;
                        XmlAttribute lAttr = lLicense.Attributes["Timeout"];
                        if (lAttr != null)
                            LicenseTimeout = Convert.ToInt32(lAttr.Value);
                    }
                }

                //--- Aliases ---
                lNodes = lConfiguration.SelectNodes("Aliases/Alias");

                // Rows are added in document order, so the first Alias element becomes
                // CurrentAlias. Duplicate names are not merged.
                for (int i = 0; i < lNodes.Count; i++)
                {
                    XmlNode lNode = lNodes.Item(i);
                    ConfigDataSet.AliasRow lAliasRow = Aliases.NewAliasRow();

                    // A missing Name, Server or Catalog attribute throws and ends the loop; rows
                    // added before it stay.
                    lAliasRow.Name = lNode.Attributes["Name"].Value;
                    lAliasRow.Server = lNode.Attributes["Server"].Value;
                    lAliasRow.Catalog = lNode.Attributes["Catalog"].Value;
                    // Optional attributes default here and are replaced only when present in the
                    // element.
                    lAliasRow.Timeout = 0;
                    lAliasRow.OneUser = false;
                    lAliasRow.ForeignLicense = false;

                    XmlAttribute lAttribute = lNode.Attributes["Timeout"];
                    if (lAttribute != null)
                        lAliasRow.Timeout = Convert.ToInt32(lAttribute.Value);

                    lAttribute = lNode.Attributes["OneUser"];
                    if (lAttribute != null)
                        lAliasRow.OneUser = Convert.ToBoolean(lAttribute.Value);

                    lAttribute = lNode.Attributes["ForeignLicense"];
                    if (lAttribute != null)
                        lAliasRow.ForeignLicense = Convert.ToBoolean(lAttribute.Value);

                    Aliases.Rows.Add(lAliasRow);
                }
            }
            catch
            {
            }
            // Runs even after a parse failure, so the table holds no pending changes after a load.
            DataSet.AcceptChanges();
            // The old rows were cleared, so CurrentAlias is reset: the first row if any aliases
            // exist, otherwise null.
            CurrentAlias = null;
            if (Aliases.Count > 0)
                CurrentAlias = (ConfigDataSet.AliasRow)Aliases.Rows[0];
        }

        /// <summary>
        /// Adds and commits one row immediately. There is no duplicate check, CurrentAlias is left
        /// as is, and the file changes only when Save runs.
        /// </summary>
        public static void AddAlias(string AName, string AServer, string ACatalog, int ATimeout,
            bool AOneUser, bool AForeignLicense)
        {
            ConfigDataSet.AliasRow lAliasRow = Aliases.NewAliasRow();

            lAliasRow.Name = AName;
            lAliasRow.Server = AServer;
            lAliasRow.Catalog = ACatalog;
            lAliasRow.Timeout = ATimeout;
            lAliasRow.OneUser = AOneUser;
            lAliasRow.ForeignLicense = AForeignLicense;

            Aliases.Rows.Add(lAliasRow);
            DataSet.AcceptChanges();
        }

        public static void AddDefaultLocalAlias()
        {
            AddAlias("CobraConto", @".\CobraConto", "CobraConto", 0, false, false);
        }

        public static void Save()
        {
            // Constructing the writer creates or overwrites the file right away; output is encoded
            // with code page 1250.
            using (XmlTextWriter lWriter = new XmlTextWriter(mFileName, Encoding.GetEncoding(1250)))
            {
                try
                {
                    lWriter.Formatting = Formatting.Indented;
                    // The argument true writes standalone="yes" in the declaration.
                    lWriter.WriteStartDocument(true);
                    lWriter.WriteComment("Cobra configuration file");
                    lWriter.WriteStartElement("configuration");
                    // The overload fills the root element with the Parameters and Aliases
                    // sections.
                    Save(lWriter);
                    lWriter.WriteEndElement();
                    lWriter.WriteEndDocument();
                    lWriter.Flush();
                    lWriter.Close();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Printer names go through their getters, so a fallback may be stored. Example:
        /// UseDefBillPrinter false with mBillPrinter empty writes the DefPrinter result as
        /// BillPrinter, and the next Load reads it as an explicit name.
        /// </summary>
        private static void Save(XmlWriter writer)
        {
            writer.WriteStartElement(mSectionParameres);
            writer.WriteElementString("UseWinPrinter", UseWinPrinter.ToString());
            if (!UseWinPrinter)
                writer.WriteElementString("DefPrinter", DefPrinter);
            writer.WriteElementString("UseDefBillPrinter", UseDefBillPrinter.ToString());
            if (!UseDefBillPrinter)
                writer.WriteElementString("BillPrinter", BillPrinter);
            // An empty Scanner writes no element; Load then keeps it empty.
            if (!string.IsNullOrEmpty(Scanner))
                writer.WriteElementString("Scanner", Scanner);
            // The License element is written every time, whether or not one was loaded.
            writer.WriteStartElement("License");
            writer.WriteAttributeString("Server", LicenseServer);
            writer.WriteAttributeString("Catalog", LicenseCatalog);
            writer.WriteAttributeString("Timeout", LicenseTimeout.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("Aliases");

            // Every Alias column becomes an attribute with the column name and the value's
            // ToString text. Booleans become True or False and round-trip through Load.
            foreach (DataRow lAlias in Aliases.Rows)
            {
                writer.WriteStartElement("Alias");
                foreach (DataColumn lColumn in Aliases.Columns)
                    writer.WriteAttributeString(lColumn.ColumnName, lAlias[lColumn].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Not saved to the file. Load sets it to the first row or null, and callers may move it to
        /// any row of Aliases.
        /// </summary>
        public static ConfigDataSet.AliasRow CurrentAlias { get; set; }

        public static ConfigDataSet.AliasDataTable Aliases
        {
            get { return mConfigDataSet.Alias; }
        }

        public static ConfigDataSet DataSet
        {
            get { return mConfigDataSet; }
        }

        public static bool UseWinPrinter
        {
            get { return mUseWinPrinter; }
            set { mUseWinPrinter = value; }
        }

        /// <summary>
        /// Returns the stored name only when UseWinPrinter is false and a name is set; otherwise it
        /// queries the system default on every read. Example: UseWinPrinter false with mDefPrinter
        /// empty still returns the system default.
        /// </summary>
        public static string DefPrinter
        {
            get
            {
                if (!UseWinPrinter && !string.IsNullOrEmpty(mDefPrinter))
                    return mDefPrinter;
                else
                    return WindowsDefaultPrinterName();
            }
            set { mDefPrinter = value; }
        }

        public static bool UseDefBillPrinter
        {
            get { return mUseDefBillPrinter; }
            set { mUseDefBillPrinter = value; }
        }

        /// <summary>
        /// Falls back to DefPrinter, which may fall back to the system default. Example:
        /// UseDefBillPrinter true ignores any stored mBillPrinter.
        /// </summary>
        public static string BillPrinter
        {
            get
            {
                if (!UseDefBillPrinter && !string.IsNullOrEmpty(mBillPrinter))
                    return mBillPrinter;
                else
                    return DefPrinter;
            }
            set { mBillPrinter = value; }
        }

        public static string Scanner
        {
            get { return mScanner; }
            set { mScanner = value; }
        }

        //--- Licence ---------------------------------------------------------------------------------------
        public static string LicenseServer { get; set; }

        public static string LicenseCatalog { get; set; }

        public static int LicenseTimeout { get; set; }

        //--- Win --------------------------------------------------------------------------------------------
        public static string WindowsDefaultPrinterName()
        {
            string lDefPrinterName = null;
            // A fresh PrinterSettings refers to the system default printer, whose name PrinterName
            // returns.
            PrinterSettings lDefPrinterSettings = new PrinterSettings();

            try
            {
                lDefPrinterName = lDefPrinterSettings.PrinterName;
            }
            catch
            {
                // Errors become an empty string, so the printer getters that call this do not
                // throw.
                lDefPrinterName = string.Empty;
            }
            finally
            {
                lDefPrinterSettings = null;
            }

            return lDefPrinterName;
        }
    }
}
