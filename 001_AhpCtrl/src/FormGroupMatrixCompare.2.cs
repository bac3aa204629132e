using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace AhpCtrl
{
    public partial class FormGroupMatrixCompare : DevComponents.DotNetBar.Metro.MetroForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGlobalGrid()
        {
            int expertIndex;
            int num4 = 0;
            Document.JudgementMatrixs item = null;
            Document.ExceptDataOfMatrixItem item2 = null;
            Document.RelativeImportance importance = null;
            GridRow firstRow = null;
            long shapeID = 0L;

            this.iBb9n9KkKo = 0;
            this.VGP9DlwBXA = 0;
            this.HwK95Fpfh7 = 0;
            this.p4G9v6Yyh2.PrimaryGrid.Rows.Clear();

            if (this.MW59ZpWPym == null || this.MW59ZpWPym.Count <= 0)
            {
                MessageBox.Show(this, "专家集合为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            for (expertIndex = 0; expertIndex < this.MW59ZpWPym.Count; expertIndex++)
            {
                item = (Document.JudgementMatrixs)((Document.Expert)this.MW59ZpWPym[expertIndex]).JudgementMatrixs;
                if (item == null || item.Count == 0)
                {
                    MessageBox.Show(this, "局部判断矩阵的集合出现Null值！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (expertIndex == 0)
                {
                    num4 = item.Count;
                }
                if (num4 != item.Count)
                {
                    MessageBox.Show(this, "各专家的局部判断矩阵个数不一致！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            this.p4G9v6Yyh2.SelectionChanged -= new EventHandler<GridEventArgs>(this.Grid_SelectionChanged);

            item = (Document.JudgementMatrixs)((Document.Expert)this.MW59ZpWPym[0]).JudgementMatrixs;
            if (this.hKZ9f1L24D != null)
            {
                this.hKZ9f1L24D.Clear();
            }
            else
            {
                this.hKZ9f1L24D = new List<Document.ExceptDataOfMatrixItem>();
            }

            for (int matrixIndex = 0; matrixIndex < item.Count; matrixIndex++)
            {
                for (int i = 0; i < item[matrixIndex].RelativeImportances.Count; i++)
                {
                    shapeID = item[matrixIndex].UpperID;
                    importance = (Document.RelativeImportance)item[matrixIndex].RelativeImportances[i];
                    item2 = this.GetExceptData(shapeID, importance);
                    if (item2 != null)
                    {
                        this.hKZ9f1L24D.Add(item2);
                    }
                }
            }

            if (this.WRT9REJ7au.Checked)
            {
                this.pUM9mWZCoJ.Text = string.Concat("距离一致性过远数量:", this.iBb9n9KkKo.ToString(), " 个");
            }
            else
            {
                this.pUM9mWZCoJ.Text = "";
            }

            if (this.m8b9j81eo7.Checked)
            {
                this.m8b9j81eo7.Text = string.Concat("一致性", this.HwK95Fpfh7.ToString(), " 个");
            }
            else
            {
                this.m8b9j81eo7.Text = "一致性";
            }

            if (this.Qrs9XQkIIS.Checked)
            {
                this.Qrs9XQkIIS.Text = string.Concat("完整性", this.VGP9DlwBXA.ToString(), " 个");
            }
            else
            {
                this.Qrs9XQkIIS.Text = "完整性";
            }

            this.qw29B7dlAY = 0;
            int rowIndex = 0;
            foreach (Document.ExceptDataOfMatrixItem data in this.hKZ9f1L24D)
            {
                if (rowIndex == 0)
                {
                    firstRow = this.AddGridRow(data);
                    rowIndex++;
                }
                else
                {
                    this.AddGridRow(data);
                }
                this.qw29B7dlAY++;
            }

            this.p4G9v6Yyh2.PrimaryGrid.ClearSelectedRows();
            this.p4G9v6Yyh2.PrimaryGrid.ClearSelectedCells();
            if (firstRow != null)
            {
                this.p4G9v6Yyh2.PrimaryGrid.SetActiveRow(firstRow);
            }
            this.p4G9v6Yyh2.SelectionChanged += new EventHandler<GridEventArgs>(this.Grid_SelectionChanged);
            this.Cursor = Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnsureRowShow(string expertID, long upperID, long shape1ID, long shape2ID)
        {
            foreach (GridElement element in this.p4G9v6Yyh2.PrimaryGrid.Rows)
            {
                GridRow row = (GridRow)element;
                Document.ExceptDataOfMatrixItem item = row.Tag as Document.ExceptDataOfMatrixItem;
                if (item.UpperID != upperID)
                {
                    continue;
                }
                if (item.ShapeID1 != shape1ID)
                {
                    continue;
                }
                if (item.ShapeID2 != shape2ID)
                {
                    continue;
                }
                row.EnsureVisible();
                row.Rows[0].EnsureVisible();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph()
        {
            ButtonItem control = null;
            foreach (object obj2 in this.RFI9TTc7jQ.SubItems)
            {
                ButtonItem item = (ButtonItem) obj2;
                if (item.Checked)
                {
                    control = item;
                }
            }
            if (control != null)
            {
                this.DrawGraph((long) control.Tag);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(long upperID, long shape1ID, long shape2ID)
        {
            foreach (object obj2 in this.RFI9TTc7jQ.SubItems)
            {
                ButtonItem item = (ButtonItem) obj2;
                if (((long) item.Tag) == upperID)
                {
                    item.Checked = true;
                    this.ButtonItem3_Click(item, new EventArgs());
                }
                else
                {
                    item.Checked = false;
                }
            }
            foreach (object obj3 in this.fSr9iNwSHy.Tabs)
            {
                SuperTabItem item2 = (SuperTabItem) obj3;
                if ((item2.Tag as Document.RelativeImportance).ShapeID1 != shape1ID)
                {
                    continue;
                }
                if ((item2.Tag as Document.RelativeImportance).ShapeID2 != shape2ID)
                {
                    continue;
                }
                this.fSr9iNwSHy.SelectedTab = item2;
            }
        }
    }
}
