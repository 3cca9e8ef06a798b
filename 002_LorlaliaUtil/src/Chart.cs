/*
 * Draws a bar chart of dated decimal values by laying out a fixed grid of one-pixel Panels and
 * adding one coloured Panel per table row as a bar. On Load, ChartResize first fits the grid
 * lines, axes and axis captions to the control size. CreateColumns then reads the last rows of
 * ChartDataTable, picks a scale top that is a multiple of 5, writes the five scale labels, draws
 * the optional average line and adds the bars. Every generated panel's name starts with "YP",
 * which is how RemoveColumns and ReLoad find them to delete them or raise them above the grid.
 * ChartDataTable must be set before Load or ReLoad runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lorlalia.Util
{
    public class Chart : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label Percent20Label;
        private System.Windows.Forms.Label Percent40Label;
        private System.Windows.Forms.Label Percent60Label;
        private System.Windows.Forms.Label Percent80Label;
        private System.Windows.Forms.Label Percent100Label;
        private System.Windows.Forms.Panel Line100;
        private System.Windows.Forms.Panel Line90;
        private System.Windows.Forms.Panel Line80;
        private System.Windows.Forms.Panel Line70;
        private System.Windows.Forms.Panel Line60;
        private System.Windows.Forms.Panel Line50;
        private System.Windows.Forms.Panel Line40;
        private System.Windows.Forms.Panel Line30;
        private System.Windows.Forms.Panel Line20;
        private System.Windows.Forms.Panel Line10;
        private System.Windows.Forms.Panel LineYPanel;
        private System.Windows.Forms.Panel LineXPanel;
        private System.Windows.Forms.Label AxisYLabel;
        private System.Windows.Forms.Label StartValeuLabel;
        private System.Windows.Forms.Label EndValueLabel;
        private System.Windows.Forms.Label AxisXLabel;
        private System.Windows.Forms.Label Xlabel;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.Label averageLabel;

        /// <summary>
        /// Column 0 holds the plotted values and column 1 the dates; ChartResize and CreateColumns
        /// read both columns by position, so the table needs at least two columns.
        /// </summary>
        private System.Data.DataTable mDataTable = null;
        /// <summary>
        /// A megjelenített adatok
        /// </summary>
        [System.ComponentModel.DefaultValue(null),
        System.ComponentModel.Category("Lorlalia"),
        System.ComponentModel.Description("Az adatokat tartalmazó adattábla")]
        public System.Data.DataTable ChartDataTable
        {
            get
            {
                return mDataTable;
            }

            set
            {
                mDataTable = value;
            }
        }

        /// <summary>
        /// Zero or a negative value means no limit beyond the width cap in CreateColumns; a
        /// positive value keeps only that many of the last rows.
        /// </summary>
        private int mMaxColumn = 0;
        /// <summary>
        /// Ha jelzett, akkor az oszlopok számát korlátozzuk
        /// </summary>
        [System.ComponentModel.Category("Lorlalia"),
        System.ComponentModel.Description("Az oszlopk maximális száma"),
        System.ComponentModel.DefaultValue(0)]
        public int MaxColumn
        {
            get
            {
                return mMaxColumn;
            }

            set
            {
                mMaxColumn = value;
            }
        }

        private System.Drawing.Color mColor = System.Drawing.Color.DarkGray;
        /// <summary>
        /// Az oszlop színe
        /// </summary>
        [System.ComponentModel.Description("Az oszlop színe"),
        System.ComponentModel.Category("Lorlalia"),
        System.ComponentModel.DefaultValue(0)]
        public System.Drawing.Color Color
        {
            get
            {
                return mColor;
            }

            set
            {
                mColor = value;
            }
        }

        /// <summary>
        /// Write-only; the value is used at the next CreateColumns, and zero suppresses the average
        /// line and its caption.
        /// </summary>
        private decimal mAverageValue = 0;
        /// <summary>
        /// Az átlagfogyasztás megjelenítésének kezdeményezése
        /// </summary>
        public decimal AverageValue
        {
            set
            {
                mAverageValue = value;
            }
        }

        /// <summary>
        /// Values shown on the 100/80/60/40/20 percent labels, all derived from the scale top in
        /// CreateColumns.
        /// </summary>
        private decimal mLabel100 = 0;
        private decimal mLabel80 = 0;
        private decimal mLabel60 = 0;
        private decimal mLabel40 = 0;
        private decimal mLabel20 = 0;

        public Chart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ChartResize must run first, because CreateColumns takes the bar area's width and height
        /// from the LineXPanel and Line100 positions that it sets.
        /// </summary>
        private void Chart_Load(object sender, System.EventArgs e)
        {
            ChartResize();
            CreateColumns();
            foreach (Control lControl in this.Controls)
            {
                // Every control in Controls needs a name at least two characters long here,
                // because Substring(0, 2) throws on shorter names.
                if (lControl.GetType() == typeof(System.Windows.Forms.Panel) && lControl.Name.Substring(0, 2) == "YP")
                    lControl.BringToFront();
            }
        }

        /// <summary>
        /// Redraws the bars after the data changes. The old "YP" panels are removed and disposed
        /// before the new ones are added.
        /// </summary>
        public void ReLoad()
        {
            // ChartResize is not called, so the grid geometry and the axis captions from the first
            // load stay in place while the bars are rebuilt.
            RemoveColumns();
            CreateColumns();
            foreach (Control lControl in this.Controls)
            {
                if (lControl.GetType() == typeof(System.Windows.Forms.Panel) && lControl.Name.Substring(0, 2) == "YP")
                {
                    lControl.BringToFront();
                }
            }
            // Raised last so the average line lies over the bars instead of being hidden behind
            // them.
            if (this.Controls["YPanel9999"] != null)
                this.Controls["YPanel9999"].BringToFront();
        }

        /// <summary>
        /// Removes the bars from Controls and disposes them.
        /// </summary>
        public void RemoveColumns()
        {
            // Walks backwards because removing a control shifts the indexes of the controls after
            // it; a forward loop would skip neighbours.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                Control lControl = this.Controls[i];
                if (lControl.GetType() == typeof(System.Windows.Forms.Panel) && lControl.Name.Substring(0, 2) == "YP")
                {
                    this.Controls.Remove(lControl);
                    lControl.Dispose();
                }
            }
        }

        /// <summary>
        /// A diagram méretének változtatására beavatkozást indít
        /// </summary>
        private void ChartResize()
        {
            // Eleven equal gaps below a top margin: at the designed height of 415, (415 - 85) / 11
            // = 30, so the grid lines fall at 75, 105, …, 345 and the X axis at 375.
            int lLineSpacing = (this.Height - 85) / 11;
            /// Y vonalak
            Line100.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line100.Location = new System.Drawing.Point(66, 75);

            // Lifts the 17 px label by 10 px so its text lines up with the grid line; the same
            // offset is used for every scale label.
            Percent100Label.Location = new System.Drawing.Point(0, Line100.Location.Y - 10);

            Line90.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line90.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 1));

            Line80.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line80.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 2));

            Percent80Label.Location = new System.Drawing.Point(0, Line80.Location.Y - 10);

            Line70.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line70.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 3));

            Line60.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line60.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 4));

            Percent60Label.Location = new System.Drawing.Point(0, Line60.Location.Y - 10);

            Line50.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line50.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 5));

            Line40.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line40.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 6));

            Percent40Label.Location = new System.Drawing.Point(0, Line40.Location.Y - 10);

            Line30.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line30.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 7));

            Line20.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line20.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 8));

            Percent20Label.Location = new System.Drawing.Point(0, Line20.Location.Y - 10);

            Line10.Size = new System.Drawing.Size(this.Width - 100, 1);
            Line10.Location = new System.Drawing.Point(66, 75 + (lLineSpacing * 9));

            /// X tengely
            LineXPanel.Size = new System.Drawing.Size(this.Width - 100, 1);
            // Starts at x 65, one pixel left of the grid lines, so it meets the Y axis panel at x
            // 65.
            LineXPanel.Location = new System.Drawing.Point(65, 75 + (lLineSpacing * 10));

            /// Y tengely
            LineYPanel.Size = new System.Drawing.Size(1, this.Height - 83);
            /// AxisX
            AxisXLabel.Text = ChartDataTable.Columns[1].ColumnName;
            /// AxisY
            AxisYLabel.Text = ChartDataTable.Columns[0].ColumnName;
        }

        /// <summary>
        /// A diagrammok oszlopainak létrehozása
        /// </summary>
        private void CreateColumns()
        {
            // With no rows the method returns before touching the labels, so the scale captions
            // keep their previous text.
            if (ChartDataTable.Rows.Count == 0)
                return;
            try
            {
                int lRows = ChartDataTable.Rows.Count;
                // Caps the bar count at half the axis width so that each bar slot is at least 2 px
                // and lPanelWidth stays at least 1 (500 / (250 * 2) = 1).
                if (lRows > LineXPanel.Width / 2)
                    lRows = LineXPanel.Width / 2;
                if ((MaxColumn > 0) && (lRows > MaxColumn))
                    lRows = MaxColumn;
                decimal lScaleTop = 0;
                decimal lMaxValue = 0;
                // Only the last lRows rows are scanned. Cells that are not boxed decimals are
                // skipped, and because the maximum starts at 0, negative values never raise it.
                for (int i = ChartDataTable.Rows.Count - lRows; i < ChartDataTable.Rows.Count; i++)
                {
                    if (ChartDataTable.Rows[i][ChartDataTable.Columns[0]] is decimal
                        && Convert.ToDecimal(ChartDataTable.Rows[i][ChartDataTable.Columns[0]]) > lScaleTop)
                    {
                        lMaxValue = lScaleTop = Convert.ToDecimal(ChartDataTable.Rows[i][ChartDataTable.Columns[0]]);
                    }
                }
                // Rounds the maximum to the nearest multiple of 5 and adds 5 if that rounded down.
                // Maximum 23: 4.6 rounds to 5, giving 25. Maximum 21: 4.2 rounds to 4, giving 20,
                // and 21 > 20 makes it 25. Maximum 22.5: 4.5 rounds away from zero to 25.
                lScaleTop = Math.Round(lScaleTop / 5, MidpointRounding.AwayFromZero) * 5;
                if (lMaxValue > lScaleTop)
                    lScaleTop += 5;
                // When no positive decimal value is present, no scale can be formed, so no bars or
                // average line are drawn.
                if (lScaleTop == 0)
                    return;

                mLabel100 = lScaleTop;
                // The labels are the fifths of the top: a top of 25 gives 20, 15, 10 and 5.
                mLabel80 = 4 * mLabel100 / 5;
                mLabel60 = 3 * mLabel100 / 5;
                mLabel40 = 2 * mLabel100 / 5;
                mLabel20 = mLabel100 / 5;

                Percent100Label.Text = mLabel100.ToString();
                Percent80Label.Text = mLabel80.ToString();
                Percent60Label.Text = mLabel60.ToString();
                Percent40Label.Text = mLabel40.ToString();
                Percent20Label.Text = mLabel20.ToString();

                // Drawn before the bars, using the same scale top, so the average line and the
                // bars share one vertical scale.
                DrawAverageConsumption(lScaleTop);

                string lGroupValue = string.Empty;
                decimal lValue = 0;
                decimal lMultiplier;
                // Pixels per unit, so that the top value reaches the top grid line. At 300 px
                // between the X axis and that line and a top of 25: 300/25 = 12.00.
                lMultiplier = Math.Round((decimal)(LineXPanel.Location.Y - Line100.Location.Y) / lScaleTop, 2);
                // Each row gets an equal slot, with a bar width of 1.5 × half a slot: at 500 px
                // and 10 rows the slot is 50, lPanelWidth is 25 and the bar is 37 px wide.
                int lColWidth = LineXPanel.Width / lRows;
                int lPanelWidth = LineXPanel.Width / (lRows * 2);

                for (int i = ChartDataTable.Rows.Count - lRows; i < ChartDataTable.Rows.Count; i++)
                {
                    if (ChartDataTable.Rows[i][ChartDataTable.Columns[0]] is decimal)
                    {
                        lValue = Convert.ToDecimal(ChartDataTable.Rows[i][ChartDataTable.Columns[0]]);
                    }
                    else
                        lValue = 0;
                    // Column 1 is cast straight to DateTime, so a null or non-date cell in the
                    // shown range throws here.
                    lGroupValue = ((DateTime)ChartDataTable.Rows[i][ChartDataTable.Columns[1]]).ToShortDateString();
                    // A value of 23 at 12.00 px per unit gives a 276 px bar; non-decimal cells
                    // produce a height of 0.
                    int lPanelHeight = Convert.ToInt32(lValue * lMultiplier);

                    Panel ClassPanel = new Panel();
                    this.Controls.Add(ClassPanel);
                    // The row index in the name keeps each bar's name distinct, and the "YP"
                    // prefix marks it for RemoveColumns.
                    ClassPanel.Name = "YPanel" + i.ToString();
                    ClassPanel.BackColor = mColor;
                    ClassPanel.Size =
                                        new System.Drawing.Size((lPanelWidth * 3) / 2, lPanelHeight);
                    // The bar starts a quarter-slot into its slot and grows upward from the X
                    // axis: the third shown row (k = 2) of 10 sits at x = 66 + 12 + 100 = 178, and
                    // a 276 px bar has its top at 375 - 276 = 99.
                    ClassPanel.Location =
                                        new System.Drawing.Point(66 + (lColWidth / 4) + ((i - (ChartDataTable.Rows.Count - lRows)) * lColWidth), LineXPanel.Location.Y - ClassPanel.Height);
                    this.Controls[ClassPanel.Name].BringToFront();
                }
                // The date captions show the first and last plotted rows, placed under the first
                // and last bar slots.
                StartValeuLabel.Text = ((DateTime)ChartDataTable.Rows[ChartDataTable.Rows.Count - lRows][ChartDataTable.Columns[1]]).ToShortDateString();
                StartValeuLabel.Location = new Point(66 + (lColWidth / 4), LineXPanel.Location.Y + 4);
                EndValueLabel.Text = ((DateTime)ChartDataTable.Rows[ChartDataTable.Rows.Count - 1][ChartDataTable.Columns[1]]).ToShortDateString();
                EndValueLabel.Location = new Point(66 + (lColWidth / 4) + ((lRows - 1) * lColWidth), LineXPanel.Location.Y + 4);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Az átlagfogyasztás megjelenítése
        /// </summary>
        /// <param name="pMaxValue">A diagram értéke, melyen belül az átlagot ábrázoljuk</param>
        private void DrawAverageConsumption(decimal pMaxValue)
        {
            // Cleared first so that a zero average leaves no stale caption from an earlier draw.
            averageLabel.Text = string.Empty;
            if (mAverageValue == 0)
                return;
            // The average value is converted to pixels with the same scale used for the bars.
            int lMultiplier = Convert.ToInt32(Convert.ToDecimal((decimal)((LineXPanel.Location.Y - Line100.Location.Y) * mAverageValue) / pMaxValue));
            // Converts the average to a pixel offset and measures it up from the bottom edge of
            // the Y axis line, whose top stays at the designer's 46. With a 300 px bar area, an
            // average of 10 and a top of 25, the offset is 120, and 46 + 332 - 120 gives y 258.
            lMultiplier = 46 + LineYPanel.Height - lMultiplier;
            Panel ClassPanel = new Panel();
            this.Controls.Add(ClassPanel);
            // The "YP" prefix lets RemoveColumns delete this line together with the bars on
            // ReLoad.
            ClassPanel.Name = "YPanel9999";
            ClassPanel.BackColor = Color.Gainsboro;
            ClassPanel.Size = new Size(LineXPanel.Width, 1);
            ClassPanel.Location = new Point(66, lMultiplier);
            this.Controls[ClassPanel.Name].BringToFront();
            averageLabel.Text = "[átlag] -->";
            averageLabel.ForeColor = Color.Gray;
            averageLabel.Location = new Point(0, lMultiplier - 10);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Percent20Label = new System.Windows.Forms.Label();
            this.Percent40Label = new System.Windows.Forms.Label();
            this.Percent60Label = new System.Windows.Forms.Label();
            this.Percent80Label = new System.Windows.Forms.Label();
            this.Percent100Label = new System.Windows.Forms.Label();
            this.Line100 = new System.Windows.Forms.Panel();
            this.Line90 = new System.Windows.Forms.Panel();
            this.Line80 = new System.Windows.Forms.Panel();
            this.Line70 = new System.Windows.Forms.Panel();
            this.Line60 = new System.Windows.Forms.Panel();
            this.Line50 = new System.Windows.Forms.Panel();
            this.Line40 = new System.Windows.Forms.Panel();
            this.Line30 = new System.Windows.Forms.Panel();
            this.Line20 = new System.Windows.Forms.Panel();
            this.Line10 = new System.Windows.Forms.Panel();
            this.LineYPanel = new System.Windows.Forms.Panel();
            this.LineXPanel = new System.Windows.Forms.Panel();
            this.AxisYLabel = new System.Windows.Forms.Label();
            this.StartValeuLabel = new System.Windows.Forms.Label();
            this.EndValueLabel = new System.Windows.Forms.Label();
            this.AxisXLabel = new System.Windows.Forms.Label();
            this.Xlabel = new System.Windows.Forms.Label();
            this.YLabel = new System.Windows.Forms.Label();
            this.averageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // Percent20Label
            //
            this.Percent20Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Percent20Label.Location = new System.Drawing.Point(0, 306);
            this.Percent20Label.Name = "Percent20Label";
            this.Percent20Label.Size = new System.Drawing.Size(57, 17);
            this.Percent20Label.TabIndex = 34;
            this.Percent20Label.Text = "2";
            this.Percent20Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Percent40Label
            //
            this.Percent40Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Percent40Label.Location = new System.Drawing.Point(0, 246);
            this.Percent40Label.Name = "Percent40Label";
            this.Percent40Label.Size = new System.Drawing.Size(57, 17);
            this.Percent40Label.TabIndex = 33;
            this.Percent40Label.Text = "4";
            this.Percent40Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Percent60Label
            //
            this.Percent60Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Percent60Label.Location = new System.Drawing.Point(0, 186);
            this.Percent60Label.Name = "Percent60Label";
            this.Percent60Label.Size = new System.Drawing.Size(57, 17);
            this.Percent60Label.TabIndex = 32;
            this.Percent60Label.Text = "6";
            this.Percent60Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Percent80Label
            //
            this.Percent80Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Percent80Label.Location = new System.Drawing.Point(0, 126);
            this.Percent80Label.Name = "Percent80Label";
            this.Percent80Label.Size = new System.Drawing.Size(57, 17);
            this.Percent80Label.TabIndex = 31;
            this.Percent80Label.Text = "8";
            this.Percent80Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Percent100Label
            //
            this.Percent100Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Percent100Label.Location = new System.Drawing.Point(0, 66);
            this.Percent100Label.Name = "Percent100Label";
            this.Percent100Label.Size = new System.Drawing.Size(57, 17);
            this.Percent100Label.TabIndex = 30;
            this.Percent100Label.Text = "10";
            this.Percent100Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Line100
            //
            this.Line100.BackColor = System.Drawing.Color.Gainsboro;
            this.Line100.Location = new System.Drawing.Point(66, 75);
            this.Line100.Name = "Line100";
            this.Line100.Size = new System.Drawing.Size(500, 1);
            this.Line100.TabIndex = 29;
            //
            // Line90
            //
            this.Line90.BackColor = System.Drawing.Color.Gainsboro;
            this.Line90.Location = new System.Drawing.Point(66, 105);
            this.Line90.Name = "Line90";
            this.Line90.Size = new System.Drawing.Size(500, 1);
            this.Line90.TabIndex = 28;
            //
            // Line80
            //
            this.Line80.BackColor = System.Drawing.Color.Gainsboro;
            this.Line80.Location = new System.Drawing.Point(66, 135);
            this.Line80.Name = "Line80";
            this.Line80.Size = new System.Drawing.Size(500, 1);
            this.Line80.TabIndex = 27;
            //
            // Line70
            //
            this.Line70.BackColor = System.Drawing.Color.Gainsboro;
            this.Line70.Location = new System.Drawing.Point(66, 165);
            this.Line70.Name = "Line70";
            this.Line70.Size = new System.Drawing.Size(500, 1);
            this.Line70.TabIndex = 26;
            //
            // Line60
            //
            this.Line60.BackColor = System.Drawing.Color.Gainsboro;
            this.Line60.Location = new System.Drawing.Point(66, 195);
            this.Line60.Name = "Line60";
            this.Line60.Size = new System.Drawing.Size(500, 1);
            this.Line60.TabIndex = 25;
            //
            // Line50
            //
            this.Line50.BackColor = System.Drawing.Color.Gainsboro;
            this.Line50.Location = new System.Drawing.Point(66, 225);
            this.Line50.Name = "Line50";
            this.Line50.Size = new System.Drawing.Size(500, 1);
            this.Line50.TabIndex = 24;
            //
            // Line40
            //
            this.Line40.BackColor = System.Drawing.Color.Gainsboro;
            this.Line40.Location = new System.Drawing.Point(66, 255);
            this.Line40.Name = "Line40";
            this.Line40.Size = new System.Drawing.Size(500, 1);
            this.Line40.TabIndex = 23;
            //
            // Line30
            //
            this.Line30.BackColor = System.Drawing.Color.Gainsboro;
            this.Line30.Location = new System.Drawing.Point(66, 285);
            this.Line30.Name = "Line30";
            this.Line30.Size = new System.Drawing.Size(500, 1);
            this.Line30.TabIndex = 22;
            //
            // Line20
            //
            this.Line20.BackColor = System.Drawing.Color.Gainsboro;
            this.Line20.Location = new System.Drawing.Point(66, 315);
            this.Line20.Name = "Line20";
            this.Line20.Size = new System.Drawing.Size(500, 1);
            this.Line20.TabIndex = 21;
            //
            // Line10
            //
            this.Line10.BackColor = System.Drawing.Color.Gainsboro;
            this.Line10.Location = new System.Drawing.Point(66, 345);
            this.Line10.Name = "Line10";
            this.Line10.Size = new System.Drawing.Size(500, 1);
            this.Line10.TabIndex = 20;
            //
            // LineYPanel
            //
            this.LineYPanel.BackColor = System.Drawing.Color.Black;
            this.LineYPanel.Location = new System.Drawing.Point(65, 46);
            this.LineYPanel.Name = "LineYPanel";
            this.LineYPanel.Size = new System.Drawing.Size(1, 330);
            this.LineYPanel.TabIndex = 19;
            //
            // LineXPanel
            //
            this.LineXPanel.BackColor = System.Drawing.Color.Black;
            this.LineXPanel.Location = new System.Drawing.Point(65, 375);
            this.LineXPanel.Name = "LineXPanel";
            this.LineXPanel.Size = new System.Drawing.Size(500, 1);
            this.LineXPanel.TabIndex = 18;
            //
            // AxisYLabel
            //
            this.AxisYLabel.AutoSize = true;
            this.AxisYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AxisYLabel.Location = new System.Drawing.Point(219, 28);
            this.AxisYLabel.Name = "AxisYLabel";
            this.AxisYLabel.Size = new System.Drawing.Size(11, 13);
            this.AxisYLabel.TabIndex = 36;
            this.AxisYLabel.Text = "-";
            this.AxisYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // StartValeuLabel
            //
            this.StartValeuLabel.AutoSize = true;
            this.StartValeuLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.StartValeuLabel.Location = new System.Drawing.Point(65, 379);
            this.StartValeuLabel.Name = "StartValeuLabel";
            this.StartValeuLabel.Size = new System.Drawing.Size(15, 13);
            this.StartValeuLabel.TabIndex = 37;
            this.StartValeuLabel.Text = "X";
            //
            // EndValueLabel
            //
            this.EndValueLabel.AutoSize = true;
            this.EndValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EndValueLabel.Location = new System.Drawing.Point(480, 383);
            this.EndValueLabel.Name = "EndValueLabel";
            this.EndValueLabel.Size = new System.Drawing.Size(15, 13);
            this.EndValueLabel.TabIndex = 38;
            this.EndValueLabel.Text = "X";
            //
            // AxisXLabel
            //
            this.AxisXLabel.AutoSize = true;
            this.AxisXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AxisXLabel.Location = new System.Drawing.Point(219, 10);
            this.AxisXLabel.Name = "AxisXLabel";
            this.AxisXLabel.Size = new System.Drawing.Size(11, 13);
            this.AxisXLabel.TabIndex = 35;
            this.AxisXLabel.Text = "-";
            this.AxisXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Xlabel
            //
            this.Xlabel.AutoSize = true;
            this.Xlabel.Location = new System.Drawing.Point(164, 10);
            this.Xlabel.Name = "Xlabel";
            this.Xlabel.Size = new System.Drawing.Size(57, 13);
            this.Xlabel.TabIndex = 39;
            this.Xlabel.Text = "X tengely: ";
            this.Xlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // YLabel
            //
            this.YLabel.AutoSize = true;
            this.YLabel.Location = new System.Drawing.Point(164, 28);
            this.YLabel.Name = "YLabel";
            this.YLabel.Size = new System.Drawing.Size(54, 13);
            this.YLabel.TabIndex = 40;
            this.YLabel.Text = "Y tengely:";
            this.YLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // averageLabel
            //
            this.averageLabel.BackColor = System.Drawing.Color.Transparent;
            this.averageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.averageLabel.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.averageLabel.Location = new System.Drawing.Point(459, 9);
            this.averageLabel.Name = "averageLabel";
            this.averageLabel.Size = new System.Drawing.Size(64, 20);
            this.averageLabel.TabIndex = 41;
            this.averageLabel.Text = "average";
            this.averageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Chart
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.averageLabel);
            this.Controls.Add(this.YLabel);
            this.Controls.Add(this.Xlabel);
            this.Controls.Add(this.EndValueLabel);
            this.Controls.Add(this.StartValeuLabel);
            this.Controls.Add(this.AxisYLabel);
            this.Controls.Add(this.AxisXLabel);
            this.Controls.Add(this.Percent20Label);
            this.Controls.Add(this.Percent40Label);
            this.Controls.Add(this.Percent60Label);
            this.Controls.Add(this.Percent80Label);
            this.Controls.Add(this.Percent100Label);
            this.Controls.Add(this.Line100);
            this.Controls.Add(this.Line90);
            this.Controls.Add(this.Line80);
            this.Controls.Add(this.Line70);
            this.Controls.Add(this.Line60);
            this.Controls.Add(this.Line50);
            this.Controls.Add(this.Line40);
            this.Controls.Add(this.Line30);
            this.Controls.Add(this.Line20);
            this.Controls.Add(this.Line10);
            this.Controls.Add(this.LineYPanel);
            this.Controls.Add(this.LineXPanel);
            this.Name = "Chart";
            this.Size = new System.Drawing.Size(600, 415);
            this.Load += new System.EventHandler(this.Chart_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
