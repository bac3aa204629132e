/*
 * Builds an .xls workbook that reports matrix consistency-check results and writes it to the path
 * in saveAs. A first sheet holds overall counts taken from GetMatrixCheckResultSummary over the
 * list from GetMatrixCheckResults(false). After that the method takes one of two paths. If every
 * result in that list has a non-negative ExpertId, it adds one sheet per expert summarised from
 * the GetMatrixCheckResults(true) list. Otherwise it adds a single sheet covering that whole list.
 * Each listed matrix takes four rows, and its consistency values are recomputed through
 * JudgeMatrix calls. If an expert or matrix cannot be found, an error box is shown and the method
 * returns before the write, so no file is produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using AhpCtrl.Document;
using Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Threading;
using System.IO;
using NPOI.HSSF.Util;
using AhpCtrl.CalRelative;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace AhpCtrl
{
    public partial class MatrixCheckCtrl : SlidePanel
    {
        /// <summary>
        /// Builds the whole report in memory with two cursors, a row index and a column index,
        /// advanced by hand after each block. Fonts and styles are created once and shared by every
        /// sheet, so the number of styles stays fixed however many rows are written. The .xls
        /// format caps how many cell styles a workbook may hold. The stream is opened only after
        /// all sheets are filled, so any early return leaves the target path untouched.
        /// </summary>
        private void ExportResult(string saveAs, List<MatrixCheckResult> checkList)
        {
            string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

            #region create excel
            // Zero-based cursor for the next row to write on the current sheet; it is reset to 0
            // each time a new sheet is started.
            int iRowOffset = 0;
            // Zero-based cursor for the current column: labels start at column 0 and their values
            // go at column 4, while matrix detail text starts at column 5.
            int iColumnOffset = 0;
            // HSSFWorkbook produces the binary .xls format. Every font and style below is created
            // from this same workbook instance, because a style can only be applied to cells of
            // the workbook that created it.
            HSSFWorkbook wbh = new HSSFWorkbook();
            // font0 is the 24-point font used only by cStyleTitle, the large title in row 0 of
            // every sheet.
            IFont font0 = wbh.CreateFont();
            font0.FontName = MatrixCheckCtrlText.CellFontNameOne;
            font0.FontHeightInPoints = 24;// 设置字体大小
            font0.Boldweight = 9;
            //粗的程度        
            IFont font1_0 = wbh.CreateFont();
            //创建字体样式
            font1_0.FontName = MatrixCheckCtrlText.CellFontNameOne;
            font1_0.Boldweight = 9;
            font1_0.Color = IndexedColors.Blue.Index;
            // font1 is the 12-point blue font behind cStyleHead1, which is used for every section
            // heading row spanning columns 0 to 13.
            IFont font1 = wbh.CreateFont();
            font1.FontName = MatrixCheckCtrlText.CellFontNameTwo;
            font1.FontHeightInPoints = 12;
            font1.Boldweight = 9;
            font1.Color = IndexedColors.Blue.Index;
            IFont font2 = wbh.CreateFont();
            font2.FontName = MatrixCheckCtrlText.CellFontNameTwo;
            font2.FontHeightInPoints = 9;// 设置字体大小
            font2.Boldweight = 9;
            font2.Color = IndexedColors.Blue.Index;
            // font2_1 is 9 point with the default colour; it backs cStyleHead2_1, used for the
            // ranking heading on the summary sheet.
            IFont font2_1 = wbh.CreateFont();
            font2_1.FontName = MatrixCheckCtrlText.CellFontNameTwo;
            font2_1.FontHeightInPoints = 9;// 设置字体大小
            font2_1.Boldweight = 9;
            // font3 is the base body font with no size set, so it keeps the workbook default
            // height. The font3_1 to font3_6 variants below differ from it only by colour: 3_1
            // blue, 3_2 green, 3_3 red, 3_4 light orange, 3_5 yellow, 3_6 orange.
            IFont font3 = wbh.CreateFont();
            //创建字体样式
            font3.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3.Boldweight = 9;
            //粗的程度
            IFont font3_1 = wbh.CreateFont();
            //创建字体样式
            font3_1.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_1.Boldweight = 9;
            //粗的程度           
            font3_1.Color = IndexedColors.Blue.Index;
            IFont font3_2 = wbh.CreateFont();
            //创建字体样式
            font3_2.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_2.Boldweight = 9;
            //粗的程度           
            font3_2.Color = IndexedColors.Green.Index;
            IFont font3_3 = wbh.CreateFont();
            //创建字体样式
            font3_3.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_3.Boldweight = 9;
            //粗的程度           
            font3_3.Color = IndexedColors.Red.Index;
            IFont font3_4 = wbh.CreateFont();
            //创建字体样式
            font3_4.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_4.Boldweight = 9;
            //粗的程度           
            font3_4.Color = IndexedColors.LightOrange.Index;
            IFont font3_5 = wbh.CreateFont();
            //创建字体样式
            font3_5.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_5.Boldweight = 9;
            //粗的程度           
            font3_5.Color = IndexedColors.Yellow.Index;
            IFont font3_6 = wbh.CreateFont();
            //创建字体样式
            font3_6.FontName = MatrixCheckCtrlText.CellFontNameOne;// 字体名称 
            font3_6.Boldweight = 9;
            //粗的程度           
            font3_6.Color = IndexedColors.Orange.Index;
            // Title style: centred both ways and locked. Locking only takes effect in Excel when
            // the sheet itself is protected.
            ICellStyle cStyleTitle = wbh.CreateCellStyle();
            cStyleTitle.Alignment = HorizontalAlignment.Center;
            cStyleTitle.VerticalAlignment = VerticalAlignment.Center;
            cStyleTitle.SetFont(font0);
            cStyleTitle.IsLocked = true;
            ICellStyle cStyleHead1 = wbh.CreateCellStyle();
            cStyleHead1.SetFont(font1);
            ICellStyle cStyleHead2 = wbh.CreateCellStyle();
            cStyleHead2.SetFont(font2);
            ICellStyle cStyleHead2_1 = wbh.CreateCellStyle();
            cStyleHead2_1.SetFont(font2_1);
            // Header style for the Number / MatrixName / detail header row of each listing. It
            // uses the fine-dot pattern with foreground and background in the same colour, so the
            // fill shows as one even tint. No font is set, so the default font is used.
            ICellStyle cStyleHead3_Title = wbh.CreateCellStyle();
            cStyleHead3_Title.Alignment = HorizontalAlignment.Center;
            cStyleHead3_Title.VerticalAlignment = VerticalAlignment.Center;
            cStyleHead3_Title.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.LightCornflowerBlue.Index;
            cStyleHead3_Title.FillPattern = NPOI.SS.UserModel.FillPattern.FineDots;
            cStyleHead3_Title.FillBackgroundColor = NPOI.HSSF.Util.HSSFColor.LightCornflowerBlue.Index;
            ICellStyle cStyleLowBaseLeft = wbh.CreateCellStyle();
            cStyleLowBaseLeft.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowBaseLeft.SetFont(font3);
            cStyleLowBaseLeft.WrapText = false;
            ICellStyle cStyleLowBaseRight = wbh.CreateCellStyle();
            cStyleLowBaseRight.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowBaseRight.Alignment = HorizontalAlignment.Right;
            cStyleLowBaseRight.SetFont(font3);
            cStyleLowBaseRight.WrapText = false;
            ICellStyle cStyleLowBaseCenter = wbh.CreateCellStyle();
            cStyleLowBaseCenter.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowBaseCenter.Alignment = HorizontalAlignment.Center;
            cStyleLowBaseCenter.SetFont(font3);
            cStyleLowBaseCenter.WrapText = false;
            // cStyleLowLeft centres text horizontally and wraps it. It is used for the
            // sequence-number and matrix-name cells, which are merged over four rows, so the
            // vertical centring places them in the middle of each entry.
            ICellStyle cStyleLowLeft = wbh.CreateCellStyle();
            cStyleLowLeft.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowLeft.Alignment = HorizontalAlignment.Center;
            cStyleLowLeft.SetFont(font3);
            cStyleLowLeft.WrapText = true;
            // cStyleLowCenter is left-aligned with wrapping. It is used for the three detail rows
            // under each entry, whose text can hold "\n" line breaks.
            ICellStyle cStyleLowCenter = wbh.CreateCellStyle();
            cStyleLowCenter.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowCenter.Alignment = HorizontalAlignment.Left;
            cStyleLowCenter.SetFont(font3);
            cStyleLowCenter.WrapText = true;
            // cStyleLowRight is left-aligned with the red font font3_3. The exception-level switch
            // uses it for ExceptLevel.Red and for any level not matched.
            ICellStyle cStyleLowRight = wbh.CreateCellStyle();
            cStyleLowRight.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRight.Alignment = HorizontalAlignment.Left;
            cStyleLowRight.SetFont(font3_3);
            cStyleLowRight.WrapText = true;
            ICellStyle cStyleLowRightRed = wbh.CreateCellStyle();
            cStyleLowRightRed.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRightRed.Alignment = HorizontalAlignment.Left;
            cStyleLowRightRed.SetFont(font3_5);
            cStyleLowRightRed.WrapText = true;
            // cStyleLowLabel right-aligns label text with the base font. It is used for the labels
            // on the per-expert and single-expert sheets, while the summary sheet uses the green
            // and red label variants.
            ICellStyle cStyleLowLabel = wbh.CreateCellStyle();
            cStyleLowLabel.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowLabel.Alignment = HorizontalAlignment.Right;
            cStyleLowLabel.SetFont(font3);
            cStyleLowLabel.WrapText = true;
            // Used for every numeric value cell next to a label. It carries font3_1, which is set
            // to blue above.
            ICellStyle cStyleLowRightYellowGreen = wbh.CreateCellStyle();
            cStyleLowRightYellowGreen.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRightYellowGreen.Alignment = HorizontalAlignment.Left;
            cStyleLowRightYellowGreen.SetFont(font3_1);
            cStyleLowRightYellowGreen.WrapText = true;
            ICellStyle cStyleLowRightGreen = wbh.CreateCellStyle();
            cStyleLowRightGreen.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRightGreen.Alignment = HorizontalAlignment.Left;
            cStyleLowRightGreen.SetFont(font3_2);
            cStyleLowRightGreen.WrapText = true;
            ICellStyle cStyleLowRightOrange = wbh.CreateCellStyle();
            cStyleLowRightOrange.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRightOrange.Alignment = HorizontalAlignment.Left;
            cStyleLowRightOrange.SetFont(font3_4);
            cStyleLowRightOrange.WrapText = true;
            ICellStyle cStyleLowRightDeepOrange = wbh.CreateCellStyle();
            cStyleLowRightDeepOrange.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowRightDeepOrange.Alignment = HorizontalAlignment.Left;
            cStyleLowRightDeepOrange.SetFont(font3_6);
            cStyleLowRightDeepOrange.WrapText = true;
            ICellStyle cStyleLowCenterYellowGreen = wbh.CreateCellStyle();
            cStyleLowCenterYellowGreen.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowCenterYellowGreen.Alignment = HorizontalAlignment.Center;
            cStyleLowCenterYellowGreen.SetFont(font3_1);
            cStyleLowCenterYellowGreen.WrapText = true;
            ICellStyle cStyleLowCenterGreen = wbh.CreateCellStyle();
            cStyleLowCenterGreen.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowCenterGreen.Alignment = HorizontalAlignment.Center;
            cStyleLowCenterGreen.SetFont(font3_2);
            cStyleLowCenterGreen.WrapText = true;
            ICellStyle cStyleLowCenterRed = wbh.CreateCellStyle();
            cStyleLowCenterRed.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowCenterRed.Alignment = HorizontalAlignment.Center;
            cStyleLowCenterRed.SetFont(font3_3);
            cStyleLowCenterRed.WrapText = true;
            ICellStyle cStyleLowLabelGreen = wbh.CreateCellStyle();
            cStyleLowLabelGreen.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowLabelGreen.Alignment = HorizontalAlignment.Right;
            cStyleLowLabelGreen.SetFont(font3_2);
            cStyleLowLabelGreen.WrapText = true;
            ICellStyle cStyleLowLabelRed = wbh.CreateCellStyle();
            cStyleLowLabelRed.VerticalAlignment = VerticalAlignment.Center;
            cStyleLowLabelRed.Alignment = HorizontalAlignment.Right;
            cStyleLowLabelRed.SetFont(font3_3);
            cStyleLowLabelRed.WrapText = true;
            #endregion

            #region group
            // The summary sheet is created first, so it is the first tab. Sheets appear in the
            // workbook in the order CreateSheet is called.
            ISheet sheet = wbh.CreateSheet(MatrixCheckCtrlText.SummaryWorksheetName);
            IRow row = null;
            ICell cell = null;
            // Merges row 0 across columns 0 to 13 so the title spans the report width. The same 0
            // to 13 span is reused for every heading row.
            MergeGridCellsReport(sheet, 0, 0, 0, 13);
            row = sheet.CreateRow(0);
            row.HeightInPoints = 36;
            cell = row.CreateCell(0);
            // The title is the ExportFileName text followed by the current local time, formatted
            // with DataConvert.ComplateTimeFormat.
            cell.SetCellValue(MatrixCheckCtrlText.ExportFileName + DateTime.Now.ToString(DataConvert.ComplateTimeFormat));
            cell.CellStyle = cStyleTitle;
            // sumList feeds the summary counts and the grouping test. listErrMat, fetched with
            // true, supplies the entries listed on the detail sheets.
            List<MatrixCheckResult> sumList = GetMatrixCheckResults(false);
            List<MatrixCheckResult> listErrMat = GetMatrixCheckResults(true);
            // Grouping is on unless any result in sumList has a negative ExpertId; a single such
            // result switches the whole report to the single-sheet layout. An empty sumList leaves
            // grouping on.
            bool isGroup = true;
            foreach (MatrixCheckResult mcr in sumList)
            {
                if (mcr.ExpertId < 0)
                {
                    isGroup = false;
                    break;
                }
            }
            MatrixCheckResultSummary sum_1 = GetMatrixCheckResultSummary(sumList);
            // Skips row 1 so a blank row separates the title from the first heading. The summary
            // sheet then runs: heading row 2, total row 3, except row 4, blank row 5, heading row
            // 6, and counts on rows 7 to 11.
            iRowOffset = iRowOffset + 2;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleHead1;
            cell.SetCellValue(MatrixCheckCtrlText.ExportFileTitle);
            iRowOffset = iRowOffset + 1;
            // Each label/value pair merges columns 0 to 3 for the label and writes the value
            // unmerged in column 4. Column 4 is therefore where all counts line up.
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelGreen;
            cell.SetCellValue(MatrixCheckCtrlText.TotalTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.TotalMatrixNumber);
            iRowOffset = iRowOffset + 1;
            // Column cursor returns to 0 before each new row, because the value step above left it
            // at 4.
            iColumnOffset = 0;


            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelRed;
            cell.SetCellValue(MatrixCheckCtrlText.ExceptTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.ExceptMatrixNumber);
            // Advances by two to leave a blank row before the exception heading.
            iRowOffset = iRowOffset + 2;


            iColumnOffset = 0;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleHead1;
            cell.SetCellValue(MatrixCheckCtrlText.ExcepionTitle);
            iRowOffset = iRowOffset + 1;
            iColumnOffset = 0;
            // First of the five count rows under the exception heading. Green labels mark the two
            // success counts and red labels mark the three failure counts.
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelGreen;
            cell.SetCellValue(MatrixCheckCtrlText.IntervalNumberTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.IntervalNumberOkMatrixNumber);
            iRowOffset = iRowOffset + 1;


            iColumnOffset = 0;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelGreen;
            cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.OptimalDirectionOkOneNumber);
            iRowOffset = iRowOffset + 1;

            iColumnOffset = 0;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelRed;
            cell.SetCellValue(MatrixCheckCtrlText.IntervalNumberTitleFailed);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.IntervalNumberFailedNumber);
            iRowOffset = iRowOffset + 1;

            iColumnOffset = 0;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelRed;
            cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionMultiTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            cell.SetCellValue(sum_1.OptimalDirectionOkMultiNumber);
            iRowOffset = iRowOffset + 1;

            iColumnOffset = 0;
            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowLabelRed;
            cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionFailedTitle);
            iColumnOffset = iColumnOffset + 4;
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleLowCenterYellowGreen;
            // The last count row does not advance the cursor; the next block adds 2 itself,
            // leaving one blank row.
            cell.SetCellValue(sum_1.OptimalDirectionFailedNumber);

            // Expert totals appear only in group mode. With the cursor at row 11 they fill the
            // heading at row 13 and counts at rows 14 and 15.
            if (isGroup)
            {
                iRowOffset = iRowOffset + 2;
                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead1;
                cell.SetCellValue(MatrixCheckCtrlText.ExpertExceptionTitle);
                iRowOffset = iRowOffset + 1;
                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabelGreen;
                cell.SetCellValue(MatrixCheckCtrlText.TotalExpertTitle);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                cell.SetCellValue(sum_1.TotalExpertNumber);
                iRowOffset = iRowOffset + 1;

                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabelRed;
                cell.SetCellValue(MatrixCheckCtrlText.ExceptExpertTitle);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                cell.SetCellValue(sum_1.ExceptExpertNumber);
            }
            #endregion

            #region 专家排序汇总
            // Ranking heading row: row 17 in group mode, or row 13 when the expert block was
            // skipped.
            iRowOffset = iRowOffset + 2;
            iColumnOffset = 0;

            MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
            row = sheet.CreateRow(iRowOffset);
            cell = row.CreateCell(iColumnOffset);
            cell.CellStyle = cStyleHead2_1;
            cell.SetCellValue(MatrixCheckCtrlText.PlayOrderTitle);
            // sum_2 summarises only listErrMat; its Experts list decides which expert sheets are
            // built and in what order.
            MatrixCheckResultSummary sum_2 = GetMatrixCheckResultSummary(listErrMat);

            if (isGroup)
            {
                // Above 999 experts the user is warned, but the export continues with the first
                // 999 experts.
                if (sum_2.Experts.Count > 999)
                {
                    MessageBoxEx.Show(MatrixCheckCtrlText.TooManyExpertToGenReport, MessageBoxText.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                int iexceptNum = 0;
                foreach (MatrixCheckResultExpertSummary exp in sum_2.Experts)
                {
                    // iexceptNum is checked before it is incremented, so sheets are made for at
                    // most 999 experts. For example, with 1200 experts, experts 1 to 999 get
                    // sheets and the loop stops at the 1000th.
                    if (iexceptNum >= 999)
                    {
                        break;
                    }
                    iexceptNum++;
                    // The expert name goes through ToSheetName. GetSheetIndex returns -1 when no
                    // sheet has that name, so only a real clash takes the renaming branch.
                    string workSheetName = ToSheetName(exp.ExpertName);
                    if (wbh.GetSheetIndex(workSheetName) >= 0)
                    {
                        // 同名工作表已存在(专家名过滤后相同): 加序号区分
                        workSheetName = workSheetName.Substring(0, Math.Min(workSheetName.Length, 25)) + "(" + iexceptNum + ")";
                    }

                    // CreateSheet rejects a name the workbook already holds, which is why the
                    // clash check runs first.
                    sheet = wbh.CreateSheet(workSheetName);

                    // Each expert sheet starts with fresh cursors. The layout repeats the summary
                    // sheet's top rows with this expert's own counts.
                    row = null;
                    cell = null;
                    iRowOffset = 0;
                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, 0, 0, 0, 13);
                    row = sheet.CreateRow(0);
                    row.HeightInPoints = 36;
                    cell = row.CreateCell(0);
                    // Unlike the summary title, this one appends the Expert text and the sheet
                    // name, including any "(n)" suffix added above.
                    cell.SetCellValue(MatrixCheckCtrlText.ExportFileName + DateTime.Now.ToString(DataConvert.ComplateTimeFormat) + MatrixCheckCtrlText.Expert + workSheetName);
                    cell.CellStyle = cStyleTitle;

                    iRowOffset = iRowOffset + 2;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead1;
                    cell.SetCellValue(MatrixCheckCtrlText.ExportFileTitle);
                    iRowOffset = iRowOffset + 1;


                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLabel;
                    cell.SetCellValue(MatrixCheckCtrlText.ExceptTitle);
                    iColumnOffset = iColumnOffset + 4;
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenterYellowGreen;
                    // exp.ExceptNumber comes from the per-expert summary of listErrMat, not from
                    // sumList.
                    cell.SetCellValue(exp.ExceptNumber);
                    // Leaves row 4 blank, so the exception heading lands on row 5 and its three
                    // counts on rows 6 to 8.
                    iRowOffset = iRowOffset + 2;


                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead1;
                    cell.SetCellValue(MatrixCheckCtrlText.ExcepionTitle);
                    iRowOffset = iRowOffset + 1;


                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLabel;
                    cell.SetCellValue(MatrixCheckCtrlText.IntervalNumberTitleFailed);
                    iColumnOffset = iColumnOffset + 4;
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenterYellowGreen;
                    cell.SetCellValue(exp.IntervalNumberFailedNumber);
                    iRowOffset = iRowOffset + 1;




                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLabel;
                    cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionMultiTitle);
                    iColumnOffset = iColumnOffset + 4;
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenterYellowGreen;
                    cell.SetCellValue(exp.OptimalDirectionOkMultiNumber);
                    iRowOffset = iRowOffset + 1;

                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLabel;
                    cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionFailedTitle);
                    iColumnOffset = iColumnOffset + 4;
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenterYellowGreen;
                    cell.SetCellValue(exp.OptimalDirectionFailedNumber);

                    // Skips a blank row (row 9), then writes the MatrixException heading on row 10
                    // and the column header on row 11.
                    iRowOffset = iRowOffset + 2;
                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead1;
                    cell.SetCellValue(MatrixCheckCtrlText.MatrixException);
                    iRowOffset = iRowOffset + 1;

                    iColumnOffset = 0;
                    // Header row layout: column 0 holds the number, columns 1 to 4 are merged for
                    // the matrix name, and columns 5 to 13 are merged for the detail text. The
                    // entry rows below use the same column spans.
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead3_Title;
                    cell.SetCellValue(MatrixCheckCtrlText.Number);
                    iColumnOffset = iColumnOffset + 1;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead3_Title;
                    cell.SetCellValue(MatrixCheckCtrlText.MatrixName);
                    iColumnOffset = iColumnOffset + 4;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleHead3_Title;
                    cell.SetCellValue(MatrixCheckCtrlText.BasicExceptDetail);


                    // Selects this expert's entries from listErrMat in their original order. The
                    // query is deferred and runs when the foreach starts.
                    IEnumerable<MatrixCheckResult> q = from p in listErrMat where p.ExpertId == exp.ExpertId select p;
                    // Numbering restarts at 1 on every expert sheet.
                    int num = 1;
                    foreach (MatrixCheckResult mcr in q)
                    {
                        // Each entry takes four rows. With the header on row 11, the first entry
                        // uses rows 12 to 15 and the second starts at 16, because the three detail
                        // rows below leave the cursor on the entry's last row.
                        iRowOffset++;
                        iColumnOffset = 0;
                        // The number cell is merged down across the entry's four rows, in column 0
                        // only.
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset + 3, iColumnOffset);
                        row = sheet.CreateRow(iRowOffset);
                        cell = row.CreateCell(iColumnOffset);
                        cell.CellStyle = cStyleLowLeft;
                        cell.SetCellValue(num);
                        num++;
                        iColumnOffset++;
                        // The matrix name is merged over the same four rows and across columns 1
                        // to 4.
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset + 3, iColumnOffset + 3);
                        cell = row.CreateCell(iColumnOffset);
                        cell.CellStyle = cStyleLowLeft;
                        cell.SetCellValue(mcr.MatrixUpperText);
                        iColumnOffset = iColumnOffset + 4;
                        // Only the first row of the entry carries the node text, merged across
                        // columns 5 to 13. The next three rows reuse that span for the consistency
                        // values.
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                        cell = row.CreateCell(iColumnOffset);
                        // Colour of the node text by level. Green uses the green font, YellowGreen
                        // the light-orange font, Orange the orange font, and Red or any other
                        // level the red font.
                        ExceptLevel exceptLevel = GetExceptLevelColor(mcr);
                        switch (exceptLevel)
                        {
                            case ExceptLevel.Green:
                                cell.CellStyle = cStyleLowRightGreen;
                                break;
                            case ExceptLevel.YellowGreen:
                                cell.CellStyle = cStyleLowRightOrange;
                                break;
                            case ExceptLevel.Orange:
                                cell.CellStyle = cStyleLowRightDeepOrange;
                                break;
                            case ExceptLevel.Red:
                                cell.CellStyle = cStyleLowRight;
                                break;
                            default:
                                cell.CellStyle = cStyleLowRight;
                                break;
                        }

                        cell.SetCellValue(this.GetNodeText(mcr).Trim());
                        // HeightInPoints is set on the entry's first row only; the three detail
                        // rows keep the default height. The row takes the larger of the two
                        // GetTextHeight results, computed from the cell text at widths 38 and 88.
                        float f1 = GetTextHeight(cell.ToString(), 38);// 一行38个字，宽度范围内可以摆放的行数
                        float f2 = GetTextHeight(cell.ToString(), 88);                        
                        row.HeightInPoints = f1 >= f2 ? f1 : f2;
                        // Linear search over document.Experts for the first expert whose IDNum
                        // equals the entry's ExpertId; later duplicates are never looked at.
                        Expert expert = null;
                        foreach (Expert exper in document.Experts)
                        {
                            if (exper.IDNum == mcr.ExpertId)
                            {
                                expert = exper;
                                break;
                            }
                        }
                        if (expert == null)
                        {
                            // Returning here abandons the whole workbook, including sheets already
                            // built: the write at the end is skipped and no toast is shown.
                            MessageBoxEx.Show(MatrixCheckCtrlText.ExpertNotFound, MessageBoxText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The matrix is looked up by shape id inside this expert's own
                        // MatrixCalculate. The single-sheet path below uses matrixsToCheck
                        // instead.
                        JudgeMatrix jm = expert.MatrixCalculate.GetMatrixByShapeID(mcr.MatrixId);
                        if (jm == null)
                        {
                            MessageBoxEx.Show(MatrixCheckCtrlText.MatrixNotFound, MessageBoxText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Reason text by algorithm. None gives an empty reason; OptimalDirection
                        // and OptimalDirectionFailed get their own texts; every other value,
                        // IntervalNumber included, falls to MinChanges.
                        string Target = null;
                        if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.None)
                        {
                            Target = "";
                        }
                        else if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                        {
                            Target = MatrixCheckText.MaxImprove;
                        }
                        else if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                        {
                            Target = MatrixCheckText.MaxImproveFailed;
                        }
                        else
                        {
                            Target = MatrixCheckText.MinChanges;
                        }
                        // Both calculations get the same settings fields. LambdaMax is read
                        // between them, so the first text takes whatever value the property holds
                        // right after CalWeightinessOri, and the second the value after
                        // CalWeightiness.
                        double pCRBefore = jm.CalWeightinessOri(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
                        string strCiPointOri;
                        if (!usePsoGlobal)
                        {
                            strCiPointOri = jm.LambdaMax.ToString("0.000");
                        }
                        else
                        {
                            // With usePsoGlobal set, both LambdaMax texts are empty, and the
                            // detail line shows only the before and after labels.
                            strCiPointOri = "";
                        }
                        double pCRAfter = jm.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
                        string strCiPointAfter;
                        if (!usePsoGlobal)
                        {
                            strCiPointAfter = jm.LambdaMax.ToString("0.000");
                        }
                        else
                        {
                            strCiPointAfter = "";
                        }

                        // The before and after values are joined with "\n"; the detail rows use a
                        // wrapping style, so the second part shows on its own line in the cell.
                        string detail = ResultDetail.BeforeConsistence + strCiPointOri + "\n" + ResultDetail.AfterConsistence + strCiPointAfter;


                        string strDegree = null;
                        // Values within 1e-6 count as unchanged and show once. For example,
                        // 0.15234 before and 0.08711 after give "before 0.152" and "after 0.087"
                        // on two lines, while 0.1 and 0.1000004 give just "0.100".
                        if (Math.Abs(pCRBefore - pCRAfter) < 0.000001)
                        {
                            strDegree = pCRBefore.ToString("0.000");

                        }
                        else
                        {

                            strDegree = ResultDetail.BeforeConsistence + pCRBefore.ToString("0.000") + "\n" + ResultDetail.AfterConsistence + pCRAfter.ToString("0.000");
                        }
                        // Detail rows 2 to 4 of the entry: consistency scale, LambdaMax detail,
                        // and reason. Each is merged across columns 5 to 13 next to the tall
                        // number and name cells.
                        iRowOffset++;
                        iColumnOffset = 5;
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                        row = sheet.CreateRow(iRowOffset);
                        cell = row.CreateCell(iColumnOffset);
                        cell.CellStyle = cStyleLowCenter;
                        cell.SetCellValue(ResultDetail.ConsistenceScaleKey + strDegree);
                        iRowOffset++;
                        iColumnOffset = 5;
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                        row = sheet.CreateRow(iRowOffset);
                        cell = row.CreateCell(iColumnOffset);
                        cell.CellStyle = cStyleLowCenter;
                        cell.SetCellValue(ResultDetail.ConsistenceKey + detail);
                        iRowOffset++;
                        iColumnOffset = 5;
                        MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                        row = sheet.CreateRow(iRowOffset);
                        cell = row.CreateCell(iColumnOffset);
                        cell.CellStyle = cStyleLowCenter;
                        cell.SetCellValue(MatrixCheckCtrlText.Reason + Target);
                    }
                }
            }
            else
            {
                // Single-sheet path, taken when any result lacks an expert id. One sheet with a
                // fixed name lists every entry of listErrMat, and its title has no expert name.
                string workSheetName = MatrixCheckCtrlText.SingleExpert;
                sheet = wbh.CreateSheet(workSheetName);
                row = null;
                cell = null;
                iRowOffset = 0;
                iColumnOffset = 0;
                MergeGridCellsReport(sheet, 0, 0, 0, 13);
                row = sheet.CreateRow(0);
                row.HeightInPoints = 36;
                cell = row.CreateCell(0);
                cell.SetCellValue(MatrixCheckCtrlText.ExportFileName + DateTime.Now.ToString(DataConvert.ComplateTimeFormat));
                cell.CellStyle = cStyleTitle;
                iRowOffset = iRowOffset + 2;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead1;
                cell.SetCellValue(MatrixCheckCtrlText.ExportFileTitle);
                iRowOffset = iRowOffset + 1;
                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabel;
                cell.SetCellValue(MatrixCheckCtrlText.ExceptTitle);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                // The exception count here is simply the number of entries in listErrMat rather
                // than a summary field.
                cell.SetCellValue(listErrMat.Count);
                iRowOffset = iRowOffset + 2;


                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead1;
                cell.SetCellValue(MatrixCheckCtrlText.ExcepionTitle);
                iRowOffset = iRowOffset + 1;

                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabel;
                cell.SetCellValue(MatrixCheckCtrlText.IntervalNumberTitleFailed);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                // Counts IntervalNumber entries whose Consistence is strictly above 0.1; an entry
                // at exactly 0.1 is not counted.
                int otherch = 0;
                foreach (MatrixCheckResult mt in listErrMat)
                {
                    if ((mt.AdjustAlgorithm == MatrixAdjustAlgorithm.IntervalNumber) && (mt.Consistence > 0.1))
                    {
                        otherch++;
                    }
                }
                cell.SetCellValue(otherch);
                iRowOffset = iRowOffset + 1;

                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabel;
                cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionMultiTitle);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                otherch = 0;
                foreach (MatrixCheckResult mt in listErrMat)
                {
                    // Counts OptimalDirection entries that changed more than one element and at
                    // least about 2/15 of the upper-triangle pairs, where n =
                    // Dimense(Dimense-1)/2.
                    if (mt.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection && mt.AdjustOptimateNumber > 1)
                    {
                        // For example, Dimense 6 gives n = 15, and 2/15 = 0.13333… passes the
                        // test. Dimense 7 gives n = 21: 2/21 ≈ 0.095 fails, while 3/21 ≈ 0.143
                        // passes. With Dimense 1, n is 0, and the double division gives infinity,
                        // which passes.
                        int n = mt.Dimense * (mt.Dimense - 1) / 2;
                        if ((double)mt.AdjustOptimateNumber / (double)n >= 0.133333)
                        {
                            otherch++;
                        }
                    }
                }
                cell.SetCellValue(otherch);
                iRowOffset = iRowOffset + 1;

                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowLabel;
                cell.SetCellValue(MatrixCheckCtrlText.OptimalMatOptimalDirectionFailedTitle);
                iColumnOffset = iColumnOffset + 4;
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleLowCenterYellowGreen;
                otherch = 0;
                foreach (MatrixCheckResult mt in listErrMat)
                {
                    // Counts entries whose AdjustAlgorithm is OptimalDirectionFailed, with no
                    // further condition.
                    if (mt.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                    {
                        otherch++;
                    }
                }
                cell.SetCellValue(otherch);
                // Leaves a blank row so the MatrixException heading lands on row 10 and the column
                // header on row 11, matching the per-expert layout.
                iRowOffset = iRowOffset + 2;


                iColumnOffset = 0;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 13);
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead1;
                cell.SetCellValue(MatrixCheckCtrlText.MatrixException);
                iRowOffset = iRowOffset + 1;

                iColumnOffset = 0;
                row = sheet.CreateRow(iRowOffset);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead3_Title;
                cell.SetCellValue(MatrixCheckCtrlText.Number);
                iColumnOffset = iColumnOffset + 1;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 3);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead3_Title;
                cell.SetCellValue(MatrixCheckCtrlText.MatrixName);
                iColumnOffset = iColumnOffset + 4;
                MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                cell = row.CreateCell(iColumnOffset);
                cell.CellStyle = cStyleHead3_Title;
                cell.SetCellValue(MatrixCheckCtrlText.BasicExceptDetail);

                // Every entry in listErrMat is listed with one running number, using the same
                // four-row block as the per-expert sheets.
                int num = 1;
                foreach (MatrixCheckResult mcr in listErrMat)
                {
                    iRowOffset++;
                    iColumnOffset = 0;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset + 3, iColumnOffset);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLeft;
                    cell.SetCellValue(num);
                    num++;
                    iColumnOffset++;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset + 3, iColumnOffset + 3);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowLeft;
                    cell.SetCellValue(mcr.MatrixUpperText);
                    iColumnOffset = iColumnOffset + 4;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                    cell = row.CreateCell(iColumnOffset);
                    // Same level-to-style mapping as in the per-expert listing; change both places
                    // together to keep the two layouts consistent.
                    ExceptLevel exceptLevel = GetExceptLevelColor(mcr);
                    switch (exceptLevel)
                    {
                        case ExceptLevel.Green:
                            cell.CellStyle = cStyleLowRightGreen;
                            break;
                        case ExceptLevel.YellowGreen:
                            cell.CellStyle = cStyleLowRightOrange;
                            break;
                        case ExceptLevel.Orange:
                            cell.CellStyle = cStyleLowRightDeepOrange;
                            break;
                        case ExceptLevel.Red:
                            cell.CellStyle = cStyleLowRight;
                            break;
                        default:
                            cell.CellStyle = cStyleLowRight;
                            break;
                    }

                    cell.SetCellValue(this.GetNodeText(mcr).Trim());
                    float f1 = GetTextHeight(cell.ToString(), 38);// 一行38个字，宽度范围内可以摆放的行数
                    float f2 = GetTextHeight(cell.ToString(), 88);
                    row.HeightInPoints = f1 >= f2 ? f1 : f2;
                    // The matrix comes from matrixsToCheck by shape id, with no expert lookup. A
                    // miss aborts the export the same way, before anything is written.
                    JudgeMatrix jm = matrixsToCheck.GetMatrixByShapeID(mcr.MatrixId);
                    if (jm == null)
                    {
                        MessageBoxEx.Show(MatrixCheckCtrlText.MatrixNotFound, MessageBoxText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string Target = null;
                    if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.None)
                    {
                        Target = "";
                    }
                    else if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                    {
                        Target = MatrixCheckText.MaxImprove;
                    }
                    else if (jm.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                    {
                        Target = MatrixCheckText.MaxImproveFailed;
                    }
                    else
                    {
                        Target = MatrixCheckText.MinChanges;
                    }
                    // Same before and after calculation as the per-expert path. The LambdaMax text
                    // after each call reflects the property's value at that moment.
                    double pCRBefore = jm.CalWeightinessOri(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
                    string strCiPointOri;
                    if (!usePsoGlobal)
                    {
                        strCiPointOri = jm.LambdaMax.ToString("0.000");
                    }
                    else
                    {
                        strCiPointOri = "";
                    }
                    double pCRAfter = jm.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
                    string strCiPointAfter;
                    if(!usePsoGlobal)
                    {
                        strCiPointAfter = jm.LambdaMax.ToString("0.000");
                    }
                    else
                    {
                        strCiPointAfter = "";
                    }

                    string detail = ResultDetail.BeforeConsistence + strCiPointOri  + "\n" + ResultDetail.AfterConsistence + strCiPointAfter;
                    string strDegree=null;
                    // Same 1e-6 rule as the per-expert path: the value shows once when unchanged,
                    // otherwise as two labelled lines.
                    if (Math.Abs(pCRBefore - pCRAfter) < 0.000001)
                    {
                        strDegree =pCRBefore.ToString("0.000");
                       
                    }
                    else
                    {
                        
                            strDegree = ResultDetail.BeforeConsistence + pCRBefore.ToString("0.000") +"\n"+ ResultDetail.AfterConsistence + pCRAfter.ToString("0.000");
                    }
                    // The three detail rows follow the entry's first row in columns 5 to 13; the
                    // next entry then starts on the row after the reason.
                    iRowOffset++;
                    iColumnOffset = 5;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenter;
                    cell.SetCellValue(ResultDetail.ConsistenceScaleKey + strDegree);
                    iRowOffset++;
                    iColumnOffset = 5;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenter;
                    cell.SetCellValue(ResultDetail.ConsistenceKey + detail);
                    iRowOffset++;
                    iColumnOffset = 5;
                    MergeGridCellsReport(sheet, iRowOffset, iColumnOffset, iRowOffset, iColumnOffset + 8);
                    row = sheet.CreateRow(iRowOffset);
                    cell = row.CreateCell(iColumnOffset);
                    cell.CellStyle = cStyleLowCenter;
                    cell.SetCellValue(MatrixCheckCtrlText.Reason + Target);
                }
            }
            // Any exception while opening or writing the file is caught below. The workbook is
            // then discarded without retry.
            try
            {
                // FileMode.Create creates the file or truncates an existing one. The using block
                // closes the stream even when Write throws.
                using (var file = new FileStream(saveAs, FileMode.Create))
                {
                    wbh.Write(file);
                }
                // The saved path is shown in a toast centred on this control for 5000 ms. It
                // appears only when the write completed without an exception.
                ToastNotification.Show(this, saveAs, 5000, eToastPosition.MiddleCenter);
            }
            catch (Exception exx)
            {
                // The exception message is shown to the user as an error box owned by this
                // control.
                MessageBoxEx.Show(this, exx.Message, MessageBoxText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion
        }
    }
}
