namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Szöveget megjelenítő címke.
    /// </summary>
    public class TextLabel : Label
    {
    }
}
