namespace Cobra.Util
{
    using System.Data;
    using System.IO;

    /// <summary>Parameter sets stored as DataSet XML (in files or in the PluginParam table).</summary>
    public static class PluginParam
    {
        /// <summary>
        /// Loads the XML text (as written by DataSet.WriteXml, with or without schema) into the
        /// tables of the typed DataSet; an inline schema is ignored. The loaded rows count as
        /// unchanged, so HasChanges afterwards reports only the edits made since.
        /// </summary>
        public static void ReadXml(DataSet dataSet, string xml)
        {
            using (StringReader reader = new StringReader(xml))
                dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
            dataSet.AcceptChanges();
        }
    }
}
