namespace Cobra.Util
{
    using System.Drawing;

    /// <summary>Fonts stored as text (e.g. "Microsoft Sans Serif, 9pt, style=Bold").</summary>
    public static class FontUtils
    {
        public static Font ConvertFromString(string text)
        {
            return (Font)new FontConverter().ConvertFromInvariantString(text);
        }

        public static string ConvertToString(Font font)
        {
            return new FontConverter().ConvertToInvariantString(font);
        }
    }
}
