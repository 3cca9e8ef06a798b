/*
 * Loads sales value and quantity rows for a chosen period and optional salesman, turns them into
 * per-row results with percentage shares, and draws them as a bar chart. The grid's refresh
 * command fills ValueQuantity, then FillProcessingResult rebuilds the ProcessingResult table that
 * the grid shows. ShowGraph then reads the grid cells and calls CreateGraph once per row, adding
 * panels and labels to panel1. The bar colors are kept in each grid row's color cell style, not in
 * the data. ClearGraph removes the generated controls by name prefix before every redraw, so
 * repeated refreshes do not stack bars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Cobra.Base;
using Cobra.Util;
using Cobra.Context;
using Cobra.Conto.Frame;

namespace Sales.SalesForms
{
    public partial class EvaluationDialog : BaseForm
    {
        EvaluationDataSet.ProcessingResultRow pRow = null;
        SettingsValue settingsValue = new SettingsValue();
        bool isColor = false;
        /// <summary>
        /// Baseline of the bars, which matches LineXPanel's Y of 375. A 100% bar is 300 px tall, so
        /// its top sits at 75, exactly on Line100.
        /// </summary>
        int graphAxis = 325 + 50;
        
        public EvaluationDialog()
        {
            InitializeComponent();
            SetConnection();
        }

        private void EvaluationDialog_Load(object sender, EventArgs e)
        {
            // Binding the combo selects its first user, so the selection is reset to keep any
            // salesman from being preselected.
            contoUserTableAdapter.Fill(evaluationDataSet.ContoUser);
            userCombo.SelectedIndex = -1;

            // Supplies GraphColor, which FillProcessingResult uses as every row's starting bar
            // color.
            settingsValue.Load();
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            DateTime? fromDate = null, toDate = null;
            // Stays 0 when the salesman filter is off or no user is picked; empty date edits
            // likewise pass null.
            int saleman = 0;
            if (!fromDateEdit.DataField.IsNull)
                fromDate = (DateTime)fromDateEdit.Value;
            if (!toDateEdit.DataField.IsNull)
                toDate = (DateTime)toDateEdit.Value;
            if (salesmanCheckBox.Checked && userCombo.SelectedValue != null)
            {
                saleman = (int)userCombo.SelectedValue;
            }

            // ClearBeforeFill is set, so each refresh replaces the previous rows instead of
            // appending.
            valueQuantityTableAdapter.Fill(evaluationDataSet.ValueQuantity, 4, fromDate, toDate, saleman, 5);

            if (evaluationDataSet.ValueQuantity.Rows.Count > 0)
            {
                FillProcessingResult();
            }
            else
            {
                // An empty result clears both the table and the drawn bars before warning, so
                // stale figures are not left on screen.
                evaluationDataSet.ProcessingResult.Clear();
                ClearGraph();
                CMessageBox.Warning(this, "Nincs értékes adat");
            }
        }
       //Feldolgozás
        private void FillProcessingResult()
        {
            // Cleared first because this runs again on every refresh and on every value/quantity
            // switch.
            evaluationDataSet.ProcessingResult.Clear();
            decimal total = 0;
            decimal totalValue = 0;
            int totalQuantity = 0;            
            foreach (EvaluationDataSet.ValueQuantityRow vqRow in evaluationDataSet.ValueQuantity)
            {               
                totalValue += vqRow.Value;
                totalQuantity += vqRow.Quantity;
                NumberLabel.Visible = true;
                
                if (valueRadioBtn.Checked)
                    total += vqRow.Value;
               else
                    total += vqRow.Quantity;

            }
           NumberLabel.Text = "Feldolgozott értékesítések értéke/száma: " + totalValue.ToString("# ##0") + "/" + totalQuantity.ToString();

           // A zero total skips row creation, which avoids dividing by zero; the grid and chart
           // then stay empty.
           if (total != 0)
           {
               foreach (EvaluationDataSet.ValueQuantityRow vqRow in evaluationDataSet.ValueQuantity)
               {
                   pRow = evaluationDataSet.ProcessingResult.NewProcessingResultRow();
                   pRow.Name = vqRow.Name;
                if (valueRadioBtn.Checked)
                {
                   pRow.Result = vqRow.Value;
                   // Example: values 300 and 100 give total 400, so total/100 is 4, and the shares
                   // are 75.00 and 25.00.
                   pRow.ResultPercent = Math.Round(vqRow.Value / (total / 100), 2);
               }
               else
               {
                   pRow.Result = vqRow.Quantity;
                   pRow.ResultPercent = Math.Round(vqRow.Quantity / (total / 100), 2);
               }                           
                   pRow.Total = total;   
                evaluationDataSet.ProcessingResult.AddProcessingResultRow(pRow);
               }
           }

             
           // Resets every color cell to the saved default, so manual color picks are lost whenever
           // the results are rebuilt.
           for (int i = 0; i < Browser.RowCount; i++)
           {
               Browser.Rows[i].Cells[colorColumn.Index].Style.BackColor = System.Drawing.Color.FromArgb(settingsValue.GraphColor);
               isColor = true;
           }

           // Keeps the selection highlight from covering the color cell.
           Browser.ClearSelection();

           ShowGraph();
            
        }

        private void ClearGraph()
        {
            int index = panel1.Controls.Count;
            // Walks backwards because Remove shifts the indexes of the later controls. The ordinal
            // prefix test is case-sensitive, so the designer's NumberLabel is kept while the
            // generated numberLabelN controls go.
            for (int i = index - 1; i > -1; --i)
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
        /// Places a bar whose bottom edge rests on graphAxis, a value label 15 px above its top,
        /// and a name label 10 px below the axis. The NameIndex suffix is what ClearGraph matches
        /// on.
        /// </summary>
        private void CreateGraph(int GraphX, int GraphWith, int GraphHeight, Color GraphColor, int NameIndex, string GrapfText, string NumberText)
        {            
            Panel graphPanel = new Panel();
            panel1.Controls.Add(graphPanel);

            graphPanel.Location = new System.Drawing.Point(GraphX, graphAxis - GraphHeight);
            graphPanel.Name = "graphPanel" + NameIndex.ToString();            
            graphPanel.Size = new System.Drawing.Size(GraphWith, GraphHeight);            
            graphPanel.BackColor = GraphColor;
            // Keeps the bar drawn over the grey grid lines.
            graphPanel.BringToFront();

            Label graphLabel = new Label();
            panel1.Controls.Add(graphLabel);

            graphLabel.Location = new System.Drawing.Point(GraphX, graphAxis + 10);
            graphLabel.Name = "graphLabel" + NameIndex.ToString();
            graphLabel.Size = new System.Drawing.Size(GraphWith, 300);                     
            graphLabel.TextAlign = ContentAlignment.TopCenter;
            graphLabel.Text = GrapfText;

            Label numberLabel = new Label();
            panel1.Controls.Add(numberLabel);

            numberLabel.Location = new System.Drawing.Point(GraphX, graphAxis - GraphHeight -15);
            numberLabel.Name = "numberLabel" + NameIndex.ToString();
            numberLabel.Size = new System.Drawing.Size(GraphWith, 21);                        
            numberLabel.TextAlign = ContentAlignment.TopCenter;
            numberLabel.Text = NumberText;            
           
        }

        private void colorSelectBtn_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // Returning inside the using block still disposes the dialog.
                if (Browser.CurrentRow == null)
                    return;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Browser.CurrentRow.Cells[colorColumn.Index].Style.BackColor = dialog.Color;
                }

                Browser.ClearSelection();
                // Redraws so that the new cell color becomes the bar color.
                ShowGraph();
            }
        }

        private void showDiagramPanel_Click(object sender, EventArgs e)
        {
            ShowGraph();
        }

        private void ShowGraph()
        {
            ClearGraph();

            if (Browser.RowCount == 0)
                return;

            // Example: the 450 px axis with 3 rows gives 150 px slots, so the bars are 140 px wide
            // and start at x 70, 220 and 370.
            int graphSpace = LineXPanel.Size.Width / Browser.RowCount;

            

            for (int i = 0; i < Browser.RowCount; i++)
            {
                // hu-HU "N" gives two decimals with a comma separator, for example 75,00.
                string number = ((decimal)Browser.Rows[i].Cells[resultPercentColumn.Index].Value).ToString("N", new CultureInfo("hu-HU"));
                // The height is 3 px per percent, so 75% gives 225 px. Convert.ToInt32 rounds a
                // fractional percentage to the nearest integer.
                CreateGraph(70 + i * graphSpace, (graphSpace - 10), 3 * Convert.ToInt32(Browser.Rows[i].Cells[resultPercentColumn.Index].Value),
                    Browser.Rows[i].Cells[colorColumn.Index].Style.BackColor, i, (string)Browser.Rows[i].Cells[nameColumn.Index].Value,                    
                    ((decimal)Browser.Rows[i].Cells[resultColumn.Index].Value).ToString("# ##0")+"/"+number);
            }
            
        }

        /// <summary>
        /// Only this radio has a handler. Because both radios share groupBox, choosing quantity
        /// unchecks this one, so the handler fires in both directions.
        /// </summary>
        private void valueRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            FillProcessingResult();
        }

        private void toClipboardBtn_Click(object sender, EventArgs e)
        {
            Rectangle bounds = this.Bounds;
            Bitmap screenshot = null;
            // CopyFromScreen takes real screen pixels, so the form must be visible, and anything
            // overlapping it is captured too.
            Bitmap clone = new Bitmap(bounds.Width, bounds.Height);
            try
            {
                using (Graphics graph = Graphics.FromImage(clone))
                {
                    graph.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty,
                        bounds.Size);
                }

                int x = leftGroupBox.Width + 25;
                int y = 95;
                int width = rightGroupBox.Width - 15;
                int heigth = rightGroupBox.Height - 10;
                // Crops to the chart area using fixed offsets from the form's outer bounds. A
                // rectangle that falls outside the bitmap throws, and the catch below reports it.
                screenshot = clone.Clone(new Rectangle(x, y, width, heigth), clone.PixelFormat);
                Clipboard.SetImage(screenshot);
                CMessageBox.Success(this, "A diagramm vágólapra másolása megtörtént");
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Hiba a kép feldolgozása közben", ex.Message);
            }
        }

        private void salesmanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches clear the pick so an earlier salesman never carries over. The combo is
            // enabled only while the box is checked, which matches the Checked test in the refresh
            // handler.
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
