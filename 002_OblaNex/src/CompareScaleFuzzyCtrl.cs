/*
 * Turns a 17-position slider into a pairwise comparison score and reports that score to listeners.
 * One table maps slider positions 0 to 16 to scores 9 down to 1 and then -2 down to -9, and a
 * second table maps scores back to positions. Value, LowerValue and UpperValue use these tables to
 * read and write the slider and its two trackers as scores. The private value field is shared
 * state: -1 marks the score as unknown, which the unknown button sets and a slider move clears.
 * Sliding, a right mouse-up on the scale and the Enter key each raise OnValueChanged with the
 * slider's score, while the unknown button raises it with -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using DevComponents.DotNetBar;

namespace OblaNex
{    
    public partial class CompareScaleFuzzyCtrl : UserControl
    {
        private string item1Text = "";
        private string item2Text = "";
        /// <summary>
        /// Starts at 99, which is not -1, so the getters read the slider until the unknown button
        /// stores -1 here.
        /// </summary>
        private int value = 99;
        private int lowerValue = 99;
        private int upperValue = 99;
        /// <summary>
        /// Backing delegate for OnValueChanged, updated only through the compare-exchange loops in
        /// the event accessors.
        /// </summary>
        private ValueChanged valueChanged;

        public delegate bool ValueChanged(object sender, ValueChangedEventArgs e);

        public CompareScaleFuzzyCtrl()
        {
            InitializeComponent();

            // 布局（其资源文件不在）：要素一在左、要素二在右，17级标度的标签与色块按水平排在滑动条上方，
            // 未知按钮在右下；位置不明的装饰面板不显示，缺少的按钮文本取其名称
            Control[] marks = { lbl5, backgroundPl9, label4, backgroundPl8, label6, backgroundPl7, lbl6, BackgroundPl6, lbl4,
                BackgroundPl5, Scale1, BackgroundPl4, label20, BackgroundPl3, label15, BackgroundPl2, Scale9 };
            Control[] others = { backgroundPl1, backgroundPl10, scaleLabel9, scaleLabel7, scaleLabel8, scaleLabel6, scaleLabel4,
                scalePanel3, scalePanel2, label2 };
            this.Size = new Size(700, 90);
            label3.SetBounds(4, 4, 92, 56);
            label5.SetBounds(604, 4, 92, 56);
            swCtrl.SetBounds(100, 36, 500, 24);
            btnUnknow.SetBounds(604, 62, 92, 24);
            btnUnknow.Text = btnUnknow.Name;
            for (int i = 0; i < marks.Length; i++)
            {
                marks[i].SetBounds(100 + 6 + i * (500 - 12) / 16 - 7, 8, 14, 24);
            }
            foreach (Control c in others)
            {
                c.Visible = false;
            }
        }

        /// <summary>
        /// 获取或设置评分卡控件第一要素的文本
        /// </summary>
        [Category("Text")]
        [Description("第一个影响要素的文本.")]
        [DefaultValue("要素一")]
        public string Item1Text
        {
            get { return item1Text; }
            set
            {
                // Trim is called on the assigned string, so assigning null throws instead of
                // clearing the text.
                item1Text = value.Trim();
                label3.Text = item1Text;
            }
        }

        /// <summary>
        /// 获取或设置评分卡控件第二要素的文本
        /// </summary>
        [Category("Text")]
        [Description("第二个影响要素的文本.")]
        [DefaultValue("要素二")]
        public string Item2Text
        {
            get { return item2Text; }
            set
            {
                item2Text = value.Trim();
                label5.Text = item2Text;
            }
        }

        /// <summary>
        /// 获取或设置评分卡控件当前数值，取值范围为-9至-2及1至9，-1表示未知数
        /// </summary>
        public int Value
        {
            get
            {
                // In the getter, value is the field. While it is not -1, the score comes from the
                // slider, so slider position 11 reads as -4.
                if (-1 != value)
                {
                    return levelToValue(swCtrl.Value);
                }
                value = -1;
                return value;
            }
            set
            {
                // In the setter, value is the assigned argument and this.value is the field. A
                // score other than -1 is kept in the field and moves the slider through the
                // inverse table, and scores outside both ranges move it to position 8.
                if (-1 != value)
                {
                    this.value = value;
                    swCtrl.Value = levelInversionValue(value);
                }
                else
                {
                    // Assigning -1 leaves the slider where it is and sets the shared field to -1,
                    // so the next read reports the score as unknown.
                    this.value = -1;
                }
            }
        }

        /// <summary>
        /// 获取或设置模糊数的下限，取值范围为-9至-2及1至9，-1表示未知数
        /// </summary>
        public int LowerValue
        {
            get
            {
                if (-1 != value)
                {
                    // Higher slider positions mean lower scores, so the lower score limit is read
                    // from the upper tracker. The same shared field decides whether -1 is
                    // returned.
                    return levelToValue(swCtrl.UpperTrackerValue);
                }
                value = -1;
                return value;
            }
            set
            {
                if (-1 != value)
                {
                    this.value = value;
                    swCtrl.UpperTrackerValue = levelInversionValue(value);
                }
                else
                {
                    this.value = -1;
                }
            }
        }
        
        /// <summary>
        /// 获取或设置模糊数的上限，取值范围为-9至-2及1至9，-1表示未知数
        /// </summary>
        public int UpperValue
        {
            get
            {
                if (-1 != value)
                {
                    // The upper score limit comes from the lower tracker for the same reason:
                    // positions and scores run in opposite directions.
                    return levelToValue(swCtrl.LowerTrackerValue);
                }
                value = -1;
                return value;
            }
            set
            {
                if (-1 != value)
                {
                    this.value = value;
                    swCtrl.LowerTrackerValue = levelInversionValue(value);
                }
                else
                {
                    this.value = -1;
                }
            }
        }

        /// <summary>
        /// 滑动条映射水平
        /// </summary>
        /// <param name="level">水平数</param>
        /// <returns>一般水平数</returns>
        private int levelToValue(int level)
        {
            // Positions 0 to 8 give 9 down to 1, and positions 9 to 16 give -2 down to -9, so -1
            // is never produced and stays free as the unknown marker. Any other position gives 0.
            switch (level)
            {
                case 0:
                    return 9;
                case 1:
                    return 8;
                case 2:
                    return 7;
                case 3:
                    return 6;
                case 4:
                    return 5;
                case 5:
                    return 4;
                case 6:
                    return 3;
                case 7:
                    return 2;
                case 8:
                    return 1;
                case 9:
                    return -2;
                case 10:
                    return -3;
                case 11:
                    return -4;
                case 12:
                    return -5;
                case 13:
                    return -6;
                case 14:
                    return -7;
                case 15:
                    return -8;
                case 16:
                    return -9;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 一般水平映射滑动条
        /// </summary>
        /// <param name="level">水平数</param>
        /// <returns>滑动条水平数</returns>
        private int levelInversionValue(int level)
        {
            // Inverse of levelToValue. Any argument outside -9..-2 and 1..9, including -1 and 0,
            // maps to the centre position 8, which reads back as score 1.
            switch (level)
            {
                case -9:
                    return 16;
                case -8:
                    return 15;
                case -7:
                    return 14;
                case -6:
                    return 13;
                case -5:
                    return 12;
                case -4:
                    return 11;
                case -3:
                    return 10;
                case -2:
                    return 9;

                case 1:
                    return 8;
                case 2:
                    return 7;
                case 3:
                    return 6;
                case 4:
                    return 5;
                case 5:
                    return 4;
                case 6:
                    return 3;
                case 7:
                    return 2;
                case 8:
                    return 1;
                case 9:
                    return 0;
                default:
                    return 8;
            }


        }

        /// <summary>
        /// 获取或指定的水平数在5级水平下的中间相邻水平
        /// </summary>
        /// <param name="level">水平数</param>
        /// <returns>在5级水平下的中间相邻水平</returns>
        public int GetMiddleLevel(int level)
        {
            // Unknown (-1) is treated as score 1; every other level is returned unchanged.
            if (-1 == level)
            {
                return 1;
            }
            return level;
        }

        /// <summary>
        /// 获取或指定的水平数在5级水平下的愈来愈好相邻水平
        /// </summary>
        /// <param name="level">水平数</param>
        /// <returns>在5级水平下的愈来愈好相邻水平</returns>
        public int GetUpper1Level(int level)
        {
            // Steps one place toward 9 along the sequence -9..-2, 1..9, so -2 jumps over -1 to 1
            // and 9 stays at 9. Unknown is treated as 1 and gives 2, and any other input gives 8.
            switch (level)
            {
                case -9:
                    return -8;
                case -8:
                    return -7;
                case -7:
                    return -6;
                case -6:
                    return -5;
                case -5:
                    return -4;
                case -4:
                    return -3;
                case -3:
                    return -2;
                case -2:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 3;
                case 3:
                    return 4;
                case 4:
                    return 5;
                case 5:
                    return 6;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 9;
                case 9:
                    return 9;

                case -1:
                    return 2;

                default:
                    return 8;
            }
        }

        /// <summary>
        /// 获取或指定的水平数在5级水平下的愈来愈差相邻水平
        /// </summary>
        /// <param name="level">水平数</param>
        /// <returns>在5级水平下的愈来愈差相邻水平</returns>
        public int GetLower1Level(int level)
        {
            // Steps one place toward -9, so 1 drops to -2 and -9 stays at -9. Unknown is treated
            // as 1 and gives -2, matching GetUpper1Level, and any other input gives 8.
            switch (level)
            {
                case -9:
                    return -9;
                case -8:
                    return -9;
                case -7:
                    return -8;
                case -6:
                    return -7;
                case -5:
                    return -6;
                case -4:
                    return -5;
                case -3:
                    return -4;
                case -2:
                    return -3;
                case 1:
                    return -2;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 3;
                case 5:
                    return 4;
                case 6:
                    return 5;
                case 7:
                    return 6;
                case 8:
                    return 7;
                case 9:
                    return 8;

                case -1:
                    return -2;

                default:
                    return 8;
            }
        }

        [Category("Values")]
        [Description("Occurs when the value is changed.")]
        [Browsable(true)]
        public event ValueChanged OnValueChanged
        {
            add
            {
                ValueChanged prev, curr;
                // Takes a snapshot of the delegate, builds the combined list, and stores it only
                // if the field still holds the snapshot. CompareExchange returns the value it
                // found, so a mismatch means another thread changed the field, and the loop
                // retries from the new value.
                do
                {
                    curr = valueChanged; prev = curr;
                    curr = System.Threading.Interlocked.CompareExchange(ref valueChanged, (ValueChanged)Delegate.Combine(prev, value), prev);
                } while (curr != prev);
            }

            remove
            {
                ValueChanged prev, curr;
                // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
                // added leaves the list unchanged.
                do
                {
                    curr = valueChanged; prev = curr;
                    curr = System.Threading.Interlocked.CompareExchange(ref valueChanged, (ValueChanged)Delegate.Remove(prev, value), prev);
                } while (curr != prev);
            }
        }

        /// <summary>
        /// 产生评分改变事件
        /// </summary>
        /// <param name="value">评分改变后的评分</param>
        /// <param name="isGlide">是否由滑动产生</param>
        internal void OnValueChange(int value, bool isGlide)
        {
            // With no subscribers the event is skipped.
            if (valueChanged != null)
                valueChanged(this, new ValueChangedEventArgs(value, isGlide));
        }

        private void scale_MouseUp(object sender, MouseEventArgs e)
        {
            int scale;
            // Mouse-ups on the scale labels, the panels and the control itself come here. Only the
            // right button re-raises the slider's current score, and that score is not the unknown
            // marker even when the field holds -1.
            if (MouseButtons.Right == e.Button)
            {
                scale = levelToValue(swCtrl.Value);
                OnValueChange(scale, false);
            }
        }

        private void btnUnknow_Click(object sender, EventArgs e)
        {
            Size size;
            Font font;
            // Width 14 is the unselected panel width used by the slider handler, so this removes
            // every highlight, including bold labels. The slider position is left as it was.
            size = new Size(14, backgroundPl9.Size.Height);
            font = new Font(lbl4.Font.Name, lbl4.Font.Size, FontStyle.Regular);
            backgroundPl9.Size = size;
            backgroundPl8.Size = size;
            backgroundPl7.Size = size;
            BackgroundPl6.Size = size;
            BackgroundPl5.Size = size;
            BackgroundPl4.Size = size;
            BackgroundPl3.Size = size;
            BackgroundPl2.Size = size;
            Scale1.Font = font;
            label20.Font = font;
            label15.Font = font;
            Scale9.Font = font;
            lbl4.Font = font;
            lbl6.Font = font;
            label6.Font = font;
            label4.Font = font;
            lbl5.Font = font;
            // Storing -1 makes all three getters report unknown until the slider moves again.
            value = -1;
            OnValueChange(value, false);
        }

        private void swCtrl_ValueChanged(object sender, EventArgs e)
        {
            Size normalSize, selectedSize;
            Font normalFont, selectedFont;
            Panel[] panels;
            Label[] labels;
            int level;

            // Width 69 marks the selected odd position. The fonts are built from lbl4's name and
            // size, and the bold style is added to lbl4's current style, so the result does not
            // depend on lbl4 being bold or regular.
            normalSize = new Size(14, backgroundPl9.Size.Height);
            selectedSize = new Size(69, backgroundPl9.Size.Height);
            normalFont = new Font(lbl4.Font.Name, lbl4.Font.Size, FontStyle.Regular);
            selectedFont = new Font(lbl4.Font.Name, lbl4.Font.Size, lbl4.Font.Style | FontStyle.Bold);
            level = swCtrl.Value;
            // The bounds check only protects the highlight arrays. The score below is still
            // computed outside 0..16, where it comes out as 0.
            if (0 <= level && level <= 16)
            {
                //偶数水平对应标签，奇数水平对应色块
                panels = new Panel[] { backgroundPl9, backgroundPl8, backgroundPl7, BackgroundPl6, BackgroundPl5, BackgroundPl4, BackgroundPl3, BackgroundPl2 };
                labels = new Label[] { lbl5, label4, label6, lbl6, lbl4, Scale1, label20, label15, Scale9 };
                for (int i = 0; i < panels.Length; i++)
                {
                    // Odd position 2i+1 selects panels[i]. For example, position 5 widens
                    // backgroundPl7 and resets every other panel to 14.
                    panels[i].Size = (2 * i + 1 == level) ? selectedSize : normalSize;
                }
                for (int i = 0; i < labels.Length; i++)
                {
                    // Even position 2i selects labels[i]. For example, position 8 makes lbl4 bold
                    // and every other label regular, so only one element is ever highlighted.
                    labels[i].Font = (2 * i == level) ? selectedFont : normalFont;
                }
            }

            // Moving the slider overwrites the unknown marker with the real score. This is the
            // only event raised with isGlide true.
            value = levelToValue(swCtrl.Value);
            OnValueChange(value, true);
        }
        private void swCtrl_KeyUp(object sender, KeyEventArgs e)
        {
            int scale;
            // The same handler is attached to the control's own KeyUp, so Enter on either one
            // raises the current score as a non-sliding change.
            if (Keys.Return == e.KeyCode)
            {
                scale = levelToValue(swCtrl.Value);
                OnValueChange(scale, false);
            }
        }

        private void CompareScaleFuzzyCtrl_Load(object sender, EventArgs e)
        {
        }

        private void CompareScaleFuzzyCtrl_EnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                // Disabling puts the slider back at position 8, score 1, before the slider and the
                // unknown button are disabled to match the control.
                swCtrl.Value = 8;
            }
            swCtrl.Enabled = Enabled;
            btnUnknow.Enabled = Enabled;
        }

        /// <summary>
        /// Carries the new score (or -1 for unknown) and whether a slider move produced it.
        /// Right-clicks, Enter and the unknown button pass false.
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
    }
}
