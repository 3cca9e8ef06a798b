/*
 * Shows the whole mail queue in a read-only grid, newest first, and lets the user refill it on
 * demand. Refill loads the typed Email table through the table adapter, and the binding source
 * feeds that table to the grid, whose columns bind to the table's columns by name. While cells are
 * painted, Browser_CellFormatting replaces the integer State with one of three display texts.
 * IsFromTray centres the form and, once it is shown, brings it to the front.
 */
namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Custom;

    /// <summary>
    /// The mail queue ([dbo].[Email]), newest first, with each mail's state: queued, sent or
    /// failed (with the error text).
    /// </summary>
    public class EmailStateBrowser : BrowserBase
    {
        /// <summary>
        /// Display texts that Browser_CellFormatting puts in place of the integer State values.
        /// </summary>
        private const string StateQueued = "Várakozik";
        private const string StateSent = "Elküldve";
        private const string StateFailed = "Hibás";

        /// <summary>
        /// Written by IsFromTray and read again in OnShown to decide whether to activate the form.
        /// </summary>
        private bool mIsFromTray;

        BrowserToolStrip browserTools;
        CBrowserGrid Browser;
        BindingSource emailBindingSource;
        MailSenderDataSet mailSenderDataSet;
        MailSenderDataSetTableAdapters.EmailTableAdapter emailTableAdapter;
        IdentityColumn idColumn;
        DataGridViewTextBoxColumn createDateColumn;
        DataGridViewTextBoxColumn dueDateColumn;
        DataGridViewTextBoxColumn toColumn;
        DataGridViewTextBoxColumn subjectColumn;
        DataGridViewTextBoxColumn stateColumn;
        DataGridViewTextBoxColumn sentDateColumn;
        DataGridViewTextBoxColumn errorTextColumn;
        System.ComponentModel.IContainer components = null;

        public EmailStateBrowser()
        {
            InitializeComponent();
            SetConnection();
        }

        /// <summary>
        /// Opened from the tray program, which has no window of its own: the browser then opens
        /// in the middle of the screen and comes to the front.
        /// </summary>
        public bool IsFromTray
        {
            get { return mIsFromTray; }
            // Only true changes StartPosition; setting false later leaves CenterScreen in place.
            // It matters only if it is set before the form is shown.
            set
            {
                mIsFromTray = value;
                if (value)
                    StartPosition = FormStartPosition.CenterScreen;
            }
        }

        protected override void SafeLoad()
        {
            Refill();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (mIsFromTray)
                Activate();
        }

        private void Refill()
        {
            // Layout is suspended while the bound table refills, and ResumeLayout(false) skips the
            // immediate layout pass afterwards.
            Browser.SuspendLayout();
            emailTableAdapter.Fill(mailSenderDataSet.Email);
            Browser.ResumeLayout(false);
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Browser_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the state column is translated; empty cells (null or DBNull) keep the grid's
            // default formatting.
            if (e.ColumnIndex != stateColumn.Index || e.Value == null || e.Value == DBNull.Value)
                return;
            // The cell holds the boxed int from State. For example, 1 shows StateSent, and 2 or
            // any other unlisted number falls to StateFailed.
            switch ((EmailStates)(int)e.Value)
            {
                case EmailStates.Queued: e.Value = StateQueued; break;
                case EmailStates.Sent: e.Value = StateSent; break;
                default: e.Value = StateFailed; break;
            }
            // Marks the text as final so the grid does no further formatting of the cell.
            e.FormattingApplied = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            browserTools = new BrowserToolStrip();
            Browser = new CBrowserGrid();
            mailSenderDataSet = new MailSenderDataSet();
            emailBindingSource = new BindingSource(components);
            emailTableAdapter = new MailSenderDataSetTableAdapters.EmailTableAdapter();
            idColumn = new IdentityColumn();
            createDateColumn = new DataGridViewTextBoxColumn();
            dueDateColumn = new DataGridViewTextBoxColumn();
            toColumn = new DataGridViewTextBoxColumn();
            subjectColumn = new DataGridViewTextBoxColumn();
            stateColumn = new DataGridViewTextBoxColumn();
            sentDateColumn = new DataGridViewTextBoxColumn();
            errorTextColumn = new DataGridViewTextBoxColumn();
            FunctionPanel.SuspendLayout();
            DataPanel.SuspendLayout();
            FilterPanel.SuspendLayout();
            MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)browserTools).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Browser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emailBindingSource).BeginInit();
            SuspendLayout();
            // 
            // DataPanel
            // 
            DataPanel.Controls.Add(Browser);
            // 
            // FilterPanel
            // 
            FilterPanel.Controls.Add(browserTools);
            FilterPanel.Size = new Size(700, 26);
            // 
            // browserTools
            // 
            browserTools.BrowserGrid = Browser;
            browserTools.Dock = DockStyle.Fill;
            browserTools.GripStyle = ToolStripGripStyle.Hidden;
            browserTools.Name = "browserTools";
            browserTools.RenderMode = ToolStripRenderMode.System;
            // 
            // Browser
            // 
            alternatingCellStyle.BackColor = Color.FromArgb(237, 232, 216);
            Browser.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            Browser.AutoGenerateColumns = false;
            Browser.BackgroundColor = Color.White;
            Browser.BorderStyle = BorderStyle.None;
            Browser.Columns.AddRange(new DataGridViewColumn[] { idColumn, createDateColumn, dueDateColumn, toColumn,
                subjectColumn, stateColumn, sentDateColumn, errorTextColumn });
            Browser.DataSource = emailBindingSource;
            Browser.Dock = DockStyle.Fill;
            Browser.MultiSelect = false;
            Browser.Name = "Browser";
            Browser.ReadOnly = true;
            Browser.TabIndex = 0;
            Browser.RecRefreshCommand += new EventHandler(Browser_RecRefreshCommand);
            Browser.CellFormatting += new DataGridViewCellFormattingEventHandler(Browser_CellFormatting);
            // 
            // mailSenderDataSet
            // 
            mailSenderDataSet.DataSetName = "MailSenderDataSet";
            // 
            // emailBindingSource
            // 
            emailBindingSource.DataMember = "Email";
            emailBindingSource.DataSource = mailSenderDataSet;
            // 
            // idColumn
            // 
            idColumn.DataPropertyName = "Id";
            idColumn.HeaderText = "Id";
            idColumn.Name = "idColumn";
            idColumn.Width = 45;
            // 
            // createDateColumn
            // 
            createDateColumn.DataPropertyName = "CreateDate";
            createDateColumn.DefaultCellStyle.Format = "g";
            createDateColumn.HeaderText = "Rögzítve";
            createDateColumn.Name = "createDateColumn";
            createDateColumn.Width = 110;
            // 
            // dueDateColumn
            // 
            dueDateColumn.DataPropertyName = "DueDate";
            dueDateColumn.DefaultCellStyle.Format = "g";
            dueDateColumn.HeaderText = "Küldés ideje";
            dueDateColumn.Name = "dueDateColumn";
            dueDateColumn.Width = 110;
            // 
            // toColumn
            // 
            toColumn.DataPropertyName = "To";
            toColumn.HeaderText = "Címzett";
            toColumn.Name = "toColumn";
            toColumn.Width = 150;
            // 
            // subjectColumn
            // 
            subjectColumn.DataPropertyName = "Subject";
            subjectColumn.HeaderText = "Tárgy";
            subjectColumn.Name = "subjectColumn";
            subjectColumn.Width = 150;
            // 
            // stateColumn
            // 
            stateColumn.DataPropertyName = "State";
            stateColumn.HeaderText = "Állapot";
            stateColumn.Name = "stateColumn";
            stateColumn.Width = 70;
            // 
            // sentDateColumn
            // 
            sentDateColumn.DataPropertyName = "SentDate";
            sentDateColumn.DefaultCellStyle.Format = "g";
            sentDateColumn.HeaderText = "Elküldve";
            sentDateColumn.Name = "sentDateColumn";
            sentDateColumn.Width = 110;
            // 
            // errorTextColumn
            // 
            errorTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            errorTextColumn.DataPropertyName = "ErrorText";
            errorTextColumn.HeaderText = "Hiba";
            errorTextColumn.Name = "errorTextColumn";
            // 
            // EmailStateBrowser
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 441);
            MinimumSize = new Size(400, 200);
            Name = "EmailStateBrowser";
            Text = "Email küldés állapota";
            FunctionPanel.ResumeLayout(false);
            DataPanel.ResumeLayout(false);
            FilterPanel.ResumeLayout(false);
            FilterPanel.PerformLayout();
            MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)browserTools).EndInit();
            ((System.ComponentModel.ISupportInitialize)Browser).EndInit();
            ((System.ComponentModel.ISupportInitialize)emailBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
