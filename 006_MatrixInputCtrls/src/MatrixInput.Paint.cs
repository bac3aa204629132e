using System;
using System.Windows.Forms;
using GlacialComponents.Controls;

namespace MatrixInputCtrls
{
    /// <summary>
    /// 数字矩阵输入控件
    /// </summary>
    public partial class MatrixInput : UserControl
    {
        /// <summary>
        /// 按当前选择的显示方式重新绘制矩阵上三角各单元的颜色
        /// </summary>
        private void PaintMatrix()
        {
            //没有任何需要标记的单元则不处理
            if (firstColumn < 0 && hoverRowIndex < 0 && columnCount < 0 &&
                editColumnIndex < 0 && anchorIndex < 0 && endIndex < 0) return;

            //行数或列数不足时不处理
            if (itemList.Items.Count < itemCount) return;
            if (itemList.Items[0].SubItems.Count <= itemCount) return;

            bool showError = false;
            bool showFocus = false;
            bool showDisabled = false;

            if (comboBox.SelectedIndex == 0)
            {
                showError = true;
                showFocus = true;
                showDisabled = true;
            }
            if (comboBox.SelectedIndex == 1)
            {
                showError = true;
                showFocus = true;
                showDisabled = false;
            }
            if (comboBox.SelectedIndex == 2)
            {
                showError = true;
                showFocus = false;
                showDisabled = false;
            }
            if (comboBox.SelectedIndex == 3)
            {
                showError = false;
                showFocus = false;
                showDisabled = false;
            }

            int count = itemCount;
            for (int row = 0; row < count; ++row)
            {
                for (int col = row + 1; col < count; ++col)
                {
                    var subItem = itemList.Items[row].SubItems[col + 1];

                    if (row == firstColumn && col == editColumnIndex && showError)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor1;
                        subItem.UnderLineColor = maxInfluencedColor1;
                    }
                    else if (row == hoverRowIndex && col == anchorIndex && showFocus)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor2;
                        subItem.UnderLineColor = maxInfluencedColor2;
                    }
                    else if (row == columnCount && col == endIndex && showDisabled)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor3;
                        subItem.UnderLineColor = maxInfluencedColor3;
                    }
                    else
                    {
                        subItem.ShowUnderLine = false;
                        if (subItem.Readonly) subItem.BackColor = readonlyBackColor;
                        else subItem.BackColor = valueBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            //释放内部组件
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }
    }
}
