// Stand-in for LorlaLiaLicence.Licence.LicenceEnums of the proprietary LorlaLiaLicence library:
// only the product names that the database update screens (003 and 005 DatabaseUpdate) list.
using System;

namespace LorlaLiaLicence.Licence
{
    public static class LicenceEnums
    {
        public static class Products
        {
            /// <summary>
            /// Product names by product id, Names[ProductId - 1]. Ids and names follow the product
            /// modules that Lorlalia.Util.Revision numbers (revision = product id * 100 + step);
            /// no module of the suite names id 14.
            /// </summary>
            public static readonly string[] Names = new string[]
            {
                "Service",              // 1
                "CheckAccount",         // 2
                "Agroffice",            // 3
                "Invoicing",            // 4
                "DebitManagement",      // 5
                "ContractRegistry",     // 6
                "Questionnair",         // 7
                "RegisterBook",         // 8
                "VehicleRegistration",  // 9
                "TaskManager",          // 10
                "Partner",              // 11
                "BackupTray",           // 12
                "Commitment",           // 13
                "Termék 14",            // 14
                "Leasing"               // 15
            };
        }
    }
}
