namespace Cobra.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;
    using Cobra.Db;

    /// <summary>
    /// The base of every form of the suite: a banner at the top showing the form's title (and,
    /// when ShowInfoLabel is on, an info text at its right), and MainPanel filling the rest, into
    /// which the derived forms' designers put their controls. It gives the form its database
    /// connection (SetConnection), runs SafeLoad on Load with errors shown to the user, and
    /// raises formManager's commands from the keyboard (F5: FormRefresh, Ctrl+L: FormChangeLog).
    /// </summary>
    public class BaseForm : Form
    {
        public enum BannerTypes
        {
            /// <summary>A 55 pixel high banner with a shaded background.</summary>
            Default,
            /// <summary>A 35 pixel high banner on a plain background.</summary>
            Plain
        }

        internal static readonly Color FunctionBackColor = Color.FromArgb(228, 221, 199);
        internal static readonly Color SeparatorColor = Color.FromArgb(172, 168, 153);
        private const string MsgErrLoad = "Hiba történt az adatok betöltése közben.";
        private const string MsgErrShow = "Hiba történt az ablak megnyitása közben.";

        // Public: designers of forms whose base hides the name reach it as ((BaseForm)this).MainPanel.
        public Panel MainPanel;
        protected FormManager formManager;
        private readonly Panel mBannerPanel;
        private BannerTypes mBannerType = BannerTypes.Default;
        private bool mShowInfoLabel = true;
        private string mInfoText = string.Empty;
        private SqlConnection mConnection;
        private bool mLoadFailed;
        private readonly HashSet<DataTable> mBoundTables = new HashSet<DataTable>();

        public BaseForm()
        {
            formManager = new FormManager();
            mBannerPanel = new Panel();
            mBannerPanel.Name = "BannerPanel";
            mBannerPanel.Dock = DockStyle.Top;
            mBannerPanel.Height = 55;
            mBannerPanel.Paint += new PaintEventHandler(BannerPanel_Paint);
            MainPanel = NewPanel("MainPanel", DockStyle.Fill, new Size(300, 245));
            SuspendLayout();
            Controls.Add(MainPanel);
            Controls.Add(mBannerPanel);
            ResumeLayout(false);
        }

        public BannerTypes BannerType
        {
            get { return mBannerType; }
            set
            {
                mBannerType = value;
                mBannerPanel.Height = value == BannerTypes.Plain ? 35 : 55;
                mBannerPanel.Invalidate();
            }
        }

        /// <summary>Whether the banner shows the info text (InfoText) at its right.</summary>
        public bool ShowInfoLabel
        {
            get { return mShowInfoLabel; }
            set
            {
                mShowInfoLabel = value;
                mBannerPanel.Invalidate();
            }
        }

        /// <summary>The form's database connection (set by SetConnection; not opened).</summary>
        public SqlConnection Connection
        {
            get { return mConnection; }
        }

        /// <summary>The short status text shown at the right of the banner.</summary>
        protected string InfoText
        {
            get { return mInfoText; }
            set
            {
                mInfoText = value ?? string.Empty;
                mBannerPanel.Invalidate();
            }
        }

        internal bool LoadFailed
        {
            get { return mLoadFailed; }
        }

        /// <summary>
        /// Gives the form a new connection from ConnectionManager and points every TableAdapter
        /// field of the form at it. Call it after InitializeComponent.
        /// </summary>
        protected void SetConnection()
        {
            mConnection = ConnectionManager.GetSqlConnection();
            ConnectionManager.SetConnection(this, mConnection, ConnectionManager.Timeout);
        }

        /// <summary>Loads the form's data; runs on Load, after the Load event handlers. An exception is shown and closes the form.</summary>
        protected virtual void SafeLoad()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                AttachBindings(this);
                base.OnLoad(e);
                SafeLoad();
                BindDetailGrids(this);
            }
            catch (Exception exception)
            {
                mLoadFailed = true;
                CMessageBox.Error(this, MsgErrLoad, exception);
                DialogResult = DialogResult.Abort;
                BeginInvoke(new MethodInvoker(CloseAfterFailedLoad));
            }
        }

        /// <summary>
        /// Mono does not convert between a check box's CheckState and the bool column it is
        /// bound to, as .NET's formatting does; the binding converts both ways.
        /// </summary>
        private static void ConvertCheckState(Binding binding)
        {
            binding.Format += (sender, e) =>
            {
                if (e.Value is bool)
                    e.Value = (bool)e.Value ? CheckState.Checked : CheckState.Unchecked;
                else if (e.Value == null || e.Value == DBNull.Value)
                    e.Value = CheckState.Indeterminate;
            };
            binding.Parse += (sender, e) =>
            {
                if (e.Value is CheckState)
                    e.Value = (CheckState)e.Value == CheckState.Indeterminate ? (object)DBNull.Value : (CheckState)e.Value == CheckState.Checked;
            };
        }

        /// <summary>
        /// Makes the form's data bindings work under Mono as they do under .NET. A binding added
        /// while its control had no parent is attached only when the control hears of a
        /// BindingContext, and that news stops at containers that already hold one, so designer
        /// code that binds a control before putting it into its container would leave the control
        /// unbound (empty, writing nothing back): such controls get the form's context. And Mono's
        /// bindings write every control's value back when the form validates them (closing does),
        /// changed or not, which leaves the row Modified: the bound tables take a row whose values
        /// all equal its original ones (null and empty text taken as equal) back to Unchanged, so
        /// only real edits count as changes. A spin box takes the text it shows when it is left (see
        /// NumericUpDown_Leave).
        /// </summary>
        private void AttachBindings(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.BindingManagerBase == null)
                    {
                        // A control that already keeps a context looks it up again when it is
                        // cleared; one that keeps none is handed the form's.
                        control.BindingContext = null;
                        if (binding.BindingManagerBase == null)
                            control.BindingContext = BindingContext;
                    }
                    WatchBoundTable(binding.BindingManagerBase);
                    if (binding.PropertyName == "CheckState")
                        ConvertCheckState(binding);
                }
                if (control is NumericUpDown)
                    control.Leave += new EventHandler(NumericUpDown_Leave);
                AttachBindings(control);
            }
        }

        /// <summary>
        /// Mono's spin box takes its typed text as its Value only when it knows the text as typed, and
        /// it loses that knowledge when it writes back a text that it already shows: then the next
        /// typed value is ignored. Leaving the box sets the Value from the text shown, as .NET does.
        /// </summary>
        private static void NumericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown box = (NumericUpDown)sender;
            decimal value;
            if (decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// The form's focused spin box takes the text it shows, as on leaving it: a command of a
        /// toolbar, whose buttons take no focus, reads the value typed, as under .NET.
        /// </summary>
        internal static void TakeFocusedSpinBoxText(Form form)
        {
            Control active = form == null ? null : form.ActiveControl;
            while (active is ContainerControl && !(active is NumericUpDown))
                active = ((ContainerControl)active).ActiveControl;
            if (active is NumericUpDown)
                NumericUpDown_Leave(active, EventArgs.Empty);
        }

        /// <summary>
        /// Makes the detail grids work under Mono once the form's data is loaded. A detail grid is
        /// bound to a BindingSource whose DataSource is the master's BindingSource. Mono drops the
        /// DataMember that the designer sets before the DataSource (the master, not yet
        /// initialised, does not list its relations then), so the source is pointed again at the
        /// master's relation whose rows have the grid's columns. While the master has no row, the
        /// source's list is a stand-in without those columns, and Mono's master does not tell the
        /// source when it gets its first row (only its position moves), so the source reads its
        /// list again then. And Mono's grid binds its columns only to the list it is given, so the
        /// grid is bound again whenever its source gets a new list: rows added after the load show
        /// their values.
        /// </summary>
        private static void BindDetailGrids(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView)
                    BindDetailGrid((DataGridView)control);
                BindDetailGrids(control);
            }
        }

        private static void BindDetailGrid(DataGridView grid)
        {
            BindingSource source = grid.DataSource as BindingSource;
            BindingSource master = source == null ? null : source.DataSource as BindingSource;
            if (master == null || source.DataMember.Length > 0)
                return;
            foreach (PropertyDescriptor relation in master.GetItemProperties(null))
            {
                if (typeof(IList).IsAssignableFrom(relation.PropertyType) && HasColumnsOf(grid, master.GetItemProperties(new PropertyDescriptor[] { relation })))
                {
                    source.DataMember = relation.Name;
                    master.PositionChanged += (sender, e) =>
                    {
                        if (!HasColumnsOf(grid, source.GetItemProperties(null)))
                            ((ISupportInitialize)source).EndInit();
                    };
                    source.ListChanged += (sender, e) =>
                    {
                        if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                            BindGridAgain(grid);
                    };
                    BindGridAgain(grid);
                    return;
                }
            }
        }

        private static bool HasColumnsOf(DataGridView grid, PropertyDescriptorCollection rowProperties)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.DataPropertyName.Length > 0 && rowProperties.Find(column.DataPropertyName, true) == null)
                    return false;
            return true;
        }

        private static void BindGridAgain(DataGridView grid)
        {
            object source = grid.DataSource;
            grid.DataSource = null;
            grid.DataSource = source;
        }

        private void WatchBoundTable(BindingManagerBase manager)
        {
            CurrencyManager currencyManager = manager as CurrencyManager;
            object list = currencyManager == null ? null : currencyManager.List;
            if (list is BindingSource)
                list = ((BindingSource)list).List;
            DataView view = list as DataView;
            if (view != null && view.Table != null && mBoundTables.Add(view.Table))
                view.Table.RowChanged += new DataRowChangeEventHandler(BoundTable_RowChanged);
        }

        private static void BoundTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change || e.Row.RowState != DataRowState.Modified)
                return;
            foreach (DataColumn column in e.Row.Table.Columns)
            {
                object original = e.Row[column, DataRowVersion.Original];
                object current = e.Row[column, DataRowVersion.Current];
                if (!Equals(original, current) && !(IsEmptyText(original) && IsEmptyText(current)))
                    return;
            }
            e.Row.AcceptChanges();
        }

        /// <summary>A text box bound to a null text column writes back an empty string.</summary>
        private static bool IsEmptyText(object value)
        {
            return value == DBNull.Value || (value is string && ((string)value).Length == 0);
        }

        private void CloseAfterFailedLoad()
        {
            if (!IsDisposed && Visible)
                Close();
        }

        /// <summary>Shows the form; an error while opening it is shown to the user.</summary>
        public void SafeShow()
        {
            try
            {
                Show();
            }
            catch (Exception exception)
            {
                CMessageBox.Error(null, MsgErrShow, exception);
            }
        }

        public DialogResult SafeShowDialog()
        {
            return SafeShowDialog(null);
        }

        /// <summary>Shows the form modally; an error while it runs is shown and gives Abort.</summary>
        public DialogResult SafeShowDialog(IWin32Window owner)
        {
            try
            {
                return owner == null ? ShowDialog() : ShowDialog(owner);
            }
            catch (Exception exception)
            {
                CMessageBox.Error(owner, MsgErrShow, exception);
                return DialogResult.Abort;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5 && formManager.RaiseFormRefresh(this))
                return true;
            if (keyData == (Keys.Control | Keys.L) && formManager.RaiseFormChangeLog(this))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            mBannerPanel.Invalidate();
        }

        private void BannerPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle bounds = mBannerPanel.ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (mBannerType == BannerTypes.Plain)
            {
                e.Graphics.Clear(SystemColors.Window);
            }
            else
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.White, FunctionBackColor, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            using (Pen pen = new Pen(SeparatorColor))
                e.Graphics.DrawLine(pen, 0, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            using (Font titleFont = new Font(Font.FontFamily, mBannerType == BannerTypes.Plain ? 10F : 12F, FontStyle.Bold))
            {
                Rectangle titleBounds = new Rectangle(12, 0, bounds.Width - 24, bounds.Height - 1);
                TextRenderer.DrawText(e.Graphics, Text, titleFont, titleBounds, SystemColors.ControlText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (mShowInfoLabel && mInfoText.Length > 0)
                    TextRenderer.DrawText(e.Graphics, mInfoText, Font, titleBounds, SystemColors.GrayText,
                        TextFormatFlags.Right | TextFormatFlags.Bottom | TextFormatFlags.SingleLine);
            }
        }

        internal static Panel NewPanel(string name, DockStyle dock, Size size)
        {
            Panel panel = new Panel();
            panel.Name = name;
            panel.Dock = dock;
            panel.Size = size;
            panel.Margin = new Padding(0);
            return panel;
        }

        internal static Button NewButton(string name, string text, int index)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(6 + index * 94, 6);
            button.Size = new Size(81, 25);
            button.UseVisualStyleBackColor = true;
            return button;
        }

        /// <summary>
        /// Builds the function bar shared by the base forms: functionPanel (bottom, 39 high)
        /// holding separatorPanel (a 1 pixel line on top) and buttonsPanel (at the right) with the
        /// buttons side by side.
        /// </summary>
        internal static void BuildFunctionPanel(Panel functionPanel, Panel separatorPanel, Panel buttonsPanel, params Button[] buttons)
        {
            functionPanel.BackColor = FunctionBackColor;
            separatorPanel.BackColor = SeparatorColor;
            buttonsPanel.Width = buttons.Length * 94 - 1;
            buttonsPanel.Controls.AddRange(buttons);
            functionPanel.Controls.Add(buttonsPanel);
            functionPanel.Controls.Add(separatorPanel);
        }
    }
}
