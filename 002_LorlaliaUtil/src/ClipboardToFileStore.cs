/*
 * Takes an image from the clipboard and stores it as a file record attached to the avatar id given
 * to the constructor. The load button converts the clipboard image into bytes held in fstream and
 * shows it in place of the help text. OnPreValidate requires a name and non-empty bytes.
 * AcceptChanges then writes the file row and its attachment link in one transaction.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cobra.Base;
using Cobra.Custom;
using Cobra.Db;
using Lorlalia.Util.Properties;

#endregion

namespace Lorlalia.Util
{
  public class ClipboardToFileStore : DialogBase
  {
    #region Component properties
    private System.ComponentModel.IContainer components = null;
    private System.Drawing.Image img = null;
    private System.Drawing.ImageConverter converter = null;
    /// <summary>
    /// Image bytes from the last clipboard load; null until the button is pressed, which
    /// OnPreValidate rejects.
    /// </summary>
    private byte[] fstream = null;
    /// <summary>
    /// Avatar that the saved file is attached to; zero makes the dialog close on load.
    /// </summary>
    private int mAvatarId = 0;
    #endregion
    #region Components
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private System.Windows.Forms.TextBox NameTextBox;
    private System.Windows.Forms.Label NameLabel;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Button ClipBoardLoadBtn;
    private System.Windows.Forms.Label HelpLabel;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipboardToFileStore));
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.NameLabel = new System.Windows.Forms.Label();
      this.NameTextBox = new System.Windows.Forms.TextBox();
      this.ClipBoardLoadBtn = new System.Windows.Forms.Button();
      this.HelpLabel = new System.Windows.Forms.Label();
      this.FunctionPanel.SuspendLayout();
      this.DataPanel.SuspendLayout();
      this.ButtonsPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      this.FunctionPanel.Controls.Add(NameTextBox);
      this.FunctionPanel.Controls.Add(NameLabel);
      this.FunctionPanel.Controls.Add(ClipBoardLoadBtn);
      this.FunctionPanel.Location = new System.Drawing.Point(0, 514);
      this.FunctionPanel.Size = new System.Drawing.Size(716, 39);
      this.FunctionPanel.Controls.SetChildIndex(ClipBoardLoadBtn, 0);
      this.FunctionPanel.Controls.SetChildIndex(NameLabel, 0);
      this.FunctionPanel.Controls.SetChildIndex(NameTextBox, 0);
      this.FunctionPanel.Controls.SetChildIndex(this.FunctionSeparatorPanel, 0);
      this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
      this.DataPanel.Controls.Add(HelpLabel);
      this.DataPanel.Controls.Add(pictureBox);
      this.DataPanel.Size = new System.Drawing.Size(716, 514);
      this.ButtonsPanel.Location = new System.Drawing.Point(529, 1);
      this.FunctionSeparatorPanel.Size = new System.Drawing.Size(716, 1);
      this.MainPanel.Size = new System.Drawing.Size(716, 553);
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBox.Location = new System.Drawing.Point(0, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(716, 514);
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      this.pictureBox.WaitOnLoad = true;
      // 
      // NameLabel
      // 
      this.NameLabel.AutoSize = true;
      this.NameLabel.Location = new System.Drawing.Point(134, 12);
      this.NameLabel.Name = "NameLabel";
      this.NameLabel.Size = new System.Drawing.Size(71, 13);
      this.NameLabel.TabIndex = 6;
      this.NameLabel.Text = "Megnevezés:";
      // 
      // NameTextBox
      // 
      this.NameTextBox.Location = new System.Drawing.Point(211, 9);
      this.NameTextBox.MaxLength = 50;
      this.NameTextBox.Name = "NameTextBox";
      this.NameTextBox.Size = new System.Drawing.Size(312, 21);
      this.NameTextBox.TabIndex = 7;
      // 
      // ClipBoardLoadBtn
      // 
      this.ClipBoardLoadBtn.Image = Resources.Belepes;
      this.ClipBoardLoadBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ClipBoardLoadBtn.Location = new System.Drawing.Point(4, 4);
      this.ClipBoardLoadBtn.Name = "ClipBoardLoadBtn";
      this.ClipBoardLoadBtn.Size = new System.Drawing.Size(117, 30);
      this.ClipBoardLoadBtn.TabIndex = 8;
      this.ClipBoardLoadBtn.Text = "Vágólap betöltése";
      this.ClipBoardLoadBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ClipBoardLoadBtn.UseVisualStyleBackColor = true;
      this.ClipBoardLoadBtn.Click += new System.EventHandler(this.ClipBoardLoadBtn_Click);
      // 
      // HelpLabel
      // 
      this.HelpLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.HelpLabel.ForeColor = Color.Gray;
      this.HelpLabel.Location = new System.Drawing.Point(0, 0);
      this.HelpLabel.Name = "HelpLabel";
      this.HelpLabel.Size = new System.Drawing.Size(716, 514);
      this.HelpLabel.TabIndex = 1;
      this.HelpLabel.Text = resources.GetString("HelpLabel.Text");
      this.HelpLabel.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // ClipboardToFileStore
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(716, 608);
      this.Name = "ClipboardToFileStore";
      this.Text = "Kép mentése csatolmányokhoz";
      this.Load += new System.EventHandler(this.ClipboardToFileStore_Load);
      this.FunctionPanel.ResumeLayout(false);
      this.FunctionPanel.PerformLayout();
      this.DataPanel.ResumeLayout(false);
      this.ButtonsPanel.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
    #region Constructor

    public ClipboardToFileStore(int avatarId)
    {
      InitializeComponent();
      mAvatarId = avatarId;
    }
    private void ClipboardToFileStore_Load(object sender, EventArgs e)
    {
      // An id of 0 closes the dialog before any input is taken.
      if (mAvatarId == 0)
      {
        CMessageBox.Warning(this, ("Csatolási azonosító értékének 1-nél nagyobbnak kell lenni"));
        this.Close();
      }  
    }
    #endregion
    #region Overrides
    protected override void OnPreValidate()
    {
      if (NameTextBox.TextLength == 0)
      {
        throw new InvalidValueException("Megnevezés nem lehet üres");
      }
       
      if (fstream == null || fstream.Length == 0)
      {
        throw new InvalidValueException("A kép mérete 0. Nam tárolható!");
      }          	
    }

    protected override void AcceptChanges()
    {      
      using (SqlConnection cn = ConnectionManager.GetSqlConnection())
      {
        cn.Open();
        using (SqlTransaction t = cn.BeginTransaction())
        {
          try
          {
            // SCOPE_IDENTITY returns the id of the FileStore row just inserted in this batch, so
            // the Attachment row points at it. Running both inserts in the transaction means a
            // failed link also undoes the file row.
            string q = "DECLARE @FilestoreId int\n" + 
                       "INSERT INTO dbo.FileStore (SrcAvatarId, CreateDate, AccessLevelId, IsGenerated, IsArchiveable, IsArchived, [Name], OriginalName, FileExtension, LinkedText, FileContent) VALUES (" +
                       "@AvatarId, getdate(), 0, 1, 0, 0, @Name , @Name, 'JPG', @FileContent, @FileImage)" +
                       "SET @FilestoreId = SCOPE_IDENTITY()\n" +
                       "INSERT INTO dbo.Attachment (FromAvatarId, ToFileStoreId, IsGenerated, isDefault)VALUES (@AvatarId, @FilestoreId, 0, 0)\n";
            SqlCommand cmd = new SqlCommand(q, cn, t);
            cmd.Parameters.Add("@AvatarId", System.Data.SqlDbType.Int);
            cmd.Parameters["@AvatarId"].Value = mAvatarId;

            // @FileImage fills the FileContent column and @FileContent, an empty string, fills
            // LinkedText, so the parameter names do not match their columns.
            cmd.Parameters.Add("@FileImage", System.Data.SqlDbType.VarBinary);
            cmd.Parameters["@FileImage"].Value = fstream;

            cmd.Parameters.Add("@FileContent", System.Data.SqlDbType.NVarChar, 0);
            cmd.Parameters["@FileContent"].Value = string.Empty;


            cmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar, 32);
            cmd.Parameters["@Name"].Value = NameTextBox.Text;
       
            cmd.ExecuteNonQuery();
            t.Commit();
          }
          catch (Exception other)
          {
            // Rollback runs before the exception reaches the caller, so neither row remains.
            t.Rollback();
            throw other;
          }
        }
      }
    }

    /// <summary>
    /// Nothing is written until AcceptChanges, so there is nothing to undo.
    /// </summary>
    protected override void RejectChanges()
    {
      // nothing to do
    }

    protected override bool HasChanges()
    {
      return true;
    }
    #endregion
  
    #region Eventhandlers
 
    private void ClipBoardLoadBtn_Click(object sender, EventArgs e)
    {
      LoadClipboard();
    }
    #endregion

    #region Private functions
    private void LoadClipboard()
    {
      // The picture and the help text both fill the data panel, so the help text is hidden once an
      // image is loaded.
      pictureBox.Visible = true;
      HelpLabel.Visible = false;
      // GetImage returns null when the clipboard holds no image.
      img = Clipboard.GetImage();
      converter = new System.Drawing.ImageConverter();
      fstream = (byte[])converter.ConvertTo(img, typeof(byte[]));
      pictureBox.Image = img;          
    }
    #endregion
  }
}
