/*
 * Runs a sensitivity analysis on one child weight of an AHP element. The click handler reads the
 * element's current child weights and builds steps+1 weight sets. In each set the analysed child
 * sweeps from 0 to 1, and the other children share the rest in their original proportions. A
 * background thread recomputes the subtree result for each set, appends one point per final result
 * to the matching curve, and posts progress to the UI thread. When it finishes, it uses Invoke to
 * draw the chart from fields the click handler filled in, and closing the form aborts and joins
 * that thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using OblaNex;
using DevComponents.Editors;
using AhpCtrl.CalRelative;
using System.Threading;

namespace AhpCtrl
{
    /// <summary>
    /// 对某一标度进行敏感性分析
    /// </summary>
    public partial class FormSensitivityAnalyse : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// 进行敏感性分析。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalSensitivity_Click(object sender, EventArgs e)
        {
            //若上一次计算仍在进行则终止
            if (workerThread != null && workerThread.ThreadState != ThreadState.Aborted)
                workerThread.Abort();

            //得到被分析的元素ID和比较矩阵号
            long elementID = (long)comboElement.Tag;
            // The selected item's Tag is the ID of the child whose weight is swept; it is matched
            // against the slider IDs below, not against a matrix index.
            long judgeMatrixID = (long)((ComboItem)comboElement.SelectedItem).Tag;
            //得到当前总体AHP结果
            JudgeMatrixs oldTotalResult = ahpControl.CalWeighingForSubTree(elementID, false, false, false, -1L, null, false);
            // Throws before the cursor or any panel is changed, so the form stays as it was.
            if (oldTotalResult == null)
                throw new Exception("应该得到总体结果！");

            // The wait cursor covers only the synchronous preparation; the sweep itself runs after
            // this handler returns.
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            //得到z滑竿信息
            long propertyID = -1;
            JudgeMatrix matrix = oldTotalResult.GetMatrixByShapeID(elementID);
            // One slider per lower shape of the analysed element, each holding that child's
            // current weight scale.
            List<ZSliderItem2> sliders = new List<ZSliderItem2>(matrix.LowerShapeCount);
            ZSliderItem2 slider = null;
            for (int i = 0; i < matrix.LowerShapeCount; i++)
            {
                propertyID = matrix.GetLowerShapeIDByIndex(i);
                slider = new ZSliderItem2(propertyID, matrix.GetWeightinessScaleByShapeID(propertyID), ahpControl.GetElementName(propertyID));
                sliders.Add(slider);
            }
            // These pairs repeat the current weights unchanged; they feed the baseline
            // recalculation that fixes the number and names of the curves.
            List<ShapeIDWeightPair> basePairs = new List<ShapeIDWeightPair>(sliders.Count);
            ShapeIDWeightPair pair = null;
            for (int i = 0; i < sliders.Count; i++)
            {
                pair = new ShapeIDWeightPair(sliders[i].ID, sliders[i].Value);
                basePairs.Add(pair);
            }

            // Also sets the chart resolution: the x axis gets steps+1 points from 0 to 1.
            int steps = GetProgressSteps();
            //根据z滑竿位置创建一组z滑竿对应的 ShapeIDWeightPair 组合，SIWList.Count==steps+1
            List<List<ShapeIDWeightPair>> SIWList = GetSIWLists(steps, judgeMatrixID, sliders);

            //被分析滑竿的当前位置
            double currentValue = -1;
            // Stays -1 if no slider carries the analysed ID.
            foreach (ZSliderItem2 item in sliders)
                if (item.ID == judgeMatrixID)
                    currentValue = item.Value;

            // Recomputed with explicit pairs so the FinalResults order here matches what the
            // worker gets when it substitutes each sweep set.
            oldTotalResult = ahpControl.CalWeighingForSubTree(elementID, false, false, true, elementID, basePairs, false);

            //根据元素个数(线数) oldTotalResult.FinalResults.Count创建曲线
            int curveCount = oldTotalResult.FinalResults.Count;
            // curves[j] gets the j-th final result of every sweep step, so its order must follow
            // FinalResults.
            List<List<PointD>> curves = new List<List<PointD>>(curveCount);
            List<string> labels = new List<string>(curveCount);
            List<PointD> points = null;
            for (int i = 0; i < curveCount; i++)
            {
                points = new List<PointD>(steps + 1);
                curves.Add(points);
                labels.Add(((ResultItem)oldTotalResult.FinalResults[i]).Text);
            }

            // The chart stays hidden behind the progress panel until DrawCoordDiagram reverses
            // these two settings.
            changeGraphic.Visible = false;
            progressBar1.Value = 0;
            panelProgress.Visible = true;

            //创建计算线程
            workerThread = new Thread(new ParameterizedThreadStart(StartCalThread));
            // The worker fills these curve lists in place; nothing here reads them afterwards.
            SensitivityCalcObject calteObj = new SensitivityCalcObject(steps, elementID, SIWList, curves);
            workerThread.Start(calteObj);

            // These fields are read later by DrawCoordDiagram on the UI thread, after the worker
            // has filled the curves.
            currentElementName = ahpControl.GetElementTitle(judgeMatrixID);
            curveNames = labels;
            this.currentValue = currentValue;
            this.Cursor = oldCursor;
        }
        //实质开始计算
        private void StartCalThread(object calObj)
        {
            // Runs on the worker thread, so UI controls are only touched through Invoke or
            // BeginInvoke.
            SensitivityCalcObject sc = (SensitivityCalcObject)calObj;
            SensitivityCaluate(sc.Step, sc.UpperID, sc.IDWeightPairs, sc.Curves);
            // Published only after every step has finished, just before drawing.
            curvePoints = sc.Curves;
            //显示图形
            this.Invoke(new System.Windows.Forms.MethodInvoker(() => this.DrawCoordDiagram()));
        }

        /* 依照输入的steps, judgeMatrixID和滑竿信息计算。 *
        * 将计算的结果保存在curves中。                      */
        private void SensitivityCaluate(int steps, long elementID, List<List<ShapeIDWeightPair>> SIWList, List<List<PointD>> curves)
        {
            // Example: steps=100 gives x values 0, 0.01, …, 1.0, the same values GetSIWLists
            // assigned to the analysed child in each set.
            double step = 1.0 / steps;
            for (int i = 0; i <= steps; i++)
            {
                // currentIndex is a shared field written here and read on the UI thread;
                // BeginInvoke does not wait, so the bar may already show a later step.
                calCountUpdate(i, steps);
                //进度条前进
                this.BeginInvoke(new System.Threading.ThreadStart(() =>
                {
                    this.RefreshProgressBar();
                }));
                // SIWList[i] holds the weights for x = step*i, so each result lines up with its x
                // coordinate.
                JudgeMatrixs result = ahpControl.CalWeighingForSubTree(elementID, false, false, true, elementID, SIWList[i], false);

                for (int j = 0; j < result.FinalResults.Count; j++)
                {
                    // x is the analysed child's weight; y is the overall value of final result j.
                    PointD p = new PointD(step * i, ((ResultItem)result.FinalResults[j]).Value);
                    curves[j].Add(p);
                }
            }
        }
        /// <summary>
        /// 更新进度条当前值
        /// </summary>
        private void calCountUpdate(int i, int steps)
        {
            // Example: i=37, steps=50 gives 74 percent.
            currentIndex = (int)(((double)i / steps) * 100.0);
        }

        /// <summary>
        /// 创建一组z滑竿对应的 ShapeIDWeightPair 组合
        /// </summary>
        /// <param name="steps">控制总体的数量，用于层级设置scrollColumn.VScrollBarSlider.Maximum</param>
        /// <param name="judgeMatrixID"></param>
        /// <param name="ZSliderValues"></param>
        /// <returns></returns>
        private List<List<ShapeIDWeightPair>> GetSIWLists(int steps, long judgeMatrixID, List<ZSliderItem2> ZSliderValues)
        {
            //不变的IDRatio信息（已经除去基础滑竿）
            List<IDRatioPair> idRatios = new List<IDRatioPair>(ZSliderValues.Count - 1);
            // Sum of all children except the analysed one; the ratios below are taken relative to
            // it.
            double sum = 0;
            foreach (ZSliderItem2 baseSlider in ZSliderValues)
                if (baseSlider.ID != judgeMatrixID)
                    sum += baseSlider.Value;
            foreach (ZSliderItem2 idRatio in ZSliderValues)
                if (idRatio.ID != judgeMatrixID)
                {
                    // Example: other weights 0.2 and 0.3 give ratios 0.4 and 0.6.
                    IDRatioPair tmpID = new IDRatioPair(idRatio.ID, idRatio.Value / sum);
                    idRatios.Add(tmpID);
                }

            double step = 1.0 / steps;
            List<List<ShapeIDWeightPair>> shapeIDWeghtPairList = new List<List<ShapeIDWeightPair>>(steps + 1);
            List<ShapeIDWeightPair> shapeIDWeghtPair = null;
            ShapeIDWeightPair shapePair = null;
            double newBaseSliderValue = -1;
            double newSliderValue = -1;
            // Example: steps=4, i=1 gives the analysed child 0.25 and the others 0.75×0.4=0.3 and
            // 0.75×0.6=0.45, keeping their proportion.
            for (int i = 0; i < steps + 1; i++)
            {
                newBaseSliderValue = step * i;
                shapeIDWeghtPair = new List<ShapeIDWeightPair>(ZSliderValues.Count);
                for (int j = 0; j < ZSliderValues.Count; j++)
                {
                    if (ZSliderValues[j].ID == judgeMatrixID)
                    {
                        shapePair = new ShapeIDWeightPair(judgeMatrixID, newBaseSliderValue);
                        shapeIDWeghtPair.Add(shapePair);
                        continue;
                    }
                    //按原比例计算新滑块位置
                    newSliderValue = GetIDRatio(ZSliderValues[j].ID, idRatios);
                    // -1 is GetIDRatio's not-found marker.
                    if (newSliderValue < 0)
                        throw new Exception("没找到相应的idratio!或者step为0！");
                    shapePair = new ShapeIDWeightPair(ZSliderValues[j].ID, (1 - newBaseSliderValue) * newSliderValue);
                    shapeIDWeghtPair.Add(shapePair);
                }
                shapeIDWeghtPairList.Add(shapeIDWeghtPair);
            }
            return shapeIDWeghtPairList;
        }
        /// <summary>
        /// 按照id查找idratriopairs中是否有该id，如果有返回它的比值，否则返回-1
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idRatioPairs"></param>
        /// <returns></returns>
        private double GetIDRatio(long id, List<IDRatioPair> idRatioPairs)
        {
            // Linear search; the first pair with a matching ID wins.
            foreach (IDRatioPair idRatioPair in idRatioPairs)
                if (idRatioPair.ID == id)
                    return idRatioPair.Ratio;
            return -1;
        }
        /// <summary>
        /// 获取进度-来自combobox的百分比值
        /// </summary>
        private int GetProgressSteps()
        {
            string selected = null;
            int result = -1;
            // The chart-type combo's text is read as the number of steps, e.g. "100".
            selected = ((ComboItem)comboChartType.SelectedItem).Text.Trim();
            try
            {
                // Any parse failure falls back to 100 steps.
                result = Int32.Parse(selected);
            }
            catch (Exception)
            {
                //cmbx有问题返回100
                return 100;
            }
            return result;
        }
        /// <summary>
        /// 显示图形
        /// </summary>
        private void DrawCoordDiagram()
        {
            // Called through Invoke from the worker, so it runs on the UI thread after curvePoints
            // is set.
            changeGraphic.ReDraw(currentElementName, curveNames, curvePoints, currentValue, null, null);
            this.panelProgress.Visible = false;
            changeGraphic.Visible = true;
        }
        /// <summary>
        /// 刷新进度
        /// </summary>
        private void RefreshProgressBar()
        {
            // Posted by the worker with BeginInvoke, so it runs on the UI thread using whatever
            // currentIndex holds at that moment.
            this.progressBar1.Value = currentIndex;
        }
        /// <summary>
        /// 关闭窗体时终止计算线程
        /// </summary>
        private void FormSensitivityAnalyse_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Join waits for the aborted worker to end, so the form does not finish closing while
            // the worker may still call Invoke on it.
            if (workerThread != null && workerThread.ThreadState != ThreadState.Aborted)
            {
                workerThread.Abort();
                workerThread.Join();
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
