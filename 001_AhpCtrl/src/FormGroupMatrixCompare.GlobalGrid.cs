/*
 * Builds the form's global grid of exception rows: it checks that every expert has a non-empty set
 * of local judgement matrices of equal count, walks the first expert's matrices pair by pair, and
 * collects whatever getExceptDataOfMatrixItem returns into mExceptList. Each collected item
 * becomes a parent row through DTGel_LoadParentDates, and the first one becomes the active row.
 * EnsureRowShow scrolls to a row by its matrix and shape IDs. The two DrawGraph overloads drive
 * the graph through the shape buttons in itemPanel1 and the tabs in superTabControl.
 */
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

            // The three counters are zeroed before collection because the labels set after the
            // collection loop display them.
            this.bigDiffCount = 0;
            this.invalidCount = 0;
            this.incompatibleCount = 0;
            this.superGridControl.PrimaryGrid.Rows.Clear();

            // Each early return happens before the cursor changes and before the selection handler
            // is detached, so nothing needs restoring on these paths.
            if (this.mExperts == null || this.mExperts.Count <= 0)
            {
                MessageBox.Show(this, "专家集合为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Every expert must have a non-null, non-empty matrix set of the same size as the
            // first expert's; for example, counts of 5, 5 and 4 stop at the third expert.
            for (expertIndex = 0; expertIndex < this.mExperts.Count; expertIndex++)
            {
                item = ((Document.Expert)this.mExperts[expertIndex]).Matrixs;
                if (item == null || item.MatrixsCount == 0)
                {
                    MessageBox.Show(this, "局部判断矩阵的集合出现Null值！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (expertIndex == 0)
                {
                    num4 = item.MatrixsCount;
                }
                if (num4 != item.MatrixsCount)
                {
                    MessageBox.Show(this, "各专家的局部判断矩阵个数不一致！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // The selection handler is detached while rows are rebuilt and the active row is set,
            // and is reattached at the end, so these programmatic changes do not fire it.
            this.superGridControl.SelectionChanged -= new EventHandler<GridEventArgs>(this.SuperGridControl1_SelectionChanged);

            // Only the first expert's matrices drive the loop; the earlier check ensures every
            // expert has the same number of matrices.
            item = ((Document.Expert)this.mExperts[0]).Matrixs;
            if (this.mExceptList != null)
            {
                this.mExceptList.Clear();
            }
            else
            {
                this.mExceptList = new List<Document.ExceptDataOfMatrixItem>();
            }

            for (int matrixIndex = 0; matrixIndex < item.MatrixsCount; matrixIndex++)
            {
                for (int i = 0; i < item[matrixIndex].RelativeMatrix.Count; i++)
                {
                    shapeID = item[matrixIndex].UpperShpaeid;
                    importance = (Document.RelativeImportance)item[matrixIndex].RelativeMatrix[i];
                    // A null result means the pair produces no exception entry and gets no row.
                    item2 = this.getExceptDataOfMatrixItem(shapeID, importance);
                    if (item2 != null)
                    {
                        this.mExceptList.Add(item2);
                    }
                }
            }

            if (this.checkBoxXSolidFactor.Checked)
            {
                this.superLabel2.Text = string.Concat("距离一致性过远数量:", this.bigDiffCount.ToString(), " 个");
            }
            else
            {
                this.superLabel2.Text = "";
            }

            if (this.checkBoxXReset.Checked)
            {
                this.checkBoxXReset.Text = string.Concat("一致性", this.incompatibleCount.ToString(), " 个");
            }
            else
            {
                this.checkBoxXReset.Text = "一致性";
            }

            if (this.checkBoxXNotIgnore.Checked)
            {
                this.checkBoxXNotIgnore.Text = string.Concat("完整性", this.invalidCount.ToString(), " 个");
            }
            else
            {
                this.checkBoxXNotIgnore.Text = "完整性";
            }

            this.exceptItemCount = 0;
            int rowIndex = 0;
            // rowIndex only marks the first item so that its row can be kept for activation; after
            // the loop exceptItemCount equals the number of items in mExceptList.
            foreach (Document.ExceptDataOfMatrixItem data in this.mExceptList)
            {
                if (rowIndex == 0)
                {
                    firstRow = this.DTGel_LoadParentDates(data);
                    rowIndex++;
                }
                else
                {
                    this.DTGel_LoadParentDates(data);
                }
                this.exceptItemCount++;
            }

            this.superGridControl.PrimaryGrid.ClearSelectedRows();
            this.superGridControl.PrimaryGrid.ClearSelectedCells();
            // firstRow stays null when mExceptList is empty, and then no row is activated.
            if (firstRow != null)
            {
                this.superGridControl.PrimaryGrid.SetActiveRow(firstRow);
            }
            this.superGridControl.SelectionChanged += new EventHandler<GridEventArgs>(this.SuperGridControl1_SelectionChanged);
            this.Cursor = Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnsureRowShow(string expertID, long upperID, long shape1ID, long shape2ID)
        {
            foreach (GridElement element in this.superGridControl.PrimaryGrid.Rows)
            {
                GridRow row = (GridRow)element;
                Document.ExceptDataOfMatrixItem item = row.Tag as Document.ExceptDataOfMatrixItem;
                // A row matches only when its upper matrix ID and both shape IDs are all equal;
                // the first match ends the search.
                if (item.MatrixUpperID != upperID)
                {
                    continue;
                }
                if (item.Shape1ID != shape1ID)
                {
                    continue;
                }
                if (item.Shape2ID != shape2ID)
                {
                    continue;
                }
                row.EnsureVisible();
                // The first child row is also scrolled into view, so the parent's nested content
                // shows as well as the parent itself.
                row.Rows[0].EnsureVisible();
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph()
        {
            ButtonItem control = null;
            // If more than one button is checked, the last one in item order wins, and its Tag is
            // read as the long ID passed to l_SelectedIDChanged.
            foreach (object obj2 in this.itemPanel1.Items)
            {
                ButtonItem item = (ButtonItem) obj2;
                if (item.Checked)
                {
                    control = item;
                }
            }
            if (control != null)
            {
                this.l_SelectedIDChanged((long) control.Tag);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(long upperID, long shape1ID, long shape2ID)
        {
            foreach (object obj2 in this.itemPanel1.Items)
            {
                ButtonItem item = (ButtonItem) obj2;
                // Only the button whose Tag equals upperID is checked and has its click handler
                // run; every other button is unchecked.
                if (((long) item.Tag) == upperID)
                {
                    item.Checked = true;
                    this.itemShape_Click(item, new EventArgs());
                }
                else
                {
                    item.Checked = false;
                }
            }
            // The tabs are searched after the click handler has run, so the search sees the tabs
            // as the handler left them. If several tabs match the shape pair, the last match stays
            // selected.
            foreach (object obj3 in this.superTabControl.Tabs)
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
                this.superTabControl.SelectedTab = item2;
            }
        }
    }
}
