/*
 * Checks that PieChart draws its pie and legend. MakeChart docks a chart in a shown 600x600 form
 * and sets its values, brushes, legend texts and sizes. The tests then call RefillPie and
 * RefillExplanation and read the legend labels back by their control names. The first test also
 * copies the drawn pie from the screen and checks pixel colours. The second test uses values that
 * are all zero.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lorlalia.Chart;
using Xunit;

namespace Enterprise.Tests.Chart
{
    public class PieChartTests
    {
        /// <summary>
        /// The brush list and the legend texts always have three entries, while PanelBackColor is
        /// cut to the number of values, so the two-value test gets two panel colours.
        /// </summary>
        private static PieChart MakeChart(Form form, List<decimal> values)
        {
            var chart = new PieChart { Dock = DockStyle.Fill };
            form.Controls.Add(chart);
            form.Size = new Size(600, 600);
            form.Show();
            chart.HeaderText = "Partner";
            chart.PieValue = values;
            chart.PieBrush = new List<Brush> { Brushes.Red, Brushes.Green, Brushes.Blue };
            chart.PieLocation = new Point(10, 10);
            chart.PieWidth = 100;
            chart.PieHeight = 100;
            chart.PanelBackColor = new List<Color> { Color.Red, Color.Green, Color.Blue }.Take(values.Count).ToList();
            chart.ColorText = new List<string> { "Alfa", "Béta", "A very long partner name indeed" };
            chart.TotalHeight = 500;
            chart.TotalWidht = 600;
            return chart;
        }

        /// <summary>
        /// Labels are searched by name through nested controls as well. A name with no match adds
        /// nothing, so a chart with fewer values gives fewer texts, in label order 0, 1, 2.
        /// </summary>
        private static List<string> LegendTexts(Control chart)
        {
            return chart.Controls.Find("label_0", true).Concat(chart.Controls.Find("label_1", true))
                .Concat(chart.Controls.Find("label_2", true)).Select(c => c.Text).ToList();
        }

        [Fact]
        public void DrawsPieAndLegendShowsEachShare()
        {
            using (var form = new Form())
            {
                var chart = MakeChart(form, new List<decimal> { 1, 1, 2 });
                chart.RefillPie();
                chart.RefillExplanation();
                var texts = LegendTexts(chart);
                // N2 uses the current culture, as the legend does. With values 1, 1 and 2 the
                // total is 4, so the shares are 25, 25 and 50 percent. The long name is expected
                // cut to its first 22 characters followed by "...".
                string N(decimal d) => d.ToString("N2");
                Assert.Equal(new[] { "Alfa [" + N(25m) + "%]", "Béta [" + N(25m) + "%]", "A very long partner na... [" + N(50m) + "%]" }, texts);
                Assert.Single(chart.Controls.Find("panel_2", true));
                var box = chart.Controls.Find("pictureBox", true)[0];
                // Pending messages are pumped and the pie drawn again so the screen holds the
                // painted picture before the 120x120 copy is taken from the picture box's top-left
                // corner.
                Application.DoEvents();
                chart.RefillPie();
                using (var shot = new Bitmap(120, 120))
                {
                    using (var g = Graphics.FromImage(shot))
                        g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                    // values 1,1,2: red sweeps 0-90 (lower right), blue 180-360 (upper half)
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(80, 80).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(60, 25).ToArgb());
                }
            }
        }

        [Fact]
        public void ZeroTotalGivesZeroShares()
        {
            using (var form = new Form())
            {
                var chart = MakeChart(form, new List<decimal> { 0, 0 });
                chart.RefillExplanation();
                // With a total of zero, every legend text must still come out and end in a zero
                // share.
                Assert.All(LegendTexts(chart), t => Assert.EndsWith(" [0,00%]", t));
            }
        }
    }
}
