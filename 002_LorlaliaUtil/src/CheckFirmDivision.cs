/*
 * Makes sure the company record and at least one organisational unit exist, inside one transaction
 * on the caller's connection. Both tables are filled through typed table adapters. An empty
 * ShortName on the first Firm row gets demo names, and an empty Division table gets a single
 * head-office row with Id 1 and HU as both country codes. Both updates commit together or roll
 * back together. The connection is opened here only if it was closed, and only then is it closed
 * again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lorlalia.Util.CheckFirmDivisionDataSetTableAdapters;

namespace Lorlalia.Util
{
    /// <summary>
    /// Leírás: Rendszer segédeszköz cég és cégteli szervezet elemek bevitellel kapcsolatos
    /// </summary>
    public class CheckFirmDivision
    {
        /// <summary>
        /// Created once per instance and bound to the caller's connection and transaction at each
        /// call.
        /// </summary>
        private CheckFirmDivisionDataSet checkFirmDivisionDataSet = new CheckFirmDivisionDataSet();
        private FirmTableAdapter firmTableAdapter = new FirmTableAdapter();
        private DivisionTableAdapter divisionTableAdapter = new DivisionTableAdapter();

        /// <summary>
        /// Ellenőrzi, hogy létezik-e az un. cég és létezik-e szervezete,
        /// ha nem akkor létrehozza.
        /// </summary>
        /// <param name="AConnection">Aktuális kapcsolat</param>
        public void FirmDivisionData(SqlConnection AConnection)
        {
            bool lIsCloseConnection = false;
            if (AConnection.State == ConnectionState.Closed)
            {
                AConnection.Open();
                lIsCloseConnection = true;
            }
            SqlTransaction workTransaction = AConnection.BeginTransaction();
            try
            {
                // Both adapters must use the same connection and transaction, so their fills and
                // updates commit or roll back as one unit.
                firmTableAdapter.Connection = AConnection;
                firmTableAdapter.Transaction = workTransaction;

                divisionTableAdapter.Connection = AConnection;
                divisionTableAdapter.Transaction = workTransaction;

                firmTableAdapter.Fill(checkFirmDivisionDataSet.Firm);
                divisionTableAdapter.Fill(checkFirmDivisionDataSet.Division);

                // At least one Firm row is required: on an empty table, Rows[0] throws, and the
                // catch below rolls back and rethrows.
                CheckFirmDivisionDataSet.FirmRow row = (CheckFirmDivisionDataSet.FirmRow)checkFirmDivisionDataSet.Firm.Rows[0];
                if (row.ShortName == string.Empty)
                {
                    row.ShortName = "Demo cég";
                    row.FullName = "Demo felhasználó cég";
                    firmTableAdapter.Update(checkFirmDivisionDataSet.Firm);
                }
                // A row is added only when no division exists at all; existing divisions are left
                // untouched.
                if (checkFirmDivisionDataSet.Division.Rows.Count == 0)
                {
                    CheckFirmDivisionDataSet.DivisionRow divisionRow =  checkFirmDivisionDataSet.Division.NewDivisionRow();
                    divisionRow.Id = 1;
                    divisionRow.Name = "Székhely";
                    divisionRow.RealCountryId = "HU";
                    divisionRow.PostCountryId = "HU";
                    checkFirmDivisionDataSet.Division.AddDivisionRow(divisionRow);
                    divisionTableAdapter.Update(checkFirmDivisionDataSet.Division);
                }
                workTransaction.Commit();
            }
            catch (Exception ex)
            {
                workTransaction.Rollback();
                // The rethrown exception carries only the original message, not its type or inner
                // exception.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (lIsCloseConnection)
                {
                    AConnection.Close();
                }
            }
        }
    }
}
