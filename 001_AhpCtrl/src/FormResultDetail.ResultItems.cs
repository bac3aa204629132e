/*
 * Fills the result detail list view with grouped rows taken from resultMatrixs. Each judgment
 * matrix gets its own group: a header row of element names, then one row per lower element holding
 * its comparison values and its weight. Ranked final-weight rows go into a group the caller
 * supplies. Element IDs are turned into display names through ahpCtrl.GetElementName, and every
 * row goes through InsertListRow, whose bool argument is true for header rows. One ArrayList
 * serves as the row buffer and is cleared and refilled after each InsertListRow call; values
 * within 0.00001 of -1 are shown as a note text instead of a number.
 */
namespace AhpCtrl
{
    using global::AhpCtrl.CalRelative;
    using global::AhpCtrl.Document;
    using OblaNex;
    using Common;
    using DevComponents.DotNetBar.Metro;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        /// Builds one group per matrix in resultMatrixs, in collection order. Every entry is cast
        /// to JudgeMatrix, so an element of any other type throws InvalidCastException.
        /// </summary>
        private void CreateNormalResultItems()
        {
            // The capacity of 16 is only a starting size; the buffer grows when a matrix needs
            // more than 16 columns, that is, a dimension above 14 plus the name and weight
            // columns.
            ArrayList items = new ArrayList(0x10);
            for (int index = 0; index < this.resultMatrixs.Count; index++)
            {
                items.Clear();
                JudgeMatrix matrix = (JudgeMatrix) this.resultMatrixs[index];
                // The group key uses the zero-based index ("Matrix0" for the first matrix), while
                // the title shows index + 1, so the first group is titled number 1.
                string key = "Matrix" + index.ToString();
                string[] objArray1 = new string[14];
                objArray1[0] = "第";
                int num2 = index + 1;
                objArray1[1] = num2.ToString();
                objArray1[2] = "个矩阵；类型：";
                objArray1[3] = "判断矩阵";
                objArray1[4] = ";父节点：";
                objArray1[5] = this.ahpCtrl.GetElementName(matrix.UpperShapeID);
                objArray1[6] = "；";
                objArray1[7] = "权重：";
                // The matrix weight is printed to four decimals, e.g. 0.123456 becomes "0.1235".
                objArray1[8] = matrix.CalWeightiness(this.usePso, this.psoPreciseLevel, this.weightCalcMethod, this.eigenPrecision).ToString("0.0000");
                objArray1[9] = "；";
                objArray1[10] = "标度方式：";
                objArray1[11] = this.goalText;
                objArray1[12] = ";一致性检验：";
                double num3 = matrix.CR;
                objArray1[13] = num3.ToString("0.0000");
                ListViewGroup group = this.AddListGroup(key, string.Concat(objArray1), ListRowDataType.Matrix);
                // Header row: the parent name goes in the first column, then one column per lower
                // element in index order, then a weight column title; true marks the row as a
                // header for InsertListRow.
                items.Add(this.ahpCtrl.GetElementName(matrix.UpperShapeID));
                for (int j = 0; j < matrix.DimenseOfMatrix; j++)
                {
                    items.Add(this.ahpCtrl.GetElementName(matrix.GetLowerShapeIDByIndex(j)));
                }
                items.Add("节点权重");
                this.InsertListRow(items, group, true, ListRowDataType.Matrix);
                // Each data row starts with element i's name, then row i of the matrix across
                // every k, then Weights[i], so its column count (dimension + 2) matches the
                // header.
                for (int i = 0; i < matrix.DimenseOfMatrix; i++)
                {
                    items.Clear();
                    items.Add(this.ahpCtrl.GetElementName(matrix.GetLowerShapeIDByIndex(i)));
                    for (int k = 0; k < matrix.DimenseOfMatrix; k++)
                    {
                        double value = matrix.GetMatrixValueByIndex(i, k);
                        // A value within 0.00001 of -1 is treated as a failure marker and replaced
                        // by note text. For example, -1.000004 gets the note, while -0.99 prints
                        // as "-0.9900".
                        if (Math.Abs((double) (value + 1.0)) < 0.00001)
                        {
                            items.Add("注：该条目权重出现异常，放弃本次权重数据提取。");
                        }
                        else
                        {
                            items.Add(value.ToString("0.0000"));
                        }
                    }
                    items.Add(matrix.Weights[i].ToString("0.0000"));
                    this.InsertListRow(items, group, false, ListRowDataType.Matrix);
                }
            }
        }

        /// <summary>
        /// Writes into the caller's buffer and group. The buffer is cleared first, so anything
        /// already in it is discarded, and all rows are typed BottomItem.
        /// </summary>
        private void CreateNormalRelativeWeightResultItems(ArrayList items, ListViewGroup group)
        {
            items.Clear();
            items.Add("子节点");
            items.Add("相对优先级权重");
            this.InsertListRow(items, group, true, ListRowDataType.BottomItem);
            // Pairs each final result's ID, display name and value; every entry is cast to
            // ResultItem.
            List<TextValuePair> list = new List<TextValuePair>(this.resultMatrixs.FinalResults.Count);
            for (int k = 0; k < this.resultMatrixs.FinalResults.Count; k++)
            {
                ResultItem resultItem = (ResultItem) this.resultMatrixs.FinalResults[k];
                TextValuePair item = new TextValuePair(resultItem.ShapeID, this.ahpCtrl.GetElementName(resultItem.ShapeID), resultItem.Value);
                list.Add(item);
            }
            Comparison<TextValuePair> comparison = new Comparison<TextValuePair>(this.SortByWeight);
            // Sorted by descending weight through SortByWeight. List.Sort is not stable, so items
            // whose weights compare equal can appear in any order.
            list.Sort(comparison);
            for (int k = 0; k < list.Count; k++)
            {
                items.Clear();
                items.Add(list[k].Text);
                // Applies the same -1 marker check used for the matrix cells.
                if (Math.Abs((double) (list[k].Value + 1.0)) < 0.00001)
                {
                    items.Add("注：该条目权重出现异常，放弃本次权重数据提取。");
                }
                else
                {
                    items.Add(list[k].Value.ToString("0.0000"));
                }
                this.InsertListRow(items, group, false, ListRowDataType.BottomItem);
            }
        }

        /// <summary>
        /// Single-matrix variant of CreateNormalResultItems, so index must refer to a JudgeMatrix
        /// in resultMatrixs. The title also ends with the CI value when usePso is false.
        /// </summary>
        private void CreateMatrixResultItems(int index)
        {
            ArrayList items = new ArrayList(0x10);
            JudgeMatrix matrix = (JudgeMatrix) this.resultMatrixs[index];
            string reliability;
            // With usePso set, the suffix is empty and the title ends right after the CR value.
            if (this.usePso)
            {
                reliability = "";
            }
            else
            {
                reliability = string.Concat("；", "可信度：", matrix.CI.ToString("0.0000"));
            }
            string key = "Matrix" + index.ToString();
            string[] titleParts = new string[12];
            titleParts[0] = "第" + (index + 1).ToString();
            titleParts[1] = "个矩阵；类型：" + "判断矩阵" + ";父节点：";
            titleParts[2] = this.ahpCtrl.GetElementName(matrix.UpperShapeID);
            titleParts[3] = "；";
            titleParts[4] = "权重：";
            titleParts[5] = matrix.CalWeightiness(this.usePso, this.psoPreciseLevel, this.weightCalcMethod, this.eigenPrecision).ToString("0.0000");
            titleParts[6] = "；";
            titleParts[7] = "标度方式：";
            titleParts[8] = this.goalText;
            titleParts[9] = ";一致性检验：";
            titleParts[10] = matrix.CR.ToString("0.0000");
            titleParts[11] = reliability;
            ListViewGroup group = this.AddListGroup(key, string.Concat(titleParts), ListRowDataType.Matrix);
            items.Add(this.ahpCtrl.GetElementName(matrix.UpperShapeID));
            for (int j = 0; j < matrix.DimenseOfMatrix; j++)
            {
                items.Add(this.ahpCtrl.GetElementName(matrix.GetLowerShapeIDByIndex(j)));
            }
            items.Add("节点权重");
            this.InsertListRow(items, group, true, ListRowDataType.Matrix);
            for (int i = 0; i < matrix.DimenseOfMatrix; i++)
            {
                items.Clear();
                items.Add(this.ahpCtrl.GetElementName(matrix.GetLowerShapeIDByIndex(i)));
                for (int k = 0; k < matrix.DimenseOfMatrix; k++)
                {
                    double value = matrix.GetMatrixValueByIndex(i, k);
                    if (Math.Abs((double) (value + 1.0)) < 0.00001)
                    {
                        items.Add("注：该条目权重出现异常，放弃本次权重数据提取。");
                    }
                    else
                    {
                        items.Add(value.ToString("0.0000"));
                    }
                }
                items.Add(matrix.Weights[i].ToString("0.0000"));
                this.InsertListRow(items, group, false, ListRowDataType.Matrix);
            }
        }

        /// <summary>
        /// Same as CreateNormalRelativeWeightResultItems, except that entries whose ShapeID is 0
        /// are dropped before sorting.
        /// </summary>
        private void CreateSubItemRelativeWeightResultItems(ArrayList items, ListViewGroup group)
        {
            items.Clear();
            items.Add("子节点");
            items.Add("相对优先级权重");
            this.InsertListRow(items, group, true, ListRowDataType.BottomItem);
            List<TextValuePair> list = new List<TextValuePair>(this.resultMatrixs.FinalResults.Count);
            for (int k = 0; k < this.resultMatrixs.FinalResults.Count; k++)
            {
                ResultItem resultItem = (ResultItem) this.resultMatrixs.FinalResults[k];
                // Skipped IDs never reach GetElementName or the list, so they get no row.
                if (resultItem.ShapeID == 0L)
                {
                    continue;
                }
                TextValuePair item = new TextValuePair(resultItem.ShapeID, this.ahpCtrl.GetElementName(resultItem.ShapeID), resultItem.Value);
                list.Add(item);
            }
            Comparison<TextValuePair> comparison = new Comparison<TextValuePair>(this.SortByWeight);
            list.Sort(comparison);
            for (int k = 0; k < list.Count; k++)
            {
                items.Clear();
                items.Add(list[k].Text);
                if (Math.Abs((double) (list[k].Value + 1.0)) < 0.00001)
                {
                    items.Add("注：该条目权重出现异常，放弃本次权重数据提取。");
                }
                else
                {
                    items.Add(list[k].Value.ToString("0.0000"));
                }
                this.InsertListRow(items, group, false, ListRowDataType.BottomItem);
            }
        }

        /// <summary>
        /// Orders by descending Value: it returns -1 when x is larger so that x comes first. For
        /// example, x = 0.5 and y = 0.3 gives -1, and swapping them gives 1.
        /// </summary>
        private int SortByWeight(TextValuePair x, TextValuePair y)
        {
            // Differences under 1E-08 count as equal, e.g. 0.25 and 0.250000005 compare as 0.
            if (Math.Abs((double) (x.Value - y.Value)) < 1E-08)
            {
                return 0;
            }
            if (x.Value > y.Value)
            {
                return -1;
            }
            if (x.Value < y.Value)
            {
                return 1;
            }
            // Reached only when neither comparison holds, such as when a Value is NaN.
            return 0;
        }
    }
}
