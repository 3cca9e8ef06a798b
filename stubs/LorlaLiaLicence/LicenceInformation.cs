// Stand-in for LorlaLiaLicence.Licence.LicenceInformation of the proprietary LorlaLiaLicence
// library, which is not available here. This stand-in never finds a valid licence: no key, file,
// date or setting makes Loaded() succeed, so the programs run in their demo mode.
using System;

namespace LorlaLiaLicence.Licence
{
    /// <summary>
    /// The licence of one program. The caller sets ProgramId, then Loaded() looks for that
    /// program's licence and fills ProgramId, ProductId and LicenceTo from it.
    /// </summary>
    public class LicenceInformation
    {
        private int mProgramId = 0;
        private int mProductId = 0;
        private string mLicenceTo = string.Empty;

        /// <summary>
        /// The program whose licence is asked for; after Loaded() the program the loaded licence
        /// is for (0 when there is none).
        /// </summary>
        public int ProgramId
        {
            get { return mProgramId; }
            set { mProgramId = value; }
        }

        /// <summary>
        /// The product of the loaded licence, 0 when there is none.
        /// </summary>
        public int ProductId
        {
            get { return mProductId; }
        }

        /// <summary>
        /// The licensee of the loaded licence, empty when there is none.
        /// </summary>
        public string LicenceTo
        {
            get { return mLicenceTo; }
        }

        /// <summary>
        /// Looks for a valid licence of ProgramId. The stand-in finds none: it clears the licence
        /// data and returns false.
        /// </summary>
        public bool Loaded()
        {
            mProgramId = 0;
            mProductId = 0;
            mLicenceTo = string.Empty;
            return false;
        }
    }
}
