/*
 * Exports the result list shown in this panel either to an Excel workbook built with NPOI or to a
 * plain text file. Both exports walk the groups of listResult in order and skip any group whose
 * Tag kind (bottom, middle or top item) has its export checkbox cleared. The Excel path writes a
 * merged title row, an optional PNG of a graph, a merged conclusion row, and then one header row
 * and the item rows for each group. It relies on SetMergedRegion for every merged row. Any
 * exception in either path is shown in a message box whose prefix follows the configured language.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Netron.GraphLib;
using System.IO;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using GlacialComponents.Controls;

namespace AhpCtrl
{
    /// <summary>
    /// 结果详细显示面板类
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// 导出结果到Excel文件
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        private void ExportToExcel(string filePath)
        {
            string strUserSet = SevenAhpSystemMgr.Instance.SystemConfig.Language.ToString();
            // Appending the current tick count gives each export its own temporary PNG name, so
            // repeated exports do not reuse one file.
            string picurelist = string.Concat(Path.GetTempPath(), "AhpGraph", DateTime.Now.Ticks.ToString(), ".png");
            // Row 9 is where the conclusion goes when no picture is inserted; the picture branch
            // moves it below the image.
            int firstRowIndex = 9, firstColumnIndex = 0;
            StringBuilder fitstText = new StringBuilder();
            string sheetName = this.docTitle;
            // Any language other than "en", including "zh", gets the Chinese sheet-name suffix.
            if (strUserSet == "zh")
            {
                sheetName = sheetName + "-结果";
            }
            else if (strUserSet == "en")
            {
                sheetName = sheetName + "-Result";
            }
            else
            {
                sheetName = sheetName + "-结果";
            }

            HSSFWorkbook workBook = new HSSFWorkbook();
            NPOI.SS.UserModel.IFont conclusionFont = null;
            NPOI.SS.UserModel.IFont firstSecondTextFont;

            NPOI.SS.UserModel.ICellStyle firstCellStyle, secondCellStyle, contentCellStyle;
            NPOI.SS.UserModel.ISheet mySheet = null;

            //Set font
            firstSecondTextFont = workBook.CreateFont();
            firstSecondTextFont.FontName = "宋体";
            firstSecondTextFont.FontHeight = 24;
            // Both assignments set the same font height, so this later one decides it and the font
            // ends up 9 points high.
            firstSecondTextFont.FontHeightInPoints = 9;
            conclusionFont = workBook.CreateFont();
            conclusionFont.FontName = "宋体";
            conclusionFont.FontHeightInPoints = 9;
            conclusionFont.Color = NPOI.HSSF.Util.HSSFColor.Blue.Index;
            //Set firstCellStyle
            firstCellStyle = workBook.CreateCellStyle();
            firstCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            firstCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            firstCellStyle.SetFont(firstSecondTextFont);

            //Set secondCellStyle
            secondCellStyle = workBook.CreateCellStyle();
            secondCellStyle.SetFont(conclusionFont);

            //Set the content
            contentCellStyle = workBook.CreateCellStyle();
            contentCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            contentCellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            // The same colour index is used for foreground and background, which, with the dotted
            // pattern, gives content header cells a shaded fill.
            contentCellStyle.FillForegroundColor = 31;
            contentCellStyle.FillPattern = NPOI.SS.UserModel.FillPattern.FineDots;
            contentCellStyle.FillBackgroundColor = 31;

            mySheet = workBook.CreateSheet(sheetName);
            NPOI.SS.UserModel.IRow row = null;

            try
            {
                // The title cell spans columns 0 to 9 of row 0, the same width as the conclusion
                // and group header rows below.
                this.SetMergedRegion(mySheet, 0, 0, 0, 9);
                row = mySheet.CreateRow(0);
                row.HeightInPoints = 36;
                object cell = row.CreateCell(0);
                ((NPOI.SS.UserModel.ICell)cell).SetCellValue(this.docTitle);
                ((NPOI.SS.UserModel.ICell)cell).CellStyle = firstCellStyle;
                
                Netron.GraphLib.UI.GraphControl temp = null;
                // The chart checkbox chooses which graph control is rendered; the model checkbox
                // below decides whether any picture is exported at all.
                if (checkExportChart.Checked)
                {
                    temp = this.graphCopy;
                }
                else
                {
                    temp = this.mainGraph;
                }
                if (checkExportModel.Checked && temp != null)
                {
                    bool isWave = (KJZY55iGVh == 0);
                    temp.Refresh();
                    temp.ExportGraphToPng(picurelist, true, isWave, 100);

                    byte[] bytes = System.IO.File.ReadAllBytes(picurelist);
                    int pictureIdx = workBook.AddPicture(bytes, NPOI.SS.UserModel.PictureType.PNG);
                    IDrawing patriarch = mySheet.CreateDrawingPatriarch();
                    // The anchor starts at column 0, row 1, just under the title; Resize then
                    // stretches it to the picture's own size.
                    HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, 0, 1, 0, 1);

                    IPicture pict = patriarch.CreatePicture(anchor, pictureIdx);
                    IClientAnchor pictAnchor = pict.ClientAnchor;

                    pict.Resize();
                    // Row2 is the last row the resized picture covers, so adding 2 leaves one
                    // empty row; for example, a picture ending at row 20 puts the conclusion at
                    // row 22.
                    firstRowIndex = pictAnchor.Row2 + 2;

                    try
                    {
                        // If the temporary file cannot be deleted, the user is told, but the
                        // workbook still gets the picture and the export carries on.
                        System.IO.File.Delete(picurelist);
                    }
                    catch
                    {                       
                        MessageBox.Show(this, "文件被打开或者占用，请关闭后重试！", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    }
                }

                StringBuilder conclusionText = new StringBuilder();
                this.SetMergedRegion(mySheet, firstRowIndex, firstColumnIndex, firstRowIndex, firstColumnIndex + 9);

                conclusionText.Append(this.labelConclusion.Text);
                conclusionText.Append(this.labelScale.Text);
                // This marker comes after the conclusion and scale labels, and the weight title is
                // appended after it only while that label is visible.
                conclusionText.Append("结论：\n\r ");
                if (labelWeightTitle.Visible)
                {
                    conclusionText.Append(labelWeightTitle.Text);
                }

                row = mySheet.CreateRow(firstRowIndex);
                object cell1 = row.CreateCell(firstColumnIndex);

                ((NPOI.SS.UserModel.ICell)cell1).CellStyle = secondCellStyle;
                ((NPOI.SS.UserModel.ICell)cell1).SetCellValue(conclusionText.ToString());

                // Together with the increment inside the loop, this leaves an empty row before
                // every group header; with the conclusion at row 9, the first header lands on row
                // 11 and its items start at row 12.
                firstRowIndex++;
                //设置内容
                int i = 0, j = 0, m = 0;
                System.Windows.Forms.ListViewItem item = null;
                for (i = 0; i < listResult.Groups.Count; i++)
                {
                    // Tag is unboxed to ListRowDataType, so a group whose Tag holds something else
                    // throws here, and the outer catch then skips writing the file.
                    if ((ListRowDataType)listResult.Groups[i].Tag == ListRowDataType.BottomItem && !checkExportBottom.Checked)
                    {
                        continue;//跳过准则规定  
                    }
                    if ((ListRowDataType)listResult.Groups[i].Tag == ListRowDataType.MiddleItem && !checkExportMiddle.Checked)
                    {
                        continue;
                    }
                    if ((int)(ListRowDataType)listResult.Groups[i].Tag == (int)ListRowDataType.TopItem && !checkExportTop.Checked)
                    {
                        continue;
                    }
                    fitstText.Remove(0, fitstText.Length);
                    fitstText.Append(listResult.Groups[i].Header);
                    firstRowIndex++;
                    this.SetMergedRegion(mySheet, firstRowIndex, firstColumnIndex, firstRowIndex, firstColumnIndex + 9);
                    object cell2 = mySheet.CreateRow(firstRowIndex).CreateCell(firstColumnIndex);
                    ((NPOI.SS.UserModel.ICell)cell2).CellStyle = secondCellStyle;
                    ((NPOI.SS.UserModel.ICell)cell2).SetCellValue(fitstText.ToString());
                    firstRowIndex++;

                    for (m = 0; m < listResult.Groups[i].Items.Count; m++)
                    {
                        item = (System.Windows.Forms.ListViewItem)(object)listResult.Groups[i].Items[m];
                        row = mySheet.CreateRow(firstRowIndex);
                        // firstColumnIndex doubles as the column counter for each row and is reset
                        // to 0 after each group, so every item row starts at column 0.
                        for (j = 0, firstColumnIndex = 0; j < item.SubItems.Count; j++, firstColumnIndex++)
                        {
                            // The first row of each group and the first column of every row are
                            // written as shaded text; all other cells are tried as numbers first.
                            if (m == 0 || j == 0)
                            {
                                object contentCell = row.CreateCell(firstColumnIndex);
                                ((NPOI.SS.UserModel.ICell)contentCell).SetCellValue(item.SubItems[j].Text);
                                ((NPOI.SS.UserModel.ICell)contentCell).CellStyle = contentCellStyle;
                            }
                            else
                            {
                                // double.Parse follows the current culture; a value it rejects is
                                // stored as trimmed text in a fresh cell at the same column, so
                                // nothing is lost.
                                try
                                {
                                    ((NPOI.SS.UserModel.ICell)row.CreateCell(firstColumnIndex)).SetCellValue(double.Parse(item.SubItems[j].Text.Trim()));
                                }
                                catch (System.Exception)
                                {
                                    ((NPOI.SS.UserModel.ICell)row.CreateCell(firstColumnIndex)).SetCellValue(item.SubItems[j].Text.Trim());
                                }
                            }
                        }
                        firstRowIndex++;
                    }
                    firstColumnIndex = 0;
                    // Adds one empty row after each group's items before the next group's header.
                    firstRowIndex++;
                }
                //写入Excel文件
                using (FileStream file = new FileStream(filePath, System.IO.FileMode.Create))
                {
                    workBook.Write(file);
                    file.Close();
                }
            }
            catch (System.Exception exp)
            {
                StringBuilder logDesc = new StringBuilder();
                if (strUserSet == "zh")
                {
                    logDesc.Append("出现错误：");
                }
                else if (strUserSet == "en")
                {
                    logDesc.Append("An error occurred: ");
                }
                else
                {
                    logDesc.Append("出现错误：");
                }
                // error
                MessageBox.Show(logDesc.ToString() + exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="e"></param>
        /// <param name="firstRow"></param>
        /// <param name="firstColumn"></param>
        /// <param name="lastRow"></param>
        /// <param name="lastColumn"></param>
        private void SetMergedRegion(NPOI.SS.UserModel.ISheet e, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            // CellRangeAddress takes the row pair before the column pair, so this reorders the
            // arguments. Callers pass firstRow, firstColumn, lastRow, lastColumn.
            e.AddMergedRegion(new CellRangeAddress(firstRow, lastRow, firstColumn, lastColumn));
        }

        /// <summary>
        /// 导出结果到文本文件
        /// </summary>
        /// <param name="e">文本文件路径</param>
        private void ExportToTxt(string e)
        {
            int i, m, k;
            ListViewItem orignalItem = null;
            try
            {
                StringBuilder strTemp = new StringBuilder();
                // The writer overwrites any existing file at this path. Because it is opened
                // before the loop, a later failure can leave a partly written file after the using
                // block disposes it.
                using (StreamWriter sw = new StreamWriter(e))
                {
                // The first line holds the conclusion and scale labels, plus the weight title when
                // that label is visible, the same text the Excel export puts in its conclusion
                // row.
                strTemp.Append(this.labelConclusion.Text);
                strTemp.Append(this.labelScale.Text);
                strTemp.Append("\n");
                if (labelWeightTitle.Visible)
                {
                    strTemp.Append(labelWeightTitle.Text);//添加结论
                }
                sw.WriteLine(strTemp.ToString());
                for (i = 0; i < this.listResult.Groups.Count; i++)
                {
                    // These are the same three group filters as in the Excel export, so both
                    // outputs contain the same groups.
                    if ((ListRowDataType)listResult.Groups[i].Tag == ListRowDataType.BottomItem && !checkExportBottom.Checked)
                    {
                        continue;//跳过准则规定  
                    }
                    if ((ListRowDataType)listResult.Groups[i].Tag == ListRowDataType.MiddleItem && !checkExportMiddle.Checked)
                    {
                        continue;
                    }
                    if ((int)(ListRowDataType)listResult.Groups[i].Tag == (int)ListRowDataType.TopItem && !checkExportTop.Checked)
                    {
                        continue;
                    }
                    strTemp.Remove(0, strTemp.Length);
                    strTemp.Append(listResult.Groups[i].Header);
                    // Each group is written as a blank line, its header, a dashed line, one line
                    // per item and a closing dashed line.
                    sw.WriteLine("");
                    sw.WriteLine(strTemp.ToString());
                    sw.WriteLine("--------------------");
                    for (m = 0; m < this.listResult.Groups[i].Items.Count; m++)
                    {
                        strTemp.Remove(0, strTemp.Length);
                        orignalItem = (ListViewItem)(object)this.listResult.Groups[i].Items[m];
                        // Text is the item's first column, so the loop from index 1 appends only
                        // the remaining subitems, separated by tabs.
                        strTemp.Append(orignalItem.Text);
                        for (k = 1; k < orignalItem.SubItems.Count; k++)
                        {
                            strTemp.Append("\t" + orignalItem.SubItems[k].Text);
                        }
                        sw.WriteLine(strTemp.ToString());
                    }
                    sw.WriteLine("--------------------");
                }
                sw.Close();
                }
            }
            catch (System.Exception exp)
            {
                // The language is read only when an error occurs, since this export has no
                // language-dependent text otherwise.
                string strUserSet = SevenAhpSystemMgr.Instance.SystemConfig.Language.ToString();
                StringBuilder logDesc = new StringBuilder();
                if (strUserSet == "zh")
                {
                    logDesc.Append("出现错误：");
                }
                else if (strUserSet == "en")
                {
                    logDesc.Append("An error occurred: ");
                }
                else
                {
                    logDesc.Append("出现错误：");
                }
                // error
                MessageBox.Show(logDesc.ToString() + exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
