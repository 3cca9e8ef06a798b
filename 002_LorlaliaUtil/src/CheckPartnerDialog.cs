using Cobra.Db;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lorlalia.Util
{
    public partial class CheckPartnerDialog : Form
    {
        private string mName = string.Empty;
        private int mCharNr = 0;
        private bool mFromBegim = false;
        private int differenceIndex = 0;
        CheckPartnerDataSet.SystemDefaultRow sysrow = null;

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether 
        /// [data entry should be continue].
        /// </summary>
        /// <value><c>true</c> 
        /// if [data entry should be continue]; 
        /// otherwise, <c>false</c>.</value>
        public bool PartnerMustSave { get; private set; }        
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="CheckPartnerDialog"/> class.
        /// </summary>
        /// <param name="pName">Name of the p.</param>
        /// <param name="pCharNr">The p char nr.</param>
        /// <param name="pFromBegin">if set to <c>true</c> 
        /// [p from begin].</param>
        public CheckPartnerDialog(string pName, int pCharNr, bool pFromBegin)
        {
            // pCharNr and pFromBegin only take effect when SystemDefault has no row or can't be
            // read. If a row exists, Load overwrites both, and a null column falls back to 3 or
            // true instead.
            InitializeComponent();
            mName = pName;
            mCharNr = pCharNr;
            mFromBegim = pFromBegin;
            PartnerMustSave = true;
        }
        #endregion

        #region Event handler/interaction
        /// <summary>
        /// Handles the Load event of the CheckPartnerDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void CheckPartnerDialog_Load(object sender, EventArgs e)
        {
            // Any failure here while reading settings is swallowed, so the dialog goes on with the
            // constructor values and a difference index of 0.
            try
            {
                this.systemDefaultTableAdapter.Fill(
                    this.checkPartnerDataSet.SystemDefault);

                if (this.checkPartnerDataSet.SystemDefault.Rows.Count > 0)
                {
                    sysrow = (
                        CheckPartnerDataSet.SystemDefaultRow)
                        this.checkPartnerDataSet.SystemDefault.Rows[0];
                    // A null character count falls back to 3, not to the constructor argument.
                    if (sysrow.IsPartnerNameCheckingCharNumbersNull())
                        this.mCharNr = 3;
                    else
                        this.mCharNr = sysrow.PartnerNameCheckingCharNumbers;
                    if (sysrow.IsPartnerNameCheckingFromBeginNull())
                        this.mFromBegim = true;
                    else
                        this.mFromBegim = sysrow.PartnerNameCheckingFromBegin;
                    // A null difference index leaves it at 0, which selects the prefix/substring
                    // search below rather than FillByIndex.
                    if (!sysrow.IsPartnerNameDifferenceIndexNull())
                        this.differenceIndex = sysrow.PartnerNameDifferenceIndex;
                }
            }
            catch
            {
                // nothing to do 
            }

            // This overrides the designer's alternating row colour, so every row shows on white.
            this.Browser.AlternatingRowsDefaultCellStyle.BackColor
                = Color.White;

            // The connection is opened here and handed to the adapter, so both Fill branches below
            // run on it until it is closed at the end of Load.
            SqlConnection actConn = ConnectionManager.GetSqlConnection();
            actConn.Open();
            this.partnerTableAdapter.Connection = actConn;
            
            // A positive difference index passes the whole name to FillByIndex; otherwise only the
            // first mCharNr characters are matched with LIKE.
            if (this.differenceIndex > 0)
            {
                this.partnerTableAdapter.FillByIndex(
                this.checkPartnerDataSet.Partner,
                differenceIndex,
                mName);


                // With no match the dialog closes with PartnerMustSave still true, so the caller
                // saves without asking.
                if (this.checkPartnerDataSet.Partner.Rows.Count == 0)
                    this.Close();
                else
                {
                    Browser.ClearSelection();
                    // Above 25 rows the form grows by a fixed 331. Otherwise it shrinks by 219 and
                    // adds 22 per row, e.g. 3 rows gives 66 - 219, a net change of -153.
                    if (this.checkPartnerDataSet.Partner.Rows.Count > 25)
                        this.Height += 331;
                    else
                        this.Height = this.Height - 112 - 107
                        + this.checkPartnerDataSet.Partner.Rows.Count * 22;

                    this.isPartnerLabel.Text
                        = string.Format(
                        "{0} db hasonló partnernév van rögzítve"
                        + Environment.NewLine
                        + "Adatrögzítést folytatni?",
                        this.checkPartnerDataSet.Partner.Rows.Count.ToString());
                }

            }
            else
            {
                string cName = string.Empty;

                // Clamps the prefix to the name length, e.g. "Kovács" with 3 gives "Kov" and "Ab"
                // with 3 gives "Ab".
                if (this.mCharNr > this.mName.Length)
                    cName = this.mName.Substring(0, this.mName.Length);
                else
                    cName = this.mName.Substring(0, this.mCharNr);

                // From the beginning builds "Kov%"; otherwise it builds "%Kov%", which matches the
                // text anywhere in the name.
                if (this.mFromBegim)
                    this.partnerTableAdapter.Fill(
                        this.checkPartnerDataSet.Partner, cName + "%");
                else
                    this.partnerTableAdapter.Fill(
                        this.checkPartnerDataSet.Partner, "%" + cName + "%");

                if (this.checkPartnerDataSet.Partner.Rows.Count == 0)
                    this.Close();
                else
                {
                    Browser.ClearSelection();
                    if (this.checkPartnerDataSet.Partner.Rows.Count > 25)
                        this.Height += 331;
                    else
                        this.Height = this.Height - 112 - 107
                        + this.checkPartnerDataSet.Partner.Rows.Count * 22;

                    if (this.mFromBegim)
                        isPartnerLabel.Text
                            = string.Format(
                            "{0} db '{1}' karaktersorozattal kezdődő"
                            + " partnernév van rögzítve"
                            + Environment.NewLine
                            + "Adatrögzítést folytatni?",
                            this.checkPartnerDataSet.Partner.Rows.Count.ToString(),
                            cName);
                    else
                        isPartnerLabel.Text
                            = string.Format(
                            "{0} db '{1}' karaktersorozatot tartalmazó"
                            + " partnernév van rögzítve"
                            + Environment.NewLine + "Adatrögzítést folytatni?",
                            this.checkPartnerDataSet.Partner.Rows.Count.ToString(),
                            cName);
                }
            }


            actConn.Close();
        }

        /// <summary>
        /// Handles the Shown event of the CheckPartnerDialog control.
        /// Br. called when starting Form shown.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void CheckPartnerDialog_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load. An empty name or a character count below 1 closes without
            // asking, and PartnerMustSave stays true.
            if (this.mName.Length == 0 || this.mCharNr < 1)
                this.Close();
        }

        /// <summary>
        /// Handles the Click event of the noBtn control.
        /// Br. called when pressing No Btn.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void noBtn_Click(object sender, EventArgs e)
        {
            // Only No clears PartnerMustSave; closing the window any other way counts as continue.
            this.PartnerMustSave = false;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the yesBtn control.
        /// Br. called when pressing Yes Btn.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> 
        /// instance containing the event data.</param>
        private void yesBtn_Click(object sender, EventArgs e)
        {
            // Yes leaves PartnerMustSave at its default of true.
            this.Close();
        }
        #endregion
    }
}
