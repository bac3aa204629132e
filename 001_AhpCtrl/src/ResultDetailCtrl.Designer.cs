using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using DevComponents.DotNetBar;
namespace AhpCtrl
{
    /// <summary>
    /// AHP计算结果详细情况控件
    /// </summary>
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 专家按钮鼠标单击事件
        /// </summary>
        private void CategoryItem_Click(object sender, EventArgs e)
        {
            if (IO3L7Zkj45.Shapes.Count <= 0)
                return;
            long result = -1;
            bool find = false;
            Document.Expert expert = null;
            IEnumerator etor = IO3L7Zkj45.Shapes.GetEnumerator();
            while (etor.MoveNext())
            {
                var shape = (Netron.GraphLib.Shape)etor.Current;
                IEnumerator etor1 = RXlLhMU4GF.Items.GetEnumerator();
                while (etor1.MoveNext())
                {
                    var btnItem = (ButtonItem)etor1.Current;
                    if (shape.Id != (long)btnItem.Tag) continue;
                    find = true;
                    result = shape.Id;
                    break;
                }
                if (find) break;
            }
            if (-1 == result)
                return;

            etor = RXlLhMU4GF.Items.GetEnumerator();
            while (etor.MoveNext())
            {
                ButtonItem btnItem = (ButtonItem)etor.Current;
                if (result == (long)btnItem.Tag)
                    btnItem.Checked = true;
                else
                    btnItem.Checked = false;
            }

            if (qauYZ6WfsU)
            {
                for (int i = 0; i < iUKLaj2qtU.Items.Count; i++)
                {
                    ButtonItem btnItem = iUKLaj2qtU.Items[i] as ButtonItem;
                    if (btnItem.Checked)
                    {
                        expert = btnItem.Tag as Document.Expert;
                        break;
                    }
                }
            }
            switchMatrixClassCtrl(expert, result);
            qyJgdv3eyw.SelectedTabIndex = 1;
        }

        /// <summary>
        /// 显示判断矩阵
        /// </summary>
        private void showMatrix_ResulteList(int expertIndex, int index)
        {
            CalRelative.JudgeMatrix matrix = null;
            Document.Expert expert = (Document.Expert)kgjrzCVcH8.GetExpert(expertIndex);
            for (int i = 0; i < expert.JudgeMatrixs.Count; i++)
            {
                matrix = (CalRelative.JudgeMatrix)expert.JudgeMatrixs[i];
                double uweight = 0;
                if (-1 != expert.GrpMatrixUWeight && !sbsYD10UPU)
                {
                    uweight = expert.GrpMatrixUWeight;
                }
                else
                {
                    int count = 0;
                    for (int j = 0; j < kgjrzCVcH8.ExpertsCount(); j++)
                    {
                        if (((Document.Expert)kgjrzCVcH8.GetExpert(j)).Enabled)
                            count++;
                    }
                    uweight = (double)1 / count;
                }

                string classDocumentMatch = null;
                if (iO8YaqWFJV)
                    classDocumentMatch = "";
                else
                    classDocumentMatch = "_" + Properties.Resources.LogarithmicCaption + matrix.logarithmicData.ToString(di0rkBeFXD);

                ListViewGroup lvGroup = InsertListrow($"{expertIndex}_{i}", $"{index}_{i + 1}_{Properties.Resources.ExpertCaption}{expert.Name}_{Properties.Resources.ExpertWeightCaption}{uweight.ToString(di0rkBeFXD)}_{kgjrzCVcH8.GetCriteria(matrix.Class).Name}_{Properties.Resources.WeightCaption}{matrix.CalWeightiness(iO8YaqWFJV, qouYhprv34, GXYYNmls1a, jyKYUVqhIj).ToString(di0rkBeFXD)}_{Properties.Resources.ThresholdCaption}{utsYICBDtO}{Properties.Resources.ConsistencyCaption}{matrix.ConsistencyRatio.ToString(di0rkBeFXD)}{classDocumentMatch}", ResultDetailCtrl.ListRowDataType.Matrix);

                InsertMatrix2Listrow(matrix, lvGroup);
            }
        }

        /// <summary>
        /// 将判断矩阵及计算数据展示在Listview中
        /// </summary>
        private void InsertMatrix2Listrow(CalRelative.JudgeMatrix dgMatrix, ListViewGroup lvGroup)
        {
            ArrayList rowDatas = null;
            int i; int j;
            rowDatas = new ArrayList(16);
            //加入行数据表
            rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.Class).Name);
            for (i = 0; i < dgMatrix.RowsCount(); i++)
            {
                rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.GetItem(i)).Name);
            }
            rowDatas.Add("W");
            InsertListRow(rowDatas, lvGroup, true, ResultDetailCtrl.ListRowDataType.Matrix);
            for (i = 0; i < dgMatrix.RowsCount(); i++)
            {
                rowDatas.Clear();
                rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.GetItem(i)).Name);
                for (j = 0; j < dgMatrix.RowsCount(); j++)
                {
                    if (Math.Abs(dgMatrix.RealData(i, j) + 1) < 0.00001)
                    {
                        rowDatas.Add("－");
                        continue;
                    }
                    if (Q3yYiY1ZIw)
                    {
                        rowDatas.Add((dgMatrix.RealData(i, j)).ToString(di0rkBeFXD));
                    }
                    else
                    {
                        Common.Fraction temp = new Common.Fraction(dgMatrix.RealData(i, j), di0rkBeFXD, true);
                        rowDatas.Add(temp.ToString());
                    }
                }
                rowDatas.Add(dgMatrix.GetWeight(i).ToString(di0rkBeFXD));
                InsertListRow(rowDatas, lvGroup, false, ResultDetailCtrl.ListRowDataType.Matrix);
            }
        }

        /// <summary>
        /// 将群组专家的判断矩阵集结后额外添加的一行
        /// </summary>
        private void showMatrix_ResulteList()
        {
            ArrayList rowDatas = null;
            int matrixIndex;
            int i; int j;
            rowDatas = new ArrayList(16);
            for (matrixIndex = 0; matrixIndex < sTTYMOYrUG.Count; matrixIndex++)
            {
                rowDatas.Clear();
                CalRelative.JudgeMatrix dgMatrix = (CalRelative.JudgeMatrix)sTTYMOYrUG[matrixIndex];
                int index = matrixIndex + 1;
                double calWeightiness;
                if (dgMatrix.MaxFeatureValue < 0)
                    calWeightiness = 0;
                else
                    calWeightiness = dgMatrix.CalWeightiness(iO8YaqWFJV, qouYhprv34, GXYYNmls1a, jyKYUVqhIj);
                //加标题行头
                ListViewGroup lvGroup = InsertListrow($"t{matrixIndex}", index.ToString() + "_" + Properties.Resources.GroupCaption + "_" + kgjrzCVcH8.GetCriteria(dgMatrix.Class).Name + "_" + Properties.Resources.WeightCaption + calWeightiness.ToString(di0rkBeFXD) + "_" + Properties.Resources.ThresholdCaption + utsYICBDtO + Properties.Resources.ConsistencyCaption + dgMatrix.ConsistencyRatio.ToString(di0rkBeFXD), ResultDetailCtrl.ListRowDataType.Matrix);

                //加入行数据表
                rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.Class).Name);
                for (i = 0; i < dgMatrix.RowsCount(); i++)
                {
                    rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.GetItem(i)).Name);
                }
                rowDatas.Add("W");
                InsertListRow(rowDatas, lvGroup, true, ResultDetailCtrl.ListRowDataType.Matrix);
                for (i = 0; i < dgMatrix.RowsCount(); i++)
                {
                    rowDatas.Clear();
                    rowDatas.Add(kgjrzCVcH8.GetCriteria(dgMatrix.GetItem(i)).Name);
                    for (j = 0; j < dgMatrix.RowsCount(); j++)
                    {
                        if (Math.Abs(dgMatrix.RealData(i, j) + 1) < 0.00001)
                        {
                            rowDatas.Add("－");
                            continue;
                        }
                        if (dgMatrix.MaxFeatureValue < 0)
                        {
                            double ratio = dgMatrix.GetWeight(i) / dgMatrix.GetWeight(j);
                            if (Q3yYiY1ZIw)
                            {
                                rowDatas.Add(ratio.ToString(di0rkBeFXD));
                            }
                            else
                            {
                                Common.Fraction temp = new Common.Fraction(ratio, di0rkBeFXD, true);
                                rowDatas.Add(temp.ToString());
                            }
                        }
                        else if (Q3yYiY1ZIw)
                        {
                            rowDatas.Add((dgMatrix.RealData(i, j)).ToString(di0rkBeFXD));
                        }
                        else
                        {
                            Common.Fraction temp = new Common.Fraction(dgMatrix.RealData(i, j), di0rkBeFXD, true);
                            rowDatas.Add(temp.ToString());
                        }
                    }
                    rowDatas.Add(dgMatrix.GetWeight(i).ToString(di0rkBeFXD));
                    InsertListRow(rowDatas, lvGroup, false, ResultDetailCtrl.ListRowDataType.Matrix);
                }
            }
        }
    }
}
