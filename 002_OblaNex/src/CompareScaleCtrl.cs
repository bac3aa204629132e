/*
 * The crisp twin of CompareScaleFuzzyCtrl: one 17-position slider between the two compared items.
 * Positions 0 to 16 read as scores 9 down to 1 and then -2 down to -9 (same tables as the fuzzy
 * control). Moving the slider raises OnValueChanged with isGlide true; releasing the mouse on it
 * or pressing Enter raises it with isGlide false. Clicking an item's label raises
 * OnItemLabelClicked. Each item's comment shows as the tooltip of its label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OblaNex
{
    public class CompareScaleCtrl : UserControl
    {
        private string item1Text = "";
        private string item2Text = "";
        private string item1Comment = "";
        private string item2Comment = "";
        private ValueChanged valueChanged;

        /// <summary>
        /// 评分改变的委托.
        /// </summary>
        public delegate bool ValueChanged(object sender, ValueChangedEventArgs e);

        /// <summary>
        /// 点击要素标签的委托.
        /// </summary>
        public delegate bool ItemLabelClicked(object sender, ItemLabelClickedEventArgs e);

        /// <summary>
        /// Occurs when the label of an item is clicked.
        /// </summary>
        [Category("Action")]
        [Description("Occurs when the label of an item is clicked.")]
        [Browsable(true)]
        public event ItemLabelClicked OnItemLabelClicked;

        public CompareScaleCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置第一要素的文本
        /// </summary>
        [Category("Text")]
        [Description("第一个影响要素的文本.")]
        public string Item1Text
        {
            get { return item1Text; }
            set
            {
                item1Text = value.Trim();
                item1Label.Text = item1Text;
            }
        }

        /// <summary>
        /// 获取或设置第二要素的文本
        /// </summary>
        [Category("Text")]
        [Description("第二个影响要素的文本.")]
        public string Item2Text
        {
            get { return item2Text; }
            set
            {
                item2Text = value.Trim();
                item2Label.Text = item2Text;
            }
        }

        /// <summary>
        /// 获取或设置第一要素的批注
        /// </summary>
        public string Item1Comment
        {
            get { return item1Comment; }
            set
            {
                item1Comment = value;
                toolTip.SetToolTip(item1Label, item1Comment);
            }
        }

        /// <summary>
        /// 获取或设置第二要素的批注
        /// </summary>
        public string Item2Comment
        {
            get { return item2Comment; }
            set
            {
                item2Comment = value;
                toolTip.SetToolTip(item2Label, item2Comment);
            }
        }

        /// <summary>
        /// 获取或设置当前评分，取值范围为-9至-2及1至9
        /// </summary>
        public int Value
        {
            get { return levelToValue(trackBar.Value); }
            set { trackBar.Value = levelInversionValue(value); }
        }

        [Category("Values")]
        [Description("Occurs when the value is changed.")]
        [Browsable(true)]
        public event ValueChanged OnValueChanged
        {
            add { valueChanged = (ValueChanged)Delegate.Combine(valueChanged, value); }
            remove { valueChanged = (ValueChanged)Delegate.Remove(valueChanged, value); }
        }

        /// <summary>
        /// 产生评分改变事件
        /// </summary>
        /// <param name="value">评分改变后的评分</param>
        /// <param name="isGlide">是否由滑动产生</param>
        internal void OnValueChange(int value, bool isGlide)
        {
            if (valueChanged != null)
                valueChanged(this, new ValueChangedEventArgs(value, isGlide));
        }

        /// <summary>
        /// 滑动条位置映射评分
        /// </summary>
        private int levelToValue(int level)
        {
            if (level <= 8)
                return 9 - level;
            return 7 - level;
        }

        /// <summary>
        /// 评分映射滑动条位置，范围外的评分映射到中间位置
        /// </summary>
        private int levelInversionValue(int value)
        {
            if (1 <= value && value <= 9)
                return 9 - value;
            if (-9 <= value && value <= -2)
                return 7 - value;
            return 8;
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            valueLabel.Text = Value > 0 ? Value.ToString() : "1/" + (-Value).ToString();
            OnValueChange(Value, true);
        }

        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            OnValueChange(Value, false);
        }

        private void trackBar_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
                OnValueChange(Value, false);
        }

        private void itemLabel_Click(object sender, EventArgs e)
        {
            if (OnItemLabelClicked != null)
                OnItemLabelClicked(this, new ItemLabelClickedEventArgs());
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.item1Label = new System.Windows.Forms.Label();
            this.item2Label = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // item1Label
            // 
            this.item1Label.Location = new System.Drawing.Point(3, 3);
            this.item1Label.Name = "item1Label";
            this.item1Label.Size = new System.Drawing.Size(150, 20);
            this.item1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.item1Label.Click += new System.EventHandler(this.itemLabel_Click);
            // 
            // item2Label
            // 
            this.item2Label.Location = new System.Drawing.Point(247, 3);
            this.item2Label.Name = "item2Label";
            this.item2Label.Size = new System.Drawing.Size(150, 20);
            this.item2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.item2Label.Click += new System.EventHandler(this.itemLabel_Click);
            // 
            // valueLabel
            // 
            this.valueLabel.ForeColor = System.Drawing.Color.Blue;
            this.valueLabel.Location = new System.Drawing.Point(160, 3);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(80, 20);
            this.valueLabel.Text = "1";
            this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar
            // 
            this.trackBar.LargeChange = 1;
            this.trackBar.Location = new System.Drawing.Point(3, 26);
            this.trackBar.Maximum = 16;
            this.trackBar.Minimum = 0;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(394, 45);
            this.trackBar.Value = 8;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.trackBar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBar_KeyUp);
            // 
            // CompareScaleCtrl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.item2Label);
            this.Controls.Add(this.item1Label);
            this.Name = "CompareScaleCtrl";
            this.Size = new System.Drawing.Size(400, 75);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label item1Label;
        private System.Windows.Forms.Label item2Label;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Carries the new score and whether a slider move produced it.
        /// </summary>
        public class ValueChangedEventArgs : EventArgs
        {
            public int value;
            public bool isGlide;

            public ValueChangedEventArgs(int scale, bool glide)
            {
                value = scale;
                isGlide = glide;
            }
        }

        /// <summary>
        /// Raised when the label of an item is clicked.
        /// </summary>
        public class ItemLabelClickedEventArgs : EventArgs
        {
        }
    }
}
