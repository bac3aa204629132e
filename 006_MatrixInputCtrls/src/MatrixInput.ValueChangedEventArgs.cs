/*
 * Defines, nested in MatrixInput, the data handed to its value-changed handlers (three shape IDs,
 * an int named relative and an optional lower/upper value pair) plus the handler delegate types
 * that return bool.
 */
using System;
using System.Windows.Forms;
using OblaNex;
using DevComponents.DotNetBar.Controls;
using GlacialComponents.Controls;
using DevComponents.DotNetBar;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        public class MatrixInputValueChangedEventArgs : EventArgs
        {
            /// <summary>
            /// The constructor copies each argument into the public field of the same role. When a
            /// caller omits lowerValue or upperValue, it gets -1.
            /// </summary>
            public MatrixInputValueChangedEventArgs(long upperID, long id1, long id2, int relative, int lowerValue = -1, int upperValue = -1)
            {
                this.upperShapeID = upperID;
                this.shape1ID = id1;
                this.shape2ID = id2;
                this.relative = relative;
                this.lowerValue = lowerValue;
                this.upperValue = upperValue;
            }

            public long upperShapeID;
            public long shape1ID;
            public long shape2ID;
            public int relative;
            /// <summary>
            /// The only constructor assigns this field and upperValue, so the -1 initializers are
            /// overwritten by the argument, which is itself -1 when omitted.
            /// </summary>
            public int lowerValue = -1;
            public int upperValue = -1;
        }

        /// <summary>
        /// 判断值改变的委托.
        /// </summary>
        public delegate bool ValueChanged(object sender, MatrixInputValueChangedEventArgs e);

        /// <summary>
        /// 就地编辑值改变的委托.
        /// </summary>
        public delegate bool InplaceEditValueChanged(object sender, MatrixInputInplaceEditValueChangedEventArgs e);
    }
}
