/*
 * Sums and charts how sales fall into six lead-to-completion day bands. On refresh, the five day
 * bounds, an optional date range and an optional salesman go to averagePeriodTableAdapter.Fill,
 * which loads the AveragePeriod table. FillProcessingResult then turns those rows into exactly six
 * ProcessingResult rows, one per ordinal 1 to 6, shown in the grid. ShowGraph rebuilds a bar chart
 * from runtime Panel and Label controls on panel1. Each bar's color is kept only as the back color
 * of its grid row's color cell, so the grid is the chart's color store. The color button and the
 * value/quantity radio redraw from that grid state, and the clipboard button copies the chart area
 * from the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Util;
using Cobra.Base;
using Cobra.Db;
using Cobra.Profile;
using Lorlalia.ReportLoader;
using Cobra.Config;
using Cobra.Context;
using Cobra.Custom;
using Cobra.Conto;
using Cobra.Conto.Report;
using Cobra.Conto.Data;
using Lorlalia.Util;

namespace Sales.SalesForms
{
    public partial class AveragePeriodDialog : BaseForm
    {
        /// <summary>
        /// Loaded in the Load handler; its GraphColor is the default bar color applied to every
        /// result row.
        /// </summary>
        private SettingsValue settingsValue = new SettingsValue();
        private bool isColor = false;
        /// <summary>
        /// Y coordinate of the bar baseline inside panel1. It equals LineXPanel's Y (375) in the
        /// designer, so bars stand on the drawn X axis.
        /// </summary>
        private int graphAxis = 375;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public AveragePeriodDialog()
        {
            InitializeComponent();

            this.SetConnection();
        }
        /*---------------------------------------*/
        private void EvaluationDialog_Load(object sender, EventArgs e)
        {
            // Must run before any refresh, because FillProcessingResult reads GraphColor from
            // these settings.
            settingsValue.Load();
            // Fills the salesman list that userCombo is bound to through contoUserBindingSource.
            contoUserTableAdapter.Fill(averagePeriodDataSet.ContoUser);
          
            // Binding selects the first user by default; clearing it means no salesman is chosen
            // until the user picks one.
            userCombo.SelectedIndex = -1;
            // Default band bounds in days. They must be set, because a refresh refuses to run
            // while any of the five is empty.
            dayEdit7.Value = 7;
            dayEdit15.Value = 15;
            dayEdit30.Value = 30;
            dayEdit60.Value = 60;
            dayEdit120.Value = 120;
        }
        /*---------------------------------------*/
        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            // All five bounds are needed: they are query parameters, and FillProcessingResult
            // builds placeholder band names from them.
            if (dayEdit7.DataField.IsNull || dayEdit15.DataField.IsNull || dayEdit30.DataField.IsNull || dayEdit60.DataField.IsNull || dayEdit120.DataField.IsNull)
                CMessageBox.Warning(this, "Érdeklődés --> Teljesítés időszak paramétereket meg kell adni");
            else
            {
                // The date range is optional; an empty edit is passed to the query as null.
                DateTime? fromDate=null, toDate=null;
                if(!fromDateEdit.DataField.IsNull)
                   fromDate = (DateTime)fromDateEdit.Value;
                if (!toDateEdit.DataField.IsNull)
                   toDate=(DateTime)toDateEdit.Value;
                // 0 is passed when the salesman filter is off or no user is selected.
                int userId = 0;
                if(salesmanCheckBox.Checked && userCombo.SelectedValue!=null)
                   userId=(int)userCombo.SelectedValue;     
                // The literal 4 is passed as the second argument as it stands. ClearBeforeFill is
                // set in the designer, so earlier AveragePeriod rows are replaced, not appended.
                averagePeriodTableAdapter.Fill(averagePeriodDataSet.AveragePeriod, (int)dayEdit7.Value, 4, fromDate, toDate, userId, (int)dayEdit15.Value, (int)dayEdit30.Value, (int)dayEdit60.Value, (int)dayEdit120.Value);
                if (averagePeriodDataSet.AveragePeriod.Rows.Count > 0)
                {
                    FillProcessingResult();
                }
                else
                {
                    // With no data, the old grid rows and bars are removed so no stale chart is
                    // left on screen.
                    averagePeriodDataSet.ProcessingResult.Clear();
                    ClearGraph();
                    CMessageBox.Warning(this, "Nincs értékes adat");
                } 
            }
        }
        /*---------------------------------------*/
        private void FillProcessingResult()
        {
            // Rebuilt from scratch on each call, so any colors picked earlier with the color
            // button are lost and reset to GraphColor below.
            averagePeriodDataSet.ProcessingResult.Clear();
           
            // _Value and _SalesNr always sum both measures for the summary label. _Total sums only
            // the measure chosen by the radio buttons, and every percentage below is taken against
            // it.
            decimal _Total = 0;
            decimal _Value = 0;
            int _SalesNr = 0;
            foreach (AveragePeriodDataSet.AveragePeriodRow item in averagePeriodDataSet.AveragePeriod)
            {
                _Value += item.Value;
                _SalesNr += item.SalesNr;
                // Shown only when at least one AveragePeriod row exists, since it is set inside
                // the loop.
                NumberLabel.Visible = true;

                if (valueRadioBtn.Checked)
                    _Total += item.Value;
                else
                    _Total+=item.SalesNr;
            }
            NumberLabel.Text="Feldolgozott értékesítések értéke/száma: "+_Value.ToString("# ##0")+"/"+_SalesNr.ToString();
           
            #region 1.
            arow = null;
            // Each of the six regions looks up one ordinal and adds exactly one row, found or not,
            // so the grid always holds six rows in ordinal order.
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(1);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    // Share of the total, rounded to two decimals. Example: Value 250 with _Total
                    // 1000 gives 250 / (1000 / 100) = 25.00.
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                // A band with no data still gets a zero row, so the chart keeps six slots. With
                // the defaults, this one is named "7 napon belül".
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = dayEdit7.Value.ToString() + " napon belül";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion
            #region 2.
            arow = null;
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(2);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                // Upper bound is the next edit minus one. With the defaults, 7 and 15 give "7-14
                // nap között".
                pRow.Name = dayEdit7.Value.ToString() + "-" + ((int)dayEdit15.Value - 1).ToString() + " nap között";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion
            #region 3.
            arow = null;
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(3);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = dayEdit15.Value.ToString() + "-" + ((int)dayEdit30.Value - 1).ToString() + " nap között";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion
            #region 4.
            arow = null;
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(4);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = dayEdit30.Value.ToString() + "-" + ((int)dayEdit60.Value - 1).ToString() + " nap között";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion
            #region 5.
            arow = null;
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(5);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = dayEdit60.Value.ToString() + "-" + ((int)dayEdit120.Value - 1).ToString() + " nap között";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion
            #region 6.
            arow = null;
            arow = averagePeriodDataSet.AveragePeriod.FindByOrdinalNumber(6);
            if (arow != null)
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                pRow.Name = arow.Name;
                if (valueRadioBtn.Checked)
                {
                    pRow.Result = arow.Value;
                    pRow.ResultPercent = _Total == 0 ? 0 : Math.Round(arow.Value / (_Total / 100), 2);
                }
                else
                {
                    pRow.Result = arow.SalesNr;
                    pRow.ResultPercent = Math.Round(arow.SalesNr / (_Total / 100), 2);
                }
                pRow.Total = _Total;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            else
            {
                pRow = averagePeriodDataSet.ProcessingResult.NewProcessingResultRow();
                // The last band is open-ended. With the defaults it reads "120 napon túl".
                pRow.Name = dayEdit120.Value.ToString() + " napon túl";
                pRow.Result = 0;
                pRow.Total=_Total;
                pRow.ResultPercent = 0;
                averagePeriodDataSet.ProcessingResult.AddProcessingResultRow(pRow);
            }
            #endregion

            #region Szín beállítás
            // Colors are set per grid cell, not stored in the data set, so this must run after the
            // grid has picked up the new ProcessingResult rows.
            for (int i = 0; i < Browser.RowCount; i++)
            {
                Browser.Rows[i].Cells[colorColumn.Index].Style.BackColor = Color.FromArgb(settingsValue.GraphColor);
                isColor = true;
            }
            #endregion            

            // Clearing the selection keeps the highlight from hiding a row's color cell.
            Browser.ClearSelection();
            ShowGraph();
        }
        /*---------------------------------------*/
        private void ClearGraph()
        {
            int CountIndex = panel1.Controls.Count;
            // Walks backward because removing a control shifts the indices of the ones after it.
            for (int i = CountIndex - 1; i > -1; i--)
            {
                // Only runtime controls named prefix plus index are removed. The designer's axes,
                // grid lines, percent labels and NumberLabel stay, because none of them passes
                // these name checks.
                if (panel1.Controls[i].Name.Length > 10 && panel1.Controls[i].Name.Substring(0, 10) == "graphPanel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
                else if(panel1.Controls[i].Name.Length > 10 && panel1.Controls[i].Name.Substring(0, 10) == "graphLabel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
                else if (panel1.Controls[i].Name.Length > 11 && panel1.Controls[i].Name.Substring(0, 11) == "numberLabel")
                {
                    panel1.Controls.Remove(panel1.Controls[i]);
                }
            }
        }
        /*---------------------------------------*/
        private void CreateGraph(int GraphX, int GraphWith, int GraphHeight, Color GraphColor, int NameIndex, string GrapfText, string NumberText)
        {
            #region Panel Graph
            Panel graphPanel = new Panel();
            panel1.Controls.Add(graphPanel);
            // The bar hangs upward from the baseline. Example: height 90 puts its top at 375 - 90
            // = 285, which is the designer's 30 % grid line.
            graphPanel.Location = new System.Drawing.Point(GraphX, graphAxis - GraphHeight);
            graphPanel.Name = "graphPanel" + NameIndex.ToString();
            graphPanel.Size = new System.Drawing.Size(GraphWith, GraphHeight);
            graphPanel.BackColor = GraphColor;
            // Keeps the bar drawn over the grid line panels it crosses.
            graphPanel.BringToFront();
            #endregion
            #region Label Graph
            Label graphLabel = new Label();
            panel1.Controls.Add(graphLabel);
            // The band name sits 10 px below the X axis. Its 300 px height leaves room for wrapped
            // text.
            graphLabel.Location = new System.Drawing.Point(GraphX, graphAxis + 10);
            graphLabel.Name = "graphLabel" + NameIndex.ToString();
            graphLabel.Size = new System.Drawing.Size(GraphWith, 300);
            graphLabel.TextAlign = ContentAlignment.TopCenter;
            graphLabel.Text = GrapfText;
            #endregion
            #region Label Number 
            Label numberLabel = new Label();
            panel1.Controls.Add(numberLabel);
            // Value/percent text sits just above the bar's top edge.
            numberLabel.Location = new System.Drawing.Point(GraphX, graphAxis - GraphHeight - 15);
            numberLabel.Name = "numberLabel" + NameIndex.ToString();
            numberLabel.Size = new System.Drawing.Size(GraphWith, 21);
            numberLabel.TextAlign = ContentAlignment.TopCenter;
            numberLabel.Text = NumberText;
            #endregion

        }
        /*---------------------------------------*/
        private void colorSelectBtn_Click(object sender, EventArgs e)
        {
            using (ColorDialog Dlg = new ColorDialog())
            {
                // With no current row there is nothing to recolor, so the dialog is never shown.
                if (Browser.CurrentRow == null)
                    return;

                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    // The cell's back color is the only place the chosen color is kept; ShowGraph
                    // reads it back for the bar.
                    Browser.CurrentRow.Cells[colorColumn.Index].Style.BackColor = Dlg.Color;
                }

                Browser.ClearSelection();
                ShowGraph();
            }
        }
        /*---------------------------------------*/
        private void ShowGraph()
        {
            ClearGraph();

            // Splits the 550 px X axis evenly among the rows. With six rows, each slot is 91 px
            // wide; a bar is 81 px and starts at 70 + j*91.
            int GraphWidth = LineXPanel.Size.Width / Browser.RowCount;
            for (int j = 0; j < Browser.RowCount; j++)
            {

        // Percentage text uses the Hungarian culture's number format with two decimals.
        String percentText =  ((decimal)Browser.Rows[j].Cells[resultPercentColumn.Index].Value).ToString("N", new System.Globalization.CultureInfo("hu-HU"));

        CreateGraph(70 + (j * GraphWidth), GraphWidth - 10, 3 * Convert.ToInt32(Browser.Rows[j].Cells[resultPercentColumn.Index].Value), Browser.Rows[j].Cells[colorColumn.Index].Style.BackColor, j, (string)Browser.Rows[j].Cells[nameColumn.Index].Value, ((decimal)Browser.Rows[j].Cells[resultColumn.Index].Value).ToString("# ##0")+"/"+percentText);
    }
}
        /*---------------------------------------*/
        private void toClipboardBtn_Click(object sender, EventArgs e)
        {
            Rectangle rect = this.Bounds;
            Bitmap copyImage = null;          
            // Captures the window's current on-screen pixels, so anything overlapping the chart at
            // that moment is captured too.
            Bitmap targetImage = new Bitmap(rect.Width, rect.Height);
            try
            {
               using (Graphics gr = Graphics.FromImage(targetImage))
               {
                   gr.CopyFromScreen(new Point(rect.Left, rect.Top), Point.Empty, rect.Size);
               }

               // The crop rectangle uses fixed offsets from the window bounds to cut out the chart
               // area.
               int AreaX = leftGroupBox.Width + 25;
               int AreaY = 95;
               int AreaWith = rightGroupBox.Width - 15;
               int AreaHeight = rightGroupBox.Height -10;

               // Clone throws if the rectangle falls outside the captured bitmap. That case, and
               // clipboard failures, go to the catch below.
               copyImage = targetImage.Clone(new Rectangle(AreaX, AreaY, AreaWith, AreaHeight), targetImage.PixelFormat);
               Clipboard.SetImage(copyImage);
               CMessageBox.Success(this, "A diagramm vágólapra másolása megtörtént");              
            }
            catch(Exception exception)
            {
                // The exception message is shown as the detail text of the warning.
                CMessageBox.Warning(this, "Hiba a kép feldolgozása közben",exception.Message); 
            }
        }
        /*---------------------------------------*/
        private void valueRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes the grid and chart from the AveragePeriod rows already loaded, without
            // running the query again.
            FillProcessingResult();
        }
        /*---------------------------------------*/
        private void salesmanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
           if(salesmanCheckBox.Checked)
           {
              // Both branches clear the selection, so a refresh runs with userId 0 until a user is
              // picked again.
              userCombo.SelectedIndex=-1;
              userCombo.Enabled=true;
           }
           else
           {
               userCombo.SelectedIndex=-1;
               userCombo.Enabled=false;
           }
        }
        /*---------------------------------------*/
    }
}
