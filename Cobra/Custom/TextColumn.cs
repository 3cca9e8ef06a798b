namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Szöveges oszlop.
    /// </summary>
    public class TextColumn : DataGridViewTextBoxColumn
    {
    }
}
