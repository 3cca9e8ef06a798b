namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Bevitelre is használható böngésző rács (pl. kijelölő jelölőnégyzetekkel, csatolmánylista).
    /// A ShowSave / ShowView jelzi, hogy a rács mellett a mentés / megtekintés művelet elérhető;
    /// a műveletek gombjait a befogadó vezérlő adja.
    /// </summary>
    public class CInputBrowser : DataGridView
    {
        private bool mShowSave;
        private bool mShowView;

        public CInputBrowser()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        [DefaultValue(false)]
        public bool ShowSave
        {
            get { return mShowSave; }
            set { mShowSave = value; }
        }

        [DefaultValue(false)]
        public bool ShowView
        {
            get { return mShowView; }
            set { mShowView = value; }
        }
    }
}
