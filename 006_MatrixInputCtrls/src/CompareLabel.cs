/*
 * A WinForms user control that shows a goal description in a blue, centered, word-wrapped label,
 * together with three other labels whose properties come from the control's resources. Setting
 * GoalText stores the value and pushes it straight into that label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar ;


namespace MatrixInputCtrls
{
    /// <summary>
    /// 比较差异标签.
    /// </summary>
    public class CompareLabel : UserControl
    {
        /// <summary>
        /// The GoalText setter falls back to this default when given null, so the getter never
        /// returns null.
        /// </summary>
        private string goalText = "请在此处填写目标文本.";
        private IContainer components = null;
        private LabelX labelX1;
        private LabelX labelX2;
        private Label labelX4;
        private LabelX labelX5;

        /// <summary>
        /// 比较差异标签构造函数.
        /// </summary>
        public CompareLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取设置决策目标文本描述.
        /// </summary>
        [Category("Apperaance")]
        [Description("决策目标文本描述.")]
        public string GoalText
        {
            get { return this.goalText; }
            set
            {
                if (value != null)
                    this.goalText = value;
                else
                    this.goalText = "请在此处填写目标文本.";
                // Only this setter writes labelX5's text, so assigning goalText directly would
                // leave the display stale.
                this.labelX5.Text = goalText;
            }
        }

        /// <summary>
        /// 清理资源.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 内部成分.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(CompareLabel));
            labelX1 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            labelX4 = new System.Windows.Forms.Label();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.labelX1.Name = "labelX1";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.labelX2.Name = "labelX2";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.labelX5.ForeColor = System.Drawing.Color.Blue;
            this.labelX5.Name = "labelX5";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX5.WordWrap = true;
            // 
            // CompareLabel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Name = "CompareLabel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
