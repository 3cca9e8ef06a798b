/*
 * Documents come either from a FileStore row, read by Read, or as a byte array. They are then
 * written where the user picks in a save dialog, or written to a new temporary file and opened
 * with the associated program. Read returns null when the row is missing or has no content, and
 * both row-based overloads turn that into a warning. The private Save normalises the extension and
 * file name before showing the dialog, and reports a write failure to the user instead of throwing
 * it.
 */
namespace Cobra.Util
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>
    /// Saving and viewing documents: rows of dbo.FileStore (Id, Name, OriginalName, FileExtension,
    /// FileContent) or contents held in memory.
    /// </summary>
    public static class FileStoreUtils
    {
        /// <summary>Asks for a file name and writes the content of the FileStore row there.</summary>
        public static void Save(IWin32Window owner, int id, SqlConnection connection)
        {
            string name, extension;
            byte[] content = Read(id, connection, out name, out extension);
            if (content == null)
                CMessageBox.Warning(owner, "A dokumentum-tartalom üres.");
            else
                Save(owner, content, extension, name);
        }

        /// <summary>Asks for a file name (offering fileName) and writes the data there.</summary>
        public static void Save(byte[] data, string extension, string fileName)
        {
            // With a null owner the dialog is shown without a parent window.
            Save(null, data, extension, fileName);
        }

        /// <summary>Opens the content of the FileStore row with the program associated with its extension.</summary>
        public static void View(IWin32Window owner, int id, SqlConnection connection)
        {
            string name, extension;
            byte[] content = Read(id, connection, out name, out extension);
            if (content == null)
                CMessageBox.Warning(owner, "A dokumentum-tartalom üres.");
            else
                View(owner, content, extension);
        }

        /// <summary>Writes the content to a temporary file with the extension and opens it.</summary>
        public static void View(IWin32Window owner, byte[] content, string extension)
        {
            // A new GUID in each name keeps earlier temporary files, which may still be open in
            // their viewer, from being overwritten; nothing here deletes them. For example, ".PDF"
            // gives Cobra_ followed by 32 hex digits and ".pdf".
            string fileName = Path.Combine(Path.GetTempPath(),
                string.Format("Cobra_{0}.{1}", Guid.NewGuid().ToString("N"), (extension ?? string.Empty).Trim('.').ToLowerInvariant()));
            // Unlike Save, a failed write here throws to the caller.
            File.WriteAllBytes(fileName, content);
            BaseUtils.FileView(owner, fileName);
        }

        private static void Save(IWin32Window owner, byte[] data, string extension, string fileName)
        {
            // For example, ".PDF" becomes "pdf", so a file name of "report" becomes "report.pdf"
            // while "report.PDF" is left as it is.
            extension = (extension ?? string.Empty).Trim('.').ToLowerInvariant();
            fileName = FileNameManager.CleanFileName(fileName ?? string.Empty);
            if (extension.Length > 0 && !fileName.EndsWith("." + extension, StringComparison.OrdinalIgnoreCase))
                fileName += "." + extension;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = fileName;
                dialog.DefaultExt = extension;
                // For "pdf" the filter offers "PDF fájlok (*.pdf)" first and all files second.
                dialog.Filter = extension.Length > 0
                    ? string.Format("{0} fájlok (*.{1})|*.{1}|Minden fájl (*.*)|*.*", extension.ToUpperInvariant(), extension)
                    : "Minden fájl (*.*)|*.*";
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return;
                try
                {
                    File.WriteAllBytes(dialog.FileName, data);
                }
                catch (Exception exception)
                {
                    CMessageBox.Warning(owner, "A fájl mentése sikertelen.", exception);
                }
            }
        }

        private static byte[] Read(int id, SqlConnection connection, out string name, out string extension)
        {
            name = string.Empty;
            extension = string.Empty;
            // Only a closed connection is opened and later closed, so an open connection passed in
            // stays open.
            bool open = connection.State == ConnectionState.Closed;
            if (open)
                connection.Open();
            try
            {
                using (SqlCommand command = new SqlCommand(
                    "SELECT [Name], [OriginalName], [FileExtension], [FileContent] FROM [dbo].[FileStore] WHERE [Id] = @Id", connection))
                {
                    command.Parameters.AddWithValue("@Id", id);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // When there is no row or FileContent (column 3) is NULL, the method
                        // returns null and the name and extension stay empty.
                        if (!reader.Read() || reader.IsDBNull(3))
                            return null;
                        // OriginalName is preferred, then Name, then an empty string.
                        name = reader.IsDBNull(1) ? (reader.IsDBNull(0) ? string.Empty : reader.GetString(0)) : reader.GetString(1);
                        extension = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                        return (byte[])reader[3];
                    }
                }
            }
            finally
            {
                if (open)
                    connection.Close();
            }
        }
    }
}
