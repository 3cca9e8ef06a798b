using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lorlalia.Chart;

namespace ChartExample
{
    /// <summary>
    /// Lorlalia.Chart's PieChart as a caller uses it (like Sales' partner turnover screen): a pie of
    /// the values given on the command line (default 40 25 20 15) with a legend of their shares.
    /// "--exit" closes the window once it is drawn, after printing the legend.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            bool exit = args.Contains("--exit");
            List<decimal> values = args.Where(a => a != "--exit").Select(decimal.Parse).ToList();
            if (values.Count == 0)
                values = new List<decimal> { 40, 25, 20, 15 };
            Color[] palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod };
            List<Color> colors = values.Select((v, i) => palette[i % palette.Length]).ToList();

            Application.EnableVisualStyles();
            Form form = new Form { Text = "PieChart example", ClientSize = new Size(420, 560) };
            PieChart chart = new PieChart { Dock = DockStyle.Fill };
            form.Controls.Add(chart);
            // The legend's labels are 13 pixels high: under Mono a line of the default font does
            // not fit in them and is not drawn, so the chart gets a slightly smaller font.
            chart.Font = new Font(chart.Font.FontFamily, 7.5F);
            form.Shown += (sender, e) =>
            {
                chart.HeaderText = "Partner megoszlási diagram";
                chart.TotalWidht = form.ClientSize.Width;
                chart.TotalHeight = form.ClientSize.Height;
                chart.ColorText = values.Select((v, i) => "Partner " + (i + 1)).ToList();
                chart.PanelBackColor = colors;
                chart.PieValue = values;
                chart.RefillExplanation();
                // The pie is drawn straight onto the chart's surface, so it is drawn last, once the
                // window and the legend have painted.
                Application.DoEvents();
                chart.PieBrush = colors.Select(c => (Brush)new SolidBrush(c)).ToList();
                chart.PenColor = Color.Black;
                chart.PieWidth = form.ClientSize.Width - 125;
                chart.PieHeight = form.ClientSize.Width - 125;
                chart.PieLocation = new Point(50, 10);
                chart.RefillPie();
                for (int i = 0; i < values.Count; i++)
                    Console.WriteLine(chart.Controls.Find("label_" + i, true).Select(c => c.Text).FirstOrDefault());
                if (exit)
                    form.BeginInvoke((Action)form.Close);
            };
            Application.Run(form);
        }
    }
}
