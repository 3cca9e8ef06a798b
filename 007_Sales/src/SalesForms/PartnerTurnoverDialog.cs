/*
 * Shows turnover per partner or per salesman for an optional date range, as a grid and as a pie
 * chart. Refill runs on the grid's refresh command and on the form manager's refresh. It reloads
 * the Partner table through the table adapter, works out each row's share of the total, sets the
 * name column's header and then calls ShowPieDiagram. ShowPieDiagram takes the first rows, up to
 * the limit set in numericUpDown, pairs each with a palette colour, and hands values, brushes and
 * names to the chart, which lays out its legend before the pie is drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cobra.Base;
using Cobra.Custom;
using System.Windows.Forms;
using System.Drawing;
using Lorlalia.Chart;

namespace Sales.SalesForms
{
#region Class PartnerTurnoverDialog

    public class PartnerTurnoverDialog : BrowserBase
    {
        private CBrowserGrid Browser;
        private Panel panel1;
        private BrowserToolStrip browserToolStrip1;
        private DateEdit toDateEdit;
        private DateEdit fromDateEdit;
        private Label label1;
        private Label rentDateLabel;
        private BindingSource partnerBindingSource;
        private PartnerTurnoverDataSet partnerTurnoverDataSet;
        private Sales.SalesForms.PartnerTurnoverDataSetTableAdapters.PartnerTableAdapter partnerTableAdapter;
        private GroupBox groupBox;
        private RadioButton partnerRadioBtn;
        private RadioButton salesmanRadioBtn;
        private DataGridViewTextBoxColumn partnerNameColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DecimalColumn valueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn partnerPercentDataGridViewTextBoxColumn;
        private SplitContainer splitContainer;
        private GroupBox leftGroupBox;
        private Panel szuroPanel;
        private GroupBox rightGroupBox;
        private PieChart pieChart;
        private NumericUpDown numericUpDown;
        private Label maxColorLabel;

        /// <summary>
        /// Thirty hex RGB codes; slice i and its legend entry use entry i. numericUpDown allows at
        /// most 30, so the slice index never runs past this array.
        /// </summary>
        private string[] ColourValues = 
        {
        "9BC4E5", "BCFEC6", "AE7AA1", "FEFB0A", "FB5514", "E115C0",
        "BA6801", "C2A393", "FEB8C8", "9E8317", "DE98FD", "847D81",
        "58018B", "B70639", "703B01", "F7F1DF", "118B8A", "4AFEFA",
        "FCB164", "796EE6", "B7DAD2", "53495F", "F95475", "61FC03",
        "5D9608", "C62100", "98A088", "4F584E", "248AD0", "5C5300"
                                     };

        private IContainer components = null;

        public PartnerTurnoverDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, once the controls and the table adapter exist.
            SetConnection();
        }

        private void SalesFileBrowser_Load(object sender, EventArgs e)
        {
        }

        private void Refill()
        {
            // An empty date edit passes null to Fill in place of that date.
            DateTime? fromDate = null;
            if(!fromDateEdit.DataField.IsNull) fromDate = (DateTime)fromDateEdit.Value;
            DateTime? toDate = null;
            if(!toDateEdit.DataField.IsNull) toDate = (DateTime)toDateEdit.Value;

            // ClearBeforeFill is set to true, so the table is replaced on each call, not appended
            // to.
            partnerTableAdapter.Fill(partnerTurnoverDataSet.Partner, 4, partnerRadioBtn.Checked, fromDate, toDate);

            decimal totalValue = 0;
            foreach(PartnerTurnoverDataSet.PartnerRow row in partnerTurnoverDataSet.Partner.Rows)
            {
                totalValue += row.Value;
            }

            // Skips the percent step when the total is zero or less, which also avoids dividing by
            // zero. Example: values 300 and 100 give a total of 400, so the shares are 75.00 and
            // 25.00.
            if(totalValue > 0)
            {
                foreach(PartnerTurnoverDataSet.PartnerRow row in partnerTurnoverDataSet.Partner.Rows)
                {
                    row.PartnerPercent = Math.Round((row.Value * 100) / totalValue, 2);
                }
            }

            if(partnerRadioBtn.Checked) nameColumn.HeaderText = "Partner";
            else nameColumn.HeaderText = "Értékesítő";
            
            ShowPieDiagram();
        }

        private void ShowPieDiagram()
        {
            int value = 0;
            PartnerTurnoverDataSet.PartnerRow row = null;

            value = partnerTurnoverDataSet.Partner.Rows.Count;

            // Slice count is the smaller of the row count and the numericUpDown setting. With 40
            // rows and a setting of 15 it is 15; with 8 rows it is 8.
            if(value > numericUpDown.Maximum)
            {
                value = (int)numericUpDown.Value;
            } 
            else if(value > (int)numericUpDown.Value) 
            {
                value =  (int)numericUpDown.Value;
            }

            List<decimal> list = new List<decimal>(value);
            List<Brush> brushList = new List<Brush>(value);
            List<Color> colorList = new List<Color>(value);
            List<String> colorText = new List<string>(value);

            for(int i =0; i < value; i++)
            {
                colorList.Add(ColorTranslator.FromHtml("#" + ColourValues[i]));
            }

            // Rows are taken in table order, so only the first rows get slices. Percentages in the
            // grid still cover every row.
            for(int i = 0; i < value; i++)
            {
                row = (PartnerTurnoverDataSet.PartnerRow)partnerTurnoverDataSet.Partner.Rows[i];
                list.Add(row.Value);
                brushList.Add(new SolidBrush(colorList[i]));
            }

            pieChart.PieValue = list;
            pieChart.PieBrush = brushList;
            pieChart.PenColor = Color.Black;
            // Width and height both come from the group box width, so the pie is drawn as a
            // circle.
            pieChart.PieWidth = rightGroupBox.Width - 125;
            pieChart.PieHeight = rightGroupBox.Width - 125;
            pieChart.PieLocation = new Point(50, 10);
            if(partnerRadioBtn.Checked) pieChart.HeaderText = "Partner megoszlási diagram";
            
            else pieChart.HeaderText = "Értékesítő megoszlási diagram";
            
            for(int i = 0; i < value; i++)
            {
                row = (PartnerTurnoverDataSet.PartnerRow)partnerTurnoverDataSet.Partner.Rows[i];
                colorText.Add(row.Name);
            }

            // The legend gets the same colorList, so legend swatch i matches slice i.
            pieChart.TotalWidht = rightGroupBox.Width;
            pieChart.TotalHeight = rightGroupBox.Height;
            pieChart.ColorText = colorText;
            pieChart.PanelBackColor = colorList;
            pieChart.RefillExplanation();
            // The pie is drawn straight onto the chart's surface: the repaint that the legend's
            // re-layout leaves pending (Mono repaints the whole picture box) is let happen first.
            Application.DoEvents();
            pieChart.RefillPie();
        }

        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            Refill();
        }

        private void Browser_RecSelectCommand(object sender, EventArgs e)
        {
            // Selecting a record acts as OK only when the OK button is visible.
            if(OkBtn.Visible) OkBtn_Click(sender, e); 
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind through DataPropertyName to Name, Value, TotalValue (hidden) and
        /// PartnerPercent. The slice limit runs from 1 to 30 and starts at 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle valueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle percentCellStyle = new DataGridViewCellStyle();
            this.browserToolStrip1 = new BrowserToolStrip();
            this.Browser = new CBrowserGrid();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new DecimalColumn();
            this.totalValueDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.partnerPercentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.partnerBindingSource = new BindingSource(this.components);
            this.partnerTurnoverDataSet = new PartnerTurnoverDataSet();
            this.panel1 = new Panel();
            this.toDateEdit = new DateEdit();
            this.fromDateEdit = new DateEdit();
            this.label1 = new Label();
            this.rentDateLabel = new Label();
            this.groupBox = new GroupBox();
            this.partnerRadioBtn = new RadioButton();
            this.salesmanRadioBtn = new RadioButton();
            this.partnerTableAdapter = new Sales.SalesForms.PartnerTurnoverDataSetTableAdapters.PartnerTableAdapter();
            this.leftGroupBox = new GroupBox();
            this.szuroPanel = new Panel();
            this.numericUpDown = new NumericUpDown();
            this.maxColorLabel = new Label();
            this.splitContainer = new SplitContainer();
            this.rightGroupBox = new GroupBox();
            this.pieChart = new PieChart();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((ISupportInitialize)(this.browserToolStrip1)).BeginInit();
            ((ISupportInitialize)(this.Browser)).BeginInit();
            ((ISupportInitialize)(this.partnerBindingSource)).BeginInit();
            ((ISupportInitialize)(this.partnerTurnoverDataSet)).BeginInit();
            this.groupBox.SuspendLayout();
            this.leftGroupBox.SuspendLayout();
            this.szuroPanel.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.rightGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new Point(0, 534);
            this.FunctionPanel.Size = new Size(753, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.splitContainer);
            this.DataPanel.Location = new Point(0, 1);
            this.DataPanel.Size = new Size(753, 532);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new Point(566, 1);
            // 
            // formManager
            // 
            this.formManager.FormRefresh += new EventHandler(this.Browser_RecRefreshCommand);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new Point(0, 533);
            this.FilterPanel.Size = new Size(753, 1);
            // 
            // SelectPanel
            // 
            this.SelectPanel.Size = new Size(753, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new Size(753, 573);
            // 
            // browserToolStrip1
            // 
            this.browserToolStrip1.BackColor = Color.FromArgb(249, 247, 242);
            this.browserToolStrip1.BrowserGrid = this.Browser;
            this.browserToolStrip1.Dock = DockStyle.Bottom;
            this.browserToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.browserToolStrip1.Location = new Point(3, 432);
            this.browserToolStrip1.Name = "browserToolStrip1";
            this.browserToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.browserToolStrip1.Size = new Size(329, 25);
            this.browserToolStrip1.TabIndex = 7;
            this.browserToolStrip1.Text = "browserToolStrip1";
            // 
            // Browser
            // 
            alternatingCellStyle.BackColor = Color.FromArgb(237, 232, 216);
            this.Browser.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.Browser.AutoGenerateColumns = false;
            this.Browser.BackgroundColor = Color.White;
            this.Browser.BorderStyle = BorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Tahoma", 8.25F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.Browser.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.Browser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Browser.Columns.AddRange(new DataGridViewColumn[] {
            this.nameColumn,
            this.valueDataGridViewTextBoxColumn,
            this.totalValueDataGridViewTextBoxColumn,
            this.partnerPercentDataGridViewTextBoxColumn});
            this.Browser.DataSource = this.partnerBindingSource;
            this.Browser.Dock = DockStyle.Fill;
            this.Browser.Location = new Point(3, 17);
            this.Browser.MultiSelect = false;
            this.Browser.Name = "Browser";
            this.Browser.ShowDelete = false;
            this.Browser.ShowInsert = false;
            this.Browser.ShowOpen = false;
            this.Browser.Size = new Size(329, 414);
            this.Browser.TabIndex = 9;
            this.Browser.RecRefreshCommand += new EventHandler(this.Browser_RecRefreshCommand);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Partner";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            valueCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.valueDataGridViewTextBoxColumn.DefaultCellStyle = valueCellStyle;
            this.valueDataGridViewTextBoxColumn.HeaderText = "Forgalom";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.ReadOnly = true;
            this.valueDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.valueDataGridViewTextBoxColumn.Width = 90;
            // 
            // totalValueDataGridViewTextBoxColumn
            // 
            this.totalValueDataGridViewTextBoxColumn.DataPropertyName = "TotalValue";
            this.totalValueDataGridViewTextBoxColumn.HeaderText = "TotalValue";
            this.totalValueDataGridViewTextBoxColumn.Name = "totalValueDataGridViewTextBoxColumn";
            this.totalValueDataGridViewTextBoxColumn.Visible = false;
            // 
            // partnerPercentDataGridViewTextBoxColumn
            // 
            this.partnerPercentDataGridViewTextBoxColumn.DataPropertyName = "PartnerPercent";
            percentCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.partnerPercentDataGridViewTextBoxColumn.DefaultCellStyle = percentCellStyle;
            this.partnerPercentDataGridViewTextBoxColumn.HeaderText = "[%]";
            this.partnerPercentDataGridViewTextBoxColumn.Name = "partnerPercentDataGridViewTextBoxColumn";
            this.partnerPercentDataGridViewTextBoxColumn.Width = 50;
            // 
            // partnerBindingSource
            // 
            this.partnerBindingSource.DataMember = "Partner";
            this.partnerBindingSource.DataSource = this.partnerTurnoverDataSet;
            // 
            // partnerTurnoverDataSet
            // 
            this.partnerTurnoverDataSet.DataSetName = "PartnerTurnoverDataSet";
            this.partnerTurnoverDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(168, 172, 150);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(3, 431);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(329, 1);
            this.panel1.TabIndex = 8;
            // 
            // toDateEdit
            // 
            this.toDateEdit.AutoCompleteMode = AutoCompleteMode.Append;
            this.toDateEdit.Location = new Point(146, 7);
            this.toDateEdit.Name = "toDateEdit";
            this.toDateEdit.Size = new Size(70, 21);
            this.toDateEdit.TabIndex = 105;
            // 
            // fromDateEdit
            // 
            this.fromDateEdit.AutoCompleteMode = AutoCompleteMode.Append;
            this.fromDateEdit.Location = new Point(58, 7);
            this.fromDateEdit.Name = "fromDateEdit";
            this.fromDateEdit.Size = new Size(70, 21);
            this.fromDateEdit.TabIndex = 104;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(132, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 13);
            this.label1.TabIndex = 107;
            this.label1.Text = "-";
            // 
            // rentDateLabel
            // 
            this.rentDateLabel.AutoSize = true;
            this.rentDateLabel.Location = new Point(4, 11);
            this.rentDateLabel.Name = "rentDateLabel";
            this.rentDateLabel.Size = new Size(48, 13);
            this.rentDateLabel.TabIndex = 106;
            this.rentDateLabel.Text = "Időszak:";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.partnerRadioBtn);
            this.groupBox.Controls.Add(this.salesmanRadioBtn);
            this.groupBox.Location = new Point(222, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new Size(99, 60);
            this.groupBox.TabIndex = 120;
            this.groupBox.TabStop = false;
            // 
            // partnerRadioBtn
            // 
            this.partnerRadioBtn.AutoSize = true;
            this.partnerRadioBtn.Checked = true;
            this.partnerRadioBtn.Location = new Point(6, 12);
            this.partnerRadioBtn.Name = "partnerRadioBtn";
            this.partnerRadioBtn.Size = new Size(61, 17);
            this.partnerRadioBtn.TabIndex = 104;
            this.partnerRadioBtn.TabStop = true;
            this.partnerRadioBtn.Text = "Partner";
            this.partnerRadioBtn.UseVisualStyleBackColor = true;
            // 
            // salesmanRadioBtn
            // 
            this.salesmanRadioBtn.AutoSize = true;
            this.salesmanRadioBtn.Location = new Point(6, 35);
            this.salesmanRadioBtn.Name = "salesmanRadioBtn";
            this.salesmanRadioBtn.Size = new Size(73, 17);
            this.salesmanRadioBtn.TabIndex = 105;
            this.salesmanRadioBtn.Text = "Értékesítő";
            this.salesmanRadioBtn.UseVisualStyleBackColor = true;
            // 
            // partnerTableAdapter
            // 
            this.partnerTableAdapter.ClearBeforeFill = true;
            // 
            // leftGroupBox
            // 
            this.leftGroupBox.Controls.Add(this.Browser);
            this.leftGroupBox.Controls.Add(this.panel1);
            this.leftGroupBox.Controls.Add(this.browserToolStrip1);
            this.leftGroupBox.Controls.Add(this.szuroPanel);
            this.leftGroupBox.Dock = DockStyle.Fill;
            this.leftGroupBox.Location = new Point(6, 0);
            this.leftGroupBox.Name = "leftGroupBox";
            this.leftGroupBox.Size = new Size(335, 526);
            this.leftGroupBox.TabIndex = 10;
            this.leftGroupBox.TabStop = false;
            // 
            // szuroPanel
            // 
            this.szuroPanel.Controls.Add(this.numericUpDown);
            this.szuroPanel.Controls.Add(this.maxColorLabel);
            this.szuroPanel.Controls.Add(this.groupBox);
            this.szuroPanel.Controls.Add(this.fromDateEdit);
            this.szuroPanel.Controls.Add(this.toDateEdit);
            this.szuroPanel.Controls.Add(this.rentDateLabel);
            this.szuroPanel.Controls.Add(this.label1);
            this.szuroPanel.Dock = DockStyle.Bottom;
            this.szuroPanel.Location = new Point(3, 457);
            this.szuroPanel.Name = "szuroPanel";
            this.szuroPanel.Size = new Size(329, 66);
            this.szuroPanel.TabIndex = 0;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new Point(180, 35);
            this.numericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new Size(36, 21);
            this.numericUpDown.TabIndex = 122;
            this.numericUpDown.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // maxColorLabel
            // 
            this.maxColorLabel.AutoSize = true;
            this.maxColorLabel.Location = new Point(4, 37);
            this.maxColorLabel.Name = "maxColorLabel";
            this.maxColorLabel.Size = new Size(178, 13);
            this.maxColorLabel.TabIndex = 121;
            this.maxColorLabel.Text = "Max. diagram elemek száma (1-30):";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.leftGroupBox);
            this.splitContainer.Panel1.Padding = new Padding(6, 0, 6, 6);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.rightGroupBox);
            this.splitContainer.Panel2.Padding = new Padding(6, 0, 6, 6);
            this.splitContainer.Size = new Size(753, 532);
            this.splitContainer.SplitterDistance = 347;
            this.splitContainer.TabIndex = 0;
            // 
            // rightGroupBox
            // 
            this.rightGroupBox.Controls.Add(this.pieChart);
            this.rightGroupBox.Dock = DockStyle.Fill;
            this.rightGroupBox.Location = new Point(6, 0);
            this.rightGroupBox.Name = "rightGroupBox";
            this.rightGroupBox.Size = new Size(390, 526);
            this.rightGroupBox.TabIndex = 0;
            this.rightGroupBox.TabStop = false;
            // 
            // pieChart
            // 
            this.pieChart.Dock = DockStyle.Fill;
            this.pieChart.Location = new Point(3, 17);
            this.pieChart.Name = "pieChart";
            // Under Mono a line of the default font does not fit the legend's 13-pixel labels and is
            // not drawn; a line of 8 points does.
            this.pieChart.Font = new Font("Microsoft Sans Serif", 8F);
            this.pieChart.Size = new Size(384, 506);
            this.pieChart.TabIndex = 0;
            // 
            // PartnerTurnoverDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(753, 628);
            this.MinimumSize = new Size(263, 134);
            this.Name = "PartnerTurnoverDialog";
            this.Text = "Partner/értékesítő összesítő adatok";
            this.Load += new EventHandler(this.SalesFileBrowser_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.browserToolStrip1)).EndInit();
            ((ISupportInitialize)(this.Browser)).EndInit();
            ((ISupportInitialize)(this.partnerBindingSource)).EndInit();
            ((ISupportInitialize)(this.partnerTurnoverDataSet)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.leftGroupBox.ResumeLayout(false);
            this.leftGroupBox.PerformLayout();
            this.szuroPanel.ResumeLayout(false);
            this.szuroPanel.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.rightGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
#endregion
}
