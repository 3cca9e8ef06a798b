/*
 * Opens a PDF from the executable's folder with the system's default handler. Show() takes the
 * first *.pdf that GetFiles returns and throws if there is none.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
#endregion

namespace Lorlalia.Util
{
    public class ShowPdf
    {
        public void Show()
        {            
            string dir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string[] pdfFile = System.IO.Directory.GetFiles(dir, "*.pdf");
            if (pdfFile.Length > 0)
            {
                Process.Start(pdfFile[0]);
            }
            else
            {
                throw new Exception("Hiányző PDF leírás");
            }
        }
        public void Show(string pFilename )
        {
            string pdfFileNev = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + pFilename;
            // Only an empty name is rejected; a missing file surfaces as an exception from
            // Process.Start.
            if (pFilename.Length > 0)
            {
                Process.Start(pdfFileNev);
            }
            else
            {
                throw new Exception("Hiányző PDF leírás");
            }
        }
    }
}
