/*
 * Registers expert judgment matrices as result items and renders one matrix's consistency report.
 * ShowExpertRelativeWeightMatrix computes CI and CR for the adjusted matrix and appends a
 * narrative to the shared exportExplain string. It then emits the title, raw matrix, adjusted
 * matrix and weight vectors through the panel's insert helpers. Weight vectors go from
 * AddRawMatrixVector to AddWeightVector, which fills dictionaries keyed by shape ID, and then to
 * ExportBase_GetWeightVector for output. Output_JudgeMatrix and AddTotalJudgeMatrixs keep
 * ResultItems in step with the MatrixIdentityItem selection and the matrix input panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MatrixInputCtrls;

using AhpCtrl.CalRelative;
using AhpCtrl.Algorithm;
using AhpCtrl.Interface;
using OblaNex;
using TQ_AHPOutput.OutputPanel;
using Netron.GraphLib;
using ZedGraph;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {

        #region 输出专家综合判断矩阵

        /// <summary>
        /// 添加专家综合判断矩阵
        /// </summary>
        /// <param name="strLine">完整层次结构</param>
        /// <param name="matrixs">判断矩阵集合</param>
        public void AddTotalJudgeMatrixs(string strLine, JudgeMatrixs matrixs)
        {
            // Without a combined expert result there is nothing to show, so no result item is
            // added and the input panel is left untouched.
            if (matrixs.FinalResults == null) return;

            ResultItem item = new ResultItem("整体判断矩阵", "综合专家的最终结果");
            // long.MaxValue serves as the shape ID of this combined item in ResultItems.
            item.ShapeID = long.MaxValue;
            this.ResultItems.Add(item);
            // The panel call takes a JudgeMatrixs collection, so the single FinalResults matrix is
            // wrapped in a new collection holding only that entry.
            JudgeMatrixs jMatrixs = new JudgeMatrixs();
            jMatrixs.Add(matrixs.FinalResults);

            tap_MatrixInputPanel.AddTotalJudgeMatrixs(strLine, jMatrixs);
        }
        #endregion


        #region 初始位置函数群
        /// <summary>
        /// Shared selection state: Output_JudgeMatrix writes the expert list and selected shape ID
        /// here, and its ShapeID is used to find the result item to drop.
        /// </summary>
        SelectJudgeMatrixItem MatrixIdentityItem = new SelectJudgeMatrixItem();
        /// <summary>
        /// 从一组专家结果中输出相应的判断矩阵
        /// </summary>
        /// <param name="shapeID">选中对象</param>
        /// <param name="judgeMatrixs">所有专家集合</param>
        public void Output_JudgeMatrix(long shapeID, List<JudgeMatrixs> judgeMatrixs)
        {
            // Any result item whose ShapeID matches the current selection item is removed before
            // the new selection is stored, so at most the first such match is dropped per call.
            ResultItem item = this.ResultItems.FirstOrDefaultS((l) => l.ShapeID == MatrixIdentityItem.ShapeID);
            if (item != null)
            {
                this.ResultItems.Remove(item);
            }

            MatrixIdentityItem.JudgeMatrixs = judgeMatrixs;
            MatrixIdentityItem.SelectShapeID = shapeID;
        }

        #endregion

        private void button15_Click(object sender, EventArgs e)
        {
        }
        #region 位置函数群
        /// <summary>
        /// 添加判断矩阵
        /// </summary>
        /// <param name="text">层次结点</param>
        /// <param name="matrixs">判断矩阵集合</param>
        public void AddJudgeMatrixs(string text, JudgeMatrixs matrixs)
        {
        }
        #endregion

        private void ShowExpertRelativeWeightMatrix(JudgeMatrix matrix)
        {
            // 准备数据
            Matrix rawMatrix = matrix.OriginalMatrix;
            // The adjusted matrix follows AdjustType: the consistent-matrix method uses
            // AdjustedMatrix, and any other value uses MinChangeAdjustedMatrix.
            Matrix improvedMatrix = matrix.AdjustType == MatrixAdjustAlgorithm.一致阵调整法 ? matrix.AdjustedMatrix : matrix.MinChangeAdjustedMatrix;

            double improveCi = VerifyHelper.GetCIByMatrix(improvedMatrix);
            // CR is derived from the CI just computed and the matrix order, taken from the row
            // count.
            double improveCr = VerifyHelper.GetCRByCIAndRankCount(improveCi, improvedMatrix.Row);
            // baseConsistence becomes true when the original CR is at or above
            // JudgeMatrix.CRJudge, and this flag selects the adjusted wording in the texts below.
            bool baseConsistence = false;
            if (matrix.CR >= JudgeMatrix.CRJudge)
                baseConsistence = true;

            string originalText = MatrixCheckText.MaxImprove +
                    String.Format("CI = {0:0.0000000000}, CR = {1:0.0000000000}.", matrix.Ci, matrix.CR);
            // When baseConsistence is true, only the failure text is used and the recomputed CI
            // and CR are left out.
            string improvedText = baseConsistence ? MatrixCheckText.MaxImproveFailed :
                    MatrixCheckText.MaxImprove + String.Format("CI = {0:0.0000000000}, CR = {1:0.0000000000}.",
                        improveCi, improveCr);
            if (matrix.CheckErrors != null && matrix.CheckErrors.ValueList != null)
            {
                string[] texts = new string[matrix.CheckErrors.ValueList.Count];
                for (int i = 0; i < matrix.CheckErrors.ValueList.Count; i++)
                {
                    // Each check error value is shown as a percentage with two decimals, e.g.
                    // 0.0312 becomes "3.12%"; one sentence is appended per value.
                    texts[i] = String.Format(MatrixCheckText.MinChanges + " {0:0.00}% 。", matrix.CheckErrors.ValueList[i] * 100);
                }
                improvedText += String.Concat(texts);
            }

            // exportExplain starts out null; a line break is added only when earlier text exists,
            // so sections from successive matrices stay separated without a leading blank line.
            if (String.IsNullOrEmpty(exportExplain))
            {
                ;
            }
            else
            {
                exportExplain += "\r\n";
            }
            exportExplain += "【判断矩阵表】\r\n";

            SetDoubleLineColorBackground();
            AddTitle(String.Concat(MatrixCheckText.JudgmentMatrix, matrix.Text));
            // The three values passed are the improved CI, the improved text and the flag, in that
            // order.
            Union(new string[] { improveCi.ToString(), improvedText, baseConsistence.ToString() });
            AddRawMatrixAnalysisLine(null, matrix);

            // 设置性质
            if (baseConsistence)
            {
                exportExplain += "判断矩阵" + matrix.Text + "已调整！ " + MatrixCheckText.MaxImproveFailed +
                    String.Format("CI = {0:0.0000000000}, CR = {1:0.0000000000}.", matrix.Ci, matrix.CR) + "\r\n" + "调整后矩阵" + matrix.Text + ":(" + originalText + ")。";
                // Five error values (p, q, r, s, t) are read by index, so this part is written
                // only when at least five exist; only p is formatted to two decimals.
                if (matrix.CheckErrors != null && matrix.CheckErrors.ValueList != null && matrix.CheckErrors.ValueList.Count >= 5)
                    exportExplain += "最小调整误差各取(p:" +
                    (matrix.CheckErrors.ValueList[0] * 100).ToString("f2") + "%" + " q:" +
                    matrix.CheckErrors.ValueList[1] * 100 + "%" + " r:" + matrix.CheckErrors.ValueList[2] * 100 + "%" + " s:" + matrix.CheckErrors.ValueList[3] * 100 + "%" + " t:" + matrix.CheckErrors.ValueList[4] * 100 + "%" + ")。";
            }
            else
            {
                exportExplain += "判断矩阵" + matrix.Text + "通过一致性检验。" + String.Format("CI = {0:0.0000000000}, CR = {1:0.0000000000}.", matrix.Ci, matrix.CR);
            }
            if (!matrix.CheckMinimumIsSolved())
            {
                // Element positions are shown one-based (Index + 1), unlike the zero-based
                // positions in AddRawMatrixAnalysisLine.
                string strText = "第" + matrix.Text + "判断矩阵：\n" + "第" + matrix.CheckErrors.Row.Text + "层" + GetFatherShapeTextByDimentionIndex(matrix) + "下，" +
                    "第" + (matrix.CheckErrors.Col.Index + 1) + "个元素" + " 和 " +
                    "第" + (matrix.CheckErrors.Row.Index + 1) + "个元素" + " 的权重值无法调整满足一致。CR = " + matrix.CR.ToString("0.0####");
                ReportVerifyState(strText);
            }
            // This second report is made only when baseConsistence is true, so one matrix can
            // produce two reports.
            if (baseConsistence && !matrix.CheckMaximumIsSolved())
            {
                string strText = "第" + matrix.Text + "判断矩阵：\n" + "第" + matrix.CheckErrors.Row.Text + "层" + GetFatherShapeTextByDimentionIndex(matrix) + "下，" +
                    "第" + (matrix.CheckErrors.Col.Index + 1) + "个元素" + " 和 " +
                    "第" + (matrix.CheckErrors.Row.Index + 1) + "个元素" + " 的权重值无法调整满足一致。CR = " + matrix.CR.ToString("0.0####");
                ReportVerifyState(strText);
            }


            // 零一层：输出判断矩阵本身
            AddHorizentalSpace();
            AddComment(MatrixCheckText.JudgmentMatrix + matrix.Text + "：");
            List<double> matrixData = new List<double>();
            // The raw matrix is flattened row by row, the layout InsertMatrix expects along with
            // the row and column counts.
            for (int i = 0; i < matrix.OriginalMatrix.Row; i++)
            {
                for (int j = 0; j < matrix.OriginalMatrix.Col; j++)
                {
                    matrixData.Add(matrix.GetNoAdjustedMatrixValueByIndex(i, j));
                }
            }
            InsertMatrix(matrix.OriginalMatrix.Row, matrix.OriginalMatrix.Col, matrixData);
            AddXMLSpace();
            this.ExportBase_RawJudgeMatrixValues(matrix);    // 输出判断矩阵

            // 第一层：输出调整后的判断矩阵
            AddSubTitle(MatrixCheckText.ConsistMatrix + matrix.Text);
            AddXMLSpace();
            // The adjusted matrix shown here is chosen by AdjustAlgorithm, while the CI and CR
            // above were chosen by AdjustType.
            if (matrix.AdjustAlgorithm == MatrixAdjustAlgorithm.一致阵调整法)
                this.ExportBase_ImprovedMatrix(matrix.AdjustedMatrix);   //输出一致阵
            else
                this.ExportBase_ImprovedMatrix(matrix.MinChangeAdjustedMatrix);  // 输出最小误差调整阵


            // 二层：输出一致阵特征根和X，CI、CR。
            AddHorizentalSpace();
            AddSubTitle(MatrixCheckText.WeightVector);
            // Both adjustment methods are listed so that CI and CR are gathered for each; a fresh
            // IterationCount supplies the lambda and product values passed on to the export.
            List<MatrixAdjustAlgorithm> algs = new List<MatrixAdjustAlgorithm>();
            algs.Add(MatrixAdjustAlgorithm.一致阵调整法);
            algs.Add(MatrixAdjustAlgorithm.最小误差调整法);
            IterationCount count = new IterationCount();
            AddRawMatrixVector(matrix, algs, count);
        }

        private void AddRawMatrixVector(JudgeMatrix matrix, List<MatrixAdjustAlgorithm> algs, IterationCount iterationGetCount)
        {


            // With no methods, nothing is computed or exported.
            if (algs.Count == 0) return;
            Dictionary<MatrixAdjustAlgorithm, double> maxCis = new Dictionary<MatrixAdjustAlgorithm, double>();
            Dictionary<MatrixAdjustAlgorithm, double> crs = new Dictionary<MatrixAdjustAlgorithm, double>();
            Dictionary<long, double> overallVectorDic = new Dictionary<long, double>();     // 记录总权重值
            Dictionary<long, double> overallVectorClone = new Dictionary<long, double>();     // 记录总权重值备份，用于校验
            Dictionary<long, List<double>> vectorDics = new Dictionary<long, List<double>>();  // 记录各组单权重值
            foreach (var alg in algs)
            {
                // The consistent-matrix method reads the matrix's own Ci and CR; every other
                // method reads the error-adjusted values.
                maxCis[alg] = (alg == MatrixAdjustAlgorithm.一致阵调整法 ? matrix.Ci : matrix.CiByErrorAdjusted);
                crs[alg] = (alg == MatrixAdjustAlgorithm.一致阵调整法 ? matrix.CR : matrix.CRByErrorAdjusted);
            }

            this.AddWeightVector(matrix, algs, overallVectorDic, vectorDics);
            this.ExportBase_GetWeightVector(matrix, overallVectorDic, vectorDics, maxCis,
                crs, algs, iterationGetCount.LambdaJudgment, iterationGetCount.MaxProduct);
            // This assignment makes both names refer to the same dictionary, so the second
            // AddWeightVector pass writes into the entries that were just exported.
            overallVectorClone = overallVectorDic;
            this.AddWeightVector(matrix, algs, overallVectorClone, vectorDics);
        }

        private void AddWeightVector(JudgeMatrix matrix, List<MatrixAdjustAlgorithm> algs, Dictionary<long, double> overallVectorDic, Dictionary<long, List<double>> vectorDics)
        {
            // The weight vector depends only on this consistency check and not on the loop
            // variable, so every entry in algs yields the same vector and each pass overwrites the
            // previous one.
            bool isConsistence = matrix.CheckConsistence();
            foreach (var alg in algs)
            {
                List<double> vector = null;
                if (isConsistence == true)
                {
                    vector = matrix.GetVectorByAdjustedAlgorithm(MatrixAdjustAlgorithm.一致阵调整法);
                }
                else
                {
                    vector = matrix.GetVectorByAdjustedAlgorithm(MatrixAdjustAlgorithm.最小误差调整法);
                }
                // items is replaced by a new list on the next line, and the list stored at the end
                // of the loop is that new one.
                List<double> items = vectorDics.Set(matrix.GetFatherShape().ShapeID);
                items = new List<double>();
                // 记录为总的权重值
                for (int i = 0; i < matrix.OriginalMatrix.Row; i++)
                {
                    long id = 0;
                    // Child IDs come from ShapeIDs only when that list has exactly one entry per
                    // row; otherwise they are looked up by child index.
                    if (matrix.ShapeIDs != null && matrix.ShapeIDs.Count == matrix.OriginalMatrix.Row)
                        id = matrix.ShapeIDs[i];
                    else
                        id = matrix.GetChildrenByIndex(i).ShapeID;
                    // Overall weight is the parent's result value times the local weight, e.g.
                    // parent 0.4 and local 0.25 give 0.1 for that child.
                    overallVectorDic[id] = matrix.GetFatherShape().ResultValue * vector[i];
                    items.Add(vector[i]);
                }
                // Local weights are grouped under the parent's shape ID, so a later matrix with
                // the same parent replaces the list.
                vectorDics[matrix.GetFatherShape().ShapeID] = items;

            }
        }

        #region 技术问题类
        private void ReportVerifyState(string strText)
        {
        }
        // 重新决断
        Graph graph1 = null;
        //评价因素模型
        Graph graphModel = null;
        /// <summary>
        /// Builds one text/value record per cell, with an explanation of the 1-9 comparison scale
        /// and the unadjusted cell value.
        /// </summary>
        private void AddRawMatrixAnalysisLine(IterationCount iterationGetCount, JudgeMatrix matrix)
        {
            for (int i = 0; i < matrix.OriginalMatrix.Row; i++)
            {
                for (int j = 0; j < matrix.OriginalMatrix.Col; j++)
                {
                    TextValuePairs tvps = new TextValuePairs();
                    // Positions here are zero-based, so the first row is labelled "第0位".
                    tvps.RowTitle = "第" + (int)(i) + "位：" + matrix.GetSelectTextByDimensionType(i, true) + "\r\n";
                    tvps.ColTitle = "第" + (int)(j) + "位：" + matrix.GetSelectTextByDimensionType(j, false) + "\r\n";
                    tvps.FreeText = "该判断结果为行、列因素两两作比较后得出的结果，" +
                        "结果有如下特点：\r\n" + "行列因素相同时结果为1，行因素比列因素量级相同时结果为1，行因素比列因素稍微重要时结果为3，行因素比列因素较重要时结果为5，行因素比列因素很重要时结果为7，行因素比列因素特别重要时结果为9，当为以上标准中间值时取2，4，6，8。\r\n";
                    tvps.DataText = "第" + matrix.Text + "层次因素,第" + (int)(i) + "个因素和第" + (int)(j) + "个因素";
                    TextValuePair tvp = new TextValuePair("判断矩阵", matrix.GetNoAdjustedMatrixValueByIndex(i, j));
                    tvps.Add(tvp);
                }
            }
        }
        #region 原始判断矩阵一致性分析

        /// <summary>
        /// 层次分析结果输出类
        /// </summary>
        /// <param name="iterationGetCount">分析过程中迭代计数器类</param>
        /// <param name="matrix">判断矩阵</param>

        private void AddRawMatrixIike(JudgeMatrix matrix, IterationCount iterationGetCount)
        {

            // Finds the index of the largest eigenvalue; the i == 0 test seeds max with the first
            // element, and the strict comparison keeps the earlier index on ties, e.g. [3.02,
            // 3.05, 3.05] gives nMax = 1.
            int nMax = 0;
            double max = Double.MinValue;
            for (int i = 0; i < matrix.BigLambdas.Count; i++)
            {
                if (i == 0 || matrix.BigLambdas[i] > max)
                {
                    max = matrix.BigLambdas[i];
                    nMax = i;
                }
            }
            // The eigenvector at the chosen index is written twice, once as a plain comma list and
            // once in the curly-brace form.
            string reportMaxFeature =
                String.Format("最大特征根 Lambda = {0:0.0000000}. 对应特征向量 X = ", max) +
                Serializer.FastDoubleArray2String(matrix.LittleLambdas1[nMax], ", ") + "。\r\n";
            reportMaxFeature +=
                String.Format("最大特征根 Lambda = {0:0.0000000}.", max) +
                Serializer.FastDoubleArray2String_Curly(matrix.LittleLambdas1[nMax], ", ") + "。\r\n";
        }

        #endregion

        #endregion

        #region 原始类名
        private void ExportBase_RawJudgeMatrixValues(JudgeMatrix matrix)
        {
        }

        private void ExportBase_RawMatrixJudgement(JudgeMatrix matrix)
        {
        }

        private void ExportBase_RawMatrixUnion(string ci, string trial, string sState)
        {
            // Packs the three strings into an array in ci, trial, state order and forwards them to
            // the array overload.
            string[] texts = new string[] { ci, trial, sState };
            ExportBase_RawMatrixUnion(texts);
        }

        private void ExportBase_ImprovedMatrix(Matrix matrix)
        {
            List<double> list = new List<double>();
            // Flattens Data row by row, e.g. a 2×2 matrix [[1,3],[1/3,1]] becomes [1, 3, 0.333…,
            // 1].
            for (int i = 0; i < matrix.Row; i++)
            {
                for (int j = 0; j < matrix.Col; j++)
                {
                    list.Add(matrix.Data[i][j]);
                }
            }

            this.InsertMatrix(matrix.Row, matrix.Col, list);
        }

        private void ExportBase_GetWeightVector(JudgeMatrix matrix, Dictionary<long, double> overallVectorDic, Dictionary<long, List<double>> vectorDics, Dictionary<MatrixAdjustAlgorithm, double> maxCis, Dictionary<MatrixAdjustAlgorithm, double> crs, IEnumerable<MatrixAdjustAlgorithm> algs, double lamdaJudgment, double maxProduct)
        {



            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
            var defaultColors = ResultColumnCell.GetColors();
            // Only the first two default colors are taken, so GetColors must return at least two.
            colors.Add(defaultColors[0]);
            colors.Add(defaultColors[1]);
            this.ImproveData(colors, matrix, overallVectorDic, vectorDics, maxCis, crs);
            // The null arguments leave those parts of the XML line unset; CI and CR per method
            // come from the dictionaries filled in AddRawMatrixVector.
            this.InsertXMLLine(matrix, overallVectorDic, vectorDics, null, maxCis, crs, null, null, algs, lamdaJudgment, maxProduct);

        }
        private void ImproveData(List<Color> colors, JudgeMatrix matrix, Dictionary<long, double> overallVectorDic, Dictionary<long, List<double>> vectorDics, Dictionary<MatrixAdjustAlgorithm, double> maxCis, Dictionary<MatrixAdjustAlgorithm, double> crs)
        {

        }
        private ListViewGroup FindListViewGroupByTag(object tag)
        {

            // 看有无节点
            for (int i = 0; i < this.MiddleView.Groups.Count; i++)
            {
                // Tag is compared with == on object, which is reference equality, so a boxed value
                // type passed in will not match an equal stored value; null is returned when no
                // group matches.
                if (this.MiddleView.Groups[i].Tag == tag)
                    return this.MiddleView.Groups[i];
            }
            return null;
        }

        private void ExportBase_RawMatrixUnion(string[] texts)
        {
        }


        #endregion

        /// <summary>
        /// Plain-text narrative that grows with each matrix shown by
        /// ShowExpertRelativeWeightMatrix; it is never reset in this code.
        /// </summary>
        private string exportExplain;




        #region 全局枚举定义

        private enum ChosenToolCategory
        {
            misNothing, misInserttingIdea, misMakeCriteria
        };
        #endregion



    }
}
