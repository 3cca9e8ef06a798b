namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Lenyíló lista.
    /// </summary>
    public class CComboBox : ComboBox
    {
    }
}
