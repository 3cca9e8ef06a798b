/*
 * Draws small toolbar icons in code. Each public method pairs a painter with a color and hands
 * both to Draw, which creates a transparent 16x16 bitmap with antialiasing and a 2.2-pixel pen of
 * that color and lets the painter draw on it. Every call returns a new bitmap that the caller
 * owns.
 */
namespace Cobra.Custom
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Az eszköztárgombok 16x16-os képei, kódból rajzolva (a könyvtár nem visz magával képfájlokat).
    /// </summary>
    internal static class ToolImages
    {
        public static Image Insert() { return Draw(DrawPlus, Color.ForestGreen); }
        public static Image InsertMulti() { return Draw(DrawPlusPlus, Color.ForestGreen); }
        public static Image Open() { return Draw(DrawPen, Color.SteelBlue); }
        public static Image OpenMulti() { return Draw(DrawPenPen, Color.SteelBlue); }
        public static Image Delete() { return Draw(DrawCross, Color.Firebrick); }
        public static Image Refresh() { return Draw(DrawArrow, Color.DarkGreen); }
        public static Image Select() { return Draw(DrawCheck, Color.DarkGreen); }
        public static Image SelectAll() { return Draw(DrawChecks, Color.DimGray); }
        public static Image Lookup() { return Draw(DrawDots, Color.Black); }

        private delegate void Painter(Graphics g, Pen pen);

        private static Image Draw(Painter painter, Color color)
        {
            // The Graphics and the pen are disposed here, while the bitmap is returned undisposed
            // for the caller to keep.
            Bitmap lBitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(lBitmap))
            using (Pen lPen = new Pen(color, 2.2f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Clearing to transparent leaves undrawn pixels see-through on any toolbar
                // background.
                g.Clear(Color.Transparent);
                painter(g, lPen);
            }
            return lBitmap;
        }

        private static void DrawPlus(Graphics g, Pen pen)
        {
            g.DrawLine(pen, 8, 2, 8, 14);
            g.DrawLine(pen, 2, 8, 14, 8);
        }

        private static void DrawPlusPlus(Graphics g, Pen pen)
        {
            // Draws two smaller crosses, one centered on (5,5) at the upper left and one centered
            // on (11,11) at the lower right.
            g.DrawLine(pen, 5, 1, 5, 9);
            g.DrawLine(pen, 1, 5, 9, 5);
            g.DrawLine(pen, 11, 7, 11, 15);
            g.DrawLine(pen, 7, 11, 15, 11);
        }

        private static void DrawPen(Graphics g, Pen pen)
        {
            // The gray outline uses the shared Pens.Gray, and the colored pen is used only for the
            // diagonal stroke.
            g.DrawRectangle(Pens.Gray, 2, 2, 11, 12);
            g.DrawLine(pen, 5, 12, 13, 4);
        }

        private static void DrawPenPen(Graphics g, Pen pen)
        {
            g.DrawRectangle(Pens.Gray, 1, 1, 9, 10);
            g.DrawRectangle(Pens.Gray, 5, 4, 10, 11);
            g.DrawLine(pen, 7, 13, 14, 6);
        }

        private static void DrawCross(Graphics g, Pen pen)
        {
            g.DrawLine(pen, 3, 3, 13, 13);
            g.DrawLine(pen, 13, 3, 3, 13);
        }

        private static void DrawArrow(Graphics g, Pen pen)
        {
            // The arc starts at 30 degrees and sweeps 280 degrees clockwise, leaving an 80-degree
            // gap on the right. The filled triangle at the top right sits at the arc's end.
            g.DrawArc(pen, 2, 2, 12, 12, 30, 280);
            using (SolidBrush lBrush = new SolidBrush(pen.Color))
            {
                g.FillPolygon(lBrush, new Point[] { new Point(15, 2), new Point(15, 9), new Point(9, 6) });
            }
        }

        private static void DrawCheck(Graphics g, Pen pen)
        {
            g.DrawLines(pen, new Point[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
        }

        private static void DrawDots(Graphics g, Pen pen)
        {
            using (SolidBrush lBrush = new SolidBrush(pen.Color))
            {
                // Three 2x2 squares on one row, 4 pixels apart at x 3, 7 and 11, form the lookup
                // dots.
                g.FillRectangle(lBrush, 3, 10, 2, 2);
                g.FillRectangle(lBrush, 7, 10, 2, 2);
                g.FillRectangle(lBrush, 11, 10, 2, 2);
            }
        }

        private static void DrawChecks(Graphics g, Pen pen)
        {
            // Unlike DrawCheck, the tick sits inside a gray square drawn with the shared
            // Pens.Gray.
            g.DrawRectangle(Pens.Gray, 1, 1, 13, 13);
            g.DrawLines(pen, new Point[] { new Point(4, 7), new Point(7, 10), new Point(12, 4) });
        }
    }
}
