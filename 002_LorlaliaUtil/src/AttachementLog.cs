/*
 * Shows attachment operations as a read-only rich-text log, filtered by user and date range.
 * LoadLog must run first: it stores the product id, source avatar id and connection, points the
 * table adapters at that connection, fills the user list and calls Refill. Refill also runs from
 * the Refresh button. It reads the filters, reloads the log rows through the adapter and hands
 * them to ShowLog. ShowLog renders each row as a formatted block, with the user's name looked up
 * in the loaded user table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Runtime;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Resources;

using Cobra.Base;
using Cobra.Db;
using Cobra.Custom;
using Cobra.Util;


namespace Lorlalia.Util
{
    public class AttachementLog : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ToolStrip toolStripMenu;
        private System.Windows.Forms.ToolStripButton RefreshBtn;
        private System.Windows.Forms.Panel panel1;
        private Cobra.Custom.CRichTextEdit BlogTextBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private Cobra.Custom.DateEdit toDateEdit;
        private Cobra.Custom.DateEdit fromDateEdit;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource contoUserBindingSource;
        private AttachementLogDataSet attachementLogDataSet;
        private Lorlalia.Util.AttachementLogDataSetTableAdapters.ContoUserTableAdapter contoUserTableAdapter;
        private System.Windows.Forms.BindingSource attechmentLogBindingSource;
        private Lorlalia.Util.AttachementLogDataSetTableAdapters.AttechmentLogTableAdapter attechmentLogTableAdapter;
        private System.Windows.Forms.BindingSource lorlaliaAttechmentLogBindingSource;
        private Lorlalia.Util.AttachementLogDataSetTableAdapters.LorlaliaAttechmentLogTableAdapter lorlaliaAttechmentLogTableAdapter;
        private System.Windows.Forms.Label label1;
        private CComboBox userCombo;
        /// <summary>
        /// Set by LoadLog and passed unchanged to every log fill; stays 0 until LoadLog runs.
        /// </summary>
        int mProductId = 0;
        int mSrcAvatarId = 0;
        private SqlConnection mConnection = null;
        private System.ComponentModel.IContainer components = null;

        public AttachementLog()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The connection has to be assigned to the adapters before any Fill runs. The user table
        /// is loaded only here, so users added later appear only after LoadLog is called again.
        /// </summary>
        public void LoadLog(int pProductId, int pSrcAvatarId, SqlConnection pConnection)
        {
            mSrcAvatarId = pSrcAvatarId;
            mProductId = pProductId;
            mConnection = pConnection;
            attechmentLogTableAdapter.Connection = mConnection;
            lorlaliaAttechmentLogTableAdapter.Connection = mConnection;
            contoUserTableAdapter.Connection = mConnection;
            contoUserTableAdapter.Fill(attachementLogDataSet.ContoUser);
            // Clears any selection the bound fill left, so the first Refill passes 0 as the user
            // id rather than a particular user's id.
            userCombo.SelectedIndex = -1;
            Refill();
        }

        private void RefreshBtn_Click(object sender, System.EventArgs e)
        {
            Refill();
        }

        private void Refill()
        {
            int contoUserId = 0;

            // SelectedValue is the Id column because userCombo's ValueMember is Id. With nothing
            // selected it is null and 0 is sent. The unboxing cast requires Id to be an int.
            if (userCombo.SelectedValue != null)
                contoUserId = (int)userCombo.SelectedValue;

            Nullable<DateTime> fromDate;
            Nullable<DateTime> toDate;

            fromDate = null;
            // An empty date edit sends null for that bound, not a default date.
            if (!fromDateEdit.DataField.IsNull) { fromDate = (DateTime)fromDateEdit.Value; }

            toDate = null;
            if (!toDateEdit.DataField.IsNull) { toDate = (DateTime)toDateEdit.Value; }

            // ClearBeforeFill is set on this adapter, so each call replaces the previous rows
            // instead of appending to them.
            attechmentLogTableAdapter.Fill(attachementLogDataSet.AttechmentLog, mProductId, mSrcAvatarId, contoUserId, fromDate, toDate);
            ShowLog();
        }

        /// <summary>
        /// Builds the whole document in the off-screen source box and writes it to BlogTextBox
        /// once, at the end. Each SelectedRtf assignment adds the next styled block to source.
        /// </summary>
        private void ShowLog()
        {
            BlogTextBox.Text = string.Empty;

            RichTextBox source = new RichTextBox();
            RichTextBox various = new RichTextBox();
            source.Rtf = string.Empty;
            various.Rtf = string.Empty;
            string userName = "<nem létező felhasználó>";
            string operationName = string.Empty;

            AttachementLogDataSet.ContoUserRow cur = null;

            foreach (AttachementLogDataSet.AttechmentLogRow att in attachementLogDataSet.AttechmentLog.Rows)
            {
                cur = null;
                // A log row whose user id is missing from the loaded user table gets the
                // placeholder name instead of throwing.
                cur = attachementLogDataSet.ContoUser.FindById(att.ContoUserId);
                if (cur != null)
                    userName = cur.FullName;
                else
                    userName = "<nem létező felhasználó>";

                // Only types 0 and 1 have a label; any other value shows the unknown-operation
                // text. For example, a type 1 row for a.pdf produces a bold bracketed time line,
                // then the operation and attachment lines, then a gray user line and an empty
                // line.
                switch (att.OperationType)
                {
                    case 0:
                        operationName = "Csatolmány kiírás fájlba";
                        break;
                    case 1:
                        operationName = "Csatolmány megjelenítése";
                        break;

                    default:
                        operationName = "<ismeretlen művelet>";
                        break;
                }

                // idopont
                // Each block is styled in a scratch box and copied over as RTF so its font and
                // colour travel with it.
                various.Font = new Font(various.Font, FontStyle.Bold);
                various.ForeColor = Color.Black;
                various.Text = "[" + att.OperationDate.ToString() + "]" + System.Environment.NewLine;
                various.SelectAll();
                source.SelectedRtf = various.SelectedRtf;

                // Művelet és csatolmány
                various.Font = new Font(various.Font, FontStyle.Regular);
                various.ForeColor = Color.Black;
                various.Text = "Művelet: " + operationName + System.Environment.NewLine + "Csatolmány: " + att.DocuName + System.Environment.NewLine;
                various.SelectAll();
                source.SelectedRtf = various.SelectedRtf;

                // User
                various.Font = new Font(various.Font, FontStyle.Bold);
                various.Font = new Font(various.Font, FontStyle.Italic);
                various.ForeColor = Color.Gray;
                various.Text = "Végrehajtotta: " + userName + System.Environment.NewLine + System.Environment.NewLine;
                various.SelectAll();
                source.SelectedRtf = various.SelectedRtf;
            }

            // With no log rows this writes an empty document, replacing whatever the previous
            // Refill showed.
            BlogTextBox.RtfText = source.Rtf;

            source = null;
            various = null;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. userCombo is bound to the ContoUser table with FullName shown
        /// and Id as its value, which Refill relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachementLog));
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.RefreshBtn = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BlogTextBox = new Cobra.Custom.CRichTextEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.userCombo = new Cobra.Custom.CComboBox();
            this.contoUserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.attachementLogDataSet = new Lorlalia.Util.AttachementLogDataSet();
            this.label2 = new System.Windows.Forms.Label();
            this.toDateEdit = new Cobra.Custom.DateEdit();
            this.fromDateEdit = new Cobra.Custom.DateEdit();
            this.dateLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.contoUserTableAdapter = new Lorlalia.Util.AttachementLogDataSetTableAdapters.ContoUserTableAdapter();
            this.attechmentLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.attechmentLogTableAdapter = new Lorlalia.Util.AttachementLogDataSetTableAdapters.AttechmentLogTableAdapter();
            this.lorlaliaAttechmentLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lorlaliaAttechmentLogTableAdapter = new Lorlalia.Util.AttachementLogDataSetTableAdapters.LorlaliaAttechmentLogTableAdapter();
            this.toolStripMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachementLogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attechmentLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaAttechmentLogBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshBtn});
            this.toolStripMenu.Location = new System.Drawing.Point(0, 272);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(447, 25);
            this.toolStripMenu.TabIndex = 0;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Image = global::Lorlalia.Util.Properties.Resources.refresh5;
            this.RefreshBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(68, 22);
            this.RefreshBtn.Text = "Frissítés";
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 271);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 1);
            this.panel1.TabIndex = 1;
            // 
            // BlogTextBox
            // 
            this.BlogTextBox.AutoScroll = true;
            this.BlogTextBox.AutoWordSelection = false;
            this.BlogTextBox.BackColor = System.Drawing.Color.White;
            this.BlogTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BlogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BlogTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.BlogTextBox.Location = new System.Drawing.Point(0, 0);
            this.BlogTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.BlogTextBox.Name = "BlogTextBox";
            this.BlogTextBox.ReadOnly = true;
            this.BlogTextBox.RichTextBox.AcceptsTab = true;
            this.BlogTextBox.RichTextBox.BackColor = System.Drawing.Color.White;
            this.BlogTextBox.RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BlogTextBox.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BlogTextBox.RichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BlogTextBox.RichTextBox.Location = new System.Drawing.Point(0, 1);
            this.BlogTextBox.RichTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.BlogTextBox.RichTextBox.Name = "richTextBox";
            this.BlogTextBox.RichTextBox.ReadOnly = true;
            this.BlogTextBox.RichTextBox.Size = new System.Drawing.Size(445, 268);
            this.BlogTextBox.RichTextBox.TabIndex = 2;
            this.BlogTextBox.RtfText = "{\\rtf1\\ansi\\ansicpg1250\\deff0\\deflang1038{\\fonttbl{\\f0\\fnil\\fcharset238 Microsoft" +
    " Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.BlogTextBox.ShowRightClickMenu = false;
            this.BlogTextBox.ShowToolbar = false;
            this.BlogTextBox.Size = new System.Drawing.Size(447, 271);
            this.BlogTextBox.TabIndex = 3;
            this.BlogTextBox.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.BlogTextBox.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.BlogTextBox.Toolbar.Divider = false;
            this.BlogTextBox.Toolbar.DropDownArrows = true;
            this.BlogTextBox.Toolbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BlogTextBox.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.BlogTextBox.Toolbar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BlogTextBox.Toolbar.Name = "toolBar";
            this.BlogTextBox.Toolbar.ShowToolTips = true;
            this.BlogTextBox.Toolbar.Size = new System.Drawing.Size(905, 20);
            this.BlogTextBox.Toolbar.TabIndex = 3;
            this.BlogTextBox.Toolbar.Visible = false;
            this.BlogTextBox.Value = ((object)(resources.GetObject("BlogTextBox.Value")));
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(242)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.userCombo);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.toDateEdit);
            this.panel2.Controls.Add(this.fromDateEdit);
            this.panel2.Controls.Add(this.dateLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 298);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(447, 38);
            this.panel2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Felhasználó:";
            // 
            // userCombo
            // 
            this.userCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.userCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.userCombo.DataSource = this.contoUserBindingSource;
            this.userCombo.DisplayMember = "FullName";
            this.userCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.userCombo.FormattingEnabled = true;
            this.userCombo.Location = new System.Drawing.Point(74, 9);
            this.userCombo.Name = "userCombo";
            this.userCombo.Size = new System.Drawing.Size(140, 21);
            this.userCombo.TabIndex = 104;
            this.userCombo.ValueMember = "Id";
            // 
            // contoUserBindingSource
            // 
            this.contoUserBindingSource.DataMember = "ContoUser";
            this.contoUserBindingSource.DataSource = this.attachementLogDataSet;
            // 
            // attachementLogDataSet
            // 
            this.attachementLogDataSet.DataSetName = "AttachementLogDataSet";
            this.attachementLogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(338, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 103;
            this.label2.Text = "-";
            // 
            // toDateEdit
            // 
            this.toDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.toDateEdit.Location = new System.Drawing.Point(351, 9);
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Size = new System.Drawing.Size(65, 20);
            this.toDateEdit.TabIndex = 102;
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.fromDateEdit.Location = new System.Drawing.Point(271, 9);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Size = new System.Drawing.Size(65, 20);
            this.fromDateEdit.TabIndex = 101;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(220, 12);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(47, 13);
            this.dateLabel.TabIndex = 100;
            this.dateLabel.Text = "Időszak:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gray;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 297);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(447, 1);
            this.panel3.TabIndex = 5;
            // 
            // contoUserTableAdapter
            // 
            this.contoUserTableAdapter.ClearBeforeFill = true;
            // 
            // attechmentLogBindingSource
            // 
            this.attechmentLogBindingSource.DataMember = "AttechmentLog";
            this.attechmentLogBindingSource.DataSource = this.attachementLogDataSet;
            // 
            // attechmentLogTableAdapter
            // 
            this.attechmentLogTableAdapter.ClearBeforeFill = true;
            // 
            // lorlaliaAttechmentLogBindingSource
            // 
            this.lorlaliaAttechmentLogBindingSource.DataMember = "LorlaliaAttechmentLog";
            this.lorlaliaAttechmentLogBindingSource.DataSource = this.attachementLogDataSet;
            // 
            // lorlaliaAttechmentLogTableAdapter
            // 
            this.lorlaliaAttechmentLogTableAdapter.ClearBeforeFill = true;
            // 
            // AttachementLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BlogTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "AttachementLog";
            this.Size = new System.Drawing.Size(447, 336);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contoUserBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachementLogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attechmentLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lorlaliaAttechmentLogBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
