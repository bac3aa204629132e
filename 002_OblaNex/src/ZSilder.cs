/*
 * One labelled slider row of MultiSlider: a caption on the left and a track bar on the right. A
 * move made by the user raises OnValueChanged with the row's ID and the new value; values set
 * through Value (as MultiSlider does when it redistributes) raise nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OblaNex
{
    /// <summary>
    /// 单个子滑块
    /// </summary>
    public class ZSilder : UserControl
    {
        /// <summary>
        /// 值改变事件的委托
        /// </summary>
        public delegate bool ValueChanged(object sender, ValueChangedEventArgs e);

        /// <summary>
        /// 值改变事件的参数类，包含子滑块ID及数值
        /// </summary>
        public class ValueChangedEventArgs : EventArgs
        {
            long id;
            int value;

            public long ID
            { get { return id; } }

            public int Value
            { get { return value; } }

            public ValueChangedEventArgs(long id, int val)
            {
                this.id = id;
                this.value = val;
            }
        }

        /// <summary>
        /// 值改变事件
        /// </summary>
        [Browsable(true)]
        [Description("Occurs when the value changed.")]
        [Category("Values")]
        public event ValueChanged OnValueChanged;

        private long id;
        private Label label;
        private TrackBar trackBar;

        public ZSilder()
        {
            this.label = new Label();
            this.trackBar = new TrackBar();
            this.SuspendLayout();
            this.label.Dock = DockStyle.Left;
            this.label.Width = 100;
            this.label.TextAlign = ContentAlignment.MiddleLeft;
            this.trackBar.AutoSize = false;
            this.trackBar.Dock = DockStyle.Fill;
            this.trackBar.TickStyle = TickStyle.None;
            this.trackBar.Scroll += new EventHandler(this.trackBar_Scroll);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.label);
            this.Size = new Size(360, 24);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 子滑块ID
        /// </summary>
        public long ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// 子滑块标签
        /// </summary>
        public string LabelText
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        /// <summary>
        /// 滑块最大值
        /// </summary>
        public int MaxSilderValue
        {
            get { return this.trackBar.Maximum; }
            set { this.trackBar.Maximum = value; }
        }

        /// <summary>
        /// 滑块最小值
        /// </summary>
        public int MinSilderValue
        {
            get { return this.trackBar.Minimum; }
            set { this.trackBar.Minimum = value; }
        }

        /// <summary>
        /// 滑块步长
        /// </summary>
        public int SilderStep
        {
            get { return this.trackBar.SmallChange; }
            set
            {
                this.trackBar.SmallChange = value;
                this.trackBar.LargeChange = value;
            }
        }

        /// <summary>
        /// 滑块数值
        /// </summary>
        public int Value
        {
            get { return this.trackBar.Value; }
            set { this.trackBar.Value = value; }
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            if (OnValueChanged != null)
                OnValueChanged(this, new ValueChangedEventArgs(this.id, this.trackBar.Value));
        }
    }
}
