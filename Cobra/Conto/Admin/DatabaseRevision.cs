namespace Cobra.Conto.Admin
{
    using System.IO;

    /// <summary>
    /// The database revisions that follow the base schema of Cobra.Db.Creator (20100301): an
    /// embedded XML DataSet whose "DataTable" rows hold Revision (int) and SqlScript (T-SQL).
    /// </summary>
    public class DatabaseRevision
    {
        /// <summary>A new stream over the embedded revision XML; the caller disposes it.</summary>
        public Stream DataBaseRevisionXml
        {
            get { return typeof(DatabaseRevision).Assembly.GetManifestResourceStream("Cobra.Conto.Admin.DatabaseRevision.xml"); }
        }
    }
}
