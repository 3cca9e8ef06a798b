/*
 * Lists the extra data fields of one product in a read-only grid and handles its record commands.
 * Insert and open go through InvokeDetailDialog, which reloads the grid and repositions it on the
 * saved record after an OK. Delete asks for confirmation and removes the record inside its own
 * transaction. Every reload goes through Refill, filtered by the product id given to the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Cobra.Base;
using Cobra.Custom;
using Lorlalia.Util;

namespace Lorlalia.Util
{
  public partial class ExtraDataBrowser : BrowserBase
  {
    /// <summary>
    /// The product id filters every Fill and is passed to each detail dialog; IsCategory starts
    /// true and is copied onto each dialog.
    /// </summary>
    public ExtraDataBrowser(int AProdauctId)
    {
      InitializeComponent();
      SetConnection();

      mProductId = AProdauctId;
      IsCategory = true;
    }

    protected override void SafeLoad()
    {
      // The combo column's lookup list is bound before Refill, so each row's DataType value can be
      // matched to a display name.
      dataTypeColumn.DataSource = ExtraDataType.Names;
      dataTypeColumn.ValueMember = ExtraDataType.ValueMember;
      dataTypeColumn.DisplayMember = ExtraDataType.DisplayMember;

      Refill();
    }

    int mProductId = 0;

    public bool IsCategory { get; set; }

    /// <summary>
    /// Frissíti a megjelenítő tarolokat
    /// </summary>
    private void Refill()
    {
      Browser.SuspendLayout();
      extraDataTableAdapter.Fill(extraDataBrowserDataSet.ExtraData, mProductId);
      Browser.ResumeLayout(false);
    }

    /// <summary>
    /// Elsődleges kulcs szerinti pozicionálás
    /// </summary>
    private void SetPrimaryKey(int pId)
    {
      Browser.SuspendLayout();
      extraDataBindingSource.Position = extraDataBindingSource.Find(idColumn.DataPropertyName, pId);
      Browser.ResumeLayout(false);
    }

    /// <summary>
    /// Returns Refresh on OK, Abort on Abort and Cancel on any other result; the multi-record loops
    /// use this to decide whether to go on.
    /// </summary>
    private RecResults InvokeDetailDialog(int AId)
    {
      RecResults lResult = default(RecResults);
      using (ExtraDataDialog lDialog = new ExtraDataDialog(AId, mProductId))
      {
        lDialog.IsCategory = IsCategory;
        // The proposed ordinal is the current row count plus one, e.g. 4 loaded rows give 5,
        // whether the record is new or existing.
        lDialog.OrdinalNumber = extraDataBrowserDataSet.ExtraData.Rows.Count + 1;

        DialogResult lDialogResult = lDialog.SafeShowDialog(this);

        if (lDialogResult == DialogResult.OK)
        {
          lResult = RecResults.Refresh;
          Refill();
          SetPrimaryKey(lDialog.Id);
        }
        else
          if (lDialogResult == DialogResult.Abort)
          {
            lResult = RecResults.Abort;
          }
          else
          {
            lResult = RecResults.Cancel;
          }
      }
      ShowRecDetailResult(lResult);

      return lResult;
    }
    // end of InvokeDetailDialog

    #region Browser event-ek

    private void Browser_RecDeleteCommand(object sender, EventArgs e)
    {
      if (Browser.CurrentRow == null) return;

      // The check query counts source data stored for the current Id; if it is above zero the user
      // must confirm, with No as the default button.
      checkExtraDataSourceDataTableAdapter.Fill(extraDataBrowserDataSet.CheckExtraDataSourceData, (int)Browser.CurrentRow.Cells[idColumn.Index].Value);
      if ((int)extraDataBrowserDataSet.CheckExtraDataSourceData.Rows[0][extraDataBrowserDataSet.CheckExtraDataSourceData.RowsColumn] > 0)
        if (CMessageBox.Show(this,
            "Az adattípushoz van adat rögzítve. Törlési folyamatot folytatni?",
            string.Empty,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2,
            string.Empty) == DialogResult.No) return;

      string lInfo = Browser.GetCurrentRecInfo();

      if (ConfirmRecDelete(lInfo))
      {
        RecResults lResult = default(RecResults);
        try
        {
          bool lConnOpened = false;
          // The connection is opened only if it was closed, and only then closed in the finally
          // block, so a connection already open stays open.
          if (Connection.State == ConnectionState.Closed)
          {
            Connection.Open();
            lConnOpened = true;
          }

          SqlTransaction lTransaction = Connection.BeginTransaction();
          try
          {
            try
            {
              using (SqlCommand cmd = new SqlCommand())
              {
                cmd.Connection = Connection;
                cmd.Transaction = lTransaction;
                cmd.CommandTimeout = 1000;

                cmd.Parameters.Clear();
                // One batch removes the ExtraData row and every ExtraDataSourceData row pointing
                // to it, so both deletions commit or roll back together.
                cmd.CommandText =
                  " DELETE FROM [dbo].[ExtraData] "
                + " WHERE ([Id] = @Id) "
                + " DELETE FROM [dbo].[ExtraDataSourceData] "
                + " WHERE ([ExtraDataId] = @Id) ";
                cmd.Parameters.Add(new SqlParameter("@Id", (int)Browser.CurrentRow.Cells[idColumn.Index].Value));
                cmd.ExecuteNonQuery();

                lResult = RecResults.Refresh;
                lTransaction.Commit();
              }
            }
            catch (Exception ExError)
            {
              // On rollback the result goes back to its default and the exception is rethrown to
              // the outer handlers, which show it as a warning or a save error.
              lTransaction.Rollback();
              lResult = default(RecResults);
              throw ExError;
            }
          }
          finally
          {
            if (lConnOpened)
            {
              Connection.Close();
            }
          }
        }
        catch (SqlException SqlErr)
        {
          CMessageBox.Warning(this, SqlErr);
        }
        catch (Exception Err)
        {
          CMessageBox.Error(this, CMessageBox.MsgErrSave, Err.Message);
        }

        // The grid is reloaded whether or not the delete succeeded, and the result message is
        // shown with the row info read before deleting.
        Refill();
        SetPrimaryKey(0);
        ShowRecDeleteResult(lResult, lInfo);
      }
    }
    // end of Browser_RecDeleteCommand

    private void Browser_RecInsertCommand(object sender, EventArgs e)
    {
      InvokeDetailDialog(0);
    }
    // end of Browser_RecInsertCommand

    private void Browser_RecInsertMultiCommand(object sender, EventArgs e)
    {
      // The loop starts from Refresh so the first dialog always opens, then keeps opening
      // new-record dialogs while each one is closed with OK.
      for (RecResults lResult = RecResults.Refresh; lResult == RecResults.Refresh; lResult = InvokeDetailDialog(0))
      {
      }
    }
    // end of Browser_RecInsertMultiCommand

    private void Browser_RecOpenCommand(object sender, EventArgs e)
    {
      if (Browser.CurrentRow == null) return;
      InvokeDetailDialog((int)Browser.CurrentRow.Cells[idColumn.Index].Value);
    }
    // end of Browser_RecOpenCommand

    private void Browser_RecOpenMultiCommand(object sender, EventArgs e)
    {
      if (Browser.CurrentRow == null) return;
      int lIndex = Browser.CurrentRow.Index;
      RecResults lResult = RecResults.Refresh;
      // Walks down from the current row, opening each record in turn; Cancel moves on to the next
      // row, while Abort or running past the last row ends the walk.
      while ((lResult != RecResults.Abort) && (lIndex < Browser.RowCount))
      {
        int lId = (int)Browser.Rows[lIndex].Cells[idColumn.Index].Value;

        // The binding source is moved to the record so the grid shows it as current while its
        // dialog is open.
        extraDataBindingSource.Position = extraDataBindingSource.Find(idColumn.DataPropertyName, lId);
        lResult = InvokeDetailDialog(lId);

        lIndex++;
      }
    }
    // end of Browser_RecOpenMultiCommand

    private void Browser_RecRefreshCommand(object sender, EventArgs e)
    {
      Refill();
    }
    // end of Browser_RecRefreshCommand

    private void Browser_RecSelectCommand(object sender, EventArgs e)
    {
      // A select command acts as the OK button, but only while that button is visible.
      if (OkBtn.Visible)
      {
        OkBtn_Click(sender, e);
      }
    }
    // end of Browser_RecSelectCommand

    #endregion

  }
}
