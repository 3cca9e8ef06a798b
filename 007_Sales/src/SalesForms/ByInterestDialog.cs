/*
 * Builds a statistics dialog that fetches sales rows under date and optional salesman filters,
 * turns them into five result rows with percentage shares, and draws them as a bar chart. A grid
 * refresh command fills the Sales table, then FillProcessingResult rebuilds ProcessingResult and
 * calls ShowGraph. ShowGraph reads the values back from the grid cells rather than the dataset, so
 * the grid's colour cell styles are the only place each bar's colour is kept. Bars are panels and
 * labels added to panel1 at run time, and ClearGraph removes them by their name prefixes before
 * each redraw.
 */
using Cobra.Base;
using Cobra.Custom;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sales.SalesForms
{
    public partial class ByInterestDialog : BaseForm
    {
        /// <summary>
        /// Scratch rows that FillProcessingResult reuses for each of the five results; their values
        /// mean nothing outside that method.
        /// </summary>
        private ByInterestDataSet.ProcessingResultRow pRow = null;
        private ByInterestDataSet.SalesRow sRow = null;
        /// <summary>
        /// Loaded in the Load handler; its GraphColor is an ARGB integer used as the default colour
        /// for every bar after each refresh.
        /// </summary>
        private SettingsValue settingsValue = new SettingsValue();

        private bool isColor = false;
        /// <summary>
        /// Y coordinate of the chart baseline, the same Y as LineXPanel in the designer; bars grow
        /// upward from it.
        /// </summary>
        private int graphAxis = 375;

        public ByInterestDialog()
        {
            InitializeComponent();
            SetConnection();        
        }

        /// <summary>
        /// A bound combo box selects its first item once the data arrives, so the index is reset to
        /// -1 to start with no salesman chosen.
        /// </summary>
        private void EvaluationDialog_Load(object sender, EventArgs e)
        {
            settingsValue.Load();
            contoUserTableAdapter.Fill(byInterestDataSet.ContoUser);
            userCombo.SelectedIndex = -1;
        }

        /// <summary>
        /// Gathers the filters: each date is null when its editor's field is null, and userId stays
        /// 0 unless the salesman box is ticked and a salesman is selected.
        /// </summary>
        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            DateTime? fromDate = null;
            if (!fromDateEdit.DataField.IsNull)
                fromDate = ((DateTime)(fromDateEdit.Value));

            DateTime? toDate = null;
            if (!toDateEdit.DataField.IsNull)
                toDate = ((DateTime)(toDateEdit.Value));

            int userId = 0;
            if (salesmanCheckBox.Checked && userCombo.SelectedValue != null)
                userId = (int)userCombo.SelectedValue;

            // The adapter has ClearBeforeFill set, so rows from the previous query are replaced,
            // not appended.
            salesTableAdapter.Fill(byInterestDataSet.Sales, 4, userId, fromDate, toDate);

            if (byInterestDataSet.Sales.Rows.Count > 0)
            {
                FillProcessingResult();
            }
            else
            {
                // With no data, the old result rows and bars are removed as well, so a stale chart
                // is not left on screen.
                byInterestDataSet.ProcessingResult.Clear();
                ClearGraph();
                CMessageBox.Warning(this, "Nincs értékes adat");
            }
        }

        /// <summary>
        /// Sums Value and Quantity over all Sales rows, then adds one result row for each
        /// InitiatedId from 0 to 4. A result row is added even when that id has no sales, so the
        /// grid always ends with five rows in that order. The percentage base is the value total or
        /// the quantity total, depending on the radio button. For example, values 200, 300 and 500
        /// give a total of 1000, and the 300 row gets 300 / (1000 / 100) = 30.00.
        /// </summary>
        private void FillProcessingResult()
        {
            byInterestDataSet.ProcessingResult.Clear();

            decimal total = 0;
            decimal totalValue = 0;
            int totalQuantity = 0;
            foreach (ByInterestDataSet.SalesRow salesRow in byInterestDataSet.Sales.Rows)
            {
                totalValue += salesRow.Value;
                totalQuantity += salesRow.Quantity;

                // Becomes visible only once at least one row has been summed.
                NumberLabel.Visible=true;
                if (valueRadioBtn.Checked)
                    total += salesRow.Value;
                else
                    total += salesRow.Quantity;
            }

            // The "# ##0" format puts a literal space before the last three digits, for example
            // 12500 becomes "12 500".
            NumberLabel.Text = "Feldolgozott értékesítések értéke/száma: " + totalValue.ToString("# ##0") + "/" + totalQuantity.ToString();

            //---1.
            sRow = null;
            // FindByInitiatedId looks up the table's key, so there is at most one Sales row per
            // id, and it returns null when that id had no sales.
            sRow = byInterestDataSet.Sales.FindByInitiatedId(0);
            if (sRow != null)
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[0].ToString();
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = sRow.Value;
                    // Dividing by total/100 gives the share directly in percent. The zero check
                    // avoids a decimal division by zero when every value is 0.
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Value / (total / 100), 2);
                }
                else
                {
                    pRow.Result = sRow.Quantity;
                    // Quantity is an int, but dividing it by the decimal total promotes the result
                    // to decimal, so the fractional part is kept before rounding to two places.
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Quantity / (total / 100), 2);
                }
                pRow.Total = total;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                // A missing id still gets a zero row, which keeps the bar count and the bar
                // positions fixed at five.
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[0].ToString();
                pRow.Result = 0;
                pRow.Total = total;
                pRow.ResultPercent = 0;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }

            //---2.
            sRow = null;
            sRow = byInterestDataSet.Sales.FindByInitiatedId(1);
            if (sRow != null)
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[1].ToString();
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = sRow.Value;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Value / (total / 100), 2);
                }
                else
                {
                    pRow.Result = sRow.Quantity;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Quantity / (total / 100), 2);
                }
                pRow.Total = total;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[1].ToString();
                pRow.Result = 0;
                pRow.Total = total;
                pRow.ResultPercent = 0;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
           
            //---3.
            sRow = null;
            sRow = byInterestDataSet.Sales.FindByInitiatedId(2);
            if (sRow != null)
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[2].ToString();
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = sRow.Value;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Value / (total / 100), 2);
                }
                else
                {
                    pRow.Result = sRow.Quantity;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Quantity / (total / 100), 2);
                }
                pRow.Total = total;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[2].ToString();
                pRow.Result = 0;
                pRow.Total = total;
                pRow.ResultPercent = 0;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }

            //---4.
            sRow = null;
            sRow = byInterestDataSet.Sales.FindByInitiatedId(3);
            if (sRow != null)
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[3].ToString();
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = sRow.Value;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Value / (total / 100), 2);
                }
                else
                {
                    pRow.Result = sRow.Quantity;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Quantity / (total / 100), 2);
                }
                pRow.Total = total;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[3].ToString();
                pRow.Result = 0;
                pRow.Total = total;
                pRow.ResultPercent = 0;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }

            //---5.
            sRow = null;
            sRow = byInterestDataSet.Sales.FindByInitiatedId(4);
            if (sRow != null)
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[4].ToString();
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = sRow.Value;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Value / (total / 100), 2);
                }
                else
                {
                    pRow.Result = sRow.Quantity;
                    pRow.ResultPercent = total == 0 ? 0 : Math.Round(sRow.Quantity / (total / 100), 2);
                }
                pRow.Total = total;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = byInterestDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = SalesEnums.Initiated.Names[4].ToString();
                pRow.Result = 0;
                pRow.Total = total;
                pRow.ResultPercent = 0;
                byInterestDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }


            // The binding source has already added the new rows to the grid. Each refresh repaints
            // every colour cell with the saved default, which overwrites any colour chosen earlier
            // with the colour button.
            for (int row = 0; row < Browser.RowCount; row++)
            {
                Browser.Rows[row].Cells[colorColumn.Index].Style.BackColor = Color.FromArgb(settingsValue.GraphColor);
                isColor = true;
            }
            Browser.ClearSelection();

            // Drawing has to come after the colour loop, because ShowGraph takes each bar's colour
            // from these cell styles.
            ShowGraph();
        }

        /// <summary>
        /// Walks backwards because removing a control shrinks the collection and would skip the
        /// next item in a forward loop. Only names longer than the prefix match, so the designer's
        /// "NumberLabel" (exactly 11 characters, with a capital N) and the fixed grid lines are
        /// kept.
        /// </summary>
        private void ClearGraph()
        {
            int count = panel1.Controls.Count;
            for (int i = count - 1; i > -1; i--)
            {
                if (panel1.Controls[i].Name.Length > 10 && panel1.Controls[i].Name.Substring(0, 10) == "graphPanel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
                else if (panel1.Controls[i].Name.Length > 10 && panel1.Controls[i].Name.Substring(0, 10) == "graphLabel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
                else if (panel1.Controls[i].Name.Length > 11 && panel1.Controls[i].Name.Substring(0, 11) == "numberLabel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Places the bar so its bottom edge sits on graphAxis: with a height of 90 it spans from Y
        /// 285 to 375. The name label goes 10 pixels below the axis and the number label 15 pixels
        /// above the bar top. Name prefixes plus NameIndex are what ClearGraph relies on to find
        /// and remove these controls.
        /// </summary>
        private void CreateGraph(int GraphX, int GraphWith, int GraphHeight, Color GraphColor, int NameIndex, string GrapfText, string NumberText)
        {
            Panel newPanel = new Panel();
            panel1.Controls.Add(newPanel);
            newPanel.Location = new Point(GraphX, graphAxis - GraphHeight);
            newPanel.Name = "graphPanel" + NameIndex.ToString();
            newPanel.Size = new Size(GraphWith, GraphHeight);
            newPanel.BackColor = GraphColor;
            // Brings the bar in front of the designer's grey grid line panels, so the lines do not
            // cross it.
            newPanel.BringToFront();

            Label newLabel = new Label();
            panel1.Controls.Add(newLabel);
            newLabel.Location = new Point(GraphX, graphAxis + 10);
            newLabel.Name = "graphLabel" + NameIndex.ToString();
            newLabel.Size = new Size(GraphWith, 300);
            newLabel.TextAlign = ContentAlignment.TopCenter;
            newLabel.Text = GrapfText;

            Label numberLabel = new Label();
            panel1.Controls.Add(numberLabel);
            numberLabel.Location = new Point(GraphX, graphAxis - GraphHeight - 15);
            numberLabel.Name = "numberLabel" + NameIndex.ToString();
            numberLabel.Size = new Size(GraphWith, 21);
            numberLabel.TextAlign = ContentAlignment.TopCenter;
            numberLabel.Text = NumberText;
        }

        private void colorSelectBtn_Click(object sender, EventArgs e)
        {
            using (ColorDialog newDialog = new ColorDialog())
            {

                // Leaves before the colour dialog opens when no grid row is current, so a colour
                // can never be applied without a row.
                if (Browser.CurrentRow == null)
                    return;

                if (newDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen colour lives only in this cell's style, which ShowGraph reads.
                    // Cancelling the dialog still clears the selection and redraws with the
                    // colours already set.
                    Browser.CurrentRow.Cells[colorColumn.Index].Style.BackColor = newDialog.Color;
                }
                Browser.ClearSelection();
                ShowGraph();
            }

        }

        private void showDiagramPanel_Click(object sender, EventArgs e)
        {
            ShowGraph();
        }

        /// <summary>
        /// Splits the 450-pixel axis width evenly: with five rows each slot is 90 pixels, and the
        /// bars are 80 wide at x = 70, 160, 250 and so on. Height is 3 times the percent rounded to
        /// an int, so 100% gives 300 pixels and its top reaches Y 75, which is where Line100 sits.
        /// </summary>
        private void ShowGraph()
        {
            ClearGraph();
            if (Browser.RowCount == 0)
                return;

            int graphWith = LineXPanel.Size.Width / Browser.RowCount;
            for (int row = 0; row < Browser.RowCount; row++)
            {
                // Formats the percent with two decimals in Hungarian culture, so 30 becomes
                // "30,00" and the label above the bar reads like "300/30,00".
                string number = ((decimal)(Browser.Rows[row].Cells[resultPercentColumn.Index].Value)).ToString("N", new System.Globalization.CultureInfo("hu-HU"));
                CreateGraph
                    (
                        70 + row * (graphWith),
                        graphWith - 10,
                        3 * Convert.ToInt32(Browser.Rows[row].Cells[resultPercentColumn.Index].Value),
                        Browser.Rows[row].Cells[colorColumn.Index].Style.BackColor,
                        row,
                        (string)Browser.Rows[row].Cells[nameColumn.Index].Value,
                        ((decimal)Browser.Rows[row].Cells[resultColumn.Index].Value).ToString("# ##0") + "/" + number
                    );
            }
        }

        /// <summary>
        /// CheckedChanged fires when the button is both checked and unchecked, so this one handler
        /// also covers a switch to quantity. It recomputes from the Sales rows already loaded,
        /// without querying again.
        /// </summary>
        private void valueRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            FillProcessingResult();
        }

        /// <summary>
        /// Copies the form's on-screen area, so anything covering the window appears in the image.
        /// The crop uses fixed offsets from the form's top-left corner to cut out the chart area.
        /// If that rectangle falls outside the bitmap, Clone throws, and the catch shows the error
        /// text instead.
        /// </summary>
        private void toClipboardBtn_Click(object sender, EventArgs e)
        {
            Rectangle bounds = this.Bounds;
            Bitmap newImage = null;
            Bitmap screenshot = new Bitmap(bounds.Width, bounds.Height);
            try
            {
                using (Graphics g = Graphics.FromImage(screenshot))
                {
                    g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
                }
                int x = leftGroupBox.Width + 25;
                int y = 95;
                int with = rightGroupBox.Width -15;
                int height = rightGroupBox.Height -10;
                newImage = screenshot.Clone(new Rectangle(x, y, with, height), screenshot.PixelFormat);
                Clipboard.SetImage(newImage);
                CMessageBox.Success(this, "A diagramm vágólapra másolása megtörtént");
                
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Hiba a kép feldolgozása közben", ex.Message);
            }
        }

        private void salesmanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches clear the selection, so ticking or unticking never carries over an
            // earlier salesman. The refresh handler also ignores the combo whenever the box is
            // unticked.
            if (salesmanCheckBox.Checked)
            {
                userCombo.SelectedIndex = -1;
                userCombo.Enabled = true;
            }
            else
            {
                userCombo.SelectedIndex = -1;
                userCombo.Enabled = false;
            }
        }
    }
}
