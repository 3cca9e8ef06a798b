namespace Cobra.Util
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Cobra.Base;

    /// <summary>Starting outside programs: the web browser and the viewer of a file.</summary>
    public static class BaseUtils
    {
        /// <summary>Opens the address in the default web browser; a failure is shown to the user.</summary>
        public static void StartBrowser(IWin32Window owner, string url, bool newWindow)
        {
            // The shell opens the address in the default browser, which decides on the window.
            Start(owner, url, "A böngésző indítása sikertelen.");
        }

        /// <summary>Opens the file with the program associated with its type.</summary>
        public static void FileView(IWin32Window owner, string fileName)
        {
            Start(owner, fileName, "A hozzárendelt alkalmazás indítása sikertelen.");
        }

        private static void Start(IWin32Window owner, string target, string message)
        {
            try
            {
                Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
            }
            catch (Exception exception)
            {
                CMessageBox.Warning(owner, message, exception);
            }
        }
    }
}
