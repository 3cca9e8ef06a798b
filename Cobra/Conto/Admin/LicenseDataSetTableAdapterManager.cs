namespace Cobra.Conto.Admin.LicenseDataSetTableAdapters
{
    using System.ComponentModel;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// The TableAdapterManager of the licence DataSet, only as far as UserMassDialog's designer sets
    /// it up (it assigns no adapter and never updates through it).
    /// </summary>
    public partial class TableAdapterManager : Component
    {
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0
        }

        public UpdateOrderOption UpdateOrder { get; set; }

        public bool BackupDataSetBeforeUpdate { get; set; }

        public SqlConnection Connection { get; set; }

        public TableAdapterBase LicenseInfoTableAdapter { get; set; }

        public TableAdapterBase LicenseValueTableAdapter { get; set; }
    }
}
