namespace Lorlalia.Util
{
    public static class Revision
    {
        #region service_10 update
        /// <summary>
        /// Each entry pairs a release with the schema revision it needs, written as "release -
        /// revision". A release that does not change the database repeats the previous revision.
        /// </summary>
        public static string[] ServiceVersion = new string[] {
            "1.0 - 101", 				//07.01.2013	 	first version of service controll 
            "2.0 - 102", 				//22.05.2013	 	new filter for VehicleService added. possible to gather dates from vehicle toll
            "2.1 - 102", 				//03.09.2013	 	new way of generating of passwords when doing multigenerate. instead of 6 digits in the past passwords needs min 8 letters.. nothing to do in the database
            "3.0 - 103", 				//27.02.2014	 	new format of services to have several controll units per interval
        };
        /// <summary>
        /// Schema revisions for this module, listed in ascending order. The last entry is the
        /// newest.
        /// </summary>
        public static int[] ServiceDatabaseVersion = new int[]
        {
            101,                         //0 07.01.2013	 first version of service controll 
            102,                         //1 26.05.2013	 
            103                          //2 27.02.2014	 
        };
        #endregion
        #region checkaccount_20 update
        public static string[] CheckAccountVersion = new string[] {
            "1.0 - 201",                //06.03.2013 First version of check account 
            "1.1 - 201",                //20.04.2013 VAT importeringen, lägger till vattentillägg (i features)
            "2.0 - 202",                //08.05.2013 uppdatera exporten till excelfiler med mera fält baserat på vad som är tillgängligt. 
            "3.0 - 203",                //18.05.2013	 	without masters immediately now. finally rebased. delta mode added
            "3.1 - 203",                //10.06.2013	 	delta mode for isolated clearing statements
            "3.2 - 203",                //11.06.2013	 	fixes changes for latest delta mode updates. account state percent.
            "3.3 - 203",                //12.06.2013	 	percent state information only for mode 0 (isolated clearingsstatement processing)
            "3.4 - 203",                //27.06.2013	 	fixed missing intialized field under debtstatement update, affecting delta clearingstatements. 
            "3.5 - 203",                //03.07.2013	 	fixed dates for first imports relating to recent clearing statement.
            "3.6 - 203",                //18.07.2013	 	it is now possible to create invoice with negative amounts. this means you can write clearing manually from ota to our system. 
            "3.7 - 203",                //05.09.2013	 	updated debt status to include latest info. fixed bookkeeping for account type settings. 
            "3.8 - 203",                //06.09.2013	 	fixed voucher number as bigint instead and exclude str from vouchernumber when doing manual booking.
            "4.0 - 204",                //30.09.2013	 	merge 8.0
        };
        public static int[] CheckAccountDatabaseVersion = new int[]
        {
            201,                         //0 06.03.2013 First version of check account
            202,                        //1 08.05.2013                          
            203,                         //2 03.06.2013
            204                          //3 30.09.2013
        };
        #endregion
        #region agroffice_30 updated
        public static string[] AgrofficeVersion = new string[] {
            "1.0 - 301", 				//11.03.2013	 	first version of Agroffice (WebFeatures)
            "2.0 - 302", 				//13.08.2013	 	fixed sql query to take latest one min based on internalid   altered datatype for rowversserial and linkversionserial.
            "2.1 - 302",                //13.08.2013	 	date from and to only 1 day. so any file uploaded the same day is visible.
            "2.2 - 302",                //03.09.2013	 	new way of generating passwords. 
            "2.3 - 302",                //06.09.2013	 	opens up the newsletter for wireless login page. 
            "2.4 - 302",                //07.09.2013	 	fixed so that the newsletters is only applied when the user has default website.
            "2.5 - 302",                //09.09.2013	 	fixed the filter for only newsletters for default agro office users.
            "2.6 - 302",                //18.09.2013	 	logout button is visible if the user is in a valid session. do not auto login to debtors page
            "2.7 - 302",                //15.10.2013	 	agroffice 2.8
        };
        public static int[] AgrofficeDatabaseVersion = new int[]
        {
            301,                         //0 11.03.2013	 	first version of Agroffice (WebFeatures)
            302                          //1 03.06.2013                              
        };
        #endregion
        #region invoicing_40 update
        public static string[] InvoicingVersion = new string[] {
            "1.0 - 401", 				//12.03.2013	 	First version of Invoicing
            "2.0 - 402", 				//19.05.2013	 	Company branches
        };
        public static int[] InvoicingDatabaseVersion = new int[]
        {
            401,                         //0 12.03.2013	 	First version of Invoicing
            402                          //1 19.05.2013	 	Company branches
        };
        #endregion
        #region debitmanagement_50 update
        public static string[] DebitManagementVersion = new string[] {
            "1.0 - 501", 				//13.03.2013	 	first version of DebitManagement 
            "1.1 - 501, 1.2 - 501, 1.3 - 501, 1.4 - 501, 2.0 - 502",
        };
        public static int[] DebitManagementDatabaseVersion = new int[]
                                                 {
                                                     501,                         //0 13.03.2013	 	first version of DebitManagement 
                                                     502                          //1 03.06.2013                              
                                                 };
        #endregion
        #region contractregistry_60 update
        public static string[] ContractRegistryVersion = new string[] {
            "1.0 - 601", 				//16.03.2013	 	First version of ContractRegistry
            "1.1 - 602", 				//01.07.2013
        };
        public static int[] ContractRegistryDatabaseVersion = new int[]
        {
            601,                         //16.03.2013	 	First version of ContractRegistry
            602                          // 03.06.2013
        };
        #endregion
        #region questionnair_70 update
        public static string[] QuestionnairVersion = new string[] {
            "1.0 - 701", 				//19.03.2013	 	First version of Questionnair
            "2.0 - 702", 				//12.06.2013	 	copy function implemented for questionnair. any info kept as well
            "2.1 - 702", 				//10.09.2013	 	problems with editing the options in the question. maxNumberOfHours
            "2.2 - 702", 				//18.09.2013	 	organizations fixed when questionnair module is empty.
            "2.3 - 702", 				//18.09.2013	 	added criteriapart to customer
            "2.4 - 703", 				//23.10.2013	 	latest questionnair updated
            "2.5 - 703", 				//24.10.2013	 	formfield filter fixed
            "2.6 - 703", 				//25.10.2013	 	formfield add button is always enabled. :p
        };
        public static int[] QuestionnairDatabaseVersion = new int[]
        {
            701,                         //0 19.03.2013	 	First version of Questionnair
            702,                         //1 03.06.2013
            703
        };
        #endregion
        #region registerbook_80 update
        public static string[] RegisterBookVersion = new string[] {
            "1.0 - 801", 				//20.03.2013	 	First version of RegisterBook
            "1.1 - 801", 				//16.07.2013	 	double click and edit fixed. 
        };
        public static int[] RegisterBookDatabaseVersion = new int[]
        {
            801,                         // 20.03.2013	 	First version of RegisterBook
        };
        #endregion
        #region vehicleregistration_90 update
        public static string[] VehicleRegistrationVersion = new string[] {
            "1.0 - 901", 				//20.03.2013
            "1.1 - 901",                 //17.07.2013	 	everything but fail query is done. 
        };
        public static int[] VehicleRegistrationDatabaseVersion = new int[]
        {
            901,
        };
        #endregion
        #region taskmanager_10 update
        public static string[] TaskManagerVersion = new string[] {
            "1.0 - 1001", 				//20.03.2013
            "1.1 - 1001",                 //10.07.2013	 	new filter for resolved tasks. 
        };
        public static int[] TaskManagerDatabaseVersion = new int[]
        {
            1001
        };
        #endregion
        #region partner_11 update
        public static string[] PartnerVersion = new string[] {
            "1.0 - 1101", 				//Nothing made. frought enheterna är flyttade till projektet för ekonomisystemet.
            "2.0 - 1102", 				//Same as above. added format for apimport. added different import fields.
            "3.9 - 1103",             //Alot of updates on Client Profile hets nät nu!
        };
        public static int[] PartnerDatabaseVersion = new int[]
        {
            1101,
            1102
        };
        #endregion
        #region backuptray_12 updated.
        public static string[] BackupTrayVersion = new string[] {
            "1.0 - 1201", 				//26.04.2013	 	first version of BackupTray 
        };
        public static int[] BackupTrayDatabaseVersion = new int[]
        {
            1201
        };
        #endregion
        #region bankavtal_13 ny
        public static string[] CommitmentVersion = new string[] {
            "1.0 - 1301", 				//26.04.2013
        };
        public static int[] CommitmentDatabaseVersion = new int[]
        {
            1301
        };
        #endregion
        #region partner_15 update
        public static string[] LeasingVersion = new string[] {
            "1.0 - 1501"                //30.11.2013 first version 
        };
        public static int[] LeasingDatabaseVersion = new int[]
        {
            1301                         //0 
        };
        #endregion

        private static int mCurrentString = 0;

        /// <summary>
        /// Puts a dot after the first digit of the stored revision, for example 204 gives "2.04"
        /// and 1103 gives "1.103". A revision of 0 gives "0.".
        /// </summary>
        public static string CurrentString
        {
            get
            {
                // The out value is written to the shared field on every read, so each call queries
                // the database again.
                Revision.GetDatabaseRevision(out Revision.mCurrentString);
                return Revision.mCurrentString.ToString().Substring(0, 1) + "." + Revision.mCurrentString.ToString().Substring(1, Revision.mCurrentString.ToString().Length - 1);
            }
        }

        /// <summary>
        /// Status codes: -1 when the database is newer than Expected, 0 when it matches, 2 when it
        /// equals Previous, and 1 otherwise. Every use of Current runs the query again, so one
        /// status check can hit the database up to four times.
        /// </summary>
        public static int RevisionStatus
        {
            get
            {
                // A revision read as 201401 is reported as current (0) no matter which product is
                // selected, and before any other comparison is made.
                if (Revision.Current == 201401)
                {
                    return 0;
                }
                // This check has to come before the equality test. With an unknown product,
                // Expected is 0, so any stored revision above 0 gives -1. If no row is found,
                // Current reads as 0 and the result is 0.
                if (Revision.Current > Revision.Expected)
                {
                    return -1;
                }
                if (Revision.Current == Revision.Expected)
                {
                    return 0;
                }
                // For products where Previous equals Expected (for example 3, 4, 6, 8 and 13), the
                // equality test above already returned 0, so 2 can never be returned for them.
                if (Revision.Current == Revision.Previous)
                {
                    return 2;
                }
                return 1;
            }
        }

        private static int mProductId = 0;

        /// <summary>
        /// This can only be set. Every other member reads it, so it must be set before Current,
        /// Expected, Previous, RevisionStatus or CurrentString are used. The field is static, so
        /// all callers in the process share one selected product.
        /// </summary>
        public static int Product
        {
            set { Revision.mProductId = value; }
        }

        private static int mCurrent = 0;

        public static int Current
        {
            get
            {
                Revision.GetDatabaseRevision(out Revision.mCurrent);
                return Revision.mCurrent;
            }
        }

        /// <summary>
        /// Expected and Previous are hard-coded here and are not read from the arrays above. A new
        /// schema revision therefore needs the array entry, this switch and usually Previous
        /// updated together.
        /// </summary>
        public static int Expected
        {
            // Revisions are built as product id times 100 plus a step number, for example product
            // 11 step 3 gives 1103, and product 15 step 1 gives 1501.
            get
            {
                switch (Revision.mProductId)
                {
                    case 1:
                        return 103;
                    case 2:
                        return 204;
                    case 3:
                        return 302;
                    case 4:
                        return 402;
                    case 5:
                        return 502;
                    case 6:
                        return 602;
                    case 7:
                        return 703;
                    case 8:
                        return 801;
                    case 9:
                        return 901;
                    case 10:
                        return 1001;
                    case 11:
                        return 1103;
                    case 12:
                        return 1201;
                    case 13:
                        return 1301;
                    case 15:
                        return 1501;    // Leasing
                    default:
                        return 0;
                }
            }
        }

        public static int Previous
        {
            get
            {
                switch (Revision.mProductId)
                {
                    case 1:
                        return 102;
                    case 2:
                        return 203;
                    case 3:
                        return 302;
                    case 4:
                        return 402;
                    case 5:
                        return 501;
                    case 6:
                        return 602;
                    case 7:
                        return 702;
                    case 8:
                        return 801;
                    case 9:
                        return 901;
                    case 10:
                        return 1001;
                    case 11:
                        return 1102;
                    case 12:
                        return 1201;
                    case 13:
                        return 1301;
                    case 15:
                        return 1501;    // Leasing
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Current overwrites this field on every read, so this only clears the value between
        /// reads.
        /// </summary>
        public static void Reset()
        {
            Revision.mCurrent = 0;
        }

        /// <summary>
        /// Read the current generated lorlalia module revision.
        /// </summary>
        /// <param name="Revision">int</param>
        /// <returns>bool</returns>
        private static bool GetDatabaseRevision(out int Revision)
        {
            // Stays 0 when the table has no row for the product. In that case MAX returns NULL,
            // its text is empty, and TryParse fails.
            Revision = 0;
            bool returnValue = false;
            using (System.Data.SqlClient.SqlConnection sqlConnection = Cobra.Db.ConnectionManager.GetSqlConnection())
            {
                try
                {
                    sqlConnection.Open();
                    using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand())
                    {
                        sqlCommand.Connection = sqlConnection;
                        // The timeout is given in seconds, so the query may block for up to 1000
                        // seconds.
                        sqlCommand.CommandTimeout = 1000;
                        sqlCommand.CommandText = "SELECT MAX(Revision) FROM dbo.LorlaliaDatabaseRevison WHERE ProductId = @ProductId";
                        // Filters on the product chosen through Product. With the default of 0,
                        // the query runs for product 0.
                        sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductId", (object)mProductId));
                        using (System.Data.SqlClient.SqlDataReader sdr = sqlCommand.ExecuteReader())
                        {
                            int rev = 0;
                            // Only an integer value is accepted. Any other value leaves the out
                            // value at 0 and is not reported as an error.
                            if (sdr.Read() && sdr.FieldCount > 0 && sdr.HasRows && int.TryParse(sdr[0].ToString(), out rev))
                            {
                                Revision = rev;
                            }
                            // True means the query ran, not that a revision was found. SQL errors
                            // are not caught here and reach the caller, while finally still closes
                            // the connection.
                            returnValue = true;
                        }
                    }
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
            return returnValue;
        }
    }
}
