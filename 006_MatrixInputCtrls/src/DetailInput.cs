/*
 * Edits pairwise comparison values in a list: each row holds a description and, in its second
 * column, the text for a relation value from -9 to -2 or 1 to 9, or the CannotConfirm text
 * otherwise. Selecting a row whose Tag holds a ShapeInfoPair opens one of the two scale controls
 * laid out by InitializeComponent (the fuzzy one when isFuzzy is set), placed next to the relation
 * cell and preloaded from the cell text through ParseRelative. When that control's ValueChanged
 * arrives with isGlide false, its handler rewrites the cell with GetRelativeText, hides the
 * control and raises OnValueChanged with upperShapeID and the pair's IDs. lastItem carries the
 * selected row from the selection handler to the value handlers, and presses, column clicks and
 * column resizes hide an open control. Callers fill the list with InsertGroup and InsertListRow
 * and empty it with CleanListView.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using OblaNex;
using System.Text;
using System.Drawing;

namespace MatrixInputCtrls
{
    public partial class DetailInput : UserControl
    {
        #region ▲▲▲▲▲▲▲▲字段▲▲▲▲▲▲▲▲
        #endregion

        #region ★★★★★★★★自定义属性★★★★★★★★
        /// <summary>
        /// Parent shape ID sent with every OnValueChanged; set through UpperShapeID and also
        /// overwritten by each call to the full InsertListRow overload, so the value from the last
        /// inserted row wins.
        /// </summary>
        private long upperShapeID = 0;

        /// <summary>
        /// Row whose scale control is open; set by the selection handler, read by both value-change
        /// handlers, and cleared by CleanListView.
        /// </summary>
        private ListViewItem lastItem = null;
        /// <summary>
        /// Set when either scale control is shown, so the mouse-down handler knows to hide both.
        /// </summary>
        private bool isScaleCtrlShown = false;
        /// <summary>
        /// Row-colour alternation flag shared by both InsertListRow overloads: true means the next
        /// row gets rowColor1, so starting from true, rows 1, 2 and 3 get colours 1, 2 and 1.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Image list with no images; its 1x19 image size is assigned as SmallImageList on each
        /// insert so that rows in Details view are at least 19 pixels tall.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// Colours are copied into each row when it is inserted, so changing RowColor1 or RowColor2
        /// affects only rows added afterwards.
        /// </summary>
        private Color rowColor1 = Color.FromArgb(245, 245, 255);
        private Color rowColor2 = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Chooses which scale control the selection handler opens: compareScaleFuzzyCtrl when
        /// true, compareScaleCtrl otherwise.
        /// </summary>
        private bool isFuzzy = false;

        /// <summary>
        /// 第一种行颜色.
        /// </summary>
        [Category("RowColor"), Description("第一种行颜色.")]
        public Color RowColor1
        {
            get { return rowColor1; }
            set { rowColor1 = value; }
        }

        /// <summary>
        /// 第二种行颜色.
        /// </summary>
        [Category("RowColor"), Description("第二种行颜色.")]
        public Color RowColor2
        {
            get { return rowColor2; }
            set { rowColor2 = value; }
        }

        /// <summary>
        /// 值改变的委托.
        /// </summary>
        public delegate bool ValueChanged(object sender, DetailInputValueChangedEventArgs e);

        /// <summary>
        /// 触发值改变的事件.
        /// </summary>
        [Category("Values"), Description("Occurs when any relative value is changed."), Browsable(true)]
        public event ValueChanged OnValueChanged;

        /// <summary>
        /// 是否模糊.
        /// </summary>
        public bool IsFuzzy
        {
            // Read on every selection, so a change takes effect the next time a row is selected.
            get { return isFuzzy; }
            set { isFuzzy = value; }
        }

        /// <summary>
        /// 上级形状ID.
        /// </summary>
        public long UpperShapeID
        {
            get { return upperShapeID; }
            set { upperShapeID = value; }
        }
        #endregion

        #region ★★★★★★★★自定义构造器★★★★★★★★
        /// <summary>
        /// 构造器.
        /// </summary>
        public DetailInput()
        {
            // A call with no arguments binds to this parameterless constructor rather than the one
            // with the optional parameter, by C# overload rules; both build the same state apart
            // from how isFuzzy is set.
            InitializeComponent();

            imageList1 = new ImageList();
            imageList1.ImageSize = new Size( 1, 19);
            isFuzzy = false;
        }

        /// <summary>
        /// 构造器.
        /// </summary>
        /// <param name="isFuzzy">If it is a fuzzy.</param>
        public DetailInput(bool isFuzzy = false)
        {
            InitializeComponent();

            imageList1 = new ImageList();
            imageList1.ImageSize = new Size(1, 19);
            this.isFuzzy = isFuzzy;
        }

        /// <summary>
        /// 触发事件.
        /// </summary>
        internal void RaiseValueChanged(long upperShapeID, long shape1ID, long shape2ID, 
            int relative, int lowerValue = -1, int upperValue = -1)
        {
            // Without subscribers nothing happens; the bool returned by the handlers is not used.
            if (OnValueChanged != null)
                OnValueChanged(this, new DetailInputValueChangedEventArgs(upperShapeID, shape1ID, shape2ID,
                    relative, lowerValue, upperValue));
        }
        #endregion

        #region ★★★★★★★★自定义事件★★★★★★★★
        /// <summary>
        /// 订阅值改变的事件的事件参数.
        /// </summary>
        public class DetailInputValueChangedEventArgs : EventArgs
        {
            /// <summary>
            /// 上级形状ID.
            /// </summary>
            public long upperShapeID;

            /// <summary>
            /// 详细评语编号1.
            /// </summary>
            public long shape1ID;

            /// <summary>
            /// 详细评语编号2.
            /// </summary>
            public long shape2ID;

            /// <summary>
            /// 关系.
            /// </summary>
            public int relative;

            /// <summary>
            /// 左可能性刻度.
            /// </summary>
            public int lowerValue;

            /// <summary>
            /// 右可能性刻度.
            /// </summary>
            public int upperValue;

            /// <param name="upperID">上级ID.</param>
            /// <param name="id1">第一个形状ID.</param>
            /// <param name="id2">第二个形状ID.</param>
            /// <param name="relative">关系.</param>
            /// <param name="lowerValue">左可能性刻度.</param>
            /// <param name="upperValue">右可能性刻度.</param>
            public DetailInputValueChangedEventArgs(long upperID, long id1, 
                long id2, int relative, int lowerValue = -1, int upperValue = -1)
            {
                // lowerValue and upperValue default to -1, which is what the non-fuzzy scale path
                // always sends.
                this.upperShapeID = upperID;
                shape1ID = id1;
                shape2ID = id2;
                this.relative = relative;
                this.lowerValue = lowerValue;
                this.upperValue = upperValue;
            }
        }
        #endregion

        #region ★★★★★★★★自定义方法★★★★★★★★

        /// <summary>
        /// 隐藏Scale控件.
        /// </summary>
        public void HideScaleCtrl()
        {
            // Hides only the fuzzy scale control; isScaleCtrlShown is left as it was, so the next
            // press in the list still runs the hide branch.
            compareScaleFuzzyCtrl.Visible = false;
        }

        /// <summary>
        /// 插入组.
        /// </summary>
        /// <param name="name">组名.</param>
        /// <param name="header">组头.</param>
        /// <returns>初始化好的组.</returns>
        public ListViewGroup InsertGroup(string name, string header)
        {
            ListViewGroup group = new ListViewGroup(name, header);

            // ListViewGroupCollection.Add returns the new group's index; -1 is taken as failure
            // and yields null.
            if (-1 != listView.Groups.Add(group))
                return group;

            return null;
        }

        /// <summary>
        /// 插入一行.
        /// </summary>
        /// <param name="text">详细评语.</param>
        /// <param name="group">组.</param>
        /// <param name="isReadonly">If it is readonly.</param>
        public void InsertListRow(string text, ListViewGroup group, bool isReadonly = false)
        {
            // Rows from this overload get no Tag, so the selection handler ignores them and no
            // scale control opens for them; the relation column starts as CannotConfirm.
            ListViewItem item = listView.Items.Add(text);

            item.SubItems.Add( MatrixScalarDetail.CannotConfirm);
            item.Group = group;

            // Each insert flips isFirst, so consecutive rows swap between rowColor1 and rowColor2.
            if (!isFirst)
            {
                item.BackColor = rowColor2;
                isFirst = true;
            }
            else
            {
                item.BackColor = rowColor1;
                isFirst = false;
            }

            // Reassigned on every insert; the image list only sets row height, and no row here is
            // given an image index.
            listView.SmallImageList = imageList1;
        }

        /// <summary>
        /// 插入一行.
        /// </summary>
        /// <param name="text">详细评语.</param>
        /// <param name="upperShapeID">上级形状ID.</param>
        /// <param name="shape1ID">评语编号1.</param>
        /// <param name="shape2ID">评语编号2.</param>
        /// <param name="relative">关系.</param>
        /// <param name="group">组.</param>
        /// <param name="isReadonly">If it is readonly.</param>
        public void InsertListRow(string text, long upperShapeID, long shape1ID, long shape2ID, 
            string shape1Text, string shape2Text, 
            double relative, ListViewGroup group, bool isReadonly = false)
        {
            // Overwrites the shared parent ID, which both value handlers later send for whichever
            // row is edited.
            this.upperShapeID = upperShapeID;

            ListViewItem item = listView.Items.Add(text);

            StringBuilder sb = new StringBuilder();

            // relative is a double compared with whole numbers, so only exact values -9..-2 and
            // 1..9 get a relation text; 0, -1, values beyond ±9 and fractions such as 2.5 show
            // CannotConfirm, the same split as GetRelativeText.
            if (-2 == relative)
                sb.Append(MatrixScalarDetail.Right2Left);
            else if (-3 == relative)
                sb.Append(MatrixScalarDetail.Right3Left);
            else if (-4 == relative)
                sb.Append(MatrixScalarDetail.Right4Left);
            else if (-5 == relative)
                sb.Append(MatrixScalarDetail.Right5Left);
            else if (-6 == relative)
                sb.Append(MatrixScalarDetail.Right6Left);
            else if (-7 == relative)
                sb.Append(MatrixScalarDetail.Right7Left);
            else if (-8 == relative)
                sb.Append(MatrixScalarDetail.Right8Left);
            else if (-9 == relative)
                sb.Append(MatrixScalarDetail.Right9Left);
            else if (2 == relative)
                sb.Append(MatrixScalarDetail.Left2Right);
            else if (3 == relative)
                sb.Append(MatrixScalarDetail.Left3Right);
            else if (4 == relative)
                sb.Append(MatrixScalarDetail.Left4Right);
            else if (5 == relative)
                sb.Append(MatrixScalarDetail.Left5Right);
            else if (6 == relative)
                sb.Append(MatrixScalarDetail.Left6Right);
            else if (7 == relative)
                sb.Append(MatrixScalarDetail.Left7Right);
            else if (8 == relative)
                sb.Append(MatrixScalarDetail.Left8Right);
            else if (9 == relative)
                sb.Append(MatrixScalarDetail.Left9Right);
            else if (1 == relative)
                sb.Append(MatrixScalarDetail.LeftSamesRight);
            else
                sb.Append(MatrixScalarDetail.CannotConfirm);

            // The pair stored in Tag later supplies the popup texts (FormerText, LatterText) and
            // the IDs (FormerID, LatterID) sent with OnValueChanged; those reads cast Tag, so it
            // must stay a ShapeInfoPair.
            ShapeInfoPair sip = new ShapeInfoPair(shape1ID, shape2ID,
                shape1Text, shape2Text, false, "", "");
            item.Tag = sip;

            item.SubItems.Add( sb.ToString());
            item.Group = group;

            // Same alternation as the other overload, sharing isFirst, so the colour pattern
            // continues across both.
            if (!isFirst)
            {
                item.BackColor = rowColor2;
                isFirst = true;
            }
            else
            {
                item.BackColor = rowColor1;
                isFirst = false;
            }

            listView.SmallImageList = imageList1;
        }

        /// <summary>
        /// 清空控件.
        /// </summary>
        public void CleanListView()
        {
            // Only rows are removed; groups added by InsertGroup remain. isFirst is not reset, so
            // the next row's colour follows on from the last row cleared.
            listView.Items.Clear();

            lastItem = null;
        }

        /// <summary>
        /// 取得关系对应的文字.
        /// </summary>
        /// <param name="relative">关系.</param>
        /// <returns>关系文字.</returns>
        private string GetRelativeText(int relative)
        {
            // Maps -9..-2 to the RightNLeft texts, 1 to LeftSamesRight and 2..9 to LeftNRight; 0,
            // -1 and anything outside -9..9 give CannotConfirm. Example: 3 gives Left3Right, -3
            // gives Right3Left.
            switch (relative)
            {
                case -9:
                    return MatrixScalarDetail.Right9Left;
                case -8:
                    return MatrixScalarDetail.Right8Left;
                case -7:
                    return MatrixScalarDetail.Right7Left;
                case -6:
                    return MatrixScalarDetail.Right6Left;
                case -5:
                    return MatrixScalarDetail.Right5Left;
                case -4:
                    return MatrixScalarDetail.Right4Left;
                case -3:
                    return MatrixScalarDetail.Right3Left;
                case -2:
                    return MatrixScalarDetail.Right2Left;
                case 1:
                    return MatrixScalarDetail.LeftSamesRight;
                case 2:
                    return MatrixScalarDetail.Left2Right;
                case 3:
                    return MatrixScalarDetail.Left3Right;
                case 4:
                    return MatrixScalarDetail.Left4Right;
                case 5:
                    return MatrixScalarDetail.Left5Right;
                case 6:
                    return MatrixScalarDetail.Left6Right;
                case 7:
                    return MatrixScalarDetail.Left7Right;
                case 8:
                    return MatrixScalarDetail.Left8Right;
                case 9:
                    return MatrixScalarDetail.Left9Right;
                default:
                    return MatrixScalarDetail.CannotConfirm;
            }
        }

        /// <summary>
        /// 由关系文字取得关系.
        /// </summary>
        /// <param name="text">关系文字.</param>
        /// <returns>关系.</returns>
        private int ParseRelative(string text)
        {
            // Inverse of GetRelativeText by string equality, checked from -9 upward. Text matching
            // none of these, such as CannotConfirm when it differs from all of them, gives 1, so
            // an unset row opens its scale at 1.
            if (text == MatrixScalarDetail.Right9Left)
                return -9;
            if (text == MatrixScalarDetail.Right8Left)
                return -8;
            if (text == MatrixScalarDetail.Right7Left)
                return -7;
            if (text == MatrixScalarDetail.Right6Left)
                return -6;
            if (text == MatrixScalarDetail.Right5Left)
                return -5;
            if (text == MatrixScalarDetail.Right4Left)
                return -4;
            if (text == MatrixScalarDetail.Right3Left)
                return -3;
            if (text == MatrixScalarDetail.Right2Left)
                return -2;
            if (text == MatrixScalarDetail.LeftSamesRight)
                return 1;
            if (text == MatrixScalarDetail.Left2Right)
                return 2;
            if (text == MatrixScalarDetail.Left3Right)
                return 3;
            if (text == MatrixScalarDetail.Left4Right)
                return 4;
            if (text == MatrixScalarDetail.Left5Right)
                return 5;
            if (text == MatrixScalarDetail.Left6Right)
                return 6;
            if (text == MatrixScalarDetail.Left7Right)
                return 7;
            if (text == MatrixScalarDetail.Left8Right)
                return 8;
            if (text == MatrixScalarDetail.Left9Right)
                return 9;

            return 1;
        }
        #endregion

        #region ★★★★★★★★自定义控件事件★★★★★★★★
        /// <summary>
        /// 当listView1发生项的选择.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Both branches do the same for their own scale control; the fuzzy one also sets
            // LowerValue and UpperValue. Deselection events and rows without a Tag are ignored, so
            // only rows from the full InsertListRow overload open a control.
            if (isFuzzy)
            {
                if (!e.IsSelected)
                    return;

                if (e.Item.Tag == null)
                    return;

                // Remembered so the value handler knows which row to update once a value is
                // picked.
                lastItem = e.Item;
                compareScaleFuzzyCtrl.Visible = false;

                // r is the relation cell's bounds in list coordinates. The popup goes 21 pixels
                // below the cell top unless it would pass the parent's height measured from this
                // control's top; then it goes above, bottom 2 pixels under the cell top. Example:
                // cell Y 300, popup height 120, parent height 500, control Y 80: 300+21+120=441 >
                // 420, so Y is 182; with parent height 600, Y is 321. Parent.Bounds is read, so
                // the control must have a parent.
                Rectangle r = e.Item.SubItems[1].Bounds;
                Point p1 = this.Location;
                Rectangle r2 = this.Parent.Bounds;
                Rectangle r3 = compareScaleFuzzyCtrl.Bounds;
                Point p;

                if (r.Y + 21 + r3.Height > r2.Height - p1.Y)
                    p = new Point(r.X + 2, r.Y + 2 - r3.Height);
                else
                    p = new Point(r.X + 2, r.Y + 21);

                compareScaleFuzzyCtrl.Location = p;
                compareScaleFuzzyCtrl.Item1Text = ((ShapeInfoPair)(e.Item.Tag)).FormerText;
                compareScaleFuzzyCtrl.Item2Text = ((ShapeInfoPair)(e.Item.Tag)).LatterText;
                // Opens the control at the row's current relation; unknown text gives 1.
                compareScaleFuzzyCtrl.Value = ParseRelative(e.Item.SubItems[1].Text);

                // Both bounds stay 0 unless the control reports Value -1 after the assignment
                // above, in which case GetLower1Level and GetUpper1Level supply them.
                int lowerValue = 0;
                int upperValue = 0;

                if (compareScaleFuzzyCtrl.Value == -1)
                {
                    lowerValue = compareScaleFuzzyCtrl.GetLower1Level(compareScaleFuzzyCtrl.Value);
                    upperValue = compareScaleFuzzyCtrl.GetUpper1Level(compareScaleFuzzyCtrl.Value);
                }

                compareScaleFuzzyCtrl.LowerValue = lowerValue;
                compareScaleFuzzyCtrl.UpperValue = upperValue;
                compareScaleFuzzyCtrl.Visible = true;
                isScaleCtrlShown = true;
            }
            else
            {
                if (!e.IsSelected)
                    return;

                if (e.Item.Tag == null)
                    return;

                lastItem = e.Item;
                compareScaleCtrl.Visible = false;

                // Same placement rule as the fuzzy branch, using compareScaleCtrl's height.
                Rectangle r = e.Item.SubItems[1].Bounds;
                Point p1 = this.Location;
                Rectangle r2 = this.Parent.Bounds;
                Rectangle r3 = compareScaleCtrl.Bounds;
                Point p;

                if (r.Y + 21 + r3.Height > r2.Height - p1.Y)
                    p = new Point(r.X + 2, r.Y + 2 - r3.Height);
                else
                    p = new Point(r.X + 2, r.Y + 21);

                compareScaleCtrl.Location = p;
                compareScaleCtrl.Item1Text = ((ShapeInfoPair)(e.Item.Tag)).FormerText;
                compareScaleCtrl.Item2Text = ((ShapeInfoPair)(e.Item.Tag)).LatterText;
                compareScaleCtrl.Value = ParseRelative(e.Item.SubItems[1].Text);
                compareScaleCtrl.Visible = true;
                isScaleCtrlShown = true;
            }
        }

        /// <summary>
        /// 当listView1发生列点击.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A header click hides whichever control is open; isScaleCtrlShown stays set.
            if (compareScaleFuzzyCtrl.Visible)
                compareScaleFuzzyCtrl.Visible = false;

            if (compareScaleCtrl.Visible)
                compareScaleCtrl.Visible = false;
        }

        /// <summary>
        /// 当listView1发生列宽改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Resizing a column moves the relation cell, so an open control is hidden rather than
            // left beside the old position.
            if (compareScaleFuzzyCtrl.Visible)
                compareScaleFuzzyCtrl.Visible = false;

            if (compareScaleCtrl.Visible)
                compareScaleCtrl.Visible = false;
        }

        /// <summary>
        /// 当listView1鼠标按下.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Hides both controls when the flag says one is shown, then clears the flag so later
            // presses skip this.
            if (isScaleCtrlShown)
            {
                compareScaleFuzzyCtrl.Visible = false;
                compareScaleCtrl.Visible = false;
                isScaleCtrlShown = false;
            }
        }

        /// <summary>
        /// 当左十一级刻度控件改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        /// <returns>成功与否.</returns>
        private bool compareScaleFuzzyCtrl1_OnValueChanged(object sender, 
            OblaNex.CompareScaleFuzzyCtrl.ValueChangedEventArgs e)
        {
            // Acts only when isGlide is false: writes the chosen value's text into lastItem's
            // relation cell, hides the control and raises OnValueChanged with the control's Value,
            // LowerValue and UpperValue. It relies on lastItem having been set by the selection
            // handler with a ShapeInfoPair Tag.
            if (!e.isGlide)
            {
                lastItem.SubItems[1].Text = GetRelativeText(compareScaleFuzzyCtrl.Value);
                compareScaleFuzzyCtrl.Visible = false;
                RaiseValueChanged(upperShapeID, ((ShapeInfoPair)lastItem.Tag).FormerID,
                    ((ShapeInfoPair)lastItem.Tag).LatterID, compareScaleFuzzyCtrl.Value, 
                    compareScaleFuzzyCtrl.LowerValue, compareScaleFuzzyCtrl.UpperValue);
            }
            return false;
        }

        /// <summary>
        /// 当右标度控件改变.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">事件参数.</param>
        /// <returns>成功与否.</returns>
        private bool compareScaleCtrl_OnValueChanged(object sender, OblaNex.CompareScaleCtrl.ValueChangedEventArgs e)
        {
            // Same steps as the fuzzy handler, but the bounds are sent as -1, the event-argument
            // defaults.
            if (!e.isGlide)
            {
                lastItem.SubItems[1].Text = GetRelativeText(compareScaleCtrl.Value);
                compareScaleCtrl.Visible = false;
                RaiseValueChanged(upperShapeID, ((ShapeInfoPair)lastItem.Tag).FormerID,
                    ((ShapeInfoPair)lastItem.Tag).LatterID, compareScaleCtrl.Value, -1, -1);
            }
            return false;
        }
        #endregion
    }
}
