/*
 * Lists consistency-check results for judgement matrices, either for one chosen expert or sorted
 * into group result panels. Clicking an expert reads the expert id from the item's Tag, finds that
 * Expert in the document, and fills panelExpertMatrices with one button per matrix that has a
 * matching entry in checkResults. It then checks the first button and shows its result. In group
 * mode the same fill routine sorts buttons into five panels by adjust algorithm and outcome.
 * RefreshCheckResults rebuilds checkResults from the filter checkbox, refills the panels, syncs
 * the update-weights button, and replays the first expert click, so it depends on the shared
 * checkResults, showGroupDecision and panel state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;
using Netron.GraphLib;

namespace AhpCtrl
{
    /// <summary>
    /// 判断矩阵一致性检验界面控件
    /// </summary>
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        //选择专家，展示该专家判断矩阵的一致性检验结果
        private void ExpertItem_Click(object sender, EventArgs e)
        {
            // Returns silently when the list is empty, nothing is selected, or the selected item
            // carries no id.
            if (this.panelExperts.Items.Count <= 0)
                return;

            if (this.panelExperts.SelectedItem == null)
                return;

            if (this.panelExperts.SelectedItem.Tag == null)
                return;

            Expert ex = null;
            // The Tag must hold a boxed long; unboxing any other type throws an
            // InvalidCastException.
            long egs = (long)this.panelExperts.SelectedItem.Tag;

            //根据专家Id,获取专家对象
            foreach (Expert exp in this.document.Experts)
            {
                if (exp.IDNum == egs)
                {
                    ex = exp;
                    break;
                }
            }

            // No expert in the document has this id, so the user is warned and nothing is filled.
            if (ex == null)
            {
                MessageBox.Show("请修改完不一致的矩阵之后，再查看该类矩阵的检验结果", "判断矩阵一致性", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // False sends every button to panelExpertMatrices, which the fill routine clears
            // first.
            this.FillMatrixResultItems(ex, false);

            // Checks the first button and shows its result right away, so a result is on screen
            // without a second click.
            if (this.panelExpertMatrices.Items.Count > 0)
            {
                (this.panelExpertMatrices.Items[0] as DevComponents.DotNetBar.ButtonItem).Checked = true;
                MatrixCheckResult mcResult = (this.panelExpertMatrices.Items[0] as DevComponents.DotNetBar.ButtonItem).Tag as MatrixCheckResult;
                this.ShowMatrixCheckResult(mcResult, false);
            }
        }

        //判断矩阵一致性检验结果展示
        private void FillMatrixResultItems(Expert ex, bool isGroup)
        {
            DevComponents.DotNetBar.ItemPanel currentitempanel = null;
            //判断矩阵对象的集合
            JudgeMatrixs modeljudgematrixs = null;
            string strmsg = null;
            DevComponents.DotNetBar.ButtonItem mcresult = null;

            // Only the expert panel is cleared here; group panels are left as they are.
            if (!isGroup)
                this.ClearItems(this.panelExpertMatrices.Items);

            modeljudgematrixs = ex.MatrixCalculate;
            if (modeljudgematrixs == null)
                return;

            for (int nCount = 0; nCount < modeljudgematrixs.Count; nCount++)
            {
                // Matrices of dimension 0 get no button.
                if (modeljudgematrixs[nCount].DimenseOfMatrix == 0)
                    continue;

                //与判断矩阵相关的检验结果
                MatrixCheckResult m = null;
                // The first result whose MatrixId equals the matrix's UpperShapeID wins; the
                // expert id must also match only when showGroupDecision is set.
                foreach (MatrixCheckResult result in this.checkResults)
                {
                    if (this.showGroupDecision)
                    {
                        if (result.ExpertId != ex.IDNum)
                            continue;
                    }
                    if (result.MatrixId != modeljudgematrixs[nCount].UpperShapeID)
                        continue;
                    m = result;
                    break;
                }
                // A matrix with no check result gets no button.
                if (m == null)
                    continue;

                if (!isGroup)
                {
                    currentitempanel = this.panelExpertMatrices;
                }
                else
                {
                    // Interval results count as consistent when Consistence is at most 0.10001:
                    // 0.1 goes to panelIntervalConsistent, 0.12 to panelIntervalInconsistent.
                    // Optimal-direction results with exactly one adjustment count go to
                    // panelConsistent and the rest to panelAdjusted.
                    if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                    {
                        if (m.Consistence - 0.1 <= 1e-05)
                            currentitempanel = this.panelIntervalConsistent;
                        else
                            currentitempanel = this.panelIntervalInconsistent;
                    }
                    else if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                    {
                        if (m.AdjustOptimateNumber == 1)
                            currentitempanel = this.panelConsistent;
                        else
                            currentitempanel = this.panelAdjusted;
                    }
                    else if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                    {
                        currentitempanel = this.panelFailed;
                    }
                }

                if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    // Optimal-direction tooltips also show AdjustOptimateNumber, the count of
                    // inconsistent elements. Both tooltip forms name the matrix through
                    // GetNodeStringByID and the expert by ex.ID.
                    strmsg = string.Concat(new string[] { "不一致元素：", m.AdjustOptimateNumber.ToString(), "\n判断矩阵：", this.GetNodeStringByID(modeljudgematrixs[nCount].UpperShapeID), "\n专家：", ex.ID, "\n该矩阵需修改，是否修改？" });
                }
                else
                {
                    strmsg = string.Concat(new string[] { "判断矩阵：", this.GetNodeStringByID(modeljudgematrixs[nCount].UpperShapeID), "\n专家：", ex.ID, "\n该矩阵需修改，是否修改？" });
                }

                mcresult = new DevComponents.DotNetBar.ButtonItem();
                // The caption uses the raw UpperShapeID and the numeric IDNum, while the tooltip
                // uses ex.ID.
                mcresult.Text = string.Format("判断矩阵{0} * 专家{1}", modeljudgematrixs[nCount].UpperShapeID.ToString(), ex.IDNum.ToString());
                mcresult.Tooltip = strmsg;
                //结果不一致的矩阵需在菜单界面选择定制
                if (!isGroup)
                {
                    // The handler chosen here decides whether ShowMatrixCheckResult later gets
                    // false (expert view) or true (group view).
                    mcresult.Click += this.ExpertResultItem_Click;
                }
                else
                {
                    mcresult.Click += this.GroupResultItem_Click;
                }
                mcresult.AutoCheckOnClick = true;
                mcresult.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                // Every result button shares this option group, so checking one on click unchecks
                // the others, like radio buttons.
                mcresult.OptionGroup = "判断矩阵检验结果";
                mcresult.Category = "判断矩阵";

                if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                {
                    if (m.Consistence - 0.1 <= 1e-05)
                    {
                        //检验成功,设置图片为勾
                        mcresult.Image = null;
                    }
                    else
                    {
                        mcresult.Image = null;
                    }
                }
                else if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    if (m.AdjustOptimateNumber == 1)
                    {
                        mcresult.Image = null;
                    }
                    else
                    {
                        // The ratio is inconsistent elements over the n(n-1)/2 upper-triangle
                        // pairs. For a 6×6 matrix there are 15 pairs: 2/15 ≈ 0.1333334 is just
                        // above 0.133333 and lands in the middle band, while 5/15 ≈ 0.333 reaches
                        // the last band.
                        int nPairs = m.Dimense * (m.Dimense - 1) / 2;
                        double dRelativeValue = (double)m.AdjustOptimateNumber / (double)nPairs;
                        if (dRelativeValue < 0.133333)
                        {
                            mcresult.Image = null;
                        }
                        else if (dRelativeValue < 0.31)
                        {
                            mcresult.Image = null;
                        }
                        else
                        {
                            mcresult.Image = null;
                        }
                    }
                }
                else if (m.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                {
                    mcresult.Image = null;
                }

                // Color hot tracking is set only when windowsVersionLevel is 0.
                if (this.windowsVersionLevel == 0)
                {
                    mcresult.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
                }

                // The result object rides on the Tag so the click handlers can cast it back
                // without another lookup.
                mcresult.Tag = m;
                // Without a target panel the button is built but never added.
                if (currentitempanel != null)
                    currentitempanel.Items.Add(mcresult);
            }

            // Only the panel assigned last in the loop is refreshed.
            if (currentitempanel != null)
                currentitempanel.Refresh();
        }

        //单击判断矩阵不一致项菜单,进入到修改权重界面
        private void GroupResultItem_Click(object sender, EventArgs e)
        {
            // The sender must be a ButtonItem whose Tag holds a MatrixCheckResult, as set by
            // FillMatrixResultItems.
            MatrixCheckResult m = (MatrixCheckResult)(sender as DevComponents.DotNetBar.ButtonItem).Tag;
            this.ShowMatrixCheckResult(m, true);
        }

        //单击判断矩阵不一致项菜单
        private void ExpertResultItem_Click(object sender, EventArgs e)
        {
            //不一致的矩阵需在菜单界面选择定制
            MatrixCheckResult m = (MatrixCheckResult)(sender as DevComponents.DotNetBar.ButtonItem).Tag;
            this.ShowMatrixCheckResult(m, false);
        }

        //切换tab页事件
        private void tabControlPages_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // The update-weights button can only be enabled with the filter checked and the first
            // tab showing, and then it follows panelExpertMatrices.Enabled.
            if (this.checkBoxOnlyInconsistent.Checked && this.tabControlPages.SelectedTabIndex == 0)
            {
                this.buttonUpdateWeights.Enabled = this.panelExpertMatrices.Enabled;
                return;
            }
            this.buttonUpdateWeights.Enabled = false;
        }

        //单击是否定义相同权重
        private void checkBoxOnlyInconsistent_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            // Toggling the filter rebuilds and redisplays every result list.
            this.RefreshCheckResults();
        }

        //刷新显示判断矩阵一致性结果
        private void RefreshCheckResults()
        {
            // checkResults must be rebuilt before FillResultPanels and before the expert click
            // below, since both read it through FillMatrixResultItems.
            this.checkResults = this.GetMatrixCheckResults(this.checkBoxOnlyInconsistent.Checked);
            this.FillResultPanels();

            if (this.checkBoxOnlyInconsistent.Checked && this.tabControlPages.SelectedTabIndex == 0)
            {
                this.buttonUpdateWeights.Enabled = this.panelExpertMatrices.Enabled;
            }
            else
            {
                this.buttonUpdateWeights.Enabled = false;
            }

            if (this.tabControlResults.Tabs.Count > 0)
            {
                // Result tabs 0 to 4 map in order to interval-consistent, interval-inconsistent,
                // consistent, adjusted and failed. Any other index selects nothing.
                int id = this.tabControlResults.SelectedTabIndex;
                DevComponents.DotNetBar.ItemPanel judgemtcheck = null;
                switch (id)
                {
                    case 0:
                        judgemtcheck = this.panelIntervalConsistent;
                        break;
                    case 1:
                        judgemtcheck = this.panelIntervalInconsistent;
                        break;
                    case 2:
                        judgemtcheck = this.panelConsistent;
                        break;
                    case 3:
                        judgemtcheck = this.panelAdjusted;
                        break;
                    case 4:
                        judgemtcheck = this.panelFailed;
                        break;
                    default:
                        break;
                }

                // Checks the first button of the active result tab and shows it in group mode.
                if (judgemtcheck != null && judgemtcheck.Items != null && judgemtcheck.Items.Count > 0)
                {
                    (judgemtcheck.Items[0] as DevComponents.DotNetBar.ButtonItem).Checked = true;
                    MatrixCheckResult m = (judgemtcheck.Items[0] as DevComponents.DotNetBar.ButtonItem).Tag as MatrixCheckResult;
                    this.ShowMatrixCheckResult(m, true);
                }
            }

            if (this.panelExperts.Items.Count > 0)
            {
                (this.panelExperts.Items[0] as DevComponents.DotNetBar.ButtonItem).Checked = true;
                // Replays the expert click with null event args; ExpertItem_Click reads only the
                // panel's selection, not the arguments.
                this.ExpertItem_Click(this.panelExperts, null);
            }

            this.panelExperts.Refresh();
        }
    }
}
