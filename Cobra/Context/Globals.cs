namespace Cobra.Context
{
    /// <summary>Process-wide values shared by the forms.</summary>
    public static class Globals
    {
        /// <summary>Id of the tax year the user works in (0: none chosen).</summary>
        public static int CurrentTaxYearId { get; set; }
    }
}
