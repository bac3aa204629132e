/*
 * Ends an in-place cell edit in the grid and maps ratios to signed scores. ValidateInplaceEdit
 * parses the typed text. A positive number is marked as a direct value and passed to
 * DoInplaceEditValueChanged with the pair IDs from currentSubItem's tag. Zero, negative or
 * unparsable text instead puts m_saveString back in the cell and passes that saved value on.
 * compareScale is re-enabled on every path except the empty-input return, and ClassifyScore turns
 * a numeric string into a band score from -9 to -2 or 1 to 9.
 */
using System;
using System.Windows.Forms;
using GlacialComponents.Controls;
using DevComponents.DotNetBar;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        /// <summary>
        /// Text the edited cell held before the edit; it is written back into the cell and re-sent
        /// as the value when the new input is rejected.
        /// </summary>
        private string m_saveString;    // 就地编辑前单元格的值

        /// <summary>
        /// Returns false on every path, so an accepted value only takes effect through
        /// DoInplaceEditValueChanged. Empty or whitespace-only input returns at once with the cell
        /// untouched.
        /// </summary>
        private bool ValidateInplaceEdit(object sender, GlacialList.InplaceEditEndEventArgs e)
        {
            // 更改 Matrix 值:
            if (e.Value.Trim().Length <= 0)	// 值为空的情况
            {
                return false;
            }

            string sNewValue = null;
            try
            {
                if (Convert.ToDouble(e.Value.Trim()) - 0.000001 < 0)
                {
                    ToastNotification.Show(this, "力度调整不能为零!", null, 6666, eToastGlowColor.Red, eToastPosition.TopCenter);
                    itemList.Items[e.Row].SubItems[e.Column].Text = m_saveString;
                    ShapeInfoPair currentPair = (ShapeInfoPair)currentSubItem.Tag;
                    DoInplaceEditValueChanged(upperShapeId, currentPair.FormerID, currentPair.LatterID, m_saveString);
                    compareScale.Enabled = true;
                    return false;
                }

                // A failed cast or lookup of the cell's tag is caught here, so it does not reach
                // the outer catch and its restore path.
                try
                {
                    ((ShapeInfoPair)itemList.Items[e.Row].SubItems[e.Column].Tag).IsDirectValue = true;
                }
                catch (System.Exception)
                {
                    MessageBox.Show(this, "非法的彩色幅值输入（非数字类型）！", "输入错误提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    compareScale.Enabled = true;

                    return false;
                }

                sNewValue = e.Value.Trim();
            }
            catch (System.Exception)
            {
                ToastNotification.Show(this, "非法输入“" + e.Value + "”！", null, 6666, eToastGlowColor.Red, eToastPosition.TopCenter);
                try
                {
                    // Restoring is best effort: any exception is swallowed, and the finally block
                    // still re-enables compareScale.
                    try
                    {
                        itemList.Items[e.Row].SubItems[e.Column].Text = m_saveString;
                        ShapeInfoPair resetPair = (ShapeInfoPair)currentSubItem.Tag;
                        DoInplaceEditValueChanged(upperShapeId, resetPair.FormerID, resetPair.LatterID, m_saveString);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                finally
                {
                    compareScale.Enabled = true;
                }
                return false;
            }

            ShapeInfoPair pair = (ShapeInfoPair)currentSubItem.Tag;
            DoInplaceEditValueChanged(upperShapeId, pair.FormerID, pair.LatterID, sNewValue);
            compareScale.Enabled = true;

            return false;
        }

        /// <summary>
        /// Bands are half-open with the lower bound included. From 1.5 upward each band is centred
        /// on an integer, so 4.6 falls in [4.5, 5.5) and gives 5. Below 0.75 the ranges narrow, so
        /// 0.3 falls in [0.29, 0.41) and gives -3. Neither 0 nor -1 is ever returned.
        /// </summary>
        private int ClassifyScore(string value)
        {
            double ratio = 0;
            ratio = Convert.ToDouble(value);
            if (double.IsNaN(ratio))
            {
                // A NaN result scores 1, the same as a ratio from 0.75 up to 1.5.
                return 1;
            }
            if (ratio < 0.118)
            {
                return -9;
            }
            else if (ratio >= 0.118 && ratio < 0.133)
            {
                return -8;
            }
            else if (ratio >= 0.133 && ratio < 0.155)
            {
                return -7;
            }
            else if (ratio >= 0.155 && ratio < 0.19)
            {
                return -6;
            }
            else if (ratio >= 0.19 && ratio < 0.225)
            {
                return -5;
            }
            else if (ratio >= 0.225 && ratio < 0.29)
            {
                return -4;
            }
            else if (ratio >= 0.29 && ratio < 0.41)
            {
                return -3;
            }
            else if (ratio >= 0.41 && ratio < 0.75)
            {
                return -2;
            }
            else if (ratio >= 0.75 && ratio < 1.5)
            {
                return 1;
            }
            else if (ratio >= 1.5 && ratio < 2.5)
            {
                return 2;
            }
            else if (ratio >= 2.5 && ratio < 3.5)
            {
                return 3;
            }
            else if (ratio >= 3.5 && ratio < 4.5)
            {
                return 4;
            }
            else if (ratio >= 4.5 && ratio < 5.5)
            {
                return 5;
            }
            else if (ratio >= 5.5 && ratio < 6.5)
            {
                return 6;
            }
            else if (ratio >= 6.5 && ratio < 7.5)
            {
                return 7;
            }
            else if (ratio >= 7.5 && ratio < 8.5)
            {
                return 8;
            }
            else
            {
                // Every value from 8.5 up, including positive infinity, scores 9.
                return 9;
            }
        }
    }
}
