namespace Cobra.Custom
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Böngésző rács: a rekordok listája, amelynek parancsait (felvitel, megnyitás, törlés, frissítés,
    /// kiválasztás) a hozzá rendelt BrowserToolStrip gombjai, a dupla kattintás és az Enter váltják ki.
    /// Dupla kattintás és Enter: először RecSelectCommand; ha ettől az ablak nem zárul be (nem
    /// kiválasztásra nyitották), akkor RecOpenCommand (ha ShowOpen).
    /// </summary>
    public class CBrowserGrid : DataGridView
    {
        private bool mShowInsert = true;
        private bool mShowDelete = true;
        private bool mShowOpen = true;
        private bool mShowOpenMulti;
        private bool mShowRefresh = true;
        private int mTopCount;

        public event EventHandler RecSelectCommand;
        public event EventHandler RecOpenCommand;
        public event EventHandler RecOpenMultiCommand;
        public event EventHandler RecInsertCommand;
        public event EventHandler RecInsertMultiCommand;
        public event EventHandler RecRefreshCommand;
        public event EventHandler RecDeleteCommand;

        /// <summary>
        /// A Show... tulajdonságok egyike megváltozott (az eszköztár ehhez igazítja a gombjait).
        /// </summary>
        internal event EventHandler CommandsChanged;

        public CBrowserGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        [DefaultValue(true)]
        public bool ShowInsert
        {
            get { return mShowInsert; }
            set { mShowInsert = value; OnCommandsChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowDelete
        {
            get { return mShowDelete; }
            set { mShowDelete = value; OnCommandsChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowOpen
        {
            get { return mShowOpen; }
            set { mShowOpen = value; OnCommandsChanged(); }
        }

        [DefaultValue(false)]
        public bool ShowOpenMulti
        {
            get { return mShowOpenMulti; }
            set { mShowOpenMulti = value; OnCommandsChanged(); }
        }

        [DefaultValue(true)]
        public bool ShowRefresh
        {
            get { return mShowRefresh; }
            set { mShowRefresh = value; OnCommandsChanged(); }
        }

        /// <summary>
        /// A legfeljebb betöltendő sorok száma; 0: nincs korlát.
        /// </summary>
        [DefaultValue(0)]
        public int TopCount
        {
            get { return mTopCount; }
            set { mTopCount = value; }
        }

        /// <summary>
        /// A betöltéskor használandó sorkorlát (TOP): TopCount, korlát nélkül int.MaxValue.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentTopCount
        {
            get { return (mTopCount > 0) ? mTopCount : int.MaxValue; }
        }

        /// <summary>
        /// Az aktuális rekord rövid leírása (a látható, nem azonosító oszlopok értékei), a törlés
        /// megerősítéséhez és az eredmény kiírásához. Aktuális sor nélkül üres szöveg.
        /// </summary>
        public string GetCurrentRecInfo()
        {
            DataGridViewRow lRow = CurrentRow;
            if (lRow == null)
            {
                return string.Empty;
            }
            List<string> lParts = new List<string>();
            foreach (DataGridViewColumn lColumn in Columns)
            {
                if (!lColumn.Visible || lColumn is IdentityColumn || lColumn is DataGridViewCheckBoxColumn
                    || lColumn is DataGridViewImageColumn)
                {
                    continue;
                }
                object lValue = lRow.Cells[lColumn.Index].FormattedValue;
                string lText = (lValue == null) ? string.Empty : lValue.ToString().Trim();
                if (lText.Length > 0)
                {
                    lParts.Add(lText);
                }
                if (lParts.Count == 3)
                {
                    break;
                }
            }
            return string.Join(" - ", lParts.ToArray());
        }

        internal bool HasHandler(BrowserCommand command)
        {
            switch (command)
            {
                case BrowserCommand.Select: return RecSelectCommand != null;
                case BrowserCommand.Open: return RecOpenCommand != null;
                case BrowserCommand.OpenMulti: return RecOpenMultiCommand != null;
                case BrowserCommand.Insert: return RecInsertCommand != null;
                case BrowserCommand.InsertMulti: return RecInsertMultiCommand != null;
                case BrowserCommand.Refresh: return RecRefreshCommand != null;
                case BrowserCommand.Delete: return RecDeleteCommand != null;
            }
            return false;
        }

        /// <summary>
        /// A parancs eseményének kiváltása (a szerkesztés lezárása, és a fókuszban levő számmező
        /// beírt értékének átvétele után).
        /// </summary>
        internal void RaiseCommand(BrowserCommand command)
        {
            if (IsCurrentCellInEditMode)
            {
                EndEdit();
            }
            Cobra.Base.BaseForm.TakeFocusedSpinBoxText(FindForm());
            EventHandler lHandler = null;
            switch (command)
            {
                case BrowserCommand.Select: lHandler = RecSelectCommand; break;
                case BrowserCommand.Open: lHandler = RecOpenCommand; break;
                case BrowserCommand.OpenMulti: lHandler = RecOpenMultiCommand; break;
                case BrowserCommand.Insert: lHandler = RecInsertCommand; break;
                case BrowserCommand.InsertMulti: lHandler = RecInsertMultiCommand; break;
                case BrowserCommand.Refresh: lHandler = RecRefreshCommand; break;
                case BrowserCommand.Delete: lHandler = RecDeleteCommand; break;
            }
            if (lHandler != null)
            {
                lHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Dupla kattintás / Enter: kiválasztás, és ha az ablak nem zárult be, megnyitás.
        /// </summary>
        private void RaiseDefaultCommand()
        {
            if (CurrentRow == null)
            {
                return;
            }
            RaiseCommand(BrowserCommand.Select);
            Form lForm = FindForm();
            if (lForm != null && (lForm.IsDisposed || lForm.DialogResult != DialogResult.None))
            {
                return;
            }
            if (mShowOpen)
            {
                RaiseCommand(BrowserCommand.Open);
            }
        }

        protected virtual void OnCommandsChanged()
        {
            if (CommandsChanged != null)
            {
                CommandsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A rekordokat a parancsok dialógusai szerkesztik: a rácsban csak a jelölőnégyzetek kattinthatók.
        /// (A Mono rácsa a már aktuális cellára kattintáskor szerkesztést kezdene, és a szerkesztett
        /// cella az újratöltött lista után is aktuális maradna.)
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (!(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A jelölőnégyzet kattintása rögtön a sorba kerül, és a szerkesztése véget ér: a parancsok és
        /// az ablak gombjai újratölthetik a listát, és a Mono rácsa a le nem zárt szerkesztést a régi
        /// lista cellájánál tartaná.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (IsCurrentCellInEditMode && CurrentCell is DataGridViewCheckBoxCell)
            {
                EndEdit();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CDataGrid.MakeRowCurrent(this, e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && !IsCurrentCellInEditMode)
            {
                RaiseDefaultCommand();
            }
        }

        /// <summary>
        /// Listás (combo) oszlop cellája az értékéhez (ValueMember) tartozó szöveget (DisplayMember)
        /// mutatja. A Mono DataGridViewComboBoxCell-je ezt nem keresi ki, az értéket magát írná ki.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            DataGridViewComboBoxColumn lColumn = e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            object lItem = (e.FormattingApplied || lColumn == null) ? null
                : ComboColumn.FindItem(lColumn.DataSource, lColumn.ValueMember, lColumn.DisplayMember, lColumn.ValueMember, e.Value);
            if (lItem != null)
            {
                e.Value = ComboColumn.ItemValue(lItem, lColumn.DisplayMember);
                e.FormattingApplied = true;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && !IsCurrentCellInEditMode)
            {
                RaiseDefaultCommand();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && !IsCurrentCellInEditMode)
            {
                RaiseDefaultCommand();
                return true;
            }
            return base.ProcessDataGridViewKey(e);
        }
    }

    /// <summary>
    /// A böngésző rács parancsai.
    /// </summary>
    internal enum BrowserCommand
    {
        Select,
        Open,
        OpenMulti,
        Insert,
        InsertMulti,
        Refresh,
        Delete
    }
}
