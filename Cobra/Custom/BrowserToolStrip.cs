/*
 * A ToolStrip whose seven buttons each carry a BrowserCommand in their Tag; a click asks the bound
 * CBrowserGrid to raise that command's event. UpdateButtons sets visibility from the grid's
 * Show... switches and from whether the event has subscribers. For the select button it also
 * checks whether the containing form is modal. It reruns when the grid is set, when the grid
 * reports a Show... change through CommandsChanged, when visibility changes and at EndInit. It is
 * skipped between BeginInit and EndInit.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// A böngésző rács (BrowserGrid) eszköztára: felvitel, sorozatos felvitel, megnyitás, sorozatos
    /// megnyitás, törlés, frissítés és kiválasztás gombjai, amelyek a rács megfelelő Rec...Command
    /// eseményét váltják ki. Egy gomb akkor látszik, ha a rács Show... tulajdonsága engedi és az
    /// eseményére van feliratkozó; a kiválasztás gomb csak kiválasztásra (modálisan) nyitott ablakban.
    /// A tervező által hozzáadott elemek a saját gombok után következnek.
    /// </summary>
    public class BrowserToolStrip : ToolStrip, ISupportInitialize
    {
        private CBrowserGrid mBrowserGrid;
        /// <summary>
        /// True between BeginInit and EndInit, while designer code sets properties; UpdateButtons
        /// then does nothing.
        /// </summary>
        private bool mInitializing;
        private readonly ToolStripButton mInsertBtn;
        private readonly ToolStripButton mInsertMultiBtn;
        private readonly ToolStripButton mOpenBtn;
        private readonly ToolStripButton mOpenMultiBtn;
        private readonly ToolStripButton mDeleteBtn;
        private readonly ToolStripButton mRefreshBtn;
        private readonly ToolStripButton mSelectBtn;

        public BrowserToolStrip()
        {
            mInsertBtn = CreateButton("insertBtn", "Új", "Új rekord felvitele", ToolImages.Insert(), BrowserCommand.Insert);
            mInsertMultiBtn = CreateButton("insertMultiBtn", "Sorozatos felvitel", "Több új rekord felvitele egymás után", ToolImages.InsertMulti(), BrowserCommand.InsertMulti);
            mOpenBtn = CreateButton("openBtn", "Megnyitás", "A kijelölt rekord megnyitása", ToolImages.Open(), BrowserCommand.Open);
            mOpenMultiBtn = CreateButton("openMultiBtn", "Sorozatos megnyitás", "A kijelölt és az utána következő rekordok megnyitása egymás után", ToolImages.OpenMulti(), BrowserCommand.OpenMulti);
            mDeleteBtn = CreateButton("deleteBtn", "Törlés", "A kijelölt rekord törlése", ToolImages.Delete(), BrowserCommand.Delete);
            mRefreshBtn = CreateButton("refreshBtn", "Frissítés", "A lista frissítése", ToolImages.Refresh(), BrowserCommand.Refresh);
            mSelectBtn = CreateButton("selectBtn", "Kiválasztás", "A kijelölt rekord kiválasztása", ToolImages.Select(), BrowserCommand.Select);
            // The strip's own buttons are added first, so items the designer adds later come after
            // them.
            Items.AddRange(new ToolStripItem[] { mInsertBtn, mInsertMultiBtn, mOpenBtn, mOpenMultiBtn, mDeleteBtn, mRefreshBtn, mSelectBtn });
            // With no grid yet, every button starts hidden.
            UpdateButtons();
        }

        /// <summary>
        /// A rács, amelynek parancsait a gombok kiváltják.
        /// </summary>
        [DefaultValue(null)]
        public CBrowserGrid BrowserGrid
        {
            get { return mBrowserGrid; }
            set
            {
                // The old grid is unsubscribed, so its later changes no longer update this strip.
                if (mBrowserGrid != null)
                {
                    mBrowserGrid.CommandsChanged -= new EventHandler(BrowserGrid_CommandsChanged);
                }
                mBrowserGrid = value;
                if (mBrowserGrid != null)
                {
                    mBrowserGrid.CommandsChanged += new EventHandler(BrowserGrid_CommandsChanged);
                }
                UpdateButtons();
            }
        }

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            UpdateButtons();
        }

        /// <summary>
        /// The form and its Modal flag are known only once the strip is placed and shown, so the
        /// select button is rechecked here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateButtons();
        }

        private ToolStripButton CreateButton(string name, string text, string toolTip, System.Drawing.Image image, BrowserCommand command)
        {
            ToolStripButton lButton = new ToolStripButton(text, image);
            lButton.Name = name;
            lButton.ToolTipText = toolTip;
            lButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // The Tag is the only link between a button and its command; Button_Click casts it
            // back.
            lButton.Tag = command;
            lButton.Click += new EventHandler(Button_Click);
            return lButton;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Without a grid, a click does nothing.
            if (mBrowserGrid != null)
            {
                mBrowserGrid.RaiseCommand((BrowserCommand)((ToolStripItem)sender).Tag);
            }
        }

        private void BrowserGrid_CommandsChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            if (mInitializing)
            {
                return;
            }
            CBrowserGrid g = mBrowserGrid;
            // Subscribing to a Rec...Command event does not raise CommandsChanged, so a later
            // subscription appears only at the next update. Both insert buttons follow ShowInsert.
            // For example, ReportBrowserHandler sets ShowInsert false and handles only open,
            // delete and refresh, so just those three buttons show. The open-multi button also
            // needs ShowOpenMulti, which is false by default.
            mInsertBtn.Visible = g != null && g.ShowInsert && g.HasHandler(BrowserCommand.Insert);
            mInsertMultiBtn.Visible = g != null && g.ShowInsert && g.HasHandler(BrowserCommand.InsertMulti);
            mOpenBtn.Visible = g != null && g.ShowOpen && g.HasHandler(BrowserCommand.Open);
            mOpenMultiBtn.Visible = g != null && g.ShowOpenMulti && g.HasHandler(BrowserCommand.OpenMulti);
            mDeleteBtn.Visible = g != null && g.ShowDelete && g.HasHandler(BrowserCommand.Delete);
            mRefreshBtn.Visible = g != null && g.ShowRefresh && g.HasHandler(BrowserCommand.Refresh);
            Form lForm = FindForm();
            // The select button has no Show switch: it shows only with a handler and inside a
            // modal form.
            mSelectBtn.Visible = g != null && g.HasHandler(BrowserCommand.Select) && lForm != null && lForm.Modal;
        }
    }
}
