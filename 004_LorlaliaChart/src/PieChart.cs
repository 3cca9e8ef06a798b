/*
 * A WinForms user control that draws a pie chart into a picture box and builds a legend of colour
 * swatches with texts and percentages below it. Callers assign its write-only properties, then
 * call RefillPie to paint the slices and RefillExplanation to rebuild the legend. The pie reads
 * mValue and mBrush, and the legend reads mBackColor, mColorText and the percent list that
 * CalcPercent fills from mValue, so these lists are matched by index.
 */
namespace Lorlalia.Chart
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PieChart : UserControl
    {
        #region magán attribútumok
        private IContainer components = null;
        private List<decimal> mValue;
        private List<Brush> mBrush;
        private string mHeaderText = string.Empty;
        private Color mPenColor;
        private Point mLocation;
        private int mPieWidth;
        private int mPieHeight;
        private List<Color> mBackColor;
        /// <summary>
        /// The legend panel is given this height minus 400 pixels.
        /// </summary>
        private int mTotalHeight;
        /// <summary>
        /// Used only by the legend's row-wrap test.
        /// </summary>
        private int mTotalWidht = 0;
        private List<string> mColorText;
        /// <summary>
        /// Holds one formatted percentage per value, cleared and refilled on each CalcPercent call.
        /// </summary>
        private List<string> percent = new List<string>();
        private string colorText = string.Empty;
        private PictureBox pictureBox;
        private Label headetTextLabel;
        private Panel PieChartPanel;
        private Panel containerPanel;
        private Label explanLabel;
        #endregion
        public string HeaderText
        {
            set
            {
                mHeaderText = value;
            }
        }
        public List<decimal> PieValue
        {
            set
            {
                mValue = value;
            }
        }
        public List<Brush> PieBrush
        {
            set
            {
                mBrush = value;
            }
        }
        public Color PenColor
        {
            set
            {
                mPenColor = value;
            }
        }
        public Point PieLocation
        {
            set
            {
                mLocation = value;
            }
        }
        public int PieWidth
        {
            set
            {
                mPieWidth = value;
            }
        }
        public int PieHeight
        {
            set
            {
                mPieHeight = value;
            }
        }
        public List<Color> PanelBackColor
        {
            set
            {
                mBackColor = value;
            }
        }
        public List<string> ColorText
        {
            set
            {
                mColorText = value;
            }
        }
        public int TotalHeight
        {
            set
            {
                mTotalHeight = value;
            }
        }
        public int TotalWidht
        {
            set
            {
                mTotalWidht = value;
            }
        }

        #region konstruktor
        public PieChart()
        {
            InitializeComponent();
        }
        #endregion

        #region metódusok
        /// <summary>
        /// Turns each value into a sweep angle proportional to its share of the total, clears the
        /// picture box, then fills the slices one after another starting at angle 0. For example,
        /// values 1, 1 and 2 give a sum of 4 and sweeps of 90, 90 and 180, so the third slice
        /// starts at 180.
        /// </summary>
        public void RefillPie()
        {
            this.headetTextLabel.Text = mHeaderText;
            Graphics graphics = pictureBox.CreateGraphics();
            Rectangle rect = new Rectangle(mLocation.X, mLocation.Y, mPieWidth, mPieHeight);
            try
            {
                float sum = 0;
                for (int i = 0; i < mValue.Count; i++)
                    sum += (float)mValue[i];
                List<float> sweepAngles =new List<float>();
                for (int i = 0; i < mValue.Count; i++)
                    sweepAngles.Add((float)mValue[i] / sum * 360);

                graphics.Clear(pictureBox.BackColor);
               
                for (int i = 0; i < mValue.Count; i++)
                    if (i == 0)
                        graphics.FillPie(mBrush[i], rect, 0, sweepAngles[0]);
                    else
                    {
                        // The variable sum is reused here as the start angle: the sweeps of all
                        // earlier slices are added up again for each slice.
                        sum = 0;
                        for (int j = 0; j < i; j++)
                            sum += sweepAngles[j];
                        graphics.FillPie(mBrush[i], rect, sum, sweepAngles[i]);
                    }
                    
                pictureBox.BringToFront();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the previous legend, recomputes percentages, and lays out one swatch and label
        /// per colour in a left-to-right flow, 195 pixels per entry and 20 pixels per row. For
        /// example, with a total width of 600, entries go at X 5, 200 and 395; then 395 plus 320 is
        /// not below 600, so the next entry starts a new row at X 5, Y 30.
        /// </summary>
        public void RefillExplanation()
        {
            this.containerPanel.Height = this.mTotalHeight - 400;
            RemoveControls();
            CalcPercent();
            int X = 5;
            int Y = 10;
            // mColorText and percent are indexed by the same i, so each needs at least as many
            // entries as mBackColor.
            for (int i = 0; i < mBackColor.Count; i++)
            {
                Panel panel = new Panel();
                panel.Location = new Point(X, Y);
                panel.Name = "panel_" + i.ToString();
                panel.Size = new Size(25, 15);
                panel.BackColor = mBackColor[i];
                panel.BorderStyle = BorderStyle.FixedSingle;
                this.containerPanel.Controls.Add(panel);
                panel.BringToFront();

                Label label = new Label();
                label.Location = new Point(X + 30, Y + 2);
                label.Name = "label_" + i.ToString();
                label.Size = new Size(125, 13);
                label.AutoSize = false;
                label.Width = 160;

                colorText = mColorText[i];
                // Longer texts are cut to 22 characters plus the ellipsis, which keeps them at 25
                // characters.
                if (colorText.Length > 25)
                    colorText = colorText.Substring(0, 22) + "...";
                label.Text = colorText + percent[i];
                this.containerPanel.Controls.Add(label);
                label.BringToFront();

                if (X + 320 < mTotalWidht)
                    X += 195;
                else
                {
                    X = 5;
                    Y += 20;
                }
            }
        }

        /// <summary>
        /// Sums in decimal and rounds each share to two places, so one value of 3 with total 9
        /// gives " [33.33%]" in the current culture's number format. A zero total gives the fixed
        /// zero text for every value.
        /// </summary>
        private void CalcPercent()
        {
            percent.Clear();
            decimal sum = 0;
            for (int i = 0; i < mValue.Count; i++)
                sum += mValue[i];
            for (int i = 0; i < mValue.Count; i++)
                if (sum == 0)
                    percent.Add(" [0,00%]");
                else
                    percent.Add(" [" + Decimal.Round((decimal)100 * mValue[i] / sum, 2).ToString("N2") + "%]");

        }

        /// <summary>
        /// Disposing a child removes it from the collection, so repeatedly disposing the first
        /// child empties the panel.
        /// </summary>
        private void RemoveControls()
        {
            this.containerPanel.Visible = false;
            while (this.containerPanel.Controls.Count > 0)
                this.containerPanel.Controls[0].Dispose();
            this.containerPanel.Visible = true;
        }
        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom-docked containerPanel is added last, so it is docked first along the bottom
        /// edge. explanLabel is docked above it, and PieChartPanel fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.headetTextLabel = new Label();
            this.PieChartPanel = new Panel();
            this.containerPanel = new Panel();
            this.explanLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.PieChartPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 20);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(296, 101);
            this.pictureBox.TabIndex = 12;
            this.pictureBox.TabStop = false;
            // 
            // headetTextLabel
            // 
            this.headetTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headetTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.headetTextLabel.Location = new System.Drawing.Point(0, 0);
            this.headetTextLabel.Name = "headetTextLabel";
            this.headetTextLabel.Size = new System.Drawing.Size(296, 20);
            this.headetTextLabel.TabIndex = 0;
            this.headetTextLabel.Text = "Összeg megoszlási diagram";
            // 
            // PieChartPanel
            // 
            this.PieChartPanel.Controls.Add(this.pictureBox);
            this.PieChartPanel.Controls.Add(this.headetTextLabel);
            this.PieChartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PieChartPanel.Location = new System.Drawing.Point(0, 0);
            this.PieChartPanel.Name = "PieChartPanel";
            this.PieChartPanel.Size = new System.Drawing.Size(296, 121);
            this.PieChartPanel.TabIndex = 13;
            // 
            // containerPanel
            // 
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.containerPanel.Location = new System.Drawing.Point(0, 141);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(296, 99);
            this.containerPanel.TabIndex = 14;
            // 
            // explanLabel
            // 
            this.explanLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.explanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.explanLabel.Location = new System.Drawing.Point(0, 121);
            this.explanLabel.Name = "explanLabel";
            this.explanLabel.Size = new System.Drawing.Size(296, 20);
            this.explanLabel.TabIndex = 15;
            this.explanLabel.Text = "Jelmagyarázat";
            // 
            // PieChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PieChartPanel);
            this.Controls.Add(this.explanLabel);
            this.Controls.Add(this.containerPanel);
            this.Name = "PieChart";
            this.Size = new System.Drawing.Size(296, 240);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.PieChartPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
