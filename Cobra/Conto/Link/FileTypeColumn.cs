namespace Cobra.Conto.Link
{
    /// <summary>A narrow grid column bound to a file's extension that shows its kind as an icon (as FileExtensionColumn).</summary>
    public class FileTypeColumn : FileExtensionColumn
    {
    }
}
