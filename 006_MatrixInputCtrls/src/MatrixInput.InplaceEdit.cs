using System;
using System.Windows.Forms;
using GlacialComponents.Controls;
using DevComponents.DotNetBar;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        private string m_saveString;    // 就地编辑前单元格的值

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

        private int ClassifyScore(string value)
        {
            double width = 0;
            width = Convert.ToDouble(value);
            if (double.IsNaN(width))
            {
                return 1;
            }
            if (width < 0.118)
            {
                return -9;
            }
            else if (width >= 0.118 && width < 0.133)
            {
                return -8;
            }
            else if (width >= 0.133 && width < 0.155)
            {
                return -7;
            }
            else if (width >= 0.155 && width < 0.19)
            {
                return -6;
            }
            else if (width >= 0.19 && width < 0.225)
            {
                return -5;
            }
            else if (width >= 0.225 && width < 0.29)
            {
                return -4;
            }
            else if (width >= 0.29 && width < 0.41)
            {
                return -3;
            }
            else if (width >= 0.41 && width < 0.75)
            {
                return -2;
            }
            else if (width >= 0.75 && width < 1.5)
            {
                return 1;
            }
            else if (width >= 1.5 && width < 2.5)
            {
                return 2;
            }
            else if (width >= 2.5 && width < 3.5)
            {
                return 3;
            }
            else if (width >= 3.5 && width < 4.5)
            {
                return 4;
            }
            else if (width >= 4.5 && width < 5.5)
            {
                return 5;
            }
            else if (width >= 5.5 && width < 6.5)
            {
                return 6;
            }
            else if (width >= 6.5 && width < 7.5)
            {
                return 7;
            }
            else if (width >= 7.5 && width < 8.5)
            {
                return 8;
            }
            else
            {
                return 9;
            }
        }
    }
}
