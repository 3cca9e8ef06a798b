/*
 * Copies each file in the Document folder beside the executable into the LorlaliaDocuments table
 * for one product, matching stored rows by product id and file name. For each file, a row that
 * already exists gets its content replaced when the byte length differs, and a new row is added
 * when none exists. Both public methods run the same steps. They share the dataset, table adapter
 * and last-matched row held in fields, so calls on one instance reuse that state.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Db;

namespace Lorlalia.ReportLoader
{
    /// <summary>
    /// Loads every file in the Document folder next to the executable into the per-product
    /// LorlaliaDocuments table.
    /// </summary>
    public class CheckDokuments
    {
        /// <summary>
        /// Typed dataset whose LorlaliaDocuments table is refilled for each file and then written
        /// back through the adapter below.
        /// </summary>
        CheckDokumentsDataSet checkDokumentsDataSet = new CheckDokumentsDataSet();
        CheckDokumentsDataSetTableAdapters.LorlaliaDocumentsTableAdapter lorlaliaDocumentsTableAdapter = new CheckDokumentsDataSetTableAdapters.LorlaliaDocumentsTableAdapter();
        /// <summary>
        /// Holds the matched row from the latest lookup; it is kept between files and between
        /// calls.
        /// </summary>
        CheckDokumentsDataSet.LorlaliaDocumentsRow docuRow = null;
        
        public void Verify(int pProductId)
        {

            SqlConnection cnn = ConnectionManager.GetSqlConnection();
            lorlaliaDocumentsTableAdapter.Connection = cnn;

           
             // A product id of 0 stops here, after the connection is assigned but before the
             // folder is read.
             if (pProductId == 0) return;

            Byte[] pFileContent = null;
            

            string pFileExtension = string.Empty;


            // The folder is listed outside the try block, so a missing Document folder throws to
            // the caller instead of being swallowed.
            string[] filePaths = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\Document",

                                          "*.*");

            try
            {

                for (int i = 0; i < filePaths.Length; i++)
                {

                    pFileExtension = Path.GetExtension(filePaths[i]);
                    // Keeps at most three characters after the dot: ".docx" gives "doc", ".pdf"
                    // gives "pdf", and no extension or a lone "." gives an empty string.
                    pFileExtension = pFileExtension.Length > 1 ? pFileExtension.Substring(1, Math.Min(3, pFileExtension.Length - 1)) : string.Empty;
                    
                    // Loads the stored rows for this product and file name, and only the first of
                    // them is used below.
                    lorlaliaDocumentsTableAdapter.Fill(checkDokumentsDataSet.LorlaliaDocuments, pProductId,Path.GetFileName( filePaths[i]));

            
                    pFileContent = File.ReadAllBytes(filePaths[i]);
                    if (checkDokumentsDataSet.LorlaliaDocuments.Rows.Count > 0)
                    {
                        docuRow = (CheckDokumentsDataSet.LorlaliaDocumentsRow)checkDokumentsDataSet.LorlaliaDocuments.Rows[0];

                        // Only the byte length is compared, so a changed file with the same length
                        // keeps its stored content.
                        if (docuRow.FileContent.Length != pFileContent.Length)
                       {
                            docuRow.FileContent = pFileContent;
                            lorlaliaDocumentsTableAdapter.Update(checkDokumentsDataSet.LorlaliaDocuments);
                       }
                    }
                    else
                    {

                        // New rows take the file name without its extension as Name and the full
                        // file name as FileName, and they are written at once, one file at a time.
                        CheckDokumentsDataSet.LorlaliaDocumentsRow row = checkDokumentsDataSet.LorlaliaDocuments.NewLorlaliaDocumentsRow();
                        row.PorductId = pProductId;
                        row.Name = Path.GetFileNameWithoutExtension(filePaths[i]); 
                        row.FileExtension = pFileExtension;
                        row.FileContent = pFileContent;
                        row.FileName = Path.GetFileName(filePaths[i]);

                        checkDokumentsDataSet.LorlaliaDocuments.AddLorlaliaDocumentsRow(row);
                        lorlaliaDocumentsTableAdapter.Update(checkDokumentsDataSet.LorlaliaDocuments);
                    }
                }
               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same lookup, compare and insert steps as Verify. Any exception ends the
        /// loop silently, and files already written by then stay saved.
        /// </summary>
        public void VerifyByDatabase(int pProductId)
        {
            SqlConnection cnn = ConnectionManager.GetSqlConnection();
            lorlaliaDocumentsTableAdapter.Connection = cnn;


            if (pProductId == 0) return;

            Byte[] pFileContent = null;


            string pFileExtension = string.Empty;


            string[] filePaths = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\Document",

                                          "*.*");

            try
            {

                for (int i = 0; i < filePaths.Length; i++)
                {

                    pFileExtension = Path.GetExtension(filePaths[i]);
                    pFileExtension = pFileExtension.Length > 1 ? pFileExtension.Substring(1, Math.Min(3, pFileExtension.Length - 1)) : string.Empty;

                    lorlaliaDocumentsTableAdapter.Fill(checkDokumentsDataSet.LorlaliaDocuments, pProductId, Path.GetFileName(filePaths[i]));


                    pFileContent = File.ReadAllBytes(filePaths[i]);
                    if (checkDokumentsDataSet.LorlaliaDocuments.Rows.Count > 0)
                    {
                        docuRow = (CheckDokumentsDataSet.LorlaliaDocumentsRow)checkDokumentsDataSet.LorlaliaDocuments.Rows[0];

                        if (docuRow.FileContent.Length != pFileContent.Length)
                        {
                            docuRow.FileContent = pFileContent;
                            lorlaliaDocumentsTableAdapter.Update(checkDokumentsDataSet.LorlaliaDocuments);
                        }
                    }
                    else
                    {

                        CheckDokumentsDataSet.LorlaliaDocumentsRow row = checkDokumentsDataSet.LorlaliaDocuments.NewLorlaliaDocumentsRow();
                        row.PorductId = pProductId;
                        row.Name = Path.GetFileNameWithoutExtension(filePaths[i]);
                        row.FileExtension = pFileExtension;
                        row.FileContent = pFileContent;
                        row.FileName = Path.GetFileName(filePaths[i]);

                        checkDokumentsDataSet.LorlaliaDocuments.AddLorlaliaDocumentsRow(row);
                        lorlaliaDocumentsTableAdapter.Update(checkDokumentsDataSet.LorlaliaDocuments);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
    }
}
