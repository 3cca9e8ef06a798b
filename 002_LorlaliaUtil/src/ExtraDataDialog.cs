/*
 * Edits one extra-data definition for a product type in a dialog. SafeLoad fills the category list
 * and then either adds a blank row or loads the existing row and its combo values into the typed
 * data set that the controls are bound to. On accept, UpdateAll saves everything in one
 * transaction and, if saving fails, restores the data set from a copy taken beforehand. IsCategory
 * and OrdinalNumber must be set before SafeLoad runs, and after a save Id holds the saved row's
 * key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Cobra.Util;

using Cobra.Base;
using Cobra.Custom;
using Cobra.Conto.Login;
using Cobra.Conto.Data;

namespace Lorlalia.Util
{
    public partial class ExtraDataDialog : DialogBase
    {
        #region Properties
        public bool IsCategory { get; set; }
        public int OrdinalNumber { get; set; }
        public int Id { get; set; }
        #endregion

        private int mProductId = 0;
        /// <summary>
        /// A value below 1 means a new record; otherwise it is the key used to load the row and its
        /// combo values.
        /// </summary>
        private int mId = 0;
        
        public ExtraDataDialog(int AId, int AProductId)
        {
            InitializeComponent();
            SetConnection();
            mProductId = AProductId;
            mId = AId;
            OrdinalNumber = 0;
            IsCategory = true;
        }

        private void ExtraDataDialog_Load(object sender, EventArgs e)
        {
 
        }

        protected override void SafeLoad()
        {
            this.extraDataCategoryTableAdapter.Fill(this.extraDataDialogDataSet.ExtraDataCategory);
 
            DataTypeCombo.DataSource = ExtraDataType.Names;
            DataTypeCombo.ValueMember = ExtraDataType.ValueMember;
            DataTypeCombo.DisplayMember = ExtraDataType.DisplayMember;
            // A new row gets DataType 3, but the combo is then cleared to -1, so no type shows as
            // chosen and the values grid stays disabled until the user commits a choice.
            if (mId < 1)
            {
                IsNewRec = true;
                ExtraDataDialogDataSet.ExtraDataRow ExtraRow = extraDataDialogDataSet.ExtraData.NewExtraDataRow();
                ExtraRow.Name = string.Empty;
                ExtraRow.ProductType = mProductId;
                ExtraRow.OrdinalNumber = OrdinalNumber;
                ExtraRow.IsPrintable = false;
                ExtraRow.DataType = 3;
                extraDataDialogDataSet.ExtraData.AddExtraDataRow(ExtraRow);
                DataTypeCombo.SelectedIndex = -1;
            }
            else
            {
                this.extraDataTableAdapter.Fill(this.extraDataDialogDataSet.ExtraData, mId);
                // Both fills filter by mId, and the grid sees the combo values through the
                // relation under extraDataBindingSource.
                this.extraDataComboValueTableAdapter.Fill(this.extraDataDialogDataSet.ExtraDataComboValue, mId);
            }
            CategoryCombo.Enabled = this.IsCategory;
            
        }

        protected override void AcceptChanges()
        {
            UpdateAll();
        }

        private void UpdateAll()
        {
            SqlConnection conn = this.Connection;
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                // The copy lets the catch block put back the pre-save rows, because adapter
                // updates can change row states and generated keys before a rollback.
                DataSet savedData = this.extraDataDialogDataSet.Copy();
                try
                {
                    extraDataTableAdapter.Connection = conn;
                    extraDataTableAdapter.Transaction = trans;

                    extraDataComboValueTableAdapter.Connection = conn;
                    extraDataComboValueTableAdapter.Transaction = trans;

                    // The change log is written before any update, while the rows still carry
                    // their pending states.
                    ChangeLog.StoreTableChangeLog (this.extraDataDialogDataSet.ExtraData, 890, ContoUser.Id,
                        conn, trans);

                    // Deleted combo values go first and the parent row next. The parent's Id is
                    // read only after it is saved, so a new row has its key, and then modified and
                    // added combo values follow. Rows[0] relies on the table holding exactly one
                    // row.
                    this.extraDataComboValueTableAdapter.Update(this.extraDataDialogDataSet.ExtraDataComboValue.Select(null, null, System.Data.DataViewRowState.Deleted));
                    this.extraDataTableAdapter.Update(this.extraDataDialogDataSet.ExtraData);
                    this.Id = (int)this.extraDataDialogDataSet.ExtraData.Rows[0][this.extraDataDialogDataSet.ExtraData.IdColumn];
                    this.extraDataComboValueTableAdapter.Update(this.extraDataDialogDataSet.ExtraDataComboValue.Select(null, null, System.Data.DataViewRowState.ModifiedCurrent));
                    this.extraDataComboValueTableAdapter.Update(this.extraDataDialogDataSet.ExtraDataComboValue.Select(null, null, System.Data.DataViewRowState.Added));
                    trans.Commit();
                    // Changes are accepted only after commit, so a failure leaves them pending for
                    // another try.
                    this.extraDataDialogDataSet.AcceptChanges();
                }
                catch (Exception E)
                {
                    trans.Rollback();
                    this.extraDataDialogDataSet.Clear();
                    this.extraDataDialogDataSet.Merge(savedData);
                    throw (E);
                }
            }
            finally
            {
                conn.Close();
            }
 
        }

        protected override void RejectChanges()
        {
            this.extraDataDialogDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Edits still pending in the bound controls are pushed into the rows first; without
            // this an unfinished edit would not count as a change.
            Developer.EndEditBinding(extraDataBindingSource);
            Developer.EndEditBinding(extraDataComboValueBindingSource);
            return extraDataDialogDataSet.HasChanges();
        }

        private void formManager_FormChangeLog (object sender, EventArgs e)
        {
            ChangeLog.ShowTableChangeLog((Cobra.Conto.Data.TableType)890, this);
        }

        private void DataTypeCombo_SelectionChangeCommitted (object sender, EventArgs e)
        {
            if (DataTypeCombo.SelectedValue == null) return;
            // Only type 6 enables the grid. Any other committed type marks every combo value row
            // deleted, and the next save sends those deletes.
            if ((int)DataTypeCombo.SelectedValue == 6)
            {
                ComboGroupBox.Enabled = true;
            }
            else
            {
                ComboGroupBox.Enabled = false;
                foreach (DataRow valueRow in extraDataDialogDataSet.ExtraDataComboValue.Select())
                    valueRow.Delete();
            }
            
        }


        private void CategoryLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ExtraDataCategoryForm frm = new ExtraDataCategoryForm();
            if (frm.SafeShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Categories are reloaded only when the category form returns OK, and
                // ClearBeforeFill makes the fill replace the list.
                this.extraDataCategoryTableAdapter.Fill(this.extraDataDialogDataSet.ExtraDataCategory);
            }
        }
    }
}
