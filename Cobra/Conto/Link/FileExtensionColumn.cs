namespace Cobra.Conto.Link
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A grid column bound to a file extension (e.g. "PDF", ".docx") that shows a small icon of the
    /// file's kind: the extension's first letters on a colour of its kind (document, sheet, image,
    /// archive, other).
    /// </summary>
    public class FileExtensionColumn : DataGridViewImageColumn
    {
        public FileExtensionColumn()
        {
            CellTemplate = new FileExtensionCell();
            ValueType = typeof(string);
        }
    }

    /// <summary>The cell of a FileExtensionColumn: its value is the extension, its formatted value the icon.</summary>
    internal class FileExtensionCell : DataGridViewImageCell
    {
        private static readonly Dictionary<string, Image> Icons = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        public override Type ValueType
        {
            get { return typeof(string); }
            set { }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return IconOf(value as string);
        }

        public override object DefaultNewRowValue
        {
            get { return null; }
        }

        /// <summary>The icon of the extension (a blank one for an empty extension).</summary>
        internal static Image IconOf(string extension)
        {
            extension = (extension ?? string.Empty).Trim().TrimStart('.').ToUpperInvariant();
            Image icon;
            if (Icons.TryGetValue(extension, out icon))
                return icon;
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Transparent);
                if (extension.Length > 0)
                {
                    using (Brush back = new SolidBrush(ColorOf(extension)))
                        g.FillRectangle(back, 1, 1, 14, 14);
                    using (Font font = new Font(FontFamily.GenericSansSerif, 5.5F, FontStyle.Bold, GraphicsUnit.Point))
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        g.DrawString(extension.Length > 3 ? extension.Substring(0, 3) : extension, font, Brushes.White, new RectangleF(0, 0, 16, 16), format);
                    }
                }
            }
            Icons[extension] = bitmap;
            return bitmap;
        }

        private static Color ColorOf(string extension)
        {
            switch (extension)
            {
                case "PDF": return Color.Firebrick;
                case "DOC": case "DOCX": case "RTF": case "TXT": case "ODT": return Color.RoyalBlue;
                case "XLS": case "XLSX": case "CSV": case "ODS": return Color.ForestGreen;
                case "JPG": case "JPEG": case "PNG": case "GIF": case "BMP": case "TIF": case "TIFF": return Color.DarkOrange;
                case "ZIP": case "RAR": case "7Z": return Color.SaddleBrown;
                default: return Color.SlateGray;
            }
        }
    }
}
