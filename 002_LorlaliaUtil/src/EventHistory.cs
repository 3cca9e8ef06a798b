/*
 * Shows a read-only history of events passed in by the caller through ShowEvents. On load, each
 * row of that table is copied into the typed FormerEvents table. Refill then builds rich text from
 * those rows and shows it in formerTextBox. For each event it writes "user (date): " in bold, then
 * the description followed by a blank line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Db;
using Cobra.Conto.Data;
using Cobra.Util;
using Cobra.Custom;
using Cobra.Context;
using Cobra.Conto.Login;
using System.Data.SqlClient;
using Cobra.Conto.Firm;
using Cobra.Conto.Link;
using Cobra.Conto.Standard;

namespace Lorlalia.Util
{
    public partial class EventHistory : ViewerBase
    {
        private CRichTextEdit formerTextBox;
        private DataTable _showEvents;
        private EventHistoryDataSet eventHistoryDataSet = new EventHistoryDataSet();
        private EventHistoryDataSet.FormerEventsRow eventrow = null;
        /// <summary>
        /// This must be set before the form loads, because Load reads its rows. The Id, EventDate,
        /// Description and UserName columns are cast directly, so each must be non-null and of that
        /// type.
        /// </summary>
        public DataTable ShowEvents
        {
            get
            {
                return _showEvents;
            }
            set
            {
                _showEvents = value;
            }
        }
        public EventHistory()
        {
            InitializeComponent();
            SetConnection();
        }

        private void EventHistory_Load(object sender, EventArgs e)
        {

            for (int i = 0; i < ShowEvents.Rows.Count; i++)
            {
                eventrow = eventHistoryDataSet.FormerEvents.NewFormerEventsRow();
                eventrow.Id = (int)ShowEvents.Rows[i]["Id"];
                eventrow.EvenDate = (DateTime)ShowEvents.Rows[i]["EventDate"];
                eventrow.Description = (string)ShowEvents.Rows[i]["Description"];
                eventrow.UserName = (string)ShowEvents.Rows[i]["UserName"];
                eventHistoryDataSet.FormerEvents.AddFormerEventsRow(eventrow);
            }

            Refill();

            

        }

        private void EventHistory_Shown(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Rebuilds the text from the rows already copied at load; ShowEvents is not read again.
        /// </summary>
        private void RefrechBtn_Click(object sender, EventArgs e)
        {
            Refill();
        }
        private void Refill()
        {
            // With no rows the text is left as it is.
            if (eventHistoryDataSet.FormerEvents.Rows.Count < 1) return;
            RichTextBox rtb = new RichTextBox();
            RichTextBox rtf = new RichTextBox();
            rtb.Rtf = String.Empty;
            rtf.Rtf = String.Empty;
            rtb.AppendText(Environment.NewLine);

            foreach (EventHistoryDataSet.FormerEventsRow rw in eventHistoryDataSet.FormerEvents.Rows)
            {

                // Each piece is cut from the scratch box and pasted into rtb so its bold or
                // regular font goes with it. This overwrites the system clipboard.
                Clipboard.Clear();
                rtf.Font = new Font(rtf.Font, FontStyle.Bold);
                rtf.Text = rw.UserName + " (" + rw.EvenDate.ToString() + "): ";
                rtf.SelectAll();
                rtf.Cut();
                rtb.Paste();
                rtf.Font = new Font(rtf.Font, FontStyle.Regular);
                Clipboard.Clear();
                rtf.Text = rw.Description + Environment.NewLine + Environment.NewLine;
                rtf.SelectAll();
                rtf.Cut();
                rtb.Paste();
            }
            
            // The finished RTF replaces whatever the box showed before.
            formerTextBox.RtfText = rtb.Rtf;
        
        
        }

    }
}
