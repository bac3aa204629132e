/*
 * Builds a binary .xls workbook with NPOI from the evaluation results held in the form's grids,
 * graph control and evaluation model, then writes it to the given path. The first sheet lists each
 * alternative's strongest level and score, followed by the level table and the membership table.
 * The second sheet gives the mean and population standard deviation of the scores across all
 * alternatives, broken down either per direct result or per weight layer, depending on whether the
 * model XML has any length. Each alternative then gets its own detail sheet; in the layered case
 * that sheet also embeds a picture of the graph with the alternative's scores drawn on the shapes.
 * One row/column cursor places every block, and per-shape scores are resolved by calling
 * ComputeMatrixScore repeatedly until no pending shape can be scored. A shape that cannot be
 * scored, or an exception, shows a message box and ends the export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FuzzyComprehensiveEvaluation.Model;
using NPOI.HSSF.UserModel;
using Netron.GraphLib;
using NPOI.SS.UserModel;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace zalnotia
{
    public partial class FormMain
    {
        /// <summary>
        /// 导出到目标文件
        /// </summary>
        /// <param name="filepath"></param>
        private void ExportEvaluationReport(string filepath)
        {
            // Row cursor shared by every section. It only moves forward within a sheet and is set
            // back to 0 before each new sheet is filled, so a block's position depends on
            // everything written above it on that sheet.
            int rowIndex = 0;
            // Column cursor. Each table row sets it back to 0 and advances it once per cell, so
            // the header and data cells of a table land in the same columns.
            int cellIndex = 0;

            // Name of the first sheet. Like all visible text in the report, it is fetched with
            // LookupText, and the key depends on englishMode.
            string reportSheetName;
            if (englishMode)
                reportSheetName = LookupText(3978);
            else
                reportSheetName = LookupText(3450);

            // The whole report is built in memory and reaches disk only at the end through
            // book.Write. Any early return therefore leaves no output file at all.
            HSSFWorkbook book = new HSSFWorkbook();

            #region 创建表样式
            // Title font, 24 points, used through cell1 for the large heading row at the top of
            // each sheet.
            IFont fontTitle = book.CreateFont();
            fontTitle.FontName = LookupText(9546);
            fontTitle.FontHeightInPoints = 24;
            fontTitle.Boldweight = 9;

            // Font for cell2, the style used on the merged text lines: dates, summaries and
            // section captions.
            IFont font1 = book.CreateFont();
            font1.FontName = LookupText(9546);
            font1.Boldweight = 9;
            font1.Color = 12;

            // Font for cell5, the centred caption style of the level and membership sections on
            // the first sheet. Boldweight is assigned twice here, so the later value of 128 is the
            // one that stays.
            IFont font2 = book.CreateFont();
            font2.FontName = LookupText(9546);
            font2.Boldweight = 16;
            font2.Color = 8;
            font2.Boldweight = 128;

            // Title style: centred both ways and drawn with the 24-point title font.
            ICellStyle cell1 = book.CreateCellStyle();
            cell1.Alignment = HorizontalAlignment.Center;
            cell1.VerticalAlignment = VerticalAlignment.Center;
            cell1.SetFont(fontTitle);

            ICellStyle cell2 = book.CreateCellStyle();
            cell2.SetFont(font1);

            // Header style for the result tables: centred, with a fine-dot fill in palette index
            // 31 for both foreground and background.
            ICellStyle cell3 = book.CreateCellStyle();
            cell3.Alignment = HorizontalAlignment.Center;
            cell3.VerticalAlignment = VerticalAlignment.Center;
            cell3.FillForegroundColor = 31;
            cell3.FillPattern = FillPattern.FineDots;
            cell3.FillBackgroundColor = 31;

            // Header style for the level and membership tables on the first sheet, the same layout
            // as cell3 with palette index 42.
            ICellStyle cell4 = book.CreateCellStyle();
            cell4.Alignment = HorizontalAlignment.Center;
            cell4.VerticalAlignment = VerticalAlignment.Center;
            cell4.FillForegroundColor = 42;
            cell4.FillPattern = FillPattern.FineDots;
            cell4.FillBackgroundColor = 42;

            // Centred caption style that uses font2.
            ICellStyle cell5 = book.CreateCellStyle();
            cell5.SetFont(font2);
            cell5.Alignment = HorizontalAlignment.Center;
            cell5.VerticalAlignment = VerticalAlignment.Center;

            // Centred style used only for the level column of the per-alternative rows on the
            // first sheet.
            ICellStyle cell6 = book.CreateCellStyle();
            cell6.Alignment = HorizontalAlignment.Center;
            cell6.VerticalAlignment = VerticalAlignment.Center;

            // Highlight fill, palette index 41, applied to the level row that holds the largest
            // membership value on each detail sheet.
            ICellStyle cell7 = book.CreateCellStyle();
            cell7.FillForegroundColor = 41;
            cell7.FillPattern = FillPattern.FineDots;
            cell7.FillBackgroundColor = 41;
            #endregion

            // CreateSheet2 returns an object, so the result is cast to ISheet. Widths are in NPOI
            // units of 1/256 of a character: column 0 is wide for names and column 1 narrower for
            // numbers.
            ISheet sheet = (ISheet)CreateSheet2(book, reportSheetName);
            sheet.SetColumnWidth(0, 9999);
            sheet.SetColumnWidth(1, 3999);

            // Declared outside the try block so that every section below reuses the same variable
            // for the cell it is currently writing.
            ICell cell = null;
            try
            {
                // The title row spans columns 0–1 and is 36 points high. Its text sits in column
                // 0, the first cell of the merged region.
                MergeCells(sheet, 0, 0, 0, 1);
                IRow row = sheet.CreateRow(0);
                row.HeightInPoints = 36f;
                cell = row.CreateCell(0);
                if (englishMode)
                    cell.SetCellValue(LookupText(9570));
                else
                    cell.SetCellValue(LookupText(9554));
                cell.CellStyle = cell1;
                rowIndex++;

                // The two MergeCells calls set up a blank merged spacer row and then a merged text
                // row under it. Only the second row gets a cell, which holds the date-stamped
                // line. This spacer-plus-line pattern repeats before every caption in the report.
                StringBuilder sb = new StringBuilder();
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                rowIndex++;
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                if (englishMode)
                    sb.Append(LookupText(9608));
                else
                    sb.Append(LookupText(9594));
                // ToShortDateString uses the current culture, so the date format in the file
                // follows the machine's regional settings.
                sb.Append(DateTime.Now.ToShortDateString());
                cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                cell.CellStyle = cell2;
                cell.SetCellValue(sb.ToString());
                rowIndex++;

                cellIndex = 0;
                // Header row of the alternatives table: three cells in columns 0–2, all styled
                // with cell3.
                row = sheet.CreateRow(rowIndex);
                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(1038));
                else
                    cell.SetCellValue(LookupText(3438));
                cell.CellStyle = cell3;
                cellIndex++;

                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(9636));
                else
                    cell.SetCellValue(LookupText(9624));
                cell.CellStyle = cell3;
                cellIndex++;

                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(4052));
                else
                    cell.SetCellValue(LookupText(9650));
                cell.CellStyle = cell3;
                rowIndex++;

                //循环填充每一行的数据
                foreach (DataGridViewRow resultRow in criteriaGrid.Rows)
                {
                    string alternativeName = resultRow.Cells[0].Value.ToString().Trim();
                    double sumValue = Convert.ToDouble(resultRow.Cells[1].Value.ToString().Trim());
                    // The evaluation vector holds one membership degree per level of the model. It
                    // drives the choice of the level shown for this alternative.
                    double[] evaVector = (double[])GetFceResultEvaVector((FCEResult)resultRow.Tag);

                    // Finds the level with the largest membership. The comparison is strict, so on
                    // a tie the first maximum wins: for [0.2, 0.5, 0.5, 0.1] the level chosen is
                    // index 1. If the vector is null or its length differs from the model's level
                    // count, the index stays 0 and the first level is reported.
                    int maxIndex = 0;
                    double maxValue = evaVector != null ? evaVector[0] : 0d;
                    if (evaVector != null && ((Array)GetLevelValues(evaluationModel)).Length == evaVector.Length)
                    {
                        for (int index = 0; index < evaVector.Length; index++)
                        {
                            if (evaVector[index] > maxValue)
                            {
                                maxValue = evaVector[index];
                                maxIndex = index;
                            }
                        }
                    }
                    // The model's level array is indexed with maxIndex, so it must hold at least
                    // one level even when the vector was skipped.
                    string levelText = (string)GetLevelValueText(((object[])GetLevelValues(evaluationModel))[maxIndex]);

                    // Data row: the alternative name, its chosen level in centred style, and the
                    // numeric score, written as a double so the spreadsheet can sort and sum it.
                    cellIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(alternativeName);
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    cell.CellStyle = cell6;
                    cell.SetCellValue(levelText);
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(sumValue);
                    rowIndex++;
                }

                // After the loop, cellIndex is still 2 from the last row written, so this spacer
                // merge starts at column 2. The caption block below sets cellIndex back to 0
                // first.
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                rowIndex++;
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                rowIndex++;
                sb = new StringBuilder();
                cellIndex = 0;
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                if (englishMode)
                    sb.Append(LookupText(9686));
                else
                    sb.Append(LookupText(9662));
                cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                cell.SetCellValue(sb.ToString());
                cell.CellStyle = cell5;
                rowIndex++;

                cellIndex = 0;
                // Header of the level table, followed by one row per entry of levelGrid, each with
                // its name and a numeric value.
                row = sheet.CreateRow(rowIndex);
                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(9636));
                else
                    cell.SetCellValue(LookupText(3478));
                cell.CellStyle = cell4;
                cellIndex++;
                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(3844));
                else
                    cell.SetCellValue(LookupText(3490));
                cell.CellStyle = cell4;
                rowIndex++;

                // levelGrid must have the same column shape as criteriaGrid: text in column 0 and
                // a parsable number in column 1. A bad value throws into the outer catch.
                foreach (DataGridViewRow levelRow in levelGrid.Rows)
                {
                    string levelName = levelRow.Cells[0].Value.ToString().Trim();
                    double levelValue = Convert.ToDouble(levelRow.Cells[1].Value.ToString().Trim());

                    cellIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(levelName);
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(levelValue);
                    rowIndex++;
                }

                // Spacer plus caption for the membership table, which is built the same way from
                // membershipGrid.
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                rowIndex++;
                sb = new StringBuilder();
                cellIndex = 0;
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                if (englishMode)
                    sb.Append(LookupText(9760));
                else
                    sb.Append(LookupText(9740));
                cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                cell.SetCellValue(sb.ToString());
                cell.CellStyle = cell5;
                rowIndex++;

                cellIndex = 0;
                row = sheet.CreateRow(rowIndex);
                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(3792));
                else
                    cell.SetCellValue(LookupText(3462));
                cell.CellStyle = cell4;
                cellIndex++;
                cell = row.CreateCell(cellIndex);
                if (englishMode)
                    cell.SetCellValue(LookupText(9814));
                else
                    cell.SetCellValue(LookupText(3470));
                cell.CellStyle = cell4;
                rowIndex++;

                foreach (DataGridViewRow summaryRow in membershipGrid.Rows)
                {
                    string summaryName = summaryRow.Cells[0].Value.ToString().Trim();
                    double summaryValue = Convert.ToDouble(summaryRow.Cells[1].Value.ToString().Trim());

                    cellIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(summaryName);
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    cell.SetCellValue(summaryValue);
                    rowIndex++;
                }

                #region 统计所有的方案得分
                // resultCount is the number of alternatives and the divisor for every mean and
                // deviation on the second sheet. With an empty grid, 0.0 / 0 gives NaN rather than
                // throwing, so the statistics cells would show NaN.
                int resultCount = criteriaGrid.Rows.Count;
                cellIndex = 0;
                // rowIndex is reset here because the statistics sheet created just below starts
                // writing at row 0.
                rowIndex = 0;
                double sum = 0d;
                double diffM = 0d;
                // Two passes over the scores: the first gives the mean, and the second sums
                // squared deviations from that mean. For scores 80, 90 and 100: mean 90, squared
                // deviations 100 + 0 + 100 = 200, divided by 3 gives 66.67, and the square root
                // gives about 8.165.
                foreach (DataGridViewRow resultRow in criteriaGrid.Rows)
                {
                    double value = Convert.ToDouble(resultRow.Cells[1].Value.ToString().Trim());
                    sum += value;
                }
                sum /= resultCount;
                foreach (DataGridViewRow resultRow in criteriaGrid.Rows)
                {
                    double value = Convert.ToDouble(resultRow.Cells[1].Value.ToString().Trim()) - sum;
                    value *= value;
                    diffM += value;
                }
                // Dividing by N, not N − 1, gives the population form. The square root turns the
                // variance into a standard deviation, which is the value printed.
                diffM /= resultCount;
                diffM = Math.Sqrt(diffM);

                // Second sheet: whole-population statistics. It has three columns, so its merged
                // title and text lines span columns 0–2 instead of 0–1.
                if (englishMode)
                    sheet = (ISheet)CreateSheet2(book, LookupText(9852));
                else
                    sheet = (ISheet)CreateSheet2(book, LookupText(9840));
                sheet.SetColumnWidth(0, 9999);
                sheet.SetColumnWidth(1, 3999);
                sheet.SetColumnWidth(2, 3999);

                MergeCells(sheet, 0, 0, 0, 2);
                row = sheet.CreateRow(0);
                row.HeightInPoints = 36f;
                cell = row.CreateCell(0);
                if (englishMode)
                    cell.SetCellValue(LookupText(9852));
                else
                    cell.SetCellValue(LookupText(9888));
                cell.CellStyle = cell1;
                rowIndex++;

                sb = new StringBuilder();
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                rowIndex++;
                MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                // The summary line joins two looked-up labels with the overall mean and standard
                // deviation computed above, using their default ToString formatting.
                if (englishMode)
                    sb.Append(LookupText(9948) + sum.ToString() + LookupText(9970) + diffM.ToString());
                else
                    sb.Append(LookupText(9904) + sum.ToString() + LookupText(9924) + diffM.ToString());
                cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                cell.CellStyle = cell2;
                cell.SetCellValue(sb.ToString());
                rowIndex++;
                #endregion

                #region 先得到所有的对象数据
                // Both lists gain one entry per alternative in grid order. Index i in either list
                // therefore refers to the same alternative in the statistics loops below.
                List<List<EvaScore>> listArray = new List<List<EvaScore>>(resultCount);
                List<List<FCEResult>> listListFce = new List<List<FCEResult>>(resultCount);
                foreach (DataGridViewRow resultRow in criteriaGrid.Rows)
                {
                    // The FCEResult stored in the row's Tag gives the id used to find the testee
                    // in the model. The model then recomputes that testee's full list of
                    // alternative scores.
                    Testee testee = (Testee)GetTesteeById2(evaluationModel, GetFceResultId((FCEResult)resultRow.Tag));

                    List<FCEResult> results = evaluationModel.CalcAlternativeScoreForTestee(testee);
                    if (results != null)
                        listListFce.Add(results);

                    List<EvaScore> scoreList = new List<EvaScore>();
                    // Builds the list of shape ids still waiting for a score. Shapes whose entity
                    // tag text equals the looked-up marker are skipped and never need a score.
                    List<long> ids = new List<long>(GetCollectionCount(GetGraphShapes(graphControl)));
                    foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
                    {
                        if (GetEntityTag(shape).ToString().Trim() == LookupText(8552))
                            continue;
                        ids.Add(GetShapeId(shape));
                    }

                    // First pass: each result whose id matches a pending shape becomes an EvaScore
                    // and leaves the pending list. The break ensures one result removes at most
                    // one pending entry.
                    foreach (FCEResult result in results)
                    {
                        for (int index = 0; index < ids.Count; index++)
                        {
                            if (GetFceResultId(result) == ids[index])
                            {
                                EvaScore score = new EvaScore(GetFceResultId(result), GetFceResultValue(result));
                                scoreList.Add(score);
                                ids.RemoveAt(index);
                                break;
                            }
                        }
                    }

                    // Second pass, a fixed-point loop. Each pending id is offered to
                    // ComputeMatrixScore with the scores known so far, and a negative return
                    // leaves it pending. On success the score is added, the id is removed, and i
                    // is set to -1 so that the loop's i++ restarts the scan at 0. For example,
                    // with pending [7, 9], if 7 returns −1 and 9 returns 0.6, then 9 is stored and
                    // the scan restarts; if 7 now returns 0.4, the list empties and the loop ends.
                    int i = 0;
                    try
                    {
                        for (i = 0; i < ids.Count; i++)
                        {
                            long id = ids[i];
                            double value = ComputeMatrixScore(id, scoreList);
                            if (value >= 0d)
                            {
                                EvaScore _evaScore = new EvaScore(id, value);
                                scoreList.Add(_evaScore);
                                for (int index = 0; index < ids.Count; index++)
                                {
                                    if (ids[index] == id)
                                    {
                                        ids.RemoveAt(index);
                                        break;
                                    }
                                }
                                i = -1;//重新开始计算
                            }
                        }
                        // Ids left over could not be scored from the available data. Their model
                        // names are gathered; ids with no name are left out of the message.
                        if (ids.Count != 0)
                        {
                            StringBuilder indexList = new StringBuilder();
                            foreach (long item in ids)
                            {
                                string targetName = (string)LookupItemText(evaluationModel, item);
                                if (targetName == null)
                                    continue;
                                indexList.Append(LookupText(8566) + targetName);
                            }
                            // The error message is assembled from looked-up fragments around the
                            // testee's trimmed name and the list of unscored items. Separate keys
                            // are used for each language, including the caption.
                            if (!englishMode)
                            {
                                StringBuilder collection = new StringBuilder();
                                collection.Append(LookupText(8572));
                                collection.Append(((string)GetTesteeName(testee)).Trim());
                                collection.Append(LookupText(8620));
                                collection.Append(indexList);
                                MessageBox.Show(collection.ToString(), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                StringBuilder collection = new StringBuilder();
                                collection.Append(LookupText(8710));
                                collection.Append(((string)GetTesteeName(testee)).Trim());
                                collection.Append(LookupText(8796));
                                collection.Append(indexList);
                                MessageBox.Show(collection.ToString(), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // Returning here ends the whole export before the workbook is written,
                            // so no file is produced for any alternative.
                            return;
                        }
                        // A score list is stored only when every non-skipped shape has a score, so
                        // every entry in listArray is complete.
                        listArray.Add(scoreList);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                #endregion

                // The second sheet takes one of two layouts. When the length reported for the
                // model XML is zero or less, statistics are listed per direct result; otherwise
                // they are listed per weight layer and per top-level weight vector.
                if (GetStringLength(GetModelXml(evaluationModel)) <= 0)
                {
                    cellIndex = 0;
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    rowIndex++;
                    sb = new StringBuilder();
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    if (englishMode)
                        sb.Append(LookupText(9998));
                    else
                        sb.Append(LookupText(2996));
                    cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                    cell.CellStyle = cell2;
                    cell.SetCellValue(sb.ToString());
                    rowIndex++;

                    // Three-column header for name, mean and deviation, styled with cell3. The
                    // same header is repeated for every statistics table on this sheet.
                    cellIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(3792));
                    else
                        cell.SetCellValue(LookupText(3636));
                    cell.CellStyle = cell3;
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(10030));
                    else
                        cell.SetCellValue(LookupText(10022));
                    cell.CellStyle = cell3;
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(10058));
                    else
                        cell.SetCellValue(LookupText(10048));
                    cell.CellStyle = cell3;
                    rowIndex++;

                    // Statistics for each position in the result lists. The loop assumes every
                    // alternative's list has at least as many entries as the first one, in the
                    // same order, because entries are matched by index and not by id. With no
                    // alternatives, listListFce[0] throws into the outer catch.
                    for (int index = 0; index < listListFce[0].Count; index++)
                    {
                        sum = 0d;
                        diffM = 0d;
                        for (int ii = 0; ii < listListFce.Count; ii++)
                        {
                            double value = GetFceResultValue(listListFce[ii][index]);
                            sum += value;
                        }
                        // Divides by the grid's row count. Reaching this point means every grid
                        // row added exactly one list, so this equals listListFce.Count.
                        sum /= resultCount;
                        for (int ii = 0; ii < listListFce.Count; ii++)
                        {
                            double value = GetFceResultValue(listListFce[ii][index]) - sum;
                            value *= value;
                            diffM += value;
                        }
                        diffM /= resultCount;
                        diffM = Math.Sqrt(diffM);

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        // The row label comes from the first alternative's result at this index,
                        // which relies on the lists sharing the same order.
                        cell.SetCellValue((string)GetFceResultName(listListFce[0][index]));
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        cell.SetCellValue(sum);
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        cell.SetCellValue(diffM);
                        rowIndex++;
                    }

                    // A date-stamped footer closes this layout of the statistics sheet.
                    cellIndex = 0;
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    rowIndex++;
                    sb = new StringBuilder();
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    if (englishMode)
                        sb.Append(LookupText(9608));
                    else
                        sb.Append(LookupText(9594));
                    sb.Append(DateTime.Now.ToShortDateString());
                    cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                    cell.CellStyle = cell2;
                    cell.SetCellValue(sb.ToString());
                    rowIndex++;
                }
                else
                {
                    // Layered layout: one captioned table per middle-weight layer, then one table
                    // for the top-level weight vectors. The layer number is shown 1-based.
                    int layerNo = 0;
                    foreach (MiddleWeight middleWeight in (MiddleWeight[])GetMiddleWeights(evaluationModel))
                    {
                        layerNo = GetMiddleWeightLayNo(middleWeight) + 1;
                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                        // In the non-English text the layer number goes between two fixed
                        // fragments. The English text has its own strings for layers 1, 2 and 3,
                        // and builds a generic phrase only from layer 4 on.
                        if (!englishMode)
                            sb.Append(LookupText(3064) + layerNo.ToString() + LookupText(3072));
                        else if (layerNo == 1)
                            sb.Append(LookupText(3084));
                        else if (layerNo == 2)
                            sb.Append(LookupText(3138));
                        else if (layerNo == 3)
                            sb.Append(LookupText(3194));
                        else
                            sb.Append(LookupText(3248) + layerNo.ToString() + LookupText(3260));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(3792));
                        else
                            cell.SetCellValue(LookupText(3636));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(10030));
                        else
                            cell.SetCellValue(LookupText(10022));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(10058));
                        else
                            cell.SetCellValue(LookupText(10048));
                        cell.CellStyle = cell3;
                        rowIndex++;

                        // Each weight vector's id is looked up in every alternative's score list
                        // through FindShapeScore, and the mean and population deviation are taken
                        // across alternatives. listArray.Count equals resultCount here, because
                        // any alternative that failed stopped the export.
                        foreach (WeightVector weight in (WeightVector[])GetMiddleWeightVectors(middleWeight))
                        {
                            sum = 0d;
                            diffM = 0d;
                            for (int i = 0; i < listArray.Count; i++)
                            {
                                double value = FindShapeScore(GetWeightVectorId(weight), listArray[i]);
                                sum += value;
                            }
                            sum /= resultCount;
                            for (int i = 0; i < listArray.Count; i++)
                            {
                                double value = FindShapeScore(GetWeightVectorId(weight), listArray[i]) - sum;
                                value *= value;
                                diffM += value;
                            }
                            diffM /= resultCount;
                            diffM = Math.Sqrt(diffM);

                            cellIndex = 0;
                            row = sheet.CreateRow(rowIndex);
                            cell = row.CreateCell(cellIndex);//序列
                            cell.SetCellValue((string)GetWeightVectorText(weight));
                            cellIndex++;
                            cell = row.CreateCell(cellIndex);//平均分
                            cell.SetCellValue(sum);
                            cellIndex++;
                            cell = row.CreateCell(cellIndex);//方差
                            cell.SetCellValue(diffM);
                            rowIndex++;
                        }
                    }

                    cellIndex = 0;
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    rowIndex++;
                    sb = new StringBuilder();
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    if (englishMode)
                        sb.Append(LookupText(10078));
                    else
                        sb.Append(LookupText(3026));
                    cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                    cell.CellStyle = cell2;
                    cell.SetCellValue(sb.ToString());
                    rowIndex++;

                    cellIndex = 0;
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(3792));
                    else
                        cell.SetCellValue(LookupText(3636));
                    cell.CellStyle = cell3;
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(10030));
                    else
                        cell.SetCellValue(LookupText(10022));
                    cell.CellStyle = cell3;
                    cellIndex++;
                    cell = row.CreateCell(cellIndex);
                    if (englishMode)
                        cell.SetCellValue(LookupText(10058));
                    else
                        cell.SetCellValue(LookupText(10048));
                    cell.CellStyle = cell3;
                    rowIndex++;

                    // Same statistics for the model's top-level weight vectors, written in the
                    // same three-column form below the layer tables.
                    foreach (WeightVector weight in (WeightVector[])GetWeightVectors(evaluationModel))
                    {
                        sum = 0d;
                        diffM = 0d;
                        for (int i = 0; i < listArray.Count; i++)
                        {
                            double value = FindShapeScore(GetWeightVectorId(weight), listArray[i]);
                            sum += value;
                        }
                        sum /= resultCount;
                        for (int i = 0; i < listArray.Count; i++)
                        {
                            double value = FindShapeScore(GetWeightVectorId(weight), listArray[i]) - sum;
                            value *= value;
                            diffM += value;
                        }
                        diffM /= resultCount;
                        diffM = Math.Sqrt(diffM);

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);//序列
                        cell.SetCellValue((string)GetWeightVectorText(weight));
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);//平均分
                        cell.SetCellValue(sum);
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);//方差
                        cell.SetCellValue(diffM);
                        rowIndex++;
                    }

                    // The footer of the layered layout uses a different English key than the other
                    // date footers. The non-English key is the same one.
                    cellIndex = 0;
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    rowIndex++;
                    sb = new StringBuilder();
                    MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 2);
                    if (englishMode)
                        sb.Append(LookupText(10104));
                    else
                        sb.Append(LookupText(9594));
                    sb.Append(DateTime.Now.ToShortDateString());
                    cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                    cell.CellStyle = cell2;
                    cell.SetCellValue(sb.ToString());
                    rowIndex++;
                }

                //可供生成的方案(Testee)
                List<string> listStr = new List<string>();
                // Detail sheets, one per alternative. listStr records the sheet names already
                // used. doubleCount is a single counter shared by all alternatives, so successive
                // clashes get increasing suffixes across the workbook.
                int doubleCount = 1;
                foreach (DataGridViewRow drv in criteriaGrid.Rows)
                {
                    cellIndex = 0;
                    // Each detail sheet starts at row 0, column 0.
                    rowIndex = 0;
                    string testeeName = drv.Cells[0].Value.ToString().Trim();
                    double testeeScore = Convert.ToDouble(drv.Cells[1].Value.ToString().Trim());
                    Testee testee = (Testee)GetTesteeById2(evaluationModel, GetFceResultId((FCEResult)drv.Tag));
                    // The scores are resolved again for this alternative with the same two passes
                    // and the same stop-on-failure handling used for the statistics sheet. The
                    // local scoreList is needed later for the graph labels and the weight tables
                    // of this sheet.
                    List<FCEResult> results = evaluationModel.CalcAlternativeScoreForTestee(testee);
                    List<EvaScore> scoreList = new List<EvaScore>();
                    List<long> ids = new List<long>(GetCollectionCount(GetGraphShapes(graphControl)));
                    foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
                    {
                        if (GetEntityTag(shape).ToString().Trim() == LookupText(8552))
                            continue;
                        ids.Add(GetShapeId(shape));
                    }

                    foreach (FCEResult result in results)
                    {
                        for (int index = 0; index < ids.Count; index++)
                        {
                            if (GetFceResultId(result) == ids[index])
                            {
                                EvaScore score = new EvaScore(GetFceResultId(result), GetFceResultValue(result));
                                scoreList.Add(score);
                                ids.RemoveAt(index);
                                break;
                            }
                        }
                    }

                    int i = 0;
                    try
                    {
                        for (i = 0; i < ids.Count; i++)
                        {
                            long id = ids[i];
                            double value = ComputeMatrixScore(id, scoreList);
                            if (value >= 0d)
                            {
                                EvaScore _evaScore = new EvaScore(id, value);
                                scoreList.Add(_evaScore);
                                for (int index = 0; index < ids.Count; index++)
                                {
                                    if (ids[index] == id)
                                    {
                                        ids.RemoveAt(index);
                                        break;
                                    }
                                }
                                // Restart the scan after each newly scored id, so that ids which
                                // were blocked earlier are tried again.
                                i = -1;//重新开始计算
                            }
                        }
                        if (ids.Count != 0)
                        {
                            StringBuilder indexList = new StringBuilder();
                            foreach (long item in ids)
                            {
                                string targetName = (string)LookupItemText(evaluationModel, item);
                                if (targetName == null)
                                    continue;
                                indexList.Append(LookupText(8566) + targetName);
                            }
                            if (!englishMode)
                            {
                                StringBuilder collection = new StringBuilder();
                                collection.Append(LookupText(8572));
                                collection.Append(((string)GetTesteeName(testee)).Trim());
                                collection.Append(LookupText(8620));
                                collection.Append(indexList);
                                MessageBox.Show(collection.ToString(), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                StringBuilder collection = new StringBuilder();
                                collection.Append(LookupText(8710));
                                collection.Append(((string)GetTesteeName(testee)).Trim());
                                collection.Append(LookupText(8796));
                                collection.Append(indexList);
                                MessageBox.Show(collection.ToString(), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // An unscored shape here also ends the export without writing, even
                            // though the statistics sheet is already built in memory.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Sheet names in a workbook must be unique without regard to case. A name that
                    // matches an earlier one, compared case-insensitively after trimming, gets a
                    // looked-up separator and the shared counter appended. For example,
                    // alternatives named "A", "a" and "A" produce "A", "a" plus suffix 1, and "A"
                    // plus suffix 2.
                    string sheetName = SubStringSheetName(testeeName);
                    foreach (string item in listStr)
                    {
                        if (item.Trim().ToUpper() == sheetName.Trim().ToUpper())
                        {
                            sheetName = sheetName.Trim() + LookupText(10120) + doubleCount.ToString();
                            doubleCount++;
                        }
                    }
                    listStr.Add(sheetName);

                    // The detail sheet is created directly on the workbook with the final name,
                    // then given the same two column widths as the first sheet.
                    sheet = book.CreateSheet(sheetName);
                    sheet.SetColumnWidth(0, 9999);
                    sheet.SetColumnWidth(1, 3999);

                    MergeCells(sheet, 0, 0, 0, 1);
                    row = sheet.CreateRow(0);
                    row.HeightInPoints = 36f;
                    cell = row.CreateCell(0);
                    if (englishMode)
                        cell.SetCellValue(LookupText(10140));
                    else
                        cell.SetCellValue(LookupText(10126));
                    cell.CellStyle = cell1;
                    rowIndex++;

                    // Membership vector for this alternative, used both to pick the strongest
                    // level and to print the level matrix further down.
                    double[] array = (double[])GetFceResultEvaVector(drv.Tag as FCEResult);
                    // Same strict argmax as on the first sheet: the first largest membership wins,
                    // and the index stays 0 when the lengths do not match.
                    int indexMx = 0;
                    double mx = array[0];
                    if (array != null && ((Array)GetLevelValues(evaluationModel)).Length == array.Length)
                    {
                        for (int index = 0; index < array.Length; index++)
                        {//等级模糊决策矩阵
                            if (array[index] > mx)
                            {
                                mx = array[index];
                                indexMx = index;
                            }
                        }
                    }
                    // Text of the strongest level, used in this sheet's summary line.
                    string list = (string)GetLevelValueText(((object[])GetLevelValues(evaluationModel))[indexMx]);

                    // The detail sheet uses the same branch condition as the statistics sheet, so
                    // both follow the same layout.
                    if (GetStringLength(GetModelXml(evaluationModel)) <= 0)
                    {
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        // Summary sentence: the alternative's name, its level and its score,
                        // joined by looked-up fragments. Only the middle fragment differs between
                        // the two languages.
                        if (!englishMode)
                            sb.Append(string.Concat(new string[] { testeeName, LookupText(8450), list, LookupText(8456), testeeScore.ToString(), LookupText(1090) }));
                        else
                            sb.Append(string.Concat(new string[] { testeeName, LookupText(8450), list, LookupText(8498), testeeScore.ToString(), LookupText(1090) }));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        if (englishMode)
                            sb.Append(LookupText(9998));
                        else
                            sb.Append(LookupText(2996));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(3792));
                        else
                            cell.SetCellValue(LookupText(3636));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(4052));
                        else
                            cell.SetCellValue(LookupText(3644));
                        cell.CellStyle = cell3;
                        rowIndex++;

                        // Direct results list: every FCEResult of this alternative with its name
                        // and value, in the order returned by the model.
                        foreach (FCEResult result in results)
                        {
                            cellIndex = 0;
                            row = sheet.CreateRow(rowIndex);
                            cell = row.CreateCell(cellIndex);
                            cell.SetCellValue((string)GetFceResultName(result));
                            cellIndex++;
                            cell = row.CreateCell(cellIndex);
                            cell.SetCellValue(GetFceResultValue(result));
                            rowIndex++;
                        }

                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        sb.Append(LookupText(10168));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(9636));
                        else
                            cell.SetCellValue(LookupText(3478));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(10186));
                        else
                            cell.SetCellValue(LookupText(6552));
                        cell.CellStyle = cell3;
                        rowIndex++;

                        // Level matrix: one row per level, with the membership formatted through a
                        // looked-up format string. It is written only when the vector length
                        // equals the level count; otherwise the header stands with no rows.
                        if (((Array)GetLevelValues(evaluationModel)).Length == array.Length)
                        {
                            for (int index = 0; index < array.Length; index++)
                            {//等级模糊决策矩阵
                                cellIndex = 0;
                                row = sheet.CreateRow(rowIndex);
                                cell = row.CreateCell(cellIndex);
                                // The row of the strongest level gets the cell7 fill on both
                                // cells, so it stands out in the matrix.
                                if (index == indexMx)
                                    cell.CellStyle = cell7;
                                cell.SetCellValue((string)GetLevelValueText(((object[])GetLevelValues(evaluationModel))[index]));
                                cellIndex++;
                                cell = row.CreateCell(cellIndex);
                                if (index == indexMx)
                                    cell.CellStyle = cell7;
                                cell.SetCellValue(array[index].ToString(LookupText(2594)));
                                rowIndex++;
                            }
                        }

                        // Date-stamped footer of the flat detail sheet.
                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        if (englishMode)
                            sb.Append(LookupText(9608));
                        else
                            sb.Append(LookupText(9594));
                        sb.Append(DateTime.Now.ToShortDateString());
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;
                    }
                    else
                    {
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        if (!englishMode)
                            sb.Append(string.Concat(new string[] { testeeName, LookupText(8450), list, LookupText(8456), testeeScore.ToString(), LookupText(1090) }));
                        else
                            sb.Append(string.Concat(new string[] { testeeName, LookupText(8450), list, LookupText(8498), testeeScore.ToString(), LookupText(1090) }));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        #region Image
                        // Sets every shape on the graph control to show this alternative's score
                        // as its weight text, including shapes that were skipped during scoring.
                        // The on-screen graph keeps these labels after the export finishes.
                        foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
                        {
                            double shapeScore = FindShapeScore(GetShapeId(shape), scoreList);
                            SetShapeShowWeight(shape, true);
                            SetShapeWeightText(shape, shapeScore.ToString(LookupText(2594)));
                        }
                        RefreshControl(graphControl);

                        // The temp file name includes the current tick count, so images saved for
                        // different alternatives during one export get different paths.
                        string tempName = (string)GetTempFolderPath() + LookupText(10196) + DateTime.Now.Ticks.ToString() + LookupText(10210);
                        // Clearing the selection before saving keeps any selection marks out of
                        // the exported picture.
                        DeselectAllShapes(graphControl);
                        SaveGraphImage(graphControl, tempName, true, graphImageOption, 100);
                        byte[] bytes = File.ReadAllBytes(tempName);
                        // The JPEG bytes are added to the workbook's picture store, and the
                        // returned index links the picture to the drawing on this sheet.
                        int pictureIdx = book.AddPicture(bytes, PictureType.JPEG);
                        //使用PictrueIdx来引用图片给sheet
                        IDrawing drawing = sheet.CreateDrawingPatriarch();
                        // The anchor's top-left corner is column 0 of the current row.
                        // GetPreferredSize is read before Resize so the bottom row the picture
                        // covers at natural size is known, and the cursor moves one row past it so
                        // the tables below do not overlap the image.
                        HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, 0, rowIndex, 0, rowIndex);
                        IPicture picture = drawing.CreatePicture(anchor, pictureIdx);
                        IClientAnchor cas = picture.GetPreferredSize();
                        picture.Resize();
                        rowIndex = cas.Row2 + 1;
                        // If the temp image cannot be deleted, a message is shown and the export
                        // carries on; the picture is already held in memory by the workbook.
                        try
                        {
                            File.Delete(tempName);
                        }
                        catch
                        {
                            MessageBox.Show(this, LookupText(10222), (string)GetErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion

                        // Per-layer weight tables for this alternative: each weight vector's id is
                        // looked up in this alternative's resolved score list.
                        int layerNo = 0;
                        foreach (MiddleWeight middleWeight in (MiddleWeight[])GetMiddleWeights(evaluationModel))
                        {
                            layerNo = GetMiddleWeightLayNo(middleWeight) + 1;
                            cellIndex = 0;
                            MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                            rowIndex++;
                            sb = new StringBuilder();
                            MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                            if (!englishMode)
                                sb.Append(LookupText(3064) + layerNo.ToString() + LookupText(3072));
                            else if (layerNo == 1)
                                sb.Append(LookupText(3084));
                            else if (layerNo == 2)
                                sb.Append(LookupText(3138));
                            else if (layerNo == 3)
                                sb.Append(LookupText(3194));
                            else
                                sb.Append(LookupText(3248) + layerNo.ToString() + LookupText(3260));
                            cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                            cell.CellStyle = cell2;
                            cell.SetCellValue(sb.ToString());
                            rowIndex++;

                            cellIndex = 0;
                            row = sheet.CreateRow(rowIndex);
                            cell = row.CreateCell(cellIndex);
                            if (englishMode)
                                cell.SetCellValue(LookupText(3792));
                            else
                                cell.SetCellValue(LookupText(3636));
                            cell.CellStyle = cell3;
                            cellIndex++;
                            cell = row.CreateCell(cellIndex);
                            if (englishMode)
                                cell.SetCellValue(LookupText(4052));
                            else
                                cell.SetCellValue(LookupText(3644));
                            cell.CellStyle = cell3;
                            rowIndex++;

                            // One row per weight vector of the layer, with its text and this
                            // alternative's score for that id.
                            foreach (WeightVector weight in (WeightVector[])GetMiddleWeightVectors(middleWeight))
                            {
                                double weightScore = FindShapeScore(GetWeightVectorId(weight), scoreList);
                                cellIndex = 0;
                                row = sheet.CreateRow(rowIndex);
                                cell = row.CreateCell(cellIndex);
                                cell.SetCellValue((string)GetWeightVectorText(weight));
                                cellIndex++;
                                cell = row.CreateCell(cellIndex);
                                cell.SetCellValue(weightScore);
                                rowIndex++;
                            }
                        }

                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        if (englishMode)
                            sb.Append(LookupText(10078));
                        else
                            sb.Append(LookupText(3026));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(3792));
                        else
                            cell.SetCellValue(LookupText(3636));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(4052));
                        else
                            cell.SetCellValue(LookupText(3644));
                        cell.CellStyle = cell3;
                        rowIndex++;

                        // Top-level weight vectors for this alternative, scored the same way as
                        // the layer rows.
                        foreach (WeightVector weight in (WeightVector[])GetWeightVectors(evaluationModel))
                        {
                            double weightScore = FindShapeScore(GetWeightVectorId(weight), scoreList);
                            cellIndex = 0;
                            row = sheet.CreateRow(rowIndex);
                            cell = row.CreateCell(cellIndex);
                            cell.SetCellValue((string)GetWeightVectorText(weight));
                            cellIndex++;
                            cell = row.CreateCell(cellIndex);
                            cell.SetCellValue(weightScore);
                            rowIndex++;
                        }

                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        sb.Append(LookupText(10168));
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;

                        cellIndex = 0;
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(9636));
                        else
                            cell.SetCellValue(LookupText(3478));
                        cell.CellStyle = cell3;
                        cellIndex++;
                        cell = row.CreateCell(cellIndex);
                        if (englishMode)
                            cell.SetCellValue(LookupText(10186));
                        else
                            cell.SetCellValue(LookupText(6552));
                        cell.CellStyle = cell3;
                        rowIndex++;

                        // Same level matrix as in the flat layout, with the strongest level
                        // highlighted. Rows are written only when the vector length matches the
                        // level count.
                        if (((Array)GetLevelValues(evaluationModel)).Length == array.Length)
                        {
                            for (int index = 0; index < array.Length; index++)
                            {//相对等级模糊矩阵
                                cellIndex = 0;
                                row = sheet.CreateRow(rowIndex);
                                cell = row.CreateCell(cellIndex);
                                if (index == indexMx)
                                    cell.CellStyle = cell7;
                                cell.SetCellValue((string)GetLevelValueText(((object[])GetLevelValues(evaluationModel))[index]));
                                cellIndex++;
                                cell = row.CreateCell(cellIndex);
                                if (index == indexMx)
                                    cell.CellStyle = cell7;
                                cell.SetCellValue(array[index].ToString(LookupText(2594)));
                                rowIndex++;
                            }
                        }

                        // Date-stamped footer that closes the layered detail sheet.
                        cellIndex = 0;
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        rowIndex++;
                        sb = new StringBuilder();
                        MergeCells(sheet, rowIndex, cellIndex, rowIndex, cellIndex + 1);
                        if (englishMode)
                            sb.Append(LookupText(9608));
                        else
                            sb.Append(LookupText(9594));
                        sb.Append(DateTime.Now.ToShortDateString());
                        cell = sheet.CreateRow(rowIndex).CreateCell(cellIndex);
                        cell.CellStyle = cell2;
                        cell.SetCellValue(sb.ToString());
                        rowIndex++;
                    }
                }

                // FileMode.Create replaces an existing file at the path. This is the only point
                // where anything reaches disk.
                using (FileStream fs = new FileStream(filepath, FileMode.Create))
                {
                    book.Write(fs);
                    fs.Close();
                }
                // The success message appends the path to a looked-up text. The caption key is the
                // same in both languages.
                if (!englishMode)
                {
                    MessageBox.Show(LookupText(10308) + filepath, LookupText(10348), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(LookupText(10356) + filepath, LookupText(10348), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled above, such as a bad grid value, an invalid cast or a
                // failed write, is shown with a looked-up prefix and the exception's message.
                StringBuilder collection = new StringBuilder();
                if (!englishMode)
                    collection.Append(LookupText(10406));
                else
                    collection.Append(LookupText(10446));
                MessageBox.Show(collection.ToString() + ex.Message, LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
