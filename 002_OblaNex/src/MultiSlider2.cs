/*
 * Keeps a list of percentage items that share a whole of 1 and shows each item as a bar pointer
 * with a caption on one linear gauge scale. ReInitCtrl builds the item list, bars and captions,
 * and must run first, because the drag handler and SetValues both return while m_sliders is null.
 * In editable mode a drag reaches gaugeControl_PointerValueChanged, which rescales the other items
 * so the total is kept, writes their values back to their bars and captions, and raises
 * OnValueChanged with the whole list. In read-only mode the host pushes values in through
 * SetValues instead. Bars and captions are tied to items by an ID stored in each Tag.
 */
using DevComponents.Instrumentation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OblaNex
{
    public class MultiSlider2 : UserControl
    {
        public delegate void ValueChanged(object sender, ValueChangedEventArgs e);

        /// <summary>
        /// Carries the dragged item's ID and the list. Value is the control's own m_sliders list
        /// rather than a copy, so handlers see the same objects the control changes on later drags.
        /// </summary>
        public class ValueChangedEventArgs : EventArgs
        {
            private long id;
            // ID of the object that trigger the event.
            public long ID { get { return id; } }

            private List<ZSliderItem2> val;
            //The value of the object that trigger the event.
            public List<ZSliderItem2> Value { get { return val; } }

            public ValueChangedEventArgs(long id, List<ZSliderItem2> val)
            {
                this.id = id;
                this.val = val;
            }

        }

        [Category("Values")]
        [Browsable(true)]
        [Description("Occurs when the value changed.")]
        public event ValueChanged OnValueChanged;

        /// <summary>
        /// Raises OnValueChanged only when a handler is attached. The drag handler calls it once
        /// per handled drag, after every item and caption has been updated.
        /// </summary>
        internal void OnOnValueChanged(long ID, List<ZSliderItem2> val)
        {
            if (OnValueChanged != null)
            {
                OnValueChanged(this, new ValueChangedEventArgs(ID, val));
            }
        }


        /// <summary>
        /// Only ReInitCtrl reads this when it builds the fonts, so a new size shows after the next
        /// ReInitCtrl call. The default is 3.6.
        /// </summary>
        public float TextSize
        {
            get { return m_textSize; }
            set { m_textSize = value; }
        }


        /// <summary>
        /// Tolerance used when checking the total against TotalMax and when snapping values onto
        /// TotalMin or TotalMax.
        /// </summary>
        private const double Eps = 1e-6;
        List<ZSliderItem2> m_sliders;
        /// <summary>
        /// Set while the handler writes the other bars' values, so any PointerValueChanged raised
        /// by those writes returns at once instead of rescaling again.
        /// </summary>
        bool m_updatingPointers;
        /// <summary>
        /// Bounds for every item value and for the sum. TotalMax matches the scale's MaxValue of 1.
        /// </summary>
        private double TotalMax = 1;
        private double TotalMin = 0;
        private float m_textSize = 0.036f * 100;
        private bool isAllowChange = false;
        private List<System.Drawing.Color> m_ColorList;
        /// <summary>
        /// Separator placed between an item's LabelText and its percentage in each caption.
        /// </summary>
        private string  labelSeparator = "：";
        
        public MultiSlider2()
        {
            InitializeComponent();

            OblaNexConsts ctrlCfg = new OblaNexConsts();
            m_ColorList = ctrlCfg.ColorList;
        }

        /// <summary>
        /// Replaces all bars and captions with one per item. A non-empty colors list replaces the
        /// color list, and isAllowChange decides both whether bars can be dragged and whether
        /// SetValues is ignored.
        /// </summary>
        public void ReInitCtrl(List<ZSliderItem2> initItems, List<Color> colors = null, bool isAllowChange = false)
        {
            int i = 0;
            float scaleStart = -0.67f;
            float scaleStop = -0.01f;
            float gradSpace = 0.016f;
            // The span from scaleStart to scaleStop, less one gap per item, is split evenly; with
            // 4 items (0.66 - 4 × 0.016) / 4 = 0.149.
            float barWidth = (scaleStop - scaleStart - initItems.Count * gradSpace) / initItems.Count;
            float labWidth = 0.026f;

            this.isAllowChange = isAllowChange;//是否从外部可改变

            if (colors != null && colors.Count > 0)
            {
                this.m_ColorList = colors;
            }

            m_sliders = new List<ZSliderItem2>(initItems.Count);

            ZSliderItem2 slider = null;
            double totalValue = 0;
            // Walks the input backwards, so m_sliders and the bars built from it are in reverse
            // order of initItems: the first bar shows the last input item.
            for (i = initItems.Count - 1; i >= 0; i--)
            {
                slider = new ZSliderItem2(initItems[i].ID, initItems[i].Value, initItems[i].LabelText);
                m_sliders.Add(slider);
                totalValue += slider.Value;
            }

            // In editable mode the values must add up to TotalMax within Eps, checked before the
            // gauge is touched; 0.3 + 0.3 + 0.4 passes, while 0.3 + 0.3 throws.
            if (isAllowChange)
            {
                if (totalValue - this.TotalMax > Eps || this.TotalMax - totalValue > Eps)
                {
                    throw (new Exception("指标分解不合法，不能大于上限或小于下限！"));
                }
            }

            #region Linear Gauge

            ((ISupportInitialize)this.gaugeControl).BeginInit();

            // Clearing pointers and labels drops everything the scale held before, including the
            // four sample bars from InitializeComponent.
            this.gaugeControl.LinearScales[0].Pointers.Clear();

            this.gaugeControl.LinearScales[0].CustomLabels.Clear();
            GaugeCustomLabel cLabel = null;
            GaugeCustomLabel[] cLabels = new GaugeCustomLabel[m_sliders.Count];
           

            GaugePointer pointer = null;
            GaugePointer[] pointers = new GaugePointer[m_sliders.Count];

            int index = 0;
            for (i = 0; i < m_sliders.Count; i++)
            {

                pointer = new GaugePointer();
                pointer.AllowUserChange = isAllowChange;

                pointer.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
                pointer.CapFillColor.BorderWidth = 1;
                pointer.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
                pointer.CapFillColor.Color2 = System.Drawing.Color.DimGray;
                pointer.ChangeCursor = System.Windows.Forms.Cursors.VSplit;
                pointer.FillColor.BorderColor = System.Drawing.Color.DimGray;
                pointer.FillColor.BorderWidth = 1;
                //
                // 某一个项的颜色 = 颜色列表[项目%颜色列表总数]
                index = i % m_ColorList.Count;
                pointer.FillColor.Color1 = this.m_ColorList[index];
                pointer.Name =  "barPointer" + i.ToString();
                pointer.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
                pointer.Style = DevComponents.Instrumentation.PointerStyle.Bar;
                // Bar i starts one bar width plus one gap after bar i-1; with 4 items, bar 1 sits
                // at -0.67 + 0.165 = -0.505.
                pointer.ScaleOffset = scaleStart + (barWidth + gradSpace) * i;
                pointer.Width = barWidth;
                pointer.Value = m_sliders[i].Value;
                // The item ID is stored as the tag, and GetPointerById, SetItemLabel and the drag
                // handler cast it back to long, so it must stay a boxed long.
                pointer.Tag = m_sliders[i].ID;
                pointer.Tooltip = "None";//设置工具提示
                pointer.UnderTickMarks = true;

                pointers[i] = pointer;
            }
            this.gaugeControl.LinearScales[0].Pointers.AddRange(pointers);

            // Fully transparent fill given to every caption's tick mark, so the captions show no
            // marker.
            GradientFillColor transparentFill = new GradientFillColor();
            transparentFill.BorderColor = System.Drawing.Color.Transparent;
            transparentFill.Color1 = System.Drawing.Color.Transparent;
            transparentFill.Color2 = System.Drawing.Color.Transparent;
            
            this.gaugeControl.LinearScales[0].Labels.Layout.Font = new Font("黑体", m_textSize, FontStyle.Regular);

            float labelScaleOffset = 0.0f;
            for (i = 0; i < m_sliders.Count; i++)
            {
                cLabel = new GaugeCustomLabel();
                cLabel.Layout.Font = new Font("黑体", m_textSize , System.Drawing.FontStyle.Bold);
                // Centers a label of width labWidth over its bar; for bar 0 with 4 items, -0.67 +
                // (0.149 - 0.026) / 2 = -0.6085.
                labelScaleOffset = pointers[i].ScaleOffset + (barWidth - labWidth) / 2;
                cLabel.Layout.ScaleOffset = labelScaleOffset;  //设定标签相对于刻度（量尺）的偏移量。可选值：-1 ~ +1。
                cLabel.Name = "barLabel" + i.ToString();
                // Every caption is anchored at scale value 0.5 and only shifted sideways by
                // ScaleOffset, so captions stay in place while the bars move.
                cLabel.Value = 0.5;
                // The "p" format shows the value as a percentage in the current culture, so 0.25
                // appears as 25.00 % or similar.
                cLabel.Text = m_sliders[i].LabelText + labelSeparator + m_sliders[i].Value.ToString("p");
                cLabel.Tag = m_sliders[i].ID;


                //刻度样式
                cLabel.TickMark.Layout.FillColor = transparentFill;
                cLabel.TickMark.Layout.Length = 0.01F;  //设定刻度的长度占整个仪表半径的百分比。取值：0 ~ 1。
                cLabel.TickMark.Layout.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
                cLabel.TickMark.Layout.ScaleOffset = -0.765f;
                cLabel.TickMark.Layout.Style = DevComponents.Instrumentation.GaugeMarkerStyle.Diamond;
                cLabel.TickMark.Layout.Width = 0.99f;  //设定刻度和标签的宽度占整个仪表半径的百分比。取值：0 ~ 1。

                cLabels[i] = cLabel;
            }
            this.gaugeControl.LinearScales[0].CustomLabels.AddRange(cLabels);

            ((ISupportInitialize)this.gaugeControl).EndInit();

            #endregion
        }

        /// <summary>
        /// Rescales the other items after a bar is dragged so the sum stays fixed. It does nothing
        /// in read-only mode, before ReInitCtrl has run, or while its own writes are in progress.
        /// </summary>
        private void gaugeControl_PointerValueChanged(object sender, PointerChangedEventArgs e)
        {
            int i;
            double otherTotal = 0;
            double otherOriTotal = 0;
            double diff = 0;
            bool allAtMin = false;
            GaugePointer ptr = null;

            if (!this.isAllowChange)
            {
                return;
            }

            if (m_sliders == null)
            {
                return;
            }

            if (m_updatingPointers)
            {
                return;
            }

            long targetId = (long)e.Pointer.Tag;

            // the change of the dragged bar and the totals of the other bars
            foreach (ZSliderItem2 item in m_sliders)
            {
                if (item.ID == targetId)
                {
                    // diff is the old value minus the new one, so raising a bar from 0.6 to 0.7
                    // gives -0.1 to share among the other items.
                    diff = item.Value - e.NewValue;
                    continue;
                }

                otherTotal += item.Value;
                otherOriTotal += item.OriValue;
            }

            // check whether all the other bars are at the minimum
            for (i = 0; i < m_sliders.Count; i++)
            {
                if (m_sliders[i].ID == targetId)
                {
                    continue;
                }

                if (m_sliders[i].Value > TotalMin + Eps)
                {
                    break;
                }
            }
            allAtMin = (i == m_sliders.Count);

            // The dragged item only gets its new value and caption; its pointer is not written
            // back. With a single item, no other item is changed. Sharing by current value keeps
            // the sum: others at 0.3 and 0.1 with diff -0.1 become 0.225 and 0.075.
            for (i = 0; i < m_sliders.Count; i++)
            {
                if (m_sliders[i].ID == targetId)
                {
                    m_sliders[i].Value = e.NewValue;
                    SetItemLabel(m_sliders[i]);
                    continue;
                }

                // When every other item is at zero, sharing by current value would give each item
                // nothing and divide by a zero total, so the original values set the shares
                // instead, or equal shares when the originals are all zero too. Lowering a bar
                // from 1.0 to 0.8 with other originals of 0.3 and 0.1
                // gives them 0.15 and 0.05.
                if (allAtMin)
                {
                    // share the change by the original values
                    m_sliders[i].Value = m_sliders[i].Value + (otherOriTotal > Eps
                        ? diff * m_sliders[i].OriValue / otherOriTotal
                        : diff / (m_sliders.Count - 1));
                }
                else
                {
                    // share the change by the current values
                    m_sliders[i].Value = m_sliders[i].Value + diff * m_sliders[i].Value / otherTotal;
                }

                // Values within Eps of a bound are snapped onto that bound, and anything past a
                // bound is clamped to it.
                if (m_sliders[i].Value > TotalMax - Eps)
                {
                    m_sliders[i].Value = TotalMax;
                }
                if (m_sliders[i].Value < TotalMin + Eps)
                {
                    m_sliders[i].Value = TotalMin;
                }

                ptr = GetPointerById(m_sliders[i].ID);
                if (ptr != null)
                {
                    m_updatingPointers = true;
                    ptr.Value = m_sliders[i].Value;
                    SetItemLabel(m_sliders[i]);
                    m_updatingPointers = false;
                }
            }

            // Sends the full list and the dragged item's ID once all items have changed.
            OnOnValueChanged(targetId, m_sliders);
        }

        private void SetItemLabel(ZSliderItem2 item)
        {
            foreach (GaugeCustomLabel customLabel in this.gaugeControl.LinearScales[0].CustomLabels)
            {
                if ((long)customLabel.Tag == item.ID)
                {
                    customLabel.Text = item.LabelText + labelSeparator + item.Value.ToString("p");
                }
            }
        }

        /// <summary>
        /// Pushes host values into a read-only control and returns at once when the control is
        /// editable. Items are matched by ID: unknown IDs are skipped, and items not in the list
        /// keep their values.
        /// </summary>
        public void SetValues(List<ZSliderItem2> vals)
        {
            if (m_sliders == null)
            {
                return;
            }

            if (vals == null)
            {
                return;
            }

            if (isAllowChange)
            {
                return;
            }

            int index = 0;
            for (index = 0; index < vals.Count; index++)
            {
                foreach (ZSliderItem2 slider in m_sliders)
                {
                    if (slider.ID == vals[index].ID)
                    {
                        // Also writes the control's caption text back into the caller's item.
                        vals[index].LabelText = slider.LabelText;
                        slider.Value = vals[index].Value;
                        // OriValue follows the new value, so it sets the shares the drag handler
                        // would use once all the other items reach zero.
                        slider.OriValue = vals[index].Value;
                    }
                }
            
            }

            GaugePointer ptr = null;
            // These pointer writes do not rescale other items, because the drag handler returns
            // while isAllowChange is false.
            foreach (ZSliderItem2 item in m_sliders)
            {
                ptr = GetPointerById(item.ID);
                if (ptr != null)
                {
                    ptr.Value = item.Value;
                    SetItemLabel(item);
                }
            }
        }

        /// <summary>
        /// Scans the pointers in order and returns the first one whose tag equals ID, or null when
        /// none matches.
        /// </summary>
        private GaugePointer GetPointerById(long ID)
        {
            GaugePointer ptr = null;
            foreach (GaugePointer p in this.gaugeControl.LinearScales[0].Pointers)
            {
                if ((long)p.Tag == ID)
                {
                    ptr = p;
                    break;
                }
            }
            return ptr;
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every bar and caption lives on LinearScales[0], and all lookups go through that scale.
        /// </summary>
        private DevComponents.Instrumentation.GaugeControl gaugeControl;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Sets up the gauge frame, one linear scale from 0 to 1 with major ticks every 0.1 and
        /// minor ticks every 0.05, a background section, and four sample bars that ReInitCtrl later
        /// clears. It also connects PointerValueChanged to the drag handler.
        /// </summary>
        private void InitializeComponent()
        {
            DevComponents.Instrumentation.GradientFillColor gradientFillColor1 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor2 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GaugeLinearScale gaugeLinearScale1 = new DevComponents.Instrumentation.GaugeLinearScale();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSlider2));
            DevComponents.Instrumentation.GradientFillColor gradientFillColor3 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor4 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GaugePointer gaugePointer1 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugePointer gaugePointer2 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugePointer gaugePointer3 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugePointer gaugePointer4 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection1 = new DevComponents.Instrumentation.GaugeSection();
            this.gaugeControl = new DevComponents.Instrumentation.GaugeControl();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl)).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeControl
            // 
            this.gaugeControl.BackColor = System.Drawing.Color.Transparent;
            this.gaugeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            gradientFillColor1.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor1.Color2 = System.Drawing.Color.DarkGray;
            this.gaugeControl.Frame.BackColor = gradientFillColor1;
            gradientFillColor2.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor2.BorderWidth = 1;
            gradientFillColor2.Color1 = System.Drawing.Color.White;
            gradientFillColor2.Color2 = System.Drawing.Color.DimGray;
            this.gaugeControl.Frame.FrameColor = gradientFillColor2;
            this.gaugeControl.LicenseKey = "YOUR-GAUGE-LICENSE-KEY";
            gaugeLinearScale1.BorderWidth = 1;
            gaugeLinearScale1.Labels.Layout.Font = new System.Drawing.Font("黑体", 2F);
            gaugeLinearScale1.Labels.Layout.Placement = DevComponents.Instrumentation.DisplayPlacement.Far;
            gaugeLinearScale1.Labels.Layout.ScaleOffset = 0.01F;
            gaugeLinearScale1.MajorTickMarks.Interval = 0.1D;
            gradientFillColor3.BorderColor = System.Drawing.Color.DimGray;
            gradientFillColor3.BorderWidth = 1;
            gradientFillColor3.Color1 = System.Drawing.Color.DimGray;
            gradientFillColor3.Color2 = System.Drawing.Color.DimGray;
            gaugeLinearScale1.MajorTickMarks.Layout.FillColor = gradientFillColor3;
            gaugeLinearScale1.MajorTickMarks.Layout.Length = 0.02F;
            gaugeLinearScale1.MajorTickMarks.Layout.ScaleOffset = -0.355F;
            gaugeLinearScale1.MajorTickMarks.Layout.Style = DevComponents.Instrumentation.GaugeMarkerStyle.Diamond;
            gaugeLinearScale1.MajorTickMarks.Layout.Width = 0.0025F;
            gaugeLinearScale1.MaxPin.Name = "MaxPin";
            gaugeLinearScale1.MaxPin.Visible = false;
            gaugeLinearScale1.MaxValue = 1D;
            gaugeLinearScale1.MinorTickMarks.Interval = 0.05D;
            gradientFillColor4.BorderColor = System.Drawing.Color.DimGray;
            gradientFillColor4.BorderWidth = 1;
            gradientFillColor4.Color1 = System.Drawing.Color.DimGray;
            gradientFillColor4.Color2 = System.Drawing.Color.DimGray;
            gaugeLinearScale1.MinorTickMarks.Layout.FillColor = gradientFillColor4;
            gaugeLinearScale1.MinorTickMarks.Layout.Length = 0.01F;
            gaugeLinearScale1.MinorTickMarks.Layout.ScaleOffset = -0.35F;
            gaugeLinearScale1.MinorTickMarks.Layout.Width = 0.0025F;
            gaugeLinearScale1.MinPin.Name = "MinPin";
            gaugeLinearScale1.MinPin.Visible = false;
            gaugeLinearScale1.Name = "linearScale1";
            gaugePointer1.AllowUserChange = true;
            gaugePointer1.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.CapFillColor.BorderWidth = 1;
            gaugePointer1.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer1.ChangeCursor = System.Windows.Forms.Cursors.VSplit;
            gaugePointer1.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderWidth = 1;
            gaugePointer1.FillColor.Color1 = System.Drawing.Color.Yellow;
            gaugePointer1.Name = "barPointer0";
            gaugePointer1.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
            gaugePointer1.ScaleOffset = -0.67F;
            gaugePointer1.Style = DevComponents.Instrumentation.PointerStyle.Bar;
            gaugePointer1.ThermoBackColor.GradientFillType = DevComponents.Instrumentation.GradientFillType.HorizontalCenter;
            gaugePointer1.UnderTickMarks = true;
            gaugePointer1.Value = 0.15D;
            gaugePointer2.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.CapFillColor.BorderWidth = 1;
            gaugePointer2.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer2.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer2.FillColor.BorderWidth = 1;
            gaugePointer2.FillColor.Color1 = System.Drawing.Color.Gold;
            gaugePointer2.Name = "barPointer1";
            gaugePointer2.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
            gaugePointer2.ScaleOffset = -0.51F;
            gaugePointer2.Style = DevComponents.Instrumentation.PointerStyle.Bar;
            gaugePointer2.UnderTickMarks = true;
            gaugePointer2.Value = 0.25D;
            gaugePointer3.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.CapFillColor.BorderWidth = 1;
            gaugePointer3.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer3.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer3.FillColor.BorderWidth = 1;
            gaugePointer3.FillColor.Color1 = System.Drawing.Color.Chartreuse;
            gaugePointer3.Name = "barPointer2";
            gaugePointer3.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
            gaugePointer3.ScaleOffset = -0.35F;
            gaugePointer3.Style = DevComponents.Instrumentation.PointerStyle.Bar;
            gaugePointer3.UnderTickMarks = true;
            gaugePointer3.Value = 0.5D;
            gaugePointer4.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.CapFillColor.BorderWidth = 1;
            gaugePointer4.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer4.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer4.FillColor.BorderWidth = 1;
            gaugePointer4.FillColor.Color1 = System.Drawing.Color.Turquoise;
            gaugePointer4.Name = "barPointer3";
            gaugePointer4.Placement = DevComponents.Instrumentation.DisplayPlacement.Near;
            gaugePointer4.ScaleOffset = -0.16F;
            gaugePointer4.Style = DevComponents.Instrumentation.PointerStyle.Bar;
            gaugePointer4.UnderTickMarks = true;
            gaugePointer4.Value = 0.75D;
            gaugeLinearScale1.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] {
            gaugePointer1,
            gaugePointer2,
            gaugePointer3,
            gaugePointer4});
            gaugeSection1.EndValue = 1D;
            gaugeSection1.FillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugeSection1.FillColor.Color2 = System.Drawing.Color.Gray;
            gaugeSection1.FillColor.GradientFillType = DevComponents.Instrumentation.GradientFillType.DiagonalLeft;
            gaugeSection1.Name = "Section1";
            gaugeSection1.StartValue = 0D;
            gaugeLinearScale1.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] {
            gaugeSection1});
            gaugeLinearScale1.Size = new System.Drawing.SizeF(0.98F, 1.29F); 
            gaugeLinearScale1.Width = 0.69F;
            this.gaugeControl.LinearScales.AddRange(new DevComponents.Instrumentation.GaugeLinearScale[] {
            gaugeLinearScale1});
            this.gaugeControl.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl.Margin = new System.Windows.Forms.Padding(4);
            this.gaugeControl.Name = "gaugeControl";
            this.gaugeControl.Size = new System.Drawing.Size(590, 456);
            this.gaugeControl.TabIndex = 0;
            this.gaugeControl.Text = "gaugeControl";
            this.gaugeControl.PointerValueChanged += new System.EventHandler<DevComponents.Instrumentation.PointerChangedEventArgs>(this.gaugeControl_PointerValueChanged);
            // 
            // MultiSlider2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gaugeControl);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MultiSlider2";
            this.Size = new System.Drawing.Size(590, 456);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
