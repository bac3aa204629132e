/*
 * Shows a list of ResultItem values as a bar, column or pie chart, one Syncfusion ChartControl per
 * tab, with one right-click menu shared by all three charts for sorting, value labels, redrawing
 * and saving an image. Assigning Results copies the items into displayResults, sizes the bar and
 * column charts from the item count, and draws the selected tab's chart through RefreshChart,
 * _CreateChart and AddCHartSeries. Only the chart on the selected tab is built. Changing tabs,
 * toggling a menu item or choosing the redraw item rebuilds it from displayResults, using the
 * sortByValue and displayResultVal flags. Resizing repeats the sizing but does not redraw.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace OblaNex {
    public class ResultViewCtrl : UserControl {
        #region private member

        private Color barColor;
        public string _language;
        ArrayList results;
        /// <summary>
        /// Set by Results to the largest item Value, and 1.0 before that. It scales the BarColor
        /// alpha and sets the end of the bar chart's axis range.
        /// </summary>
        double maxValue;
        string goalText;
        /// <summary>
        /// Holds the ResultCtrl instances this control owns; Clean and Dispose dispose them.
        /// </summary>
        ArrayList textCtrls;
        ResultCtrl goalTextCtrl;
        List<Color> colors;
        /// <summary>
        /// Sort switch passed to RefreshChart. Results resets it to false, and the sort menu item
        /// sets it.
        /// </summary>
        bool sortByValue = false;
        /// <summary>
        /// Controls whether bar and column labels are drawn. It starts true, matching the menu item
        /// that starts checked.
        /// </summary>
        bool displayResultVal = true;
        int partWidth;
        int partHeight;
        private int licType;
        /// <summary>
        /// Copy of the last Results list, read by every redraw and resize. Null means nothing has
        /// been shown yet.
        /// </summary>
        private List<ResultItem> displayResults;
        private string[] cates;
        private IContainer components;
        private PanelEx panelEx1;
        private LabelX labelTitle;
        private LabelX labelGoal;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItem1;
        private TabControlPanel tabControlPanel2;
        private TabItem tabItem2;
        private TabControlPanel tabControlPanel3;
        private TabItem tabItem3;
        private ChartControl chartCtrl1;
        private ChartControl chartCtrl2;
        private ChartControl chartCtrl3;
        ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem saveImageToolStripMenuItem;
        private SaveFileDialog saveFileDialogChart;
        private ToolStripMenuItem sortToolStripMenuItem;
        private ToolStripMenuItem displayValueToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        #endregion

        #region public member
        /// <summary>
        /// Stores the color. When results is set, each text control gets a background with alpha 30
        /// + 70 × Value / maxValue: with maxValue 0.5, a Value of 0.25 gets alpha 65 and a Value of
        /// 0.5 gets alpha 100.
        /// </summary>
        public Color BarColor {
            get {
                return this.barColor;
            }
            set {
                this.barColor = value;
                if (this.results != null) {
                    for (int i = 0; i < this.textCtrls.Count; i++) {
                        ((ResultCtrl)this.textCtrls[i]).BarBkgnd = Color.FromArgb(30 + (int)(70d * ((ResultItem)this.results[i]).Value / this.maxValue), this.barColor);
                    }
                }
            }
        }
        /// <summary>
        /// A value of zero makes the save menu item show the purchase reminder before the file
        /// dialog; other values skip it.
        /// </summary>
        public int LicType {
            get {
                return licType;
            }

            set {
                licType = value;
            }
        }

        /// <summary>
        /// _language is read once here for the save handler's caption, while Internationalize reads
        /// the culture again. The chart tweaks come after InitializeComponent because the charts
        /// only exist once the designer code has run.
        /// </summary>
        public ResultViewCtrl() {
            this._language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            this.maxValue = 1.0;
            this.goalText = "";
            this.textCtrls = new ArrayList(9);
            // Palette that AddCHartSeries walks point by point. It holds 18 entries, so the list
            // grows past its initial capacity of 16.
            this.colors = new List<Color>(16);
            this.colors.Add(Color.CornflowerBlue);
            this.colors.Add(Color.OrangeRed);
            this.colors.Add(Color.CadetBlue);
            this.colors.Add(Color.Blue);
            this.colors.Add(Color.DarkOliveGreen);
            this.colors.Add(Color.BlueViolet);
            this.colors.Add(Color.BurlyWood);
            this.colors.Add(Color.PaleVioletRed);
            this.colors.Add(Color.Goldenrod);
            this.colors.Add(Color.MediumSeaGreen);
            this.colors.Add(Color.RosyBrown);
            this.colors.Add(Color.DarkOliveGreen);
            this.colors.Add(Color.DarkSlateBlue);
            this.colors.Add(Color.DarkRed);
            this.colors.Add(Color.Aquamarine);
            this.colors.Add(Color.HotPink);
            this.colors.Add(Color.DarkGreen);
            this.colors.Add(Color.LightSlateGray);

            // Pixels reserved per item: 50 high per bar on the bar chart and 65 wide per column on
            // the column chart. Results and ResultViewCtrl_SizeChanged use them to decide when a
            // chart outgrows its panel.
            this.partHeight = 50;
            this.partWidth = 65;
            InitializeComponent();
            // 布局（其资源文件不在）：面板占满，提示与目标文本在上，图表页占满其余，饼图占满其页
            this.panelEx1.Dock = DockStyle.Fill;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelGoal.Dock = DockStyle.Top;
            this.tabControl1.Dock = DockStyle.Fill;
            this.chartCtrl3.Dock = DockStyle.Fill;
            this.Internationalize();
            this.chartCtrl1.ShowToolTips = false;
            this.chartCtrl2.ShowToolTips = false;
            this.chartCtrl3.ShowToolTips = false;
            // The column chart gets a 100 pixel left margin and X axis labels rotated -45 degrees,
            // so its category labels along that axis have room.
            this.chartCtrl2.ChartAreaMargins.Left = 100;
            this.chartCtrl2.PrimaryXAxis.LabelRotate = true;
            this.chartCtrl2.PrimaryXAxis.LabelAlignment = StringAlignment.Near;
            this.chartCtrl2.PrimaryXAxis.LabelRotateAngle = -45;
        }

        /// <summary>
        /// The text appears in labelGoal at once, but reaches the chart title only on the next
        /// rebuild.
        /// </summary>
        public string GoalText {
            get {
                return this.goalText;
            }
            set {
                this.goalText = value;
                this.labelGoal.Text = this.goalText;
            }
        }

        /// <summary>
        /// Write-only. The list must hold at least one item, since value[0] is read first, and
        /// every element must be a ResultItem or the cast throws. Items are copied, so later
        /// changes to the caller's ArrayList are not seen.
        /// </summary>
        public ArrayList Results {
            set {
                this.displayResults = new List<ResultItem>(value.Count);
                // Keeps the largest Value: for 0.2, 0.5 and 0.3, maxValue ends at 0.5.
                this.maxValue = ((ResultItem)value[0]).Value;
                for (int i = 0; i < value.Count; i++) {
                    this.displayResults.Add((ResultItem)value[i]);
                    if (this.maxValue < ((ResultItem)value[i]).Value) {
                        this.maxValue = ((ResultItem)value[i]).Value;
                    }
                }
                // If every bar fits at 50 px, the bar chart fills its panel. Otherwise, for
                // example 12 items on a 400 px panel, it is 600 px tall and drops the Bottom
                // anchor so that resizing keeps that height.
                if (this.partHeight * this.displayResults.Count <= this.tabControlPanel1.Height) {
                    this.chartCtrl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    this.chartCtrl1.Width = this.tabControlPanel1.Width;
                    this.chartCtrl1.Height = this.tabControlPanel1.Height;
                } else {
                    this.chartCtrl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    this.chartCtrl1.Width = this.tabControlPanel1.Width;
                    this.chartCtrl1.Height = this.partHeight * this.displayResults.Count;
                }
                // The column chart on tabControlPanel3 follows the same rule by width: 12 items
                // need 780 px, so a narrower panel gets a 780 px chart without a Right anchor.
                if (this.partWidth * this.displayResults.Count <= this.tabControlPanel3.Width) {
                    this.chartCtrl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    this.chartCtrl2.Width = this.tabControlPanel3.Width;
                    this.chartCtrl2.Height = this.tabControlPanel3.Height;
                } else {
                    this.chartCtrl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    this.chartCtrl2.Width = this.partWidth * this.displayResults.Count;
                    this.chartCtrl2.Height = this.tabControlPanel3.Height;
                }
                // The sort flag is reset before drawing, so new data always starts unsorted; the
                // menu's sort check is resynced the next time the menu opens.
                this.Clean();
                this.sortByValue = false;
                // Zoom is reset on all three charts, not only the one about to be redrawn.
                this.chartCtrl1.ZoomFactorX = 1d;
                this.chartCtrl1.ZoomFactorY = 1d;
                this.chartCtrl2.ZoomFactorX = 1d;
                this.chartCtrl2.ZoomFactorY = 1d;
                this.chartCtrl3.ZoomFactorX = 1d;
                this.chartCtrl3.ZoomFactorY = 1d;
                this.RefreshChart(this.sortByValue);
            }
        }
        #endregion

        #region Clean ctrls
        /// <summary>
        /// Disposes every control in textCtrls, then empties the list; with an empty list it only
        /// clears.
        /// </summary>
        public void Clean() {
            if (this.textCtrls.Count != 0) {
                for (int i = 0; i < this.textCtrls.Count; i++) {
                    ((ResultCtrl)this.textCtrls[i]).Dispose();
                }
            }
            this.textCtrls.Clear();
        }
        #endregion

        #region Internationalize
        /// <summary>
        /// Only a culture name equal to zh-cn after lowercasing gets the Chinese texts; every other
        /// culture gets English. tabItem3 is the column tab and tabItem2 is the pie tab.
        /// </summary>
        void Internationalize() {
            string language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            if (language == "zh-cn") {
                this.labelTitle.Text = "友情提醒：已切换到无压力下快速分析工具。";
                this.saveImageToolStripMenuItem.Text = "复制图片";
                this.sortToolStripMenuItem.Text = "排序";
                this.displayValueToolStripMenuItem.Text = "显示数值";
                this.refreshToolStripMenuItem.Text = "其他";
                this.tabItem1.Text = "条形图";
                this.tabItem3.Text = "柱状图";
                this.tabItem2.Text = "饼状图";
            } else {
                this.labelTitle.Text = "Tips: Your analysis has been switched.";
                this.saveImageToolStripMenuItem.Text = "Save Image";
                this.displayValueToolStripMenuItem.Text = "Show Values";
                this.sortToolStripMenuItem.Text = "Sort";
                this.refreshToolStripMenuItem.Text = "Other";
                this.tabItem1.Text = "Bar Chart";
                this.tabItem3.Text = "Column Chart";
                this.tabItem2.Text = "Pie Chart";
            }
        }
        #endregion

        #region private member
        /// <summary>
        /// Maps the selected tab index to a chart type by tab order: 0 is bar, 1 is column
        /// (tabItem3, chartCtrl2) and 2 is pie (tabItem2, chartCtrl3). Any other index falls back
        /// to bar. The flag is passed on as the sorting switch.
        /// </summary>
        private void RefreshChart(bool sort) {
            switch (this.tabControl1.SelectedTabIndex) {
                case 0:
                    this._CreateChart(ResultChartType.Bar, sort);
                    break;
                case 1:
                    this._CreateChart(ResultChartType.Column, sort);
                    break;
                case 2:
                    this._CreateChart(ResultChartType.Pie, sort);
                    break;
                default:
                    this._CreateChart(ResultChartType.Bar, sort);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds one chart from displayResults; sort becomes the series' SortPoints setting.
        /// </summary>
        private void _CreateChart(ResultChartType chartType, bool sort) {
            ChartControl chartCtrl;
            switch (chartType) {
                case ResultChartType.Bar:
                    chartCtrl = this.chartCtrl1;
                    break;
                case ResultChartType.Column:
                    chartCtrl = this.chartCtrl2;
                    break;
                case ResultChartType.Pie:
                    chartCtrl = this.chartCtrl3;
                    break;
                default:
                    chartCtrl = this.chartCtrl1;
                    break;
            }
            List<string> cates;
            List<double> vals;
            int index1;
            int index;
            chartCtrl.AddRandomSeries = false;
            // The title is the tip label text followed by the goal text.
            chartCtrl.Text = this.labelTitle.Text + this.goalText;
            chartCtrl.EnableXZooming = true;
            chartCtrl.EnableYZooming = true;
            chartCtrl.EnableMouseRotation = true;
            chartCtrl.ZoomFactorX = 1.0;
            chartCtrl.ZoomFactorY = 1.0;
            // Series are cleared and zoom is reset before the empty check, so with null or empty
            // displayResults the chart is left blank rather than showing old data.
            chartCtrl.Series.Clear();
            if (this.displayResults == null || displayResults.Count <= 0) {
                return;
            }
            // The field cates gets the item texts; it is separate from the local list of the same
            // name passed to AddCHartSeries.
            this.cates = new string[displayResults.Count];
            for (index = 0; index < this.displayResults.Count; index++) {
                this.cates[index] = this.displayResults[index].Text;
            }
            vals = new List<double>(this.displayResults.Count);
            cates = new List<string>(this.displayResults.Count);
            chartCtrl.PrimaryXAxis.GridLineType.ForeColor = Color.LightGray;
            chartCtrl.PrimaryYAxis.GridLineType.ForeColor = Color.LightGray;
            // Only the bar chart gets an explicit X range: from 0 to the largest value plus 0.03,
            // with steps of 0.1. For a largest value of 0.5 that is 0 to 0.53.
            if (chartType == ResultChartType.Bar) {
                chartCtrl.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                chartCtrl.PrimaryXAxis.Range = new MinMaxInfo(0, this.maxValue + 0.03, 0.1);
            }
            index1 = 0;
            vals.Clear();
            foreach (ResultItem result in displayResults) {
                vals.Add(result.Value);
                cates.Add(result.Text);
            }

            switch (chartType) {
                case ResultChartType.Bar:
                    // index1 stays 0, so colors[0] is passed; AddCHartSeries colors each point
                    // from the palette itself.
                    this.AddCHartSeries(chartCtrl, cates, vals, this.colors[index1], ChartSeriesType.Bar, sort);
                    break;
                case ResultChartType.Column:
                    this.AddCHartSeries(chartCtrl, cates, vals, this.colors[index1], ChartSeriesType.Column, sort);
                    break;
                case ResultChartType.Pie:
                    this.AddCHartSeries(chartCtrl, cates, vals, this.colors[index1], ChartSeriesType.Pie, sort);
                    break;
                default:
                    this.AddCHartSeries(chartCtrl, cates, vals, this.colors[index1], ChartSeriesType.Bar, sort);
                    break;
            }
            chartCtrl.Redraw(true);
        }
        /// <summary>
        /// Gives the series a balloon tooltip with a triangle symbol, blue text on light yellow and
        /// a dim gray border, then redraws the chart.
        /// </summary>
        protected void SetFancyToolTip(ChartControl chartCtrl, ChartSeries series)
        {
            series.FancyToolTip.Border.Width = 1.0F;
            series.FancyToolTip.Symbol = ChartSymbolShape.Triangle;
            series.FancyToolTip.ForeColor = Color.Blue;
            series.FancyToolTip.BackColor = Color.LightYellow;
            series.FancyToolTip.Border.ForeColor = Color.DimGray;
            series.FancyToolTip.Style = MarkerStyle.Balloon;
            chartCtrl.Redraw(true);
        }
		/// <summary>
		/// Builds one series with a point per item and adds it to chartCtrl. cates and val must be the
		/// same length and aligned by index.
		/// </summary>
		private void AddCHartSeries(ChartControl chartCtrl, List<string> cates, List<double> val,Color color,ChartSeriesType type, bool sort) {
		  ChartSeries series = new ChartSeries();
          for (int i = 0; i < val.Count; i++)
          {
              // p02 formats a value as a percent with two decimals, so 0.1234 shows as 12.34 with
              // the culture's percent sign; values are treated as fractions.
              series.Points.Add(cates[i] + ":" + val[i].ToString("p02"), val[i]);
          }
          series.Resolution = 0;
          series.Style.AltTagFormat = "";
          series.Style.DrawTextShape = true;
          // Point labels are drawn inside a circle with a 1 px solid ControlText border on a
          // HighlightText fill.
          ChartLineInfo line = new ChartLineInfo();
          ChartCustomShapeInfo shape = new ChartCustomShapeInfo();
          line.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
          line.Color = System.Drawing.SystemColors.ControlText;
          line.DashPattern = null;
          line.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
          line.Width = 1F;
          shape.Border = line;
          shape.Color = System.Drawing.SystemColors.HighlightText;
          shape.Type = ChartCustomShape.Circle;
          series.Style.TextShape = shape;
          series.Type = type;
          series.Style.Border.Width = 1f;
          series.Style.Symbol.Size = new System.Drawing.Size(5, 5);
          int index=0;
          for (int i = 0; i < cates.Count;i++ )
          {
              // Bar and column labels show only the percent; pie labels also carry the category.
              // Tooltips always hold both.
              if (type == ChartSeriesType.Bar || type == ChartSeriesType.Column)
              {
                  series.Styles[i].Text = val[i].ToString("p02");
                  series.Styles[i].ToolTip = cates[i] + ":" + val[i].ToString("p02");
              }
              else
              {
                  series.Styles[i].Text = cates[i] + ":" + val[i].ToString("p02");
                  series.Styles[i].ToolTip = cates[i] + ":" + val[i].ToString("p02");
              }
              // index wraps before use so the palette repeats: with 18 colors, the 19th point gets
              // colors[0] again.
              if (index > this.colors.Count - 1)
              {
                  index = 0;
              }  
              series.Styles[i].Interior = new BrushInfo(this.colors[index]);
              index++;
              // Pie slices get black borders; bars and columns get transparent ones.
              if (type == ChartSeriesType.Pie)
              {
                  series.Styles[i].Border.Color = Color.Black;
              }
              else
              {
                  series.Styles[i].Border.Color = Color.Transparent;
              }
             
          }
          // Bar, column and fallback types follow displayResultVal, while the pie always shows
          // labels. This matches the menu hiding the value toggle on the pie tab.
          if (type == ChartSeriesType.Bar)
          {
              series.Style.DisplayText = this.displayResultVal;
              chartCtrl.Legend.Visible = false;
              series.Style.Border.Color = Color.Transparent;
          }
          else if (type == ChartSeriesType.Column)
          {
              series.Style.DisplayText = this.displayResultVal;
              chartCtrl.Legend.Visible = false;
              series.Style.Border.Color = Color.Transparent;
          }
          else if (type == ChartSeriesType.Pie)
          {
              series.ShowTicks = true;
              // Pie labels are placed outside the pie in columns, joined to their slices by ticks.
              series.ConfigItems.PieItem.LabelStyle = ChartAccumulationLabelStyle.OutsideInColumn;
              series.OptimizePiePointPositions = true;
              series.Style.DisplayText = true;
              chartCtrl.Legend.Visible = false;
              series.Style.Border.Color = Color.Transparent;
          }
          else
          {
              series.Style.DisplayText = this.displayResultVal;
              chartCtrl.Legend.Visible = false;
              series.Style.Border.Color = Color.Transparent;
          }
          // With true, points are ordered by Y value, smallest first; with false, they keep the
          // order of displayResults.
          series.SortPoints = sort;
          series.SortOrder = ChartSeriesSortingOrder.Ascending;
          series.SortBy = ChartSeriesSortingType.Y;
		  chartCtrl.Series.Add(series);
		}

        #endregion

        #region SetEventHandle
        /// <summary>
        /// Every tab change resets zoom on all three charts and rebuilds the newly selected chart
        /// with the current data and flags.
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e) {
            this.chartCtrl1.ZoomFactorX = 1.0;
            this.chartCtrl1.ZoomFactorY = 1.0;
            this.chartCtrl2.ZoomFactorX = 1.0;
            this.chartCtrl2.ZoomFactorY = 1.0;
            this.chartCtrl3.ZoomFactorX = 1.0;
            this.chartCtrl3.ZoomFactorY = 1.0;
            this.RefreshChart(this.sortByValue);
        }
        /// <summary>
        /// When licType is 0, the reminder box comes first, and a true result from it ends the
        /// handler before the file dialog opens. Otherwise the selected tab's chart is saved to the
        /// chosen path, using RefreshChart's index mapping. Any exception is shown in a message box
        /// instead of being thrown on.
        /// </summary>
        private void 保存图片ToolStripMenuItem_Click(object sender, EventArgs e) {
            string chartText;
            string caption;
            string message;
            ChartControl chartCtrl;
            if (this.licType == 0) {
                if (this._language.Equals("zh-cn")) {
                    caption = "提示";
                } else {
                    caption = "Tips";
                }
                message = OblaNexConsts.BuySoftware;
                if (Common.CommonUtils.ShowTrailEndMessageBox(this, -1, -1, -1, caption, message, true)) {
                    return;
                }
            }
            if (this.saveFileDialogChart.ShowDialog(this) != DialogResult.OK) {
                return;
            } else {
                chartText = this.saveFileDialogChart.FileName;
            }
            try {
                switch (this.tabControl1.SelectedTabIndex) {
                    case 0:
                        chartCtrl = this.chartCtrl1;
                        break;
                    case 1:
                        chartCtrl = this.chartCtrl2;
                        break;
                    case 2:
                        chartCtrl = this.chartCtrl3;
                        break;
                    default:
                        chartCtrl = this.chartCtrl1;
                        break;
                }
                chartCtrl.SaveImage(chartText);

            } catch (Exception ex) {
                DevComponents.DotNetBar.MessageBoxEx.Show("文件保存失败。" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so Checked holds the new
        /// state. It is copied into sortByValue and the current chart is redrawn.
        /// </summary>
        private void sortToolStripMenuItem_Click(object sender, EventArgs e) {
            if (this.sortToolStripMenuItem.Checked) {
                this.sortByValue = true;
            } else {
                this.sortByValue = false;
            }
            this.RefreshChart(this.sortByValue);
        }
        /// <summary>
        /// Same pattern for value labels; the pie ignores displayResultVal, and its tab hides this
        /// item.
        /// </summary>
        private void displayValueToolStripMenuItem_Click(object sender, EventArgs e) {
            if (this.displayValueToolStripMenuItem.Checked) {
                this.displayResultVal = true;
            } else {
                this.displayResultVal = false;
            }
            this.RefreshChart(this.sortByValue);
        }
        /// <summary>
        /// One menu serves all three charts, so its check marks are reloaded from the fields each
        /// time it opens. On the pie tab (index 2), the value toggle and the redraw item are
        /// hidden.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            this.sortToolStripMenuItem.Checked = this.sortByValue;
            if (this.tabControl1.SelectedTabIndex == 2) {
                this.displayValueToolStripMenuItem.Visible = false;
                this.refreshToolStripMenuItem.Visible = false;
            } else {
                this.displayValueToolStripMenuItem.Visible = true;
                this.refreshToolStripMenuItem.Visible = true;
                this.displayValueToolStripMenuItem.Checked = this.displayResultVal;
            }
        }

        /// <summary>
        /// Rebuilds the current chart with the current flags, which also resets its zoom.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e) {
            this.RefreshChart(this.sortByValue);
        }

        /// <summary>
        /// Repeats the Results sizing rules, so a resize can switch a chart between filling its
        /// panel and keeping a fixed size. Nothing is redrawn, and it returns at once when there is
        /// no data.
        /// </summary>
        private void ResultViewCtrl_SizeChanged(object sender, EventArgs e) {
            if (this.displayResults == null || this.displayResults.Count <= 0) {
                return;
            }
            if (this.partHeight * this.displayResults.Count <= this.tabControlPanel1.Height) {
                this.chartCtrl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.chartCtrl1.Width = this.tabControlPanel1.Width;
                this.chartCtrl1.Height = this.tabControlPanel1.Height;
            } else {
                this.chartCtrl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.chartCtrl1.Width = this.tabControlPanel1.Width;
                this.chartCtrl1.Height = this.partHeight * this.displayResults.Count;
            }
            if (this.partWidth * this.displayResults.Count <= this.tabControlPanel3.Width) {
                this.chartCtrl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.chartCtrl2.Width = this.tabControlPanel3.Width;
                this.chartCtrl2.Height = this.tabControlPanel3.Height;
            } else {
                this.chartCtrl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                this.chartCtrl2.Width = this.partWidth * this.displayResults.Count;
                this.chartCtrl2.Height = this.tabControlPanel3.Height;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Designer components are disposed only when disposing is true, but the controls in
        /// textCtrls are disposed on every call, before the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (components != null) {
                if (disposing) {
                    components.Dispose();
                }
            }
            for (int i = 0; i < this.textCtrls.Count; i++) {
                ((ResultCtrl)this.textCtrls[i]).Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Tabs are added in the order tabItem1, tabItem3, tabItem2, which fixes the index mapping
        /// used elsewhere. All three charts share contextMenuStripChart, the value item starts
        /// checked to match displayResultVal, and SelectedTabChanged and SizeChanged are wired
        /// here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultViewCtrl));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.chartCtrl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.chartCtrl2 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.chartCtrl3 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelTitle = new DevComponents.DotNetBar.LabelX();
            this.labelGoal = new DevComponents.DotNetBar.LabelX();
            this.saveFileDialogChart = new System.Windows.Forms.SaveFileDialog();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.labelTitle);
            this.panelEx1.Controls.Add(this.labelGoal);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.CloseButtonOnTabsAlwaysDisplayed = false;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.chartCtrl1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabControlPanel1.Style.GradientAngle = -90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // chartCtrl1
            // 
            this.chartCtrl1.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.chartCtrl1.ChartArea.CursorReDraw = false;
            this.chartCtrl1.ContextMenuStrip = this.contextMenuStripChart;
            this.chartCtrl1.DataSourceName = "";
            resources.ApplyResources(this.chartCtrl1, "chartCtrl1");
            this.chartCtrl1.IsWindowLess = false;
            this.chartCtrl1.Localize = null;
            this.chartCtrl1.Name = "chartCtrl1";
            this.chartCtrl1.PrimaryXAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl1.PrimaryXAxis.Margin = true;
            this.chartCtrl1.PrimaryYAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl1.PrimaryYAxis.Margin = true;
            this.chartCtrl1.Title.Name = "Def_title";
            this.chartCtrl1.Titles.Add(this.chartCtrl1.Title);
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveImageToolStripMenuItem,
            this.sortToolStripMenuItem,
            this.displayValueToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            resources.ApplyResources(this.contextMenuStripChart, "contextMenuStripChart");
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            resources.ApplyResources(this.saveImageToolStripMenuItem, "saveImageToolStripMenuItem");
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.保存图片ToolStripMenuItem_Click);
            // 
            // sortToolStripMenuItem
            // 
            this.sortToolStripMenuItem.CheckOnClick = true;
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            resources.ApplyResources(this.sortToolStripMenuItem, "sortToolStripMenuItem");
            this.sortToolStripMenuItem.Click += new System.EventHandler(this.sortToolStripMenuItem_Click);
            // 
            // displayValueToolStripMenuItem
            // 
            this.displayValueToolStripMenuItem.Checked = true;
            this.displayValueToolStripMenuItem.CheckOnClick = true;
            this.displayValueToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayValueToolStripMenuItem.Name = "displayValueToolStripMenuItem";
            resources.ApplyResources(this.displayValueToolStripMenuItem, "displayValueToolStripMenuItem");
            this.displayValueToolStripMenuItem.Click += new System.EventHandler(this.displayValueToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Controls.Add(this.chartCtrl2);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabControlPanel3.Style.GradientAngle = -90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // chartCtrl2
            // 
            this.chartCtrl2.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.chartCtrl2.ChartArea.CursorReDraw = false;
            this.chartCtrl2.ContextMenuStrip = this.contextMenuStripChart;
            this.chartCtrl2.DataSourceName = "";
            resources.ApplyResources(this.chartCtrl2, "chartCtrl2");
            this.chartCtrl2.IsWindowLess = false;
            this.chartCtrl2.Localize = null;
            this.chartCtrl2.Name = "chartCtrl2";
            this.chartCtrl2.PrimaryXAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl2.PrimaryXAxis.Margin = true;
            this.chartCtrl2.PrimaryYAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl2.PrimaryYAxis.Margin = true;
            this.chartCtrl2.Title.Name = "Def_title";
            this.chartCtrl2.Titles.Add(this.chartCtrl2.Title);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.chartCtrl3);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabControlPanel2.Style.GradientAngle = -90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // chartCtrl3
            // 
            this.chartCtrl3.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.chartCtrl3.ChartArea.CursorReDraw = false;
            this.chartCtrl3.ContextMenuStrip = this.contextMenuStripChart;
            this.chartCtrl3.DataSourceName = "";
            resources.ApplyResources(this.chartCtrl3, "chartCtrl3");
            this.chartCtrl3.IsWindowLess = false;
            this.chartCtrl3.Localize = null;
            this.chartCtrl3.Name = "chartCtrl3";
            this.chartCtrl3.PrimaryXAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl3.PrimaryXAxis.Margin = true;
            this.chartCtrl3.PrimaryYAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.Default;
            this.chartCtrl3.PrimaryYAxis.Margin = true;
            this.chartCtrl3.ShowScrollBars = false;
            this.chartCtrl3.Title.Name = "Def_title";
            this.chartCtrl3.Titles.Add(this.chartCtrl3.Title);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // labelTitle
            // 
            this.labelTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelGoal
            // 
            resources.ApplyResources(this.labelGoal, "labelGoal");
            this.labelGoal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelGoal.Name = "labelGoal";
            this.labelGoal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // saveFileDialogChart
            // 
            resources.ApplyResources(this.saveFileDialogChart, "saveFileDialogChart");
            // 
            // ResultViewCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelEx1);
            this.Name = "ResultViewCtrl";
            this.SizeChanged += new System.EventHandler(this.ResultViewCtrl_SizeChanged);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
