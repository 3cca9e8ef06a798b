/*
 * Edits one sales file record through a typed dataset whose SalesFile row is bound to the form's
 * controls. Load either adds a new row with defaults or fills the row for the given id. The
 * validation, save and reject overrides then work on that same row and dataset, and every change
 * to the prefix, year or digit count redraws a sample voucher number.
 */
using System;
using System.Windows.Forms;
using Cobra.Base; using Cobra.Util;

namespace Sales.SalesForms
{
	public partial class SalesFileDialog : DialogBase
	{
		public SalesFileDialog(int pFileId)
		{
			InitializeComponent();
			base.SetConnection();
			mFileId = pFileId;
		}
		
		private SalesFileDataSet.SalesFileRow fileRow = null;
		public int Id{get{if(fileRow==null) return 0; else return fileRow.Id;}}
		private int mFileId = 0;

		private void SalesFileForm_Load(object sender, EventArgs e)
		{
			countSalesFileTableAdapter.Fill(salesFileDataSet.CountSalesFile, mFileId);
			// Rows[0] is read without a check, so the count query must return a row; a count above
			// zero locks the prefix, year and digits box.
			if ((int)salesFileDataSet.CountSalesFile.Rows[0][salesFileDataSet.CountSalesFile.CountNrColumn] > 0)
			{
				dataGroupBox.Enabled = false;
			}
			// Any id below 1 means a new record. The strings start empty rather than null so the
			// Length checks in OnValidate work, and Digits 4 matches the spin box default.
			if (mFileId < 1)
			{
				base.IsNewRec = true;
				fileRow = salesFileDataSet.SalesFile.NewSalesFileRow();
				fileRow.Name = string.Empty;
				fileRow.VoucherSign = string.Empty;
				fileRow.YearNum = string.Empty;
                fileRow.CurrentCounter = 1;
                fileRow.Digits = 4;
                fileRow.IsArchive = false;
				salesFileDataSet.SalesFile.AddSalesFileRow(fileRow);
			}
			else
			{
				salesFileTableAdapter.Fill(salesFileDataSet.SalesFile, mFileId);
				fileRow = (SalesFileDataSet.SalesFileRow)salesFileDataSet.SalesFile.Rows[0];
				ShowVouchernum();
			}

		}
		
		protected override void OnValidate()
		{
            if (this.fileRow.Name.Length == 0 || this.fileRow.YearNum.Length == 0 || this.fileRow.VoucherSign.Length == 0)
			{
					throw new Exception(CMessageBox.MsgErrNotNull);
			}
			if (base.IsNewRec)
			{
				// Prefix uniqueness and the digit minimum are checked only for new records; the
				// spin box allows 0 to 6, so this narrows a new record to 3 to 6.
				checkVoucherSignTableAdapter.Fill(salesFileDataSet.CheckVoucherSign, fileRow.VoucherSign);
				if (((int)salesFileDataSet.CheckVoucherSign.Rows[0][salesFileDataSet.CheckVoucherSign.CountNrColumn] > 0))
				{
					throw new Exception(String.Format("{0} --> már létező előtag", fileRow.VoucherSign));
				}
				if (fileRow.Digits < 3)
				{
					throw new Exception("Sorszámjegyek számának minimum 3-nak kell lenni");
				}
			}
			
		}
		
		protected override void AcceptChanges()
		{
			UpdateAll();
		}
		
		private void UpdateAll()
		{
			System.Data.SqlClient.SqlConnection connection = base.Connection;
			connection.Open();
			System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				this.salesFileTableAdapter.Connection = connection;
				this.salesFileTableAdapter.Transaction= transaction;
				this.salesFileTableAdapter.Update(this.salesFileDataSet.SalesFile);
				transaction.Commit();
				// Row states are accepted only after the commit, so a failed save leaves the rows
				// still marked as changed.
				salesFileDataSet.AcceptChanges();
			}
			catch (Exception ex)
			{
				transaction.Rollback();
				throw ex;
			}
			finally
			{
				connection.Close();
			}
		}
		
		protected override void RejectChanges()
		{
			salesFileDataSet.RejectChanges();
		}
		
		protected override bool HasChanges()
		{
			Developer.EndEditBinding(salesFileBindingSource);
			return salesFileDataSet.HasChanges();
		}
		
		#region Control events
		void voucherSignTextBox_TextChanged(object sender, EventArgs e)
		{
			ShowVouchernum();			
		}
		
		void digitsIntegerEdit_ValueChanged(object sender, EventArgs e)
		{
			ShowVouchernum();
		}
		
		void yearNumTextBox_TextChanged(object sender, EventArgs e)
		{
			ShowVouchernum();			
		}
		
		void ShowVouchernum()
		{
			int rec = 1;
			// The counter is fixed at 1, so the sample always shows the first number: prefix AB
			// with 3 digits gives AB-001/ followed by the year text.
			mintaTextLabel.Text = voucherSignTextBox.Text + "-" + rec.ToString().PadLeft((int)digitsIntegerEdit.Value, '0') + "/" + yearNumTextBox.Text;
		}
		#endregion

	}
}
