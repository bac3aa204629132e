/*
 * Builds the grid rows, grid columns, expert labels and target buttons of a form that compares
 * several experts' judgements for the same pair of shapes. Each grid row shows an expert's ID,
 * that expert's judgement for the pair and a color swatch. Expert labels use the same color list
 * by position, so a label and a grid row match in color when the caller passes the expert's
 * position as the row index. Target buttons come only from the first expert's matrix list, so
 * mExperts must hold at least one expert. GetCompareValue and ConvertValue turn a stored judgement
 * into a double, with -1 kept as an invalid marker.
 */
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
using Newtonsoft.Json;

namespace AhpCtrl {
    public partial class FormGroupMatrixCompare : MetroForm {
        /// <summary>
        /// Looks up the matrix whose upper shape is shapeId1 and reads the judgement for shapeId2
        /// and rowid. A direct value is parsed and shown to four decimals with the raw string in
        /// brackets, such as 3 giving "3.0000(3)". A scale level of -1 shows a fixed text instead
        /// of a number. Any other level is mapped to a double and followed by its label.
        /// </summary>
        private GridRow CreateParamDataGridRow(GridPanel panel, Expert expert, long shapeId1, long shapeId2, long rowid, int iRowIndex) {
            GridRow row;
            List<GridCell> Cells;
            Cells = new List<GridCell>();
            OblaNexConsts constDef = new OblaNexConsts();
            row = null;
            GridCell cell = new GridCell(expert.ID);
            Cells.Add(cell);
            string strContent;
            if (expert.Matrixs.GetMatrixByUpperShapeID(shapeId1).GetIsDirectValue(shapeId2, rowid)) {
                strContent = Common.CommonStaticCalc.Str2Double(expert.Matrixs.GetMatrixByUpperShapeID(shapeId1).GetRelativeValueDirect(shapeId2, rowid)).ToString("F4");
                strContent += "(" + expert.Matrixs.GetMatrixByUpperShapeID(shapeId1).GetRelativeValueDirect(shapeId2, rowid) + ")";
            }
            else {
                int iValue = expert.Matrixs.GetMatrixByUpperShapeID(shapeId1).GetRelative(shapeId2, rowid);
                if (iValue == -1) {
                    strContent = "不重要";
                }
                else {
                    strContent = Common.CommonStaticCalc.GetDoubleByIntValue(iValue).ToString("F4");
                    strContent += "(" + expert.Matrixs.GetMatrixByUpperShapeID(shapeId1).GetRelativeNoType(shapeId2, rowid) + ")";
                }
            }
            cell = new GridCell(strContent);
            cell.CellStyles.Default.Alignment = Alignment.MiddleLeft;
            Cells.Add(cell);
            cell = new GridCell("");
            // The index wraps around the color list, so with five colors row 7 gets color 2. The
            // same color is set for the default, selected and mouse-over states, so selecting a
            // row does not hide the swatch.
            cell.CellStyles.Default.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            cell.CellStyles.Selected.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            cell.CellStyles.SelectedMouseOver.Background = new Background(constDef.ColorList[iRowIndex % constDef.ColorList.Count]);
            Cells.Add(cell);
            row = new GridRow(Cells);
            // The tag keeps the target shape ID, so code that handles the row can find the matrix
            // it came from.
            row.Tag = shapeId1;
            panel.Rows.Add(row);
            return row;
        }
        /// <summary>
        /// Adds three read-only columns in the same order as the three cells that
        /// CreateParamDataGridRow builds. The argument is cast to GridPanel, so any other type
        /// throws InvalidCastException.
        /// </summary>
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
        /// <summary>
        /// Reads the judgement for the pair in importance from this expert's matrix for targetId. A
        /// direct value is parsed from its string. A scale level is passed through ConvertValue.
        /// </summary>
        private double GetCompareValue(long targetId, RelativeImportance importance, Expert expert) {
            JudgementMatrix matrix;
            double value;
            int rowValue;
            matrix = expert.Matrixs.GetMatrixByUpperShapeID(targetId);
            if (!matrix.GetIsDirectValue(importance.ShapeID1, importance.ShapeID2)) {
                rowValue = matrix.GetRelative(importance.ShapeID1, importance.ShapeID2);
                value = ConvertValue(rowValue);
            }
            else {
                value = Common.CommonStaticCalc.Str2Double(matrix.GetRelativeValueDirect(importance.ShapeID1, importance.ShapeID2));
            }
            return value;
        }
        /// <summary>
        /// Positive levels shift down by one, so 1 gives 0 and 3 gives 2. A level of -1 gives the
        /// invalid marker. Other negatives shift up by one, so -3 gives -2.
        /// </summary>
        private double ConvertValue(int relative) {
            if (relative >= 1) {
                return relative - 1;
            }
            if (relative == -1) {
                return GroupMatrixItemValue.InvalidateDoubleValue;
            }
            return relative + 1;
        }
        /// <summary>
        /// Adds one label per expert to the status panel. All labels share the same click and hover
        /// handlers, and the Expert object is kept in the Tag so the handlers can tell them apart.
        /// The color index wraps just as it does for the grid rows.
        /// </summary>
        private void CreateItemMenu() {
            LabelItem labelExpert = null;
            int iIndex = 0;
            OblaNexConsts constDef = new OblaNexConsts();
            foreach (Expert i in mExperts) {
                labelExpert = new LabelItem();
                labelExpert.BorderType = eBorderType.Sunken;
                labelExpert.Name = "Expert" + i.ID;
                labelExpert.Description = "专家";
                labelExpert.Text = i.ID;
                labelExpert.PaddingLeft = 3;
                labelExpert.Click += new EventHandler(labelItemGlobalXiShu_Click);
                labelExpert.MouseEnter += new EventHandler(labelItemGlobalXiShu_MouseEnter);
                labelExpert.MouseLeave += new EventHandler(labelItemGlobalXiShu_MouseLeave);
                labelExpert.Category = "专家";
                labelExpert.Tag = i;
                labelExpert.BackColor = constDef.ColorList[iIndex % constDef.ColorList.Count];
                itemPanelStatus.Items.Add(labelExpert);
                iIndex++;
            }
        }
        /// <summary>
        /// Adds one button per matrix of the first expert, named and tagged by its upper shape ID.
        /// The IDs must be unique because the name is built from them. All the buttons share the
        /// TargetGroup option group and check on click, so choosing one target clears the others.
        /// itemShape_Click can then read the chosen shape ID from the Tag.
        /// </summary>
        private void FormGroupMatrixCompareBase() {
            ButtonItem buttonForDisplay = null;
            string strTargetName = null;
            int iIndex = 0;
            while (iIndex < ((Expert)mExperts[0]).Matrixs.MatrixsCount) {
                strTargetName = this.GetShapeName(((Expert)mExperts[0]).Matrixs[iIndex].UpperShpaeid);
                buttonForDisplay = new ButtonItem();
                buttonForDisplay.ButtonStyle = eButtonStyle.ImageAndText;
                buttonForDisplay.Name = "btnTarget" + ((Expert)mExperts[0]).Matrixs[iIndex].UpperShpaeid.ToString();
                buttonForDisplay.Text = strTargetName;
                buttonForDisplay.Click += new EventHandler(itemShape_Click);
                buttonForDisplay.AutoCheckOnClick = true;
                buttonForDisplay.ButtonStyle = eButtonStyle.ImageAndText;
                buttonForDisplay.OptionGroup = "TargetGroup";
                buttonForDisplay.ColorTable = eButtonColor.Flat;
                buttonForDisplay.Tooltip = "判断矩阵";
                buttonForDisplay.Tag = ((Expert)mExperts[0]).Matrixs[iIndex].UpperShpaeid;
                itemPanel1.Items.Add(buttonForDisplay);
                iIndex++;
            }
        }
    }
}
