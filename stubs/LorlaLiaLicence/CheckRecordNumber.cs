// Stand-in for LorlaLiaLicence.Licence.CheckRecordNumber of the proprietary LorlaLiaLicence
// library. As the stand-in never finds a licence, every product runs in demo mode and the demo's
// record limit always applies.
using System;
using System.Data;
using System.Data.SqlClient;

namespace LorlaLiaLicence.Licence
{
    public static class CheckRecordNumber
    {
        /// <summary>
        /// Product id of Sales, as Sales' SalesBrowser passes it.
        /// </summary>
        private const int SalesProductId = 19;

        /// <summary>
        /// Deals that Sales records in demo mode ("Max. rögzíthető értékesítési ügyletek száma: 10").
        /// </summary>
        private const int SalesDemoLimit = 10;

        /// <summary>
        /// True when the product's table already holds the demo's limit of records, so no further
        /// record may be added. A product with no known limit is never limited.
        /// </summary>
        public static bool IsRecordLimited(int productId, SqlConnection connection)
        {
            if (productId != SalesProductId)
            {
                return false;
            }

            bool lOpen = connection.State != ConnectionState.Open;
            if (lOpen)
            {
                connection.Open();
            }
            try
            {
                using (SqlCommand lCommand = new SqlCommand("SELECT COUNT(*) FROM [dbo].[Sales]", connection))
                {
                    int lCount = Convert.ToInt32(lCommand.ExecuteScalar());
                    return lCount >= SalesDemoLimit;
                }
            }
            finally
            {
                if (lOpen)
                {
                    connection.Close();
                }
            }
        }
    }
}
