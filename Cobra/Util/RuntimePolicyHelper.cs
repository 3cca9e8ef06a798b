namespace Cobra.Util
{
    /// <summary>
    /// Runtime activation policy of the process. On .NET Framework the programs bind the legacy
    /// v2 runtime here for the mixed-mode report libraries; the Mono runtime the suite runs on
    /// has a single runtime and no activation policy, so there is nothing to bind.
    /// </summary>
    public static class RuntimePolicyHelper
    {
        public static void Initialize()
        {
        }
    }
}
