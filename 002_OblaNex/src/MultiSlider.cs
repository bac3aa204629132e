/*
 * Keeps a fixed total spread over several stacked sliders, each backed by a ZSilderItem record
 * (ID, Value, OriValue, label) at the same index in a parallel list of ZSilder controls. The
 * constructor builds five items of 200000 each. Callers rebuild by calling ReInitItems, then
 * AddSilderItem once per slider, then InitCtrl. CreateSilders checks that the item count matches
 * and that the values add up to max minus min. When a child slider moves, its change is spread in
 * reverse over the other items. Values near a limit are snapped to it, the other sliders are
 * updated, and OnValueChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;



namespace OblaNex
{
    /// <summary>
    /// MultiSlider 类实现了多值滑块条
    /// </summary>
    public class MultiSlider : UserControl
    {
        /// <summary>
        /// 声明对外发布的值改变事件
        /// </summary>
        public delegate bool ValueChanged(object sender, ValueChangedEventArgs e);

        /// <summary>
        /// 值改变事件
        /// </summary>
        [Browsable(true)]
        [Description("Occurs when the value changed.")]
        [Category("Values")]

        public event ValueChanged OnValueChanged;

        /// <summary>
        /// 事件发布方法，若在外部调用则会通过 ValueChangedEventArgs 参数穿入修改的ID 和数值
        /// </summary>
        internal void FireValueChanged(long id,int value)
        {
            // Raised only when someone subscribes; the bool returned by subscribers is ignored.
            if (OnValueChanged != null)
                OnValueChanged(this, new ValueChangedEventArgs(id,value));
        }

        /// <summary>
        ///  值改变事件的参数类，其中包含了改变的ID 和 数值
        /// </summary>
        public class ValueChangedEventArgs:EventArgs
        {
            #region Properties

            long id;
            /// <summary>
            /// 子类ID，long类型
            /// </summary>
            public long ID
            { get { return id; } }
            int value;
            /// <summary>
            /// 子类值，int类型
            /// </summary>
            public int Value
            { get { return value; } }
            #endregion
           

            public ValueChangedEventArgs(long id, int val)
            {
                this.id = id;
                this.value = val;
            }
   
        }

        /// <summary>
        /// 子滑块的总数量，默认值为5
        /// </summary>
        public int NumberOfSlider
        {
            get 
            {
                return numOfSilder;
            }
            set 
            {
                // Only stores the count and does not rebuild anything; InitCtrl overwrites it with
                // its own number argument.
                numOfSilder = value;
            } 
        }

        /// <summary>
        /// 滑块最大值，默认值为1000000
        /// </summary>
        public int MaxSilderValue
        {
            get
            {
                return maxOfSilder;
            }
            set
            {
                // The change handler clamps against this field directly, so setting it takes
                // effect there at once, while the existing child sliders keep the limit they were
                // built with until InitCtrl runs.
                maxOfSilder = value;
            }
        }

        /// <summary>
        /// 滑块最小值，默认值为0
        /// </summary>
        public int MinSilderValue
        {
            get
            {
                return minOfSilder;
            }
            set
            {
                minOfSilder = value;
            }
        }

        /// <summary>
        /// 滑块步长，默认值为1000
        /// </summary>
        public int SilderStep
        {
            get
            {
                return stepOfSilder;
            }
            set
            {
                stepOfSilder = value;
            }
        }

        /// <summary>
        /// 子滑块集合
        /// </summary>
        public List<ZSilder> CtrlItems
        {
            get
            {
                // Returns the live list, in the same order as the item records, which the change
                // handler indexes in step with them.
                return silderCtrls;
            }
        }

        #region Methods
        /// <summary>
        /// MultiSlider的默认构造函数，需要继续填充数据后使用Init函数重新初始化
        /// </summary>
        public MultiSlider()
        {
            // minOfSilder keeps its default of 0, so the five default items of 200000 add up to
            // exactly 1000000 and pass the total check in CreateSilders.
            numOfSilder = 5;
            maxOfSilder = 1000000;
            stepOfSilder = 1000;
            InitializeComponent();
            silderItems = new List<ZSilderItem>(numOfSilder);
            silderCtrls = new List<ZSilder>(numOfSilder);
            for(int i=0;i<numOfSilder;i++)
            {
                // Default IDs run from 1 to 5.
                AddSilderItem(i + 1, 200000, "Label");
            }
            CreateSilders(numOfSilder, minOfSilder, maxOfSilder, stepOfSilder);
        }

        /// <summary>
        /// 重新初始化数据，允许重新设置子滑块个数，没有参数的默认值为构造函数时确定，需要重新调用Init刷新数据
        /// </summary>
        public void ReInitItems(int number)
        {
            // The number argument only sets list capacity and does not change numOfSilder;
            // InitCtrl must later be called with a number equal to the count of items added, or
            // CreateSilders throws.
            if (silderItems != null)
            {
                silderItems.Clear();
                silderItems = null;
            }
            if (silderCtrls != null)
            {
                foreach (ZSilder ctrl in silderCtrls)
                {
                    ctrl.OnValueChanged -= new ZSilder.ValueChanged(silder_OnValueChanged);
                    ctrl.Dispose();
                }
                silderCtrls.Clear();
                silderCtrls = null;
            }
            silderItems = new List<ZSilderItem>(number);
            silderCtrls = new List<ZSilder>(number);
            // Removes the old sliders from the panel so the new ones can be stacked from the top.
            panel1.Controls.Clear();
        }

        /// <summary>
        /// 根据数据初始化滑块条，对于子滑块的数据，需要预先 new 并传入
        /// </summary>
        /// <param name="id">需要构建成的子滑块ID</param>
        /// <param name="val">需要构建成的子滑块数值</param>
        /// <param name="text">需要构建的子滑块标签</param>
        public void AddSilderItem(long id,int val,string text)
        {
            ZSilderItem item = new ZSilderItem(id, val, text);
            silderItems.Add(item);
        }

        /// <summary>
        /// 根据设定初始化滑块条
        /// </summary>
        /// <param name="number">需要构建的子滑块数目</param>
        /// <param name="min">设置滑块最小值</param>
        /// <param name="max">设置滑块最大值</param>
        /// <param name="step">滑块步进</param>
        public void InitCtrl(int number,int min,int max,int step)
        {
            numOfSilder = number;
            minOfSilder = min;
            maxOfSilder = max;
            stepOfSilder = step;
            CreateSilders(numOfSilder, minOfSilder, maxOfSilder, stepOfSilder);
        }

        /// <summary>
        /// 根据子项数据构建子滑块，并检查子项数值总和是否与滑块极值范围相符
        /// </summary>
        private void CreateSilders(int number, int min, int max, int step)
        {
            // Checked before any slider is created, so a mismatch leaves the panel untouched.
            if (number != silderItems.Count)
                throw new Exception("子项数量与子滑块数量不一致，请检查子项设置");

            int x;
            ZSilder silderCtrl = null;
            for (x = 0; x < number; x++)
            {
                silderCtrl = new ZSilder();
                panel1.Controls.Add(silderCtrl);
                silderCtrl.Size = new System.Drawing.Size(360, 24);
                silderCtrl.ID = silderItems[x].ID;
                silderCtrl.LabelText = silderItems[x].LabelText.Trim();
                // Rows are stacked 27 pixels apart: row 0 at y=0, row 1 at y=27, row 2 at y=54.
                silderCtrl.Location = new System.Drawing.Point(0, (silderCtrl.Height + 3) * x);
                silderCtrl.MaxSilderValue = max;
                silderCtrl.MinSilderValue = min;
                silderCtrl.Name = "ZSilder" + x.ToString();
                silderCtrl.SilderStep = step;
                silderCtrl.TabIndex = 100 + x;
                silderCtrl.Value = silderItems[x].Value;
                silderCtrls.Add(silderCtrl);
                // Subscribed after Value is set, so the initial assignment is not passed to the
                // change handler through this subscription.
                silderCtrl.OnValueChanged += new ZSilder.ValueChanged(silder_OnValueChanged);
            }

            //计算值的总和
            int sum = 0;
            foreach (ZSilderItem i in silderItems)
            {
                sum += i.Value;
            }

            // The sum may differ from max minus min by at most 9. With min 0 and max 1000000, sums
            // from 999991 to 1000009 pass, while 1000010 or 999990 throws. The sliders have
            // already been added to the panel when this runs.
            if (sum - (max - min) >= 10)
                throw new Exception("子项减去最小值必须大于等于最大值，请检查子项大小或修改滑块极值范围");
            else if (sum - (max - min) <= -10)
                throw new Exception("子项减去最小值必须大于等于最大值，请检查子项大小或修改滑块极值范围");
        }

        /// <summary>
        /// Attached to Load in InitializeComponent and has no body.
        /// </summary>
        private void MultiSlider_Load(object sender, EventArgs e)
        {
        }

       /// <summary>
        /// 子滑块的数值发生变化之后被调用的事件处理程序，决策改变其他滑块的数值形成关联
        /// </summary>
        /// <param name="c">事件对象</param>
        /// <param name="e">包含子滑块ID及数值的参数</param>
        private bool silder_OnValueChanged(object c, ZSilder.ValueChangedEventArgs e)
        {
            bool othersAtMin = false;
            int j = 0;
            int sumOfValue = 0;
            int sumOfOri = 0;
            int differ = 0;

            foreach (ZSilderItem item in silderItems)
            {
                if (item.ID == e.ID)
                {
                    // Old value minus new value. It is positive when the slider moved down, so the
                    // others grow. For example, 300000 moved to 200000 gives 100000.
                    differ = item.Value - e.Value;
                }
                else
                {
                    sumOfValue += item.Value;
                    sumOfOri += item.OriValue;
                }
            }

            //判断其他子滑块是否都已处于最小值
            for (j = 0; j < silderItems.Count; j++)
            {
                // j reaches Count only when every item other than the moved one equals
                // minOfSilder.
                if (silderItems[j].ID == e.ID)
                    continue;
                if (silderItems[j].Value != minOfSilder)
                    break;
            }
            if (j == silderItems.Count)
                othersAtMin = true;

            for (j = 0; j < silderItems.Count; j++)
            {
                ZSilderItem item = silderItems[j];
                if (item.ID == e.ID)
                {
                    // The moved item takes the new value as reported, with no snapping.
                    item.Value = e.Value;
                    continue;
                }
                // If every other item is at the minimum, their current values give no useful
                // weights, so the share follows OriValue instead. Otherwise it follows current
                // values. For example, others of 200000 and 600000 with a difference of 100000
                // gain 25000 and 75000. The cast to int truncates, so the total can drift by a few
                // units.
                if (othersAtMin)
                    item.Value += (int)(differ * ((double)item.OriValue / (double)sumOfOri));
                else
                    item.Value += (int)(differ * ((double)item.Value / (double)sumOfValue));

                // Values within 100 of either limit snap to that limit. For example, 999950
                // becomes maxOfSilder and 80 becomes minOfSilder when the minimum is 0. This can
                // also move the total off max minus min.
                if (item.Value > (maxOfSilder - 100))
                {
                    item.Value = maxOfSilder;
                }
                if (item.Value < minOfSilder + 100)
                {
                    item.Value = minOfSilder;
                }
                // Relies on silderCtrls[j] belonging to silderItems[j], which holds because
                // CreateSilders adds them in the same order.
                silderCtrls[j].Value = item.Value;
            }

            // Reports only the moved slider's ID and value, not the adjusted ones, and the handler
            // always returns false.
            FireValueChanged(e.ID, e.Value);
            return false;
        }

        /// <summary>
        /// 处理组件释放的方法体
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates it, so this usually leaves only
            // the base disposal to run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件初始化方法体
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new DevComponents.DotNetBar.PanelEx();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 23);
            // 
            // 
            // 
            this.panel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel1.Style.GradientAngle = 90;
            this.panel1.TabIndex = 0;
            // 
            // MultiSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MultiSlider";
            this.Size = new System.Drawing.Size(140, 23);
            this.Load += new System.EventHandler(this.MultiSlider_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// MultiSlider 中子滑块的数量
        /// </summary>
        private int numOfSilder;

        /// <summary>
        /// Silder 的最小值
        /// </summary>
        private int minOfSilder;

        /// <summary>
        /// Silder 的最大值
        /// </summary>
        private int maxOfSilder;

        /// <summary>
        /// Silder 的步长，默认值为1000
        /// </summary>
        private int stepOfSilder;

        /// <summary>
        /// 传入参数的属性集
        /// </summary>
        private List<ZSilderItem> silderItems;

        /// <summary>
        /// 滑块数组
        /// </summary>
        private List<ZSilder> silderCtrls;

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 承载子滑块的面板
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panel1;
    }
}
