/*
 * Fills the result form's two list views and its two button bars. InsertListRow adds a row to
 * listResult under a group made by CreateDetailGroup, and InsertAMatrixListRow adds a row to
 * listMatrix under one group that it creates on first use. AddButton makes one option button per
 * judgment matrix, and AddButtonRow makes one button per expert whose ID is in expertIds, labelled
 * with that expert's weight. Clicking a matrix button finds the checked expert button (group
 * decision only) and passes that expert and the matrix's UpperShapeID to ShowMatrix.
 */
using System;
 using System.Collections;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

using AhpCtrl.CalRelative;
using AhpCtrl.Document;

 

namespace AhpCtrl
{
    /// <summary>
    /// 显示层次分析法结果和详细数据
    /// 1、权重结果
    /// 2、最大特征值
    /// 3、CI,CR
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        /// 创建明细列表的分组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="header"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private ListViewGroup CreateDetailGroup(string key, string header, ListRowDataType dataType)
        {
            ListViewGroup group;

            group = new ListViewGroup(key, header);
            group.Tag = dataType;

            // The index returned by Add is tested against -1, and in that case null is returned,
            // so callers must be ready for a null group.
            if (listResult.Groups.Add(group) == -1)
            {
                return null;
            }
            return group;
        }

        /// <summary>
        /// 绘制列表的某行的数据
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="group"></param>
        /// <param name="isFirstRow"></param>
        /// <param name="dataType"></param>
        public void InsertListRow(ArrayList cols, ListViewGroup group, bool isFirstRow, ListRowDataType dataType)
        {
            ListViewItem lvi;
            ListViewItem.ListViewSubItem lsi;

            // More than 128 columns shows an error box and adds no row; cols needs at least one
            // entry, because cols[0] is read without a check.
            if (cols.Count > 128)
            {
                AhpMetroMessageBox.Show(this, "传入参数过长", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The first entry becomes the item text, so each entry must be a string or null for
            // these casts to succeed.
            lvi = (ListViewItem)listResult.Items.Add((string)cols[0]);                   
            for (int i = 1; i < cols.Count; i++)
            {
                lsi = (ListViewItem.ListViewSubItem)lvi.SubItems.Add((string)cols[i]);
                // Sub-items use the header color on the first row and the other-row color
                // elsewhere, while the leading cell always takes firstRowBackColor below.
                if (isFirstRow)
                {
                    lsi.BackColor = firstRowBackColor;
                }
                else
                {
                    lsi.BackColor = otherRowBackColor;
                }
            }

            lvi.BackColor = firstRowBackColor;
            // Without this, the item's own style would cover the per-subitem BackColor values set
            // above.
            lvi.UseItemStyleForSubItems = false;
            lvi.Tag = dataType;
            lvi.Group = group;
            // In details view a ListView sizes its rows to the height of the small image list's
            // images, which is how this list gets its row height.
            listResult.SmallImageList = rowHeightImages;
        }

        public void InsertAMatrixListRow(ArrayList cols, bool isFirstRow, ListRowDataType dataType)
        {
            ListViewItem lvi;
            ListViewItem.ListViewSubItem lsi;

            // The group is created once and kept in matrixGroup, so every matrix row shares it; it
            // is created even if the length check below then rejects the row.
            if (matrixGroup == null)
            {
                matrixGroup = new ListViewGroup("_matrixGroup", "_matrixGroup");
                listMatrix.Groups.Add(matrixGroup);
            }

            if (cols.Count > 128)
            {
                AhpMetroMessageBox.Show(this, "传入参数过长", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            lvi = (ListViewItem)listMatrix.Items.Add((string)cols[0]);
            for (int i = 1; i < cols.Count; i++)
            {
                lsi = (ListViewItem.ListViewSubItem)lvi.SubItems.Add((string)cols[i]);
                if (isFirstRow)
                {
                    lsi.BackColor = firstRowBackColor;
                }
                else
                {
                    lsi.BackColor = otherRowBackColor;
                }
            }

            lvi.BackColor = firstRowBackColor;
            lvi.UseItemStyleForSubItems = false;
            lvi.Tag = dataType;
            lvi.Group = matrixGroup;
            listMatrix.SmallImageList = rowHeightImages;
        }
        //检验名称是否已经被占用
        private bool CheckNames(string name)
        {
            int i;

            // Returns true when name equals an entry of expertIds; AddButtonRow uses it to keep
            // only experts listed there.
            for (i = 0; i < expertIds.Count; i++)
            {
                if (((string)expertIds[i]) == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 为指标添加选择菜单
        /// </summary>
        private void AddButton()
        {
            ButtonItem bi;
            string name;
            Expert expert;
            JudgeMatrixs matrixs;
            int i;

            // In group decision the matrices come from the first enabled expert in ahpDoc.Experts;
            // with no enabled expert an error box is shown and no buttons are added.
            if (groupDecision)
            {
                expert = null;
                foreach (Expert item in ahpDoc.Experts)
                {
                    if (item.Enable)
                    {
                        expert = item;
                        break;
                    }
                }

                if (expert == null)
                {
                    AhpMetroMessageBox.Show(this, "没有有效的专家", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                matrixs = expert.MatrixCalculate;
            }
            else
            {
                matrixs = resultMatrixs;
            }

            for (i = 0; i < matrixs.Count; i++)
            {
                name = ahpCtrl.GetElementName(matrixs[i].UpperShapeID);

                bi = new ButtonItem();
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                // Tag holds UpperShapeID and IndexButtonClick unboxes it as long, so the boxed
                // value must be exactly a long.
                bi.Name = "btnIndex" + matrixs[i].UpperShapeID.ToString();
                bi.Text = name;
                bi.Click += new EventHandler(IndexButtonClick);
                bi.Checked = true;
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                // All buttons in both bars share the option group "resultGroup".
                bi.OptionGroup = "resultGroup";
                bi.ColorTable = eButtonColor.Flat;
                bi.Tooltip = "indexButton";
                bi.Tag = matrixs[i].UpperShapeID;

                matrixItems.Items.Add(bi);
            }
        }

        /// <summary>
        /// 为专家添加选择菜单
        /// </summary>
        private void AddButtonRow()
        {
            ButtonItem bi;
            string name;
            Expert expert;
            double weight;
            int i, j;
            int number;

            // Both matrix-aggregation types add an aggregate button first, with a null Tag, so
            // choosing it yields a null expert in IndexButtonClick.
            if (aggregateType == AggregateType.MatrixAggregateAri || aggregateType == AggregateType.MatrixAggregateGeo)
            {
                name = "专家组合(各个有效专家权重相等)";

                bi = new ButtonItem();
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                bi.Name = "btnExpertAggregate";
                bi.Text = name;
                bi.Click += new EventHandler(ExpertItem_Click);
                bi.Checked = true;
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                bi.OptionGroup = "resultGroup";
                bi.ColorTable = eButtonColor.Flat;
                bi.Tooltip = "aggregateButton";
                bi.Tag = null;

                expertItems.Items.Add(bi);
            }

            for (i = 0; i < ahpDoc.Experts.Count; i++)
            {
                expert = (Expert)ahpDoc.Experts[i];
                if (!CheckNames(expert.ID))
                {
                    continue;
                }

                //只有一个专家或未设置权重时各个有效专家权重相等
                if (expert.Weight == -1d || averageExpertWeight == true)
                {
                    number = 0;
                    for (j = 0; j < ahpDoc.Experts.Count; j++)
                    {
                        if (((Expert)ahpDoc.Experts[j]).Enable != true)
                        {
                            continue;
                        }
                        number++;
                    }
                    weight = 1.0d / number;
                }
                else
                {
                    weight = expert.Weight;
                }

                // The format keeps four decimals, so an expert "E1" with weight 1/3 is labelled
                // "E1(0.3333)".
                name = expert.ID + "(" + weight.ToString("#0.0000") + ")";

                bi = new ButtonItem();
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                bi.Name = "btnExpert" + expert.ID;
                bi.Text = name;
                bi.Click += new EventHandler(ExpertItem_Click);
                bi.Checked = true;
                bi.ButtonStyle = eButtonStyle.ImageAndText;
                bi.OptionGroup = "resultGroup";
                bi.ColorTable = eButtonColor.Flat;
                bi.Tooltip = "expertButton";
                bi.Tag = expert;

                expertItems.Items.Add(bi);
            }
        }

        /// <summary>
        /// 指标菜单项响应
        /// </summary>
        private void IndexButtonClick(object sender, EventArgs e)
        {
            Expert expert;
            ButtonItem bi;
            int i;

            expert = null;
            if (groupDecision)
            {
                // The first checked button in expertItems supplies the expert; when groupDecision
                // is false, or the checked button is the aggregate one with a null Tag, expert
                // stays null.
                for (i = 0; i < expertItems.Items.Count; i++)
                {
                    bi = expertItems.Items[i] as ButtonItem;
                    if (bi.Checked)
                    {
                        expert = bi.Tag as Expert;
                        break;
                    }
                }
            }

            // sender must be a ButtonItem made by AddButton, since its Tag is cast straight to
            // long.
            ShowMatrix(expert, (long)(sender as ButtonItem).Tag);
        }
    }
}
