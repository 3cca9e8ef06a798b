namespace Cobra.Conto.Data
{
    /// <summary>The Conto database: the product ids its programs are known by (licences, extra data, revisions).</summary>
    public static class ContoDataBase
    {
        public enum Products
        {
            /// <summary>Sales (007); its deals' extra data and record limit use this id.</summary>
            Sales = 19
        }
    }
}
