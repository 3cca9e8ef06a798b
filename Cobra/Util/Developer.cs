namespace Cobra.Util
{
    using System.Windows.Forms;

    /// <summary>Helpers for data-bound forms.</summary>
    public static class Developer
    {
        /// <summary>Commits the pending edit of the binding source into its data row.</summary>
        public static void EndEditBinding(BindingSource bindingSource)
        {
            bindingSource.EndEdit();
        }
    }
}
