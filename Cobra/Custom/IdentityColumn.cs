namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Rekordazonosító oszlop (általában rejtett). A rekordleírásban (CBrowserGrid.GetCurrentRecInfo)
    /// nem szerepel.
    /// </summary>
    public class IdentityColumn : DataGridViewTextBoxColumn
    {
    }
}
