using DevComponents.DotNetBar.SuperGrid;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DevComponents.DotNetBar.Controls;
using System.ComponentModel;
using System.Media;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using System.Reflection;
using DevComponents.Editors;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Cursor = System.Windows.Forms.Cursor;
using Font = System.Drawing.Font;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MouseButtons = System.Windows.Forms.MouseButtons;
using ZedGraph;

namespace AhpCtrl
{
    partial class FormGroupMatrixCompare
    {
        private void SuperGridControl1_SelectionChanged(object sender, GridEventArgs e)
        {
            if (e.GridPanel.Columns.Count == 3 && e.GridPanel.SelectedCellCount == 0)
            {
                if (e.GridPanel.SelectedRowCount == 0)
                    return;

                if (e.GridPanel.ActiveRow != null)
                {
                    GridRow activeRow = e.GridPanel.ActiveRow as GridRow;
                    long expertCheckDocId = (long)activeRow.Tag;
                    string expertName = activeRow.Cells[0].Value.ToString();
                    OnExpertGridRowSelectChange(expertCheckDocId, expertName);

                    foreach (GridRow row in superGridControl.PrimaryGrid.Rows)
                    {
                        if (!row.Expanded)
                            continue;

                        if (row != e.GridPanel.Parent)
                        {
                            superGridControl.SelectionChanged -= new EventHandler<GridEventArgs>(SuperGridControl1_SelectionChanged);
                            row.Expanded = false;
                            superGridControl.SelectionChanged += new EventHandler<GridEventArgs>(SuperGridControl1_SelectionChanged);
                        }
                        else
                        {
                            row.Expanded = false;
                        }
                        break;
                    }

                    (e.GridPanel.Parent as GridRow).Expanded = true;
                }
            }

            if (e.GridPanel.Columns.Count != 6 || e.GridPanel.SelectedCellCount != 0)
                return;

            if (e.GridPanel.SelectedRowCount == 0)
                return;

            if (e.GridPanel.ActiveRow == null)
                return;

            Document.ExceptDataOfMatrixItem rank = (e.GridPanel.ActiveRow as GridRow).Tag as Document.ExceptDataOfMatrixItem;

            foreach (ButtonItem btn in itemPanel1.Items)
            {
                if ((long)btn.Tag == rank.MatrixUpperID)
                {
                    btn.Checked = true;
                    itemShape_Click(btn, new EventArgs());
                    break;
                }

                btn.Checked = false;
            }

            Document.RelativeImportance importance = null;
            foreach (SuperTabItem item in superTabControl.Tabs)
            {
                importance = item.Tag as Document.RelativeImportance;
                if (importance.ShapeID1 != rank.Shape1ID)
                    continue;

                if (importance.ShapeID2 == rank.Shape2ID)
                {
                    superTabControl.SelectedTab = item;
                    return;
                }
            }
        }

        private void SuperGridControl1_AfterExpand(object sender, GridAfterExpandEventArgs e)
        {
            GridPanel panel = (GridPanel)((GridRow)e.GridContainer).Rows[0].GridPanel;

            this.superGridControl.SelectionChanged -= new EventHandler<GridEventArgs>(SuperGridControl1_SelectionChanged);

            panel.ClearAll();

            if (panel.Rows != null && panel.Rows.Count != 0)
                panel.SetActiveRow(panel.Rows[0] as GridRow);

            panel.ExpandAll();

            this.superGridControl.SelectionChanged += new EventHandler<GridEventArgs>(SuperGridControl1_SelectionChanged);
        }

        private void superTabStrip1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (ignore)
                return;

            DrawGraph();
        }

        #region 右键菜单
        private bool SetVisible(object sender, string exceptName)
        {
            System.ComponentModel.EventHandlerList events = (System.ComponentModel.EventHandlerList)typeof(Control).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sender, null);
            FieldInfo mpoint = typeof(Control).GetField(exceptName, BindingFlags.NonPublic | BindingFlags.Static);
            if (events[mpoint.GetValue(null)] != null)
            {
                return true;
            }
            return false;
        }

        private void SetContextMenu(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState state)
        {
            ToolStripItemCollection collections = menuStrip.Items;
            foreach (ToolStripMenuItem item in collections)
            {
                string str = item.ToString();
                if (str == "&复制")
                {
                    menuStrip.Items.Remove(item);
                    return;
                }
            }
        }
        #endregion

        private string OverfillText(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
        {
            return curve.Tag.ToString();
        }

        private void bntShowDetail_Click(object sender, EventArgs e)
        {
            if (switchButtonItem1.Value)
            {
                panelExBlur.Visible = false;
                showDetail = true;
            }
            else
            {
                panelExBlur.Visible = true;
                showDetail = false;
            }
        }

        private void ButtonItem3_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(URLS.ExpertCheckDoc);
        }

        private void QA(object sender, GridEventArgs e)
        {

        }

    }
}
