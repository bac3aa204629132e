/*
 * Implements a user control for entering judgment matrix values, showing either a crisp comparison
 * scale control or a fuzzy one depending on IsFuzzy. Both constructors build the designer
 * components, choose the comment button and combo item texts by comparing the current UI culture
 * name with strings from GetRowByIndex, and create an empty gridItems list. Color properties hold
 * header, value and selected-cell appearance, and only SelectedBkgnd pushes its color to the list
 * at once. Two events carry the compared element ids and relative values, and their delegate
 * fields are updated through a lock-free compare-and-swap loop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using OblaNex;

namespace MatrixInputCtrls
{
    /// <summary>
    /// 判断矩阵输入控件.
    /// </summary>
    public partial class MatrixInput : UserControl
    {
        private long upperShapeId;
        private ArrayList gridItems;
        private Color readonlyBackColor = Color.DarkGray;
        /// <summary>
        /// The three highlight shades share the same RGB value and differ only in alpha (255, 150,
        /// 50), so each is more transparent than the one before.
        /// </summary>
        private Color maxInfluencedColor1 = Color.FromArgb(255, 255, 97, 0);
        private Color maxInfluencedColor2 = Color.FromArgb(150, 255, 97, 0);
        private Color maxInfluencedColor3 = Color.FromArgb(50, 255, 97, 0);
        /// <summary>
        /// The initializer runs before either constructor body, and both constructors read the
        /// culture again after InitializeComponent, so the field holds the UI culture of the thread
        /// that creates the control.
        /// </summary>
        private string cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
        private ValueChanged valueChangedHandler;
        private InplaceEditValueChanged inplaceEditValueChangedHandler;
        /// <summary>
        /// These counters and indices start at -1 rather than 0, so no real position is implied
        /// before they are assigned.
        /// </summary>
        private int itemCount = -1;
        private int maxRow1 = -1;
        private int maxRow2 = -1;
        private int maxRow3 = -1;
        private int maxCol1 = -1;
        private int maxCol2 = -1;
        private int maxCol3 = -1;
        private bool isCommentShown;

        private IContainer components;
        private CompareScaleCtrl compareScale;
        private PanelEx mainPanel;
        private CompareLabel compareLabel;
        private GlacialList itemList;
        private Label directValueNoticeLabel;
        private CompareScaleFuzzyCtrl fuzzyScaleCtrl;
        private ButtonX commentButton;
        private TableLayoutPanel tableLayoutPanel;
        private TextBoxX latterCommentTextBox;
        private TextBoxX formerCommentTextBox;
        private ComboBoxEx comboBox;
        private ComboItem extremeItem;
        private ComboItem secondItem;
        private ComboItem thirdItem;
        private ComboItem absoluteItem;

        private GLSubItem currentSubItem;     // 判断的双方要素选中项目，用于信息查询

        /// <summary>
        /// 判断的双方要素选中项目，用于信息查询.
        /// </summary>
        public GLSubItem SelectedItem
        {
            get { return this.currentSubItem; }
            set { this.currentSubItem = value; }
        }

        private bool isFuzzy = false;
        /// <summary>
        /// 是否是模糊判断矩阵.
        /// </summary>
        public bool IsFuzzy
        {
            get { return this.isFuzzy; }
            // After this setter runs, exactly one of the two scale controls is visible, and the
            // list is switched to match. Assigning the value it already holds repeats all of the
            // work.
            set 
            {
                this.isFuzzy = value;
                if (this.isFuzzy)
                {
                    this.compareScale.Visible = false;     // 比例标度控制器
                    this.fuzzyScaleCtrl.Visible = true;
                    SetListFuzzy(this.itemList, true);
                }
                else
                {
                    this.compareScale.Visible = true;     // 比例标度控制器
                    this.fuzzyScaleCtrl.Visible = false;
                    SetListFuzzy(this.itemList, false);
                }
            }
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        public MatrixInput()
        {
            InitializeComponent();
            // Selects the first combo entry before FillComboItems sets the entry texts, so the box
            // starts on a known item.
            this.comboBox.SelectedIndex = 0;
            this.cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            // The lowercased culture name is compared with a looked-up string to pick between two
            // sets of button text. Any other culture falls through to the else branch.
            if (TextEquals(this.cultureName, GetRowByIndex(144)))
            {
                SetControlText(this.commentButton, GetRowByIndex(3066));
            }
            else
            {
                SetControlText(this.commentButton, GetRowByIndex(3086));
            }

            FillComboItems();
            this.gridItems = new ArrayList();
            this.fuzzyScaleCtrl.Visible = false;
            this.compareScale.Visible = true;     // 比例标度控制器
        }

        /// <summary>
        /// Uses the same culture test as the constructors and sets the comment button text plus all
        /// four combo entries from looked-up strings. It runs after InitializeComponent, which
        /// assigns the designer fields it writes to.
        /// </summary>
        private void FillComboItems()
        {
            if (TextEquals(this.cultureName, GetRowByIndex(144)))
            {
                SetControlText(this.commentButton, GetRowByIndex(3066));
                SetComboItemText(this.extremeItem, GetRowByIndex(3114));
                SetComboItemText(this.absoluteItem, GetRowByIndex(3140));
                SetComboItemText(this.secondItem, GetRowByIndex(3166));
                SetComboItemText(this.thirdItem, GetRowByIndex(3190));
            }
            else
            {
                SetControlText(this.commentButton, GetRowByIndex(3086));
                SetComboItemText(this.extremeItem, GetRowByIndex(3214));
                SetComboItemText(this.absoluteItem, GetRowByIndex(3280));
                SetComboItemText(this.secondItem, GetRowByIndex(3342));
                SetComboItemText(this.thirdItem, GetRowByIndex(3396));
            }
        }

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="isFuzzy">是否是模糊判断矩阵.</param>
        public MatrixInput(bool isFuzzy = false)
        {
            // A call such as new MatrixInput() binds to the parameterless overload, because C#
            // prefers the candidate that needs no omitted optional arguments. This body therefore
            // runs only when a bool is passed explicitly.
            InitializeComponent();
            this.comboBox.SelectedIndex = 0;
            this.cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            if (TextEquals(this.cultureName, GetRowByIndex(144)))
            {
                SetControlText(this.commentButton, GetRowByIndex(3066));
            }
            else
            {
                SetControlText(this.commentButton, GetRowByIndex(3086));
            }

            FillComboItems();
            this.gridItems = new ArrayList();

            // The backing field is set directly rather than through IsFuzzy. For false, only the
            // visibility of the two scale controls is set and SetListFuzzy is not called.
            this.isFuzzy = isFuzzy;
            if (this.isFuzzy)
            {
                this.fuzzyScaleCtrl.Visible = true;
                this.compareScale.Visible = false;     // 比例标度控制器
                SetListFuzzy(this.itemList, true);
            }
            else
            {
                this.fuzzyScaleCtrl.Visible = false;
                this.compareScale.Visible = true;     // 比例标度控制器
            }
        }

        private bool scaleCtrlEnable = false;
        /// <summary>
        /// 是否可使用右侧的比例标度控制器,
        /// 选中定性值单元格时，如果true则可用比例标度控制器，如果false则可选择定性值.
        /// </summary>
        public bool ScaleCtrlEnable
        {
            get { return this.scaleCtrlEnable; }
            set 
            {
                // Only compareScale is enabled or disabled here. fuzzyScaleCtrl keeps its own
                // Enabled state whatever this property holds.
                this.scaleCtrlEnable = value;
                this.compareScale.Enabled = value;     // 比例标度控制器
            }
        }

        private bool isInplaceEdit;
        /// <summary>
        /// 能否就地编辑.
        /// </summary>
        [Category("Behavior"), Description("能否就地编辑.")]
        public bool IsInplaceEdit
        {
            get { return this.isInplaceEdit; }
            set { this.isInplaceEdit = value; }
        }

        private Color selectedBackColor = Color.DodgerBlue;
        /// <summary>
        /// 选中元素单元格背景颜色.
        /// </summary>
        [Category("SelectedItemColors"), Description("选中元素单元格背景颜色.")]
        public Color SelectedBkgnd
        {
            get { return this.selectedBackColor; }
            set 
            {
                // Unlike the other color properties, which only store their value, this setter
                // pushes the new color to the list and refreshes it, so the change shows
                // immediately.
                this.selectedBackColor = value; 
                SetListSelectionColor(this.itemList, this.selectedBackColor);
                RefreshControl(this.itemList);
            }
        }

        private Color headerBackColor = Color.Yellow;
        /// <summary>
        /// 行头要素说明单元格背景颜色.
        /// </summary>
        [Category("ItemColors"), Description("行头要素说明单元格背景颜色.")]
        public Color HeaderBkgnd
        {
            get { return headerBackColor; }
            // Storing the color changes nothing on screen by itself. The new value is used only
            // where this field is read later.
            set { this.headerBackColor = value; }
        }

        private Color valueBackColor = Color.White;
        /// <summary>
        /// 判断矩阵值单元格背景颜色.
        /// </summary>
        [Category("ItemColors"), Description("判断矩阵值单元格背景颜色.")]
        public Color ValueBkgnd
        {
            get { return valueBackColor; }
            set { this.valueBackColor = value; }
        }

        private Color valueNoInputBackColor = Color.DarkGray;
        /// <summary>
        /// 禁止输入值的判断矩阵值单元格背景颜色.
        /// </summary>
        [Category("ItemColors"), Description("禁止输入值的判断矩阵值单元格背景颜色.")]
        public Color ValueNoInputBkgnd
        {
            get { return valueNoInputBackColor; }
            set { this.valueNoInputBackColor = value; }
        }

        private Color headerTextColor = Color.Black;
        /// <summary>
        /// 行头要素文字颜色.
        /// </summary>
        [Category("ItemColors"), Description("行头要素文字颜色.")]
        public Color HeaderTextColor
        {
            get { return headerTextColor; }
            set { this.headerTextColor = value; }
        }

        private Color valueTextColor = Color.Blue;
        /// <summary>
        /// 判断矩阵值单元文字颜色.
        /// </summary>
        [Category("ItemColors"), Description("判断矩阵值单元文字颜色.")]
        public Color ValueTextColor
        {
            get { return valueTextColor; }
            set { this.valueTextColor = value; }
        }

        #region 事件

        /// <summary>
        /// Occurs when any relative value is changed.
        /// </summary>
        [Category("Values"), Description("Occurs when any relative value is changed."), Browsable(true)]
        public event ValueChanged OnValueChanged
        {
            add
            {
                // Reads the current delegate, builds a combined one, and swaps it in only if the
                // field still holds what was read. If another thread changed the field in between,
                // CompareExchange returns that newer value and the loop retries with it, so no
                // concurrent subscription is lost.
                ValueChanged valueChanged;
                ValueChanged original = this.valueChangedHandler;
                do
                {
                    valueChanged = original;
                    ValueChanged value2 = (ValueChanged)Delegate.Combine(valueChanged, value);
                    original = Interlocked.CompareExchange<ValueChanged>(ref this.valueChangedHandler, value2, valueChanged);
                }
                while ((object)original != valueChanged);
            }
            remove
            {
                // Follows the same retry pattern for removal. Removing a handler that was never
                // added leaves the list unchanged, and removing the last one leaves the field
                // null.
                ValueChanged valueChanged;
                ValueChanged original = this.valueChangedHandler;
                do
                {
                    valueChanged = original;
                    ValueChanged value2 = (ValueChanged)Delegate.Remove(valueChanged, value);
                    original = Interlocked.CompareExchange<ValueChanged>(ref this.valueChangedHandler, value2, valueChanged);
                }
                while ((object)original != valueChanged);
            }
        }

        internal void RaiseValueChanged(long upperId, long id1, long id2, int relative, int lowerValue = -1,
                        int upperValue = -1)
        {
            // When no handler is subscribed, the field is null and nothing is raised. If the
            // caller omits lowerValue or upperValue, the event arguments receive -1 for them.
            if (valueChangedHandler != null) valueChangedHandler(this, new MatrixInputValueChangedEventArgs(upperId, id1, id2, relative, lowerValue, upperValue));
        }

        /// <summary>
        /// Occurs when inplace edit relative value is changed.
        /// </summary>
        [Category("Values"), Browsable(true), Description("Occurs when inplace edit relative value is changed.")]
        public event InplaceEditValueChanged OnInplaceEditValueChanged
        {
            add
            {
                // Uses the same compare-and-swap loop as OnValueChanged, applied to the in-place
                // edit handler field.
                InplaceEditValueChanged inplaceEditValueChanged;
                InplaceEditValueChanged original = this.inplaceEditValueChangedHandler;
                do
                {
                    inplaceEditValueChanged = original;
                    InplaceEditValueChanged value2 = (InplaceEditValueChanged)Delegate.Combine(inplaceEditValueChanged, value);
                    original = Interlocked.CompareExchange<InplaceEditValueChanged>(ref this.inplaceEditValueChangedHandler, value2, inplaceEditValueChanged);
                }
                while ((object)original != inplaceEditValueChanged);
            }
            remove
            {
                InplaceEditValueChanged inplaceEditValueChanged;
                InplaceEditValueChanged original = this.inplaceEditValueChangedHandler;
                do
                {
                    inplaceEditValueChanged = original;
                    InplaceEditValueChanged value2 = (InplaceEditValueChanged)Delegate.Remove(inplaceEditValueChanged, value);
                    original = Interlocked.CompareExchange<InplaceEditValueChanged>(ref this.inplaceEditValueChangedHandler, value2, inplaceEditValueChanged);
                }
                while ((object)original != inplaceEditValueChanged);
            }
        }
        #endregion
    }
}
