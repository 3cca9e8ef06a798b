/*
 * A Windows Forms control that shows the attachments of one owner id in a grid, which is bound
 * through a binding source to a typed data set, with toolbar buttons to view or save the selected
 * file. Rows arrive in one of two ways: filled from a database connection, or taken from a data
 * set the caller already holds. The second way leaves the stored connection as an earlier call set
 * it, or null if none did. Both button handlers read the hidden file-store id of the current row,
 * act on that id, and then raise their event.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Db;
using Lorlalia.Util.AttachmentViewDataSetTableAdapters;
using Lorlalia.Util.Properties;
using System.Data;
using Cobra.Conto.Link;
using Cobra.Base;
using System.Data.SqlClient;
using Cobra.Util;

#endregion

namespace Lorlalia.Util
{
	/// <summary>
	/// Csatolmány-kezelő
	/// </summary>
	[ToolboxItem(true)]    
    [ToolboxBitmap(typeof(AttachmentView)), DescriptionAttribute("Csatolmány-kezelő.")]
    public class AttachmentView : UserControl
	{

		// Események
		#region Events

        public event EventHandler SaveAttachement;
        public event EventHandler ViewAttachement;

        #endregion Events

        #region Attributes
        private System.Windows.Forms.ToolStrip toolStrip1;
        private Panel separator;
        private ToolStripButton showAttachmentBtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton saveAttachmentBtn;
        private AttachmentViewDataSet attachmentViewDataSet;
        private BindingSource attachmentBindingSource;
        private AttachmentTableAdapter attachmentTableAdapter;
        private Cobra.Custom.CInputBrowser grid;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn fileExtensionColumn;
        private DataGridViewCheckBoxColumn isGeneratedColumn;
        private DataGridViewCheckBoxColumn isDefaultColumn;
        private DataGridViewCheckBoxColumn isSignedColumn;
        private DataGridViewTextBoxColumn fromAvatarIdColumn;
        private DataGridViewTextBoxColumn toFileStoreIdColumn;
        private FileTypeColumn fileTypeColumn;

        private SqlConnection mConnection = null;
        private string mFromAvatarId = string.Empty;
		private int mSqlCommandTimeout = 1000;
        private System.ComponentModel.IContainer components = null;
        #endregion

		// Konstruktorok
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public AttachmentView()
		{
			InitializeComponent();
			// New FileStore rows get false instead of DBNull, so the bound IsSigned checkbox
			// always has a bool to show.
			attachmentViewDataSet.FileStore.IsSignedColumn.DefaultValue = false;
			// This runs after InitializeComponent, so it overrides the alternating row color set
			// there.
			grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
        }

		#endregion

		// Események
		#region Events

		/// <summary>
		/// OnLoad
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			grid.SuspendLayout();
			try
			{
				grid.Sort(nameColumn, System.ComponentModel.ListSortDirection.Ascending);
				nameColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
			}
			finally
			{
				// The finally block makes layout resume even if Sort throws.
				grid.ResumeLayout(false);
			}

		}

		#endregion

		// Methods
		#region Methods

		/// <summary>
		/// LoadAttachments
		/// </summary>
		public void LoadAttachments(string fromAvatarId, SqlConnection connection)
		{
			mFromAvatarId = fromAvatarId;
			mConnection = connection;

            // This runs before Fill, so the adapter query goes out only after the connection and
            // timeout are set for this control.
            ConnectionManager.SetConnection(this, mConnection, mSqlCommandTimeout);

			// ClearBeforeFill is true, so a second load replaces the earlier rows instead of
			// adding to them.
			attachmentTableAdapter.Fill(attachmentViewDataSet.Attachment, mFromAvatarId);

			nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// LoadAttachments
		/// </summary>
		public void LoadAttachments(string fromAvatarId, AttachmentViewDataSet dataSet)
		{
			mFromAvatarId = fromAvatarId;
			// This replaces the data set created in InitializeComponent. The binding source still
			// points at the old one until the next line rebinds it, and DataMember stays
			// "Attachment".
			attachmentViewDataSet = dataSet;

			attachmentBindingSource.DataSource = attachmentViewDataSet;
			attachmentBindingSource.ResetBindings(false);
			nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

        public bool HasChanges()
        {
            Developer.EndEditBinding(attachmentBindingSource);
            // DataSet.HasChanges covers every table in the set, including FileStore, not only the
            // bound Attachment table.
            return attachmentViewDataSet.HasChanges();
        }

		#endregion

        private void saveAttachmentBtn_Click(object sender, EventArgs e)
        {
            // The id is 0 when no row is current. Only a positive id is saved from the store, but
            // the event is raised in every case.
            int id = GetCurrentFileStoreId();
            if (id > 0)
            {
                FileStoreUtils.Save(this, id, mConnection);
            }

            if (SaveAttachement != null)
            {
                SaveAttachement(this, new EventArgs());
            }
        }
        private void showAttachmentBtn_Click(object sender, EventArgs e)
        {
            int id = GetCurrentFileStoreId();
            // A positive id is opened from the store. A negative id is looked up in the local
            // FileStore table. For example, id -3 with no FileName but with content opens the
            // bytes using the row's FileExtension. An id of 0 opens nothing.
            if (id > 0)
            {
                FileStoreUtils.View(this, id, mConnection);
            }
            else if (id < 0)
            {
                AttachmentViewDataSet.FileStoreRow row = attachmentViewDataSet.FileStore.FindById(id);
                if (row != null)
                {
                    // A file name on the row takes precedence over the stored content.
                    if (row.IsFileNameNull())
                    {
                        if (row.IsFileContentNull())
                        {
                            CMessageBox.Warning(this, "A dokumentum-tartalom üres.");
                        }
                        else
                        {
                            FileStoreUtils.View(this, row.FileContent, row.FileExtension);
                        }
                    }
                    else
                    {
                        BaseUtils.FileView(this, row.FileName);
                    }
                }
            }

            if (ViewAttachement != null)
            {
                ViewAttachement(this, new EventArgs());
            }
        }

        #region Helpers

        protected int GetCurrentFileStoreId()
        {
            int num = 0;
            if (grid.CurrentRow != null)
            {
                // The cast needs the cell to hold a boxed int; a DBNull value here throws.
                num = (int)grid.CurrentRow.Cells[toFileStoreIdColumn.Index].Value;
            }

            return num;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns the binding source, so the binding source is disposed here as
                // well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.showAttachmentBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveAttachmentBtn = new System.Windows.Forms.ToolStripButton();
            this.separator = new System.Windows.Forms.Panel();
            this.attachmentViewDataSet = new Lorlalia.Util.AttachmentViewDataSet();
            this.attachmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.attachmentTableAdapter = new Lorlalia.Util.AttachmentViewDataSetTableAdapters.AttachmentTableAdapter();
            this.grid = new Cobra.Custom.CInputBrowser();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileExtensionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isGeneratedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isDefaultColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSignedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fromAvatarIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toFileStoreIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileTypeColumn = new Cobra.Conto.Link.FileTypeColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentViewDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAttachmentBtn,
            this.toolStripSeparator1,
            this.saveAttachmentBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 134);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(725, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // showAttachmentBtn
            // 
            this.showAttachmentBtn.Image = global::Lorlalia.Util.Properties.Resources.Kereses;
            this.showAttachmentBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showAttachmentBtn.Name = "showAttachmentBtn";
            this.showAttachmentBtn.Size = new System.Drawing.Size(57, 22);
            this.showAttachmentBtn.Text = "Nézet";
            this.showAttachmentBtn.Click += new System.EventHandler(this.showAttachmentBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // saveAttachmentBtn
            // 
            this.saveAttachmentBtn.Image = global::Lorlalia.Util.Properties.Resources.save;
            this.saveAttachmentBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAttachmentBtn.Name = "saveAttachmentBtn";
            this.saveAttachmentBtn.Size = new System.Drawing.Size(66, 22);
            this.saveAttachmentBtn.Text = "Mentés";
            this.saveAttachmentBtn.Click += new System.EventHandler(this.saveAttachmentBtn_Click);
            // 
            // separator
            // 
            this.separator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.separator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separator.Location = new System.Drawing.Point(0, 133);
            this.separator.Margin = new System.Windows.Forms.Padding(0);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(725, 1);
            this.separator.TabIndex = 8;
            // 
            // attachmentViewDataSet
            // 
            this.attachmentViewDataSet.DataSetName = "AttachmentViewDataSet";
            this.attachmentViewDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // attachmentBindingSource
            // 
            this.attachmentBindingSource.DataMember = "Attachment";
            this.attachmentBindingSource.DataSource = this.attachmentViewDataSet;
            // 
            // attachmentTableAdapter
            // 
            this.attachmentTableAdapter.ClearBeforeFill = true;
            // 
            // grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(232)))), ((int)(((byte)(216)))));
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.fileExtensionColumn,
            this.isGeneratedColumn,
            this.isDefaultColumn,
            this.isSignedColumn,
            this.fromAvatarIdColumn,
            this.toFileStoreIdColumn,
            this.fileTypeColumn});
            this.grid.DataSource = this.attachmentBindingSource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ShowSave = true;
            this.grid.ShowView = true;
            this.grid.Size = new System.Drawing.Size(725, 133);
            this.grid.TabIndex = 9;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.MaxInputLength = 50;
            this.nameColumn.Name = "nameColumn";
            // 
            // fileExtensionColumn
            // 
            this.fileExtensionColumn.DataPropertyName = "FileExtension";
            this.fileExtensionColumn.HeaderText = "Típus";
            this.fileExtensionColumn.Name = "fileExtensionColumn";
            this.fileExtensionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fileExtensionColumn.Width = 50;
            // 
            // isGeneratedColumn
            // 
            this.isGeneratedColumn.DataPropertyName = "IsGenerated";
            this.isGeneratedColumn.HeaderText = "G";
            this.isGeneratedColumn.Name = "isGeneratedColumn";
            this.isGeneratedColumn.ToolTipText = "Generált";
            this.isGeneratedColumn.Width = 22;
            // 
            // isDefaultColumn
            // 
            this.isDefaultColumn.DataPropertyName = "IsDefault";
            this.isDefaultColumn.HeaderText = "A";
            this.isDefaultColumn.Name = "isDefaultColumn";
            this.isDefaultColumn.ToolTipText = "Alapértelmezett";
            this.isDefaultColumn.Width = 22;
            // 
            // isSignedColumn
            // 
            this.isSignedColumn.DataPropertyName = "IsSigned";
            this.isSignedColumn.HeaderText = "E";
            this.isSignedColumn.Name = "isSignedColumn";
            this.isSignedColumn.ToolTipText = "Elektronikus aláírás";
            this.isSignedColumn.Width = 22;
            // 
            // fromAvatarIdColumn
            // 
            this.fromAvatarIdColumn.DataPropertyName = "FromAvatarId";
            this.fromAvatarIdColumn.HeaderText = "FromAvatarId";
            this.fromAvatarIdColumn.Name = "fromAvatarIdColumn";
            this.fromAvatarIdColumn.Visible = false;
            // 
            // toFileStoreIdColumn
            // 
            this.toFileStoreIdColumn.DataPropertyName = "ToFileStoreId";
            this.toFileStoreIdColumn.HeaderText = "ToFileStoreId";
            this.toFileStoreIdColumn.Name = "toFileStoreIdColumn";
            this.toFileStoreIdColumn.Visible = false;
            // 
            // fileTypeColumn
            // 
            this.fileTypeColumn.DataPropertyName = "FileExtension";
            this.fileTypeColumn.HeaderText = "T";
            this.fileTypeColumn.Name = "fileTypeColumn";
            this.fileTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fileTypeColumn.ToolTipText = "Típus";
            this.fileTypeColumn.Width = 20;
            // 
            // AttachmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.toolStrip1);
            this.Name = "AttachmentView";
            this.Size = new System.Drawing.Size(725, 159);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentViewDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
