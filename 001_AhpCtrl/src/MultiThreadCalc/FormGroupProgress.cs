/*
 * Shows a fixed-size progress dialog with two labelled bars, one for expert-group progress and one
 * for weight-scheme solving, plus a small pie chart animated as a busy indicator. Callers get the
 * single shared instance through GetInstance and push text and values through the four progress
 * properties, each of which stores the value and repaints its control at once. The FormClosing
 * handler cancels every close request until CanClose is set true, so callers must set it before
 * closing. The pie colour comes from CirProgressColor and is applied when the form loads, so it
 * should be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.MicroCharts;

namespace AhpCtrl.MultiThreadCalc
{
    public class FormGroupProgress : MetroForm
    {

        /// <summary>
        /// While false, FormGroupProgress_FormClosing cancels every close, whether it comes from
        /// the user or from code.
        /// </summary>
        bool  m_CanClose = false;
        bool AlwaysHidden = true;

        /// <summary>
        /// 专家组进度文本
        /// </summary>
        public string ExpertProgressText
        {
            get { return progexpert; }
            set
            {
                progexpert = value;
                this.labelExpertProgress.Text = value;
                // Refresh repaints the label synchronously, so the new text is drawn without
                // waiting for the next paint message.
                labelExpertProgress.Refresh();

            }
        }

        /// <summary>
        /// 权重方案求解文本
        /// </summary>
        public string MatrixProgressText
        {
            get {return progmatrix; }
            set
            {
                progmatrix = value;
                this.labelMatrixProgress.Text = value;
                labelMatrixProgress.Refresh();
            }
        }

        /// <summary>
        /// 专家组计算进度值
        /// </summary>
        public int ExpertProcessValue
        {
            get { return expertProgress; }
            set
            {
                expertProgress = value;
                this.progressBarX1.Value = value;
                progressBarX1.Refresh();
            }
        }

        /// <summary>
        /// 权重方案求解计算进度值
        /// </summary>
        public int MatrixProcessValue
        {
            get { return matrixProgress; }
            set
            {
                matrixProgress = value;
                this.progressBarX2.Value = value;
                progressBarX2.Refresh();
            }
        }

        /// <summary>
        /// 是否可以被主动关闭
        /// </summary>
        public bool CanClose
        {
            get { return m_CanClose; }
            set { m_CanClose = value; }
        }

        /// <summary>
        /// 当前圆形进度条的颜色
        /// </summary>
        public System.Drawing.Color CirProgressColor
        {
            get { return m_progressColor; }
            set
            {
                // Besides the circular control, this colour is read by the Load handler and by
                // timer1_Tick as the colour of the filled pie slice.
                m_progressColor = value;
                circularProgress1.ProgressColor = m_progressColor;
                circularProgress1.Refresh();
            }
        }

        /// <summary>
        /// 私有变量
        /// </summary>
        string progexpert;
        string progmatrix;
        int expertProgress;
        int matrixProgress;
        System.Drawing.Color m_progressColor;
        static FormGroupProgress m_instance = null;

        //获取实例
        public static FormGroupProgress GetInstance()
        {
            // The form is created on the first call and the same object is returned on every later
            // call; the constructor is private, so this is the only way to obtain the form.
            if (m_instance == null)
            {
                m_instance = new FormGroupProgress();
                return m_instance;
            }
            return m_instance;
        }

        private FormGroupProgress()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the title set there and the dialog
            // shows no caption.
            Text = "";
            // Goes through the property so progressBarX1 is reset as well; the next line assigns
            // only the field, leaving progressBarX2 at its designer value.
            ExpertProcessValue = 0;
            matrixProgress = 0;
        }

        /// <summary>
        /// 表单关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGroupProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_CanClose)
                e.Cancel = true;
        }

        /// <summary>
        /// 计时器刷新饼图动画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick grows slice 0 by 0.05 and shrinks slice 1 by the same amount, so starting
            // from [0, 1] slice 0 covers the whole pie after about twenty ticks.
            double score = microChart1.DataPoints[0] + 0.05;
            double rest = microChart1.DataPoints[1] - 0.05;
            List<double> points = null;

            // When slice 0 would pass the full circle, the two slice colours swap and the points
            // reset to [0, 1]. After a swap slice 0 is transparent and slice 1 is coloured, so the
            // coloured part shrinks; at the next wrap it grows again, and the two phases keep
            // alternating.
            if (score > 1)
            {
                if (((PieMicroChartStyle)(microChart1.PieChartStyle)).SliceColors[0] == m_progressColor)
                {
                    ((PieMicroChartStyle)(microChart1.PieChartStyle)).SliceColors[0] = System.Drawing.Color.Transparent;
                    ((PieMicroChartStyle)(microChart1.PieChartStyle)).SliceColors[1] = m_progressColor;
                }
                else
                {
                    ((PieMicroChartStyle)(microChart1.PieChartStyle)).SliceColors[0] = m_progressColor;
                    ((PieMicroChartStyle)(microChart1.PieChartStyle)).SliceColors[1] = System.Drawing.Color.Transparent;
                }

                points = new List<double>(2);
                points.Add(0);
                points.Add(1);
            }
            else
            {
                points = new List<double>(2);
                points.Add(score);
                points.Add(rest);
            }

            microChart1.DataPoints = points;
        }

        //释放
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns timer1, so disposing it also disposes the timer.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 组件
        /// </summary>
        private System.ComponentModel.IContainer components;
        ProgressBarX progressBarX1;
        LabelX labelExpertProgress;
        ProgressBarX progressBarX2;
        LabelX labelMatrixProgress;
        CircularProgress circularProgress1;
        System.Windows.Forms.Timer timer1;
        MicroChart microChart1;


        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            this.progressBarX1 = new ProgressBarX();
            this.labelExpertProgress = new LabelX();
            this.progressBarX2 = new ProgressBarX();
            this.labelMatrixProgress = new LabelX();
            this.circularProgress1 = new CircularProgress();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.microChart1 = new MicroChart();
            this.SuspendLayout();
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackColor = System.Drawing.Color.White;
            this.progressBarX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressBarX1.ForeColor = System.Drawing.Color.Black;
            this.progressBarX1.Location = new System.Drawing.Point(18, 62);
            this.progressBarX1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(579, 34);
            this.progressBarX1.Style = eDotNetBarStyle.OfficeMobile2014;
            this.progressBarX1.TabIndex = 5;
            this.progressBarX1.Text = "0";
            // 
            // labelExpertProgress
            // 
            this.labelExpertProgress.BackColor = System.Drawing.Color.White;
            this.labelExpertProgress.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelExpertProgress.ForeColor = System.Drawing.Color.Black;
            this.labelExpertProgress.Location = new System.Drawing.Point(18, 18);
            this.labelExpertProgress.Margin = new System.Windows.Forms.Padding(4);
            this.labelExpertProgress.Name = "labelExpertProgress";
            this.labelExpertProgress.Size = new System.Drawing.Size(538, 34);
            this.labelExpertProgress.Style = eDotNetBarStyle.OfficeMobile2014;
            this.labelExpertProgress.TabIndex = 4;
            // 
            // progressBarX2
            // 
            this.progressBarX2.BackColor = System.Drawing.Color.White;
            this.progressBarX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressBarX2.ForeColor = System.Drawing.Color.Black;
            this.progressBarX2.Location = new System.Drawing.Point(18, 148);
            this.progressBarX2.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarX2.Name = "progressBarX2";
            this.progressBarX2.Size = new System.Drawing.Size(579, 34);
            this.progressBarX2.Style = eDotNetBarStyle.OfficeMobile2014;
            this.progressBarX2.TabIndex = 9;
            this.progressBarX2.Text = "0";
            // 
            // labelMatrixProgress
            // 
            this.labelMatrixProgress.BackColor = System.Drawing.Color.White;
            this.labelMatrixProgress.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelMatrixProgress.ForeColor = System.Drawing.Color.Black;
            this.labelMatrixProgress.Location = new System.Drawing.Point(18, 105);
            this.labelMatrixProgress.Margin = new System.Windows.Forms.Padding(4);
            this.labelMatrixProgress.Name = "labelMatrixProgress";
            this.labelMatrixProgress.Size = new System.Drawing.Size(579, 34);
            this.labelMatrixProgress.Style = eDotNetBarStyle.OfficeMobile2014;
            this.labelMatrixProgress.TabIndex = 8;
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress1.BackgroundStyle.CornerType = eCornerType.Square;
            this.circularProgress1.FocusCuesEnabled = false;
            this.circularProgress1.Location = new System.Drawing.Point(4, 18);
            this.circularProgress1.Margin = new System.Windows.Forms.Padding(4);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = eCircularProgressType.Dot;
            this.circularProgress1.Size = new System.Drawing.Size(46, 34);
            this.circularProgress1.Style = eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 10;
            this.circularProgress1.TabStop = false;
            this.circularProgress1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // microChart1
            // 
            this.microChart1.AnimationEnabled = false;
            this.microChart1.BackColor = System.Drawing.Color.Transparent;
            this.microChart1.BackgroundStyle.CornerType = eCornerType.Square;
            this.microChart1.ChartType = eMicroChartType.Pie;
            this.microChart1.ForeColor = System.Drawing.Color.Black;
            this.microChart1.Location = new System.Drawing.Point(546, 10);
            this.microChart1.Margin = new System.Windows.Forms.Padding(0);
            this.microChart1.Name = "microChart1";
            this.microChart1.Size = new System.Drawing.Size(63, 50);
            this.microChart1.Style = eDotNetBarStyle.OfficeMobile2014;
            this.microChart1.TabIndex = 11;
            this.microChart1.TrackChartPoints = false;
            // 
            // FormProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 216);
            this.ControlBox = false;
            this.Controls.Add(this.microChart1);
            this.Controls.Add(this.labelExpertProgress);
            this.Controls.Add(this.circularProgress1);
            this.Controls.Add(this.progressBarX2);
            this.Controls.Add(this.labelMatrixProgress);
            this.Controls.Add(this.progressBarX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计算进度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGroupProgress_FormClosing);
            this.Load += new System.EventHandler(this.FormGroupProgress_Load);
            this.ResumeLayout(false);

        }


        //窗体加载时启动饼图动画
        private void FormGroupProgress_Load(object sender, EventArgs e)
        {
            List<double> dataPoints;
            // Starts the pie animation; no Interval is set, so the Windows Forms default of 100 ms
            // applies.
            this.timer1.Start();
            ((DevComponents.DotNetBar.MicroCharts.PieMicroChartStyle)(this.microChart1.PieChartStyle)).SliceColors[0] = this.m_progressColor;
            ((DevComponents.DotNetBar.MicroCharts.PieMicroChartStyle)(this.microChart1.PieChartStyle)).SliceColors[1] = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.MicroCharts.PieMicroChartStyle)(this.microChart1.PieChartStyle)).SliceOutlineColor = System.Drawing.Color.Transparent;
            // With slice 0 in the progress colour and slice 1 transparent, the points [0, 1] make
            // the pie look empty until timer1_Tick starts filling it.
            dataPoints = new List<double>(2);
            dataPoints.Add(0);
            dataPoints.Add(1);
            this.microChart1.DataPoints = dataPoints;
        }
    }
}
