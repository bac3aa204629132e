/*
 * Adds one row to a matrix ListView: the first entry becomes the item text and the rest become
 * subitems, coloured as header or body cells. When an unadjusted matrix and a flag list are both
 * supplied, changed cells show the new value with the old one in parentheses, and flagged cells
 * turn red. All rows share one lazily created group. A helper checks names against expertIds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AhpCtrl
{
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 插入矩阵列
        /// </summary>
        /// <param name="listView">列表框</param>
        /// <param name="cols">列集合</param>
        /// <param name="isFirstRow">是否为第一行</param>
        /// <param name="dataType">列表数据类型</param> 
        /// <param name="noAdjustedMarix">未经调整的矩阵</param>
        public void InsertAMatrixListRow(ListView listView, ArrayList cols, bool isFirstRow, ListRowDataType dataType, ArrayList noAdjustedMarix = null, ArrayList arrayRowNoAdjustShowFlag = null)
        {
            #region 方法体

            ListViewItem content = default;
            ListViewItem.ListViewSubItem subItem = default;

            // The group is created once and reused, so rows from later calls join the same group.
            if (matrixListGroup == null)
            {
                matrixListGroup = new ListViewGroup("", "");

                listView.Groups.Add(matrixListGroup);
            }

            // With more than 128 entries, a warning is shown and no row is added.
            if (cols.Count > 128)
            {
                MessageBox.Show(this, @"多出除第一行外的128列", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The entries in cols must be strings, and cols needs at least one entry.
            content = listView.Items.Add((string)cols[0]);
            // This lets each subitem keep its own back colour.
            content.UseItemStyleForSubItems = false;
            content.BackColor = headerBackColor;

            for (var i = 1; i < cols.Count; i++)
            {
                subItem = content.SubItems.Add((string)cols[i]);

                if (isFirstRow)
                {
                    subItem.BackColor = headerBackColor;
                }
                else
                {
                    subItem.BackColor = cellBackColor;
                }

                if (noAdjustedMarix == null || arrayRowNoAdjustShowFlag == null) continue;
                // The last column is never compared. For example, with five entries only i = 1 to
                // 3 are checked.
                if (i >= cols.Count - 1 || i >= noAdjustedMarix.Count) continue;

                // Cells holding "*" are left as they are. A cell "3" whose unadjusted value is "5"
                // shows as "3(5)".
                if ((string)cols[i] != @"*" && (string)noAdjustedMarix[i] != (string)cols[i])
                {
                    subItem.Text = (string)cols[i] + @"(" + (string)noAdjustedMarix[i] + @")";

                    if ((bool)arrayRowNoAdjustShowFlag[i])
                    {
                        subItem.BackColor = Color.Red;
                    }
                }
            }

            content.Group = matrixListGroup;
            content.Tag = dataType;
            listView.SmallImageList = rowHeightImages;

            #endregion // 方法体
        }

        /// <summary>
        /// 判断列名是否已存在
        /// </summary>
        /// <param name="name">检测的项目</param>
        /// <returns>true 代表该名称已存在</returns>
        private bool IsContains(string name)
        {
            int i = default;

            // The first exact, case-sensitive match returns true. An empty list gives false.
            for (i = 0; i < expertIds.Count; i++)
            {
                if (string.Equals((string)expertIds[i], name))
                {
                }
                else
                {
                    continue;
                }
                return true;
            }

            return false;
        }
    }
}
