using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using AhpCtrl.Document;
using OblaNex;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using FuzzyComprehensiveEvaluation;
using LuaInterface;
using NetronGraphLib;
using Newtonsoft.Json;

namespace AhpCtrl {
    public partial class FormGroupMatrixCompare : MetroForm {
        private GridRow CreateParamDataGridRow(GridPanel panel, Expert expert, long shapeId1, long shapeId2, long rowid, int iRowIndex) {
            GridRow row;
            List<GridCell> Cells;
            Cells = new List<GridCell>();
            OblaNexConsts constDef = new OblaNexConsts();
            row = null;
            GridCell cell = new GridCell(expert.Name);
            Cells.Add(cell);
            string strContent;
            if (expert.GetJM(shapeId1).Exists(shapeId2, rowid)) {
                strContent = Convert.ToDouble(expert.GetJM(shapeId1).GetValue(shapeId2, rowid)).ToString("F4");
                strContent += "(" + expert.GetJM(shapeId1).GetValue(shapeId2, rowid) + ")";
            }
            else {
                int iValue = expert.GetJM(shapeId1).WitchRowValue(shapeId2, rowid);
                if (iValue == -1) {
                    strContent = "不重要";
                }
                else {
                    strContent = RelativeImportance.GetImportanceValue(iValue).ToString("F4");
                    strContent += "(" + ONg948uWY3(iValue) + ")";
                }
            }
            cell = new GridCell(strContent);
            cell.CellStyles.Default.Alignment = Alignment.MiddleLeft;
            Cells.Add(cell);
            cell = new GridCell("");
            cell.CellStyles.Default.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            cell.CellStyles.Selected.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            cell.CellStyles.SelectedMouseOver.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            Cells.Add(cell);
            row = new GridRow(Cells);
            row.Tag = shapeId1;
            panel.Rows.Add(row);
            return row;
        }
        private static void InitializeGridColumnName(object gridPanel) {
            GridColumn Column = null;
            Column = new GridColumn();
            Column.AllowEdit = false;
            Column.Width = 266;
            Column.Name = "专家名称";
            Column.FillWeight = 8;
            Column.DataPropertyName = "ExpertName";
            Column.ReadOnly = true;
            Column.HeaderText = "专家名称";
            Column.MinimumWidth = 166;
            Column.CellHighlightingMode = CellHighlightMode.None;
            ((GridPanel)gridPanel).Columns.Add(Column);
            Column = new GridColumn();
            Column.AllowEdit = false;
            Column.Width = 126;
            Column.Name = "判断值";
            Column.FillWeight = 8;
            Column.DataPropertyName = "JudgementValue";
            Column.ReadOnly = true;
            Column.HeaderText = "";
            Column.MinimumWidth = 126;
            Column.CellHighlightingMode = CellHighlightMode.None;
            ((GridPanel)gridPanel).Columns.Add(Column);
            Column = new GridColumn();
            Column.AllowEdit = false;
            Column.Width = 51;
            Column.Name = "颜色";
            Column.FillWeight = 8;
            Column.DataPropertyName = "ExpertColor";
            Column.ReadOnly = true;
            Column.HeaderText = "颜色";
            Column.MinimumWidth = 51;
            Column.CellHighlightingMode = CellHighlightMode.None;
            ((GridPanel)gridPanel).Columns.Add(Column);
        }
        private double GetCompareValue(long targetId, RelativeImportance importance, Expert expert) {
            JudgementMatrix matrix;
            double value;
            int rowValue;
            matrix = (JudgementMatrix)expert.GetJM(targetId);
            if (!matrix.Exists(importance.ShapeID1, importance.ShapeID2)) {
                rowValue = matrix.WitchRowValue(importance.ShapeID1, importance.ShapeID2);
                value = ConvertValue(rowValue);
            }
            else {
                value = (double)matrix.GetValue(importance.ShapeID1, importance.ShapeID2);
            }
            return value;
        }
        private double ConvertValue(int e) {
            if (e >= 1) {
                return e - 1;
            }
            if (e == -1) {
                return GroupMatrixItemValue.InvalidateDoubleValue;
            }
            return e + 1;
        }
        private void CreateItemMenu() {
            LabelItem labelExpert = null;
            int iIndex = 0;
            OblaNexConsts constDef = new OblaNexConsts();
            foreach (Expert i in MW59ZpWPym) {
                labelExpert = new LabelItem();
                labelExpert.BorderType = eBorderType.Sunken;
                labelExpert.Name = "Expert" + i.Name;
                labelExpert.Description = "专家";
                labelExpert.Text = i.Name;
                labelExpert.PaddingLeft = 3;
                labelExpert.Click += new EventHandler(L83eW0AQ4i);
                labelExpert.MouseEnter += new EventHandler(lbxeCrWMYC);
                labelExpert.MouseLeave += new EventHandler(WN3eJEL3CR);
                labelExpert.Category = "专家";
                labelExpert.Tag = i;
                labelExpert.BackColor = constDef.ColorList[iIndex % constDef.ColorList.Count];
                r9Q9eBRuwU.Items.Add(labelExpert);
                iIndex++;
            }
        }
        private void FormGroupMatrixCompareBase() {
            ButtonItem buttonForDisplay = null;
            string strTargetName = null;
            int iIndex = 0;
            while (iIndex < ((Expert)MW59ZpWPym[0]).JudgementMatrices.Count) {
                strTargetName = onp9Um8yAL.GetTargetName(((Expert)MW59ZpWPym[0]).JudgementMatrices[iIndex].ID);
                buttonForDisplay = new ButtonItem();
                buttonForDisplay.ButtonStyle = eButtonStyle.ImageAndText;
                buttonForDisplay.Name = "btnTarget" + ((Expert)MW59ZpWPym[0]).JudgementMatrices[iIndex].ID.ToString();
                buttonForDisplay.Text = strTargetName;
                buttonForDisplay.Click += new EventHandler(P4HevWSsKZ);
                buttonForDisplay.AutoCheckOnClick = true;
                buttonForDisplay.ButtonStyle = eButtonStyle.ImageAndText;
                buttonForDisplay.OptionGroup = "TargetGroup";
                buttonForDisplay.ColorTable = eButtonColor.Flat;
                buttonForDisplay.Tooltip = "判断矩阵";
                buttonForDisplay.Tag = ((Expert)MW59ZpWPym[0]).JudgementMatrices[iIndex].ID;
                RFI9TTc7jQ.Items.Add(buttonForDisplay);
                iIndex++;
            }
        }
    }
}
