/*
 * Writes the result report shown in this window either to an Excel .xls workbook built with NPOI
 * HSSF or to a tab-separated text file. Both exporters walk listResult's groups in order, skip a
 * group when the checkbox for its level (bottom, middle, top) is unchecked, and write the group
 * header followed by one line per list item. The Excel path can first save the selected graph
 * control as a temporary JPEG and embed it below the title row; the text then starts two rows
 * below the picture. MergeCells spans the title, summary and header rows across ten columns.
 * Exceptions raised while the report is being built or written are shown in a message box rather
 * than passed to the caller.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar.Metro;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Netron.GraphLib.UI;
using IFont = NPOI.SS.UserModel.IFont;
using IRow = NPOI.SS.UserModel.IRow;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

#endregion

namespace AhpCtrl

{
    /// <summary>
    ///     结果详细报告窗口
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        ///     导出EXCEL
        /// </summary>
        /// <param name="outputFilePath"></param>
        private void ExportToExcel(string outputFilePath)
        {
            // The UI culture name picks the sheet-name suffix and the error-message prefix; an
            // empty name means the invariant culture.
            string language = Thread.CurrentThread.CurrentUICulture.Name;

            // The tick count makes the temporary image name unique for each export; the file is
            // deleted once its bytes are in the workbook.
            string imagePath = string.Concat(Path.GetTempPath(), "ResultImage",
                                             DateTime.Now.Ticks.ToString(), ".jpg");

            // This is the first text row when no picture is inserted; placing a picture replaces
            // it with the picture's bottom row plus two.
            int rowIndex = 9;
            int columnIndex = 0;

            // Only zh-CN gets the shorter suffix; the empty culture and every other culture get
            // the same longer suffix.
            string sheetName = docTitle;
            if (language == string.Empty)
            {
                sheetName += "结果报告";
            }
            else if (language == "zh-CN")
            {
                sheetName += "报告";
            }
            else
            {
                sheetName += "结果报告";
            }

            HSSFWorkbook workbook = new HSSFWorkbook();

            #region 标题样式

            //字体相关定义
            IFont titleFont = workbook.CreateFont();

            //字体名称
            titleFont.FontName = "Tahoma";

            //字体高度
            titleFont.FontHeightInPoints = 24;
            titleFont.Charset = 9;

            IFont textFont = workbook.CreateFont();
            textFont.FontName = "Tahoma";
            textFont.Charset = 9;
            textFont.Color = 12;

            ICellStyle titleStyle = workbook.CreateCellStyle();

            //水平对齐
            titleStyle.Alignment = HorizontalAlignment.Center;

            //垂直对齐
            titleStyle.VerticalAlignment = VerticalAlignment.Center;

            // 加载字体到标题样式
            titleStyle.SetFont(titleFont);
            // WrapText lets a long title break onto several lines inside the merged 36-point title
            // row.
            titleStyle.WrapText = true;

            ICellStyle textStyle = workbook.CreateCellStyle();
            textStyle.SetFont(textFont);

            // This style marks the first row and the first column of each group's table.
            ICellStyle headerStyle = workbook.CreateCellStyle();
            headerStyle.Alignment = HorizontalAlignment.Center;
            headerStyle.VerticalAlignment = VerticalAlignment.Center;
            headerStyle.FillForegroundColor = 31;
            headerStyle.FillPattern = FillPattern.FineDots;
            headerStyle.FillBackgroundColor = 31;

            #endregion

            // The sheet is created before the try block, so an exception thrown here reaches the
            // caller instead of the message box.
            ISheet sheet = workbook.CreateSheet(sheetName);

            IRow row = null;

            try
            {
                // The title occupies row 0, merged across columns 0 to 9.
                MergeCells(sheet, 0, 0, 0, 9);
                row = sheet.CreateRow(0);
                row.HeightInPoints = 36f;
                ICell titleCell = row.CreateCell(0);
                titleCell.SetCellValue(docTitle);
                titleCell.CellStyle = titleStyle;

                #region 图片

                GraphControl graphControl;
                // Unless the export is direct, the chart checkbox chooses the copied graph over
                // the main one; a direct export always uses mainGraph.
                if (!directExport)
                {
                    graphControl = checkBoxItemChart.Checked ? graphCopy : mainGraph;
                }
                else
                {
                    graphControl = mainGraph;
                }

                // The picture is added only when checkBoxItemR is checked and a graph control is
                // available.
                if (checkBoxItemR.Checked && graphControl != null)
                {
                    // A ViewMode of 0 passes true as SaveImage's background-color flag; any other
                    // mode passes false.
                    bool useSessionBgColor = ahpCtrl.ViewMode == 0;

                    graphControl.Refresh();
                    graphControl.SaveImage(imagePath, true, useSessionBgColor, 100);

                    byte[] imageBytes = File.ReadAllBytes(imagePath);

                    // 将图片加入workbook并返回其ID值
                    int pictureIndex = workbook.AddPicture(imageBytes, PictureType.JPEG);

                    var patriarch = sheet.CreateDrawingPatriarch();

                    // The anchor starts at column 0, row 1, just below the title; Resize replaces
                    // the zero end coordinates with the picture's natural size.
                    HSSFClientAnchor anchor =
                        new HSSFClientAnchor(0, 0, 0, 0, 0 /*startColumn*/,
                                             1 /*startRow*/,
                                             0 /*endColumn*/, 1 /*endRow*/);

                    var picture = patriarch.CreatePicture(anchor, pictureIndex);
                    // The preferred size is read before Resize and gives the picture's bottom row,
                    // for example row 20, so the summary lands on row 22.
                    IClientAnchor preferredAnchor = picture.GetPreferredSize();
                    picture.Resize();

                    rowIndex = preferredAnchor.Row2 + 2;

                    #region 删除原图片

                    // A failed delete only shows a message, and the export goes on.
                    try
                    {
                        File.Delete(imagePath);
                    }
                    catch
                    {
                        MessageBox.Show(this, "临时图片无法删除,",
                                        Application.ProductName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }

                    #endregion
                }

                #endregion

                #region 正文

                // One builder serves the summary and every group header; it is cleared before each
                // header is appended.
                StringBuilder text = new StringBuilder();

                // The summary is a single merged cell, ten columns wide, at the current row.
                MergeCells(sheet, rowIndex, columnIndex, rowIndex, columnIndex + 9);

                text.Append(labelConclusion.Text);
                text.Append(labelScale.Text);

                // The summary sentence ends with a line break inside the same cell, and any
                // group-decision text follows it.
                text.Append("，最终评判结果如下：\r\n");

                if (labelGroupDecision.Visible)
                {
                    text.Append(labelGroupDecision.Text);
                }

                row = sheet.CreateRow(rowIndex);
                ICell textCell = row.CreateCell(columnIndex);
                textCell.CellStyle = textStyle;
                textCell.SetCellValue(text.ToString());
                // This increment together with the one before the header leaves a blank row; with
                // the summary on row 9, the header lands on 11 and the table starts on 12.
                rowIndex++;

                for (int groupIndex = 0; groupIndex < listResult.Groups.Count; groupIndex++)
                {
                    ListViewGroup group = listResult.Groups[groupIndex];
                    // The unboxing cast requires each group Tag to be a ListRowDataType; any other
                    // value throws and ends the export in the message box.
                    ListRowDataType rowType = (ListRowDataType)group.Tag;

                    if (rowType == ListRowDataType.BottomItem && !checkBoxItemBottom.Checked)
                    {
                        continue;
                    }

                    if (rowType == ListRowDataType.MiddleItem && !checkBoxItemMiddle.Checked)
                    {
                        continue;
                    }

                    if (rowType == ListRowDataType.TopItem && !checkBoxItemTop.Checked)
                    {
                        continue;
                    }

                    text.Remove(0, text.Length);
                    text.Append(group.Header);
                    rowIndex++;

                    MergeCells(sheet, rowIndex, columnIndex, rowIndex, columnIndex + 9);

                    ICell headerCell = sheet.CreateRow(rowIndex).CreateCell(columnIndex);
                    headerCell.CellStyle = textStyle;
                    headerCell.SetCellValue(text.ToString());
                    rowIndex++;

                    int itemIndex = 0;

                    // Each item becomes one row, and its subitems fill consecutive columns
                    // starting at 0.
                    while (itemIndex < group.Items.Count)
                    {
                        ListViewItem item = group.Items[itemIndex];

                        row = sheet.CreateRow(rowIndex);

                        int subItemIndex = 0;

                        //列索引
                        columnIndex = 0;

                        while (subItemIndex < item.SubItems.Count)
                        {
                            //第一行或者第一列
                            if (itemIndex == 0 || subItemIndex == 0)
                            {
                                ICell cell = row.CreateCell(columnIndex);
                                cell.SetCellValue(item.SubItems[subItemIndex].Text);
                                cell.CellStyle = headerStyle;
                            }
                            else
                            {
                                // Any other cell is stored as a number when its trimmed text
                                // parses as a double under the current culture; for example
                                // "0.2531" becomes numeric, while "-" falls back to text.
                                try
                                {
                                    row.CreateCell(columnIndex)
                                       .SetCellValue(double.Parse(item.SubItems[subItemIndex].Text.Trim()));
                                }
                                catch (Exception)
                                {
                                    row.CreateCell(columnIndex)
                                       .SetCellValue(item.SubItems[subItemIndex].Text.Trim());
                                }
                            }

                            subItemIndex++;
                            columnIndex++;
                        }

                        // 换行
                        itemIndex++;
                        rowIndex++;
                    }

                    // After each group the column resets, and an extra row increment leaves a
                    // blank row before the next header.
                    columnIndex = 0;
                    rowIndex++;
                }

                #region 写入文件

                // FileMode.Create overwrites an existing file; the finally block closes the stream
                // even when Write throws.
                FileStream fs = new FileStream(outputFilePath, FileMode.Create);
                try
                {
                    workbook.Write(fs);
                }
                finally
                {
                    fs.Close();
                }

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // The nested conditional gives zh-CN the shorter prefix and every other culture,
                // empty included, the longer one.
                StringBuilder sb = new StringBuilder();
                sb.Append(
                    (language != string.Empty)
                        ? (language == "zh-CN")
                              ? "报告导出失败，原因是：\n"
                              : "结果报告导出失败，原因是：\n"
                        : "结果报告导出失败，原因是：\n");
                MessageBox.Show(sb.ToString() + ex.Message, Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///     合并单元格
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="beginRow">起始行</param>
        /// <param name="beginColumn">起始列</param>
        /// <param name="endRow">结束行</param>
        /// <param name="endColumn">结束列</param>
        private void MergeCells(ISheet sheet, int beginRow,
                                int beginColumn, int endRow,
                                int endColumn)
        {
            // CellRangeAddress takes first row, last row, first column, last column, so the row
            // and column arguments are reordered here.
            sheet.AddMergedRegion(
                new CellRangeAddress(beginRow, endRow,
                                     beginColumn,
                                     endColumn));
        }

        /// <summary>
        ///     导出txt
        /// </summary>
        /// <param name="outputFilePath"></param>
        private void ExportToTxt(string outputFilePath)
        {
            // The writer is declared outside the try block so that the finally block can close it
            // after a failure.
            StreamWriter sw = null;
            try
            {
                StringBuilder sb = new StringBuilder();
                // The StreamWriter uses UTF-8 by default and overwrites any existing file at this
                // path.
                sw = new StreamWriter(outputFilePath);

                sb.Append(labelConclusion.Text);
                sb.Append(labelScale.Text);
                // Unlike the Excel summary, the text version adds no closing sentence, only a line
                // break after the scale text.
                sb.Append("\r\n");

                if (labelGroupDecision.Visible)
                {
                    sb.Append(labelGroupDecision.Text);
                }

                sw.WriteLine(sb.ToString());

                for (int groupIndex = 0; groupIndex < listResult.Groups.Count; groupIndex++)
                {
                    ListViewGroup group = listResult.Groups[groupIndex];
                    ListRowDataType rowType = (ListRowDataType)group.Tag;

                    if (rowType == ListRowDataType.BottomItem && !checkBoxItemBottom.Checked)
                    {
                        continue;
                    }

                    if (rowType == ListRowDataType.MiddleItem && !checkBoxItemMiddle.Checked)
                    {
                        continue;
                    }

                    if (rowType == ListRowDataType.TopItem && !checkBoxItemTop.Checked)
                    {
                        continue;
                    }

                    sb.Remove(0, sb.Length);

                    // 转纯文本
                    sb.Append(group.Header);

                    // Each group is written as a blank line, the header, a dashed rule, the item
                    // lines and a closing rule.
                    sw.WriteLine("");
                    sw.WriteLine(sb.ToString());
                    sw.WriteLine("--------------------------------------------------------------------------------");

                    for (int itemIndex = 0; itemIndex < group.Items.Count; itemIndex++)
                    {
                        sb.Remove(0, sb.Length);

                        ListViewItem x = group.Items[itemIndex];

                        // x.Text is the first column; the loop adds subitems from index 1 onward
                        // after tabs, for example "A\t0.25\t0.31".
                        sb.Append(x.Text);

                        // 循环输出子节点的信息
                        for (int subItemIndex = 1;
                             subItemIndex <
                             x.SubItems.Count;
                             subItemIndex++)
                        {
                            sb.Append("\t" + x.SubItems[subItemIndex].Text);
                        }

                        sw.WriteLine(sb.ToString());
                    }

                    sw.WriteLine("--------------------------------------------------------------------------------");
                }

                // The writer is closed here and closed again in finally; the second Close does
                // nothing further.
                sw.Close();
            }
            catch (Exception ex)
            {
                // All three branches append the same prefix, so the culture has no effect on this
                // message.
                string language = Thread.CurrentThread.CurrentUICulture.Name;
                StringBuilder sb = new StringBuilder();
                if (language != string.Empty)
                {
                    if (language == "zh-CN")
                    {
                        sb.Append("结果报告导出失败，原因是：\n");
                    }
                    else
                    {
                        sb.Append("结果报告导出失败，原因是：\n");
                    }
                }
                else
                {
                    sb.Append("结果报告导出失败，原因是：\n");
                }

                sb.Append(ex.Message);
                MessageBox.Show(sb.ToString(), Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true and the container
        /// exists, then always calls the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
