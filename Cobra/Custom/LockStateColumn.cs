namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Lezártság (zárolt / nyitott) oszlop egy logikai mezőhöz.
    /// </summary>
    public class LockStateColumn : DataGridViewCheckBoxColumn
    {
    }
}
