namespace Cobra.Util
{
    using System.Text;

    /// <summary>File name helpers.</summary>
    public static class FileNameManager
    {
        private const string InvalidChars = "\\/:*?\"<>|";

        /// <summary>Replaces every character that Windows does not allow in a file name with '_'.</summary>
        public static string CleanFileName(string fileName)
        {
            StringBuilder builder = new StringBuilder(fileName.Trim());
            for (int i = 0; i < builder.Length; i++)
            {
                if (builder[i] < ' ' || InvalidChars.IndexOf(builder[i]) >= 0)
                    builder[i] = '_';
            }
            return builder.ToString();
        }
    }
}
