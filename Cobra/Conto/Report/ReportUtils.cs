namespace Cobra.Conto.Report
{
    using System;
    using System.Security.Cryptography;
    using Cobra.Base;

    /// <summary>Helpers of the report templates (dbo.Report).</summary>
    public class ReportUtils
    {
        /// <summary>
        /// The hash of a report template: SHA-256 of the template's bytes followed by the UTF-8
        /// bytes of its localized text and the salt, as Base64 (44 characters). The same
        /// computation as Cobra.Db.Creator.ReportUploadForm.CalculateReportHash.
        /// </summary>
        public string CalculateReportHash(byte[] ReportByte, string LanguageStr)
        {
            try
            {
                char[] Salt = "riportsalt".ToCharArray();
                // As the upload form does: char[].ToString() gives the type name, and that is
                // what the stored hashes contain.
                LanguageStr += Salt.ToString();
                HashAlgorithm Ha = new SHA256Managed();
                byte[] LanguageByte = System.Text.Encoding.UTF8.GetBytes(LanguageStr);
                byte[] HashByte = new byte[ReportByte.Length + LanguageByte.Length];
                Array.Copy(ReportByte, HashByte, ReportByte.Length);
                Array.Copy(LanguageByte, 0, HashByte, ReportByte.Length, LanguageByte.Length);
                return Convert.ToBase64String(Ha.ComputeHash(HashByte));
            }
            catch
            {
                throw new InvalidValueException("HashCalculationError");
            }
        }
    }
}
