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

            if (eUS40MM9IU == null)
            {
                eUS40MM9IU = new ListViewGroup("", "");

                listView.Groups.Add(eUS40MM9IU);
            }

            if (cols.Count > 128)
            {
                MessageBox.Show(this, @"多出除第一行外的128列", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            content = listView.Items.Add((string)cols[0]);
            content.UseItemStyleForSubItems = false;
            content.BackColor = TZH4QO0oV3;

            for (var i = 1; i < cols.Count; i++)
            {
                subItem = content.SubItems.Add((string)cols[i]);

                if (isFirstRow)
                {
                    subItem.BackColor = TZH4QO0oV3;
                }
                else
                {
                    subItem.BackColor = Nmc4T9FU4L;
                }

                if (noAdjustedMarix == null || arrayRowNoAdjustShowFlag == null) continue;
                if (i >= cols.Count - 1 || i >= noAdjustedMarix.Count) continue;

                if ((string)cols[i] != @"*" && (string)noAdjustedMarix[i] != (string)cols[i])
                {
                    subItem.Text = (string)cols[i] + @"(" + (string)noAdjustedMarix[i] + @")";

                    if ((bool)arrayRowNoAdjustShowFlag[i])
                    {
                        subItem.BackColor = Color.Red;
                    }
                }
            }

            content.Group = eUS40MM9IU;
            content.Tag = dataType;
            listView.SmallImageList = ap84chbGi1;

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

            for (i = 0; i < MgE4LQjvR2.Count; i++)
            {
                if (string.Equals((string)MgE4LQjvR2[i], name))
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
