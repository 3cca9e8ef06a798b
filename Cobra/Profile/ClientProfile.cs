namespace Cobra.Profile
{
    /// <summary>The running client's profile: the language of the user interface.</summary>
    public static class ClientProfile
    {
        /// <summary>Culture name of the user interface, e.g. "hu-HU".</summary>
        public static string UILanguageId { get; set; }

        /// <summary>Display name of the user interface language, e.g. "magyar".</summary>
        public static string UILanguageName { get; set; }
    }
}
