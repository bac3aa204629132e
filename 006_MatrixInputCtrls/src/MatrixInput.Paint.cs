/*
 * Recolors the cells above the diagonal of the matrix grid so that up to three marked cells stand
 * out, each in its own color, with the combo box choosing how many of them are shown. Every other
 * upper cell falls back to the read-only or value background. Dispose releases the designer
 * components before the base control.
 */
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
            if (maxRow1 < 0 && maxRow2 < 0 && maxRow3 < 0 &&
                maxCol1 < 0 && maxCol2 < 0 && maxCol3 < 0) return;

            //行数或列数不足时不处理
            if (itemList.Items.Count < itemCount) return;
            // Cell (row, col) is read from SubItems[col + 1], so the first row needs more than
            // itemCount sub-items.
            if (itemList.Items[0].SubItems.Count <= itemCount) return;

            // Index 0 shows all three marks, 1 the first two, 2 only the first, and 3 none. Any
            // other index leaves all three flags false, which behaves like 3.
            bool showFirst = false;
            bool showSecond = false;
            bool showThird = false;

            if (comboBox.SelectedIndex == 0)
            {
                showFirst = true;
                showSecond = true;
                showThird = true;
            }
            if (comboBox.SelectedIndex == 1)
            {
                showFirst = true;
                showSecond = true;
                showThird = false;
            }
            if (comboBox.SelectedIndex == 2)
            {
                showFirst = true;
                showSecond = false;
                showThird = false;
            }
            if (comboBox.SelectedIndex == 3)
            {
                showFirst = false;
                showSecond = false;
                showThird = false;
            }

            for (int row = 0; row < itemCount; ++row)
            {
                // Starting at row + 1 visits only cells above the diagonal, so the diagonal and
                // lower cells keep whatever colors they have.
                for (int col = row + 1; col < itemCount; ++col)
                {
                    // For example, row 0, col 2 uses SubItems[3].
                    var subItem = itemList.Items[row].SubItems[col + 1];

                    // If two marks name the same cell, the earlier one wins. A hidden mark falls
                    // through to the next test or to the reset.
                    if (row == maxRow1 && col == maxCol1 && showFirst)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor1;
                        subItem.UnderLineColor = maxInfluencedColor1;
                    }
                    else if (row == maxRow2 && col == maxCol2 && showSecond)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor2;
                        subItem.UnderLineColor = maxInfluencedColor2;
                    }
                    else if (row == maxRow3 && col == maxCol3 && showThird)
                    {
                        subItem.ShowUnderLine = true;
                        subItem.BackColor = maxInfluencedColor3;
                        subItem.UnderLineColor = maxInfluencedColor3;
                    }
                    else
                    {
                        // This reset clears a mark that was shown before. UnderLineColor is left
                        // as it was; only the underline is switched off.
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

            // Base disposal runs after the inner components are released.
            base.Dispose(disposing);
        }
    }
}
