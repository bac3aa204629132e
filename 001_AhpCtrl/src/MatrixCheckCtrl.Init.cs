/*
 * Rebuilds the matrix consistency check panel from the current check results. In group-decision
 * mode it clears the five category panels, marks the selected experts, and lists one button for
 * each selected expert who has at least one check result. Otherwise it places each non-empty
 * judgment matrix that has a result into one category panel, giving it a title and an icon.
 * Afterwards a category tab is shown only when its panel has buttons, and an expert tab is
 * appended to the tab control. It reads _Doc, _CheckResults, _JudgeMatrixs and _State, so these
 * must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;

namespace AhpCtrl
{
    /// <summary>
    /// 矩阵一致性检查面板
    /// </summary>
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        private void Init()
        {
            ButtonItem btn = null;
            ItemPanel panel = null;
            // Stays empty in single-matrix mode, so the expert tab title built at the end then
            // shows a count of 0.
            List<Expert> checkedExperts = new List<Expert>();
            string tname = null;
            JudgeMatrixs matrixs = null;

            if (_GroupDecision)
            {
                _ExpertBar.Visible = true;
                _IntervalInconsistentPanel.Items.Clear();
                _IntervalConsistentPanel.Items.Clear();
                _ConsistentPanel.Items.Clear();
                _FailedPanel.Items.Clear();
                _AdjustedPanel.Items.Clear();

                foreach (Expert expert in _Doc.Experts)
                {
                    if (expert.IsSelected)
                    {
                        // Runs before the expert panel is rebuilt, so each selected expert is
                        // marked checked even if they have no check result.
                        SetExpertChecked(expert, true);
                    }
                }

                _ExpertPanel.Items.Clear();
                _TabControl.Tabs.Clear();

                #region 专家按钮
                // The break after the first matching result adds each expert at most once, in the
                // order of _Doc.Experts.
                foreach (Expert expert in _Doc.Experts)
                {
                    foreach (MatrixCheckResult item in _CheckResults)
                    {
                        if (expert.IsSelected && item.ExpertID == expert.ID)
                        {
                            checkedExperts.Add(expert);
                            break;
                        }
                    }
                }

                foreach (Expert expert in checkedExperts)
                {
                    if (!expert.IsSelected)
                        continue;

                    btn = new ButtonItem();
                    btn.Name = "expertItem" + expert.ExpertName;
                    btn.Text = expert.ExpertName;
                    btn.Click += new EventHandler(ExpertItem_Click);
                    btn.AutoCheckOnClick = true;
                    btn.ButtonStyle = eButtonStyle.ImageAndText;
                    // Expert and matrix buttons share the option group "checkItems", so checking
                    // one unchecks the others in that group.
                    btn.OptionGroup = "checkItems";
                    btn.Tooltip = StringDefine.MatrixCheckExpertTooltip;
                    // The Tag holds only the expert ID. Matrix buttons instead carry their whole
                    // check result.
                    btn.Tag = expert.ID;
                    _ExpertPanel.Items.Add(btn);
                }
                #endregion
            }
            else
            {
                _IntervalInconsistentPanel.Items.Clear();
                _IntervalConsistentPanel.Items.Clear();
                _ConsistentPanel.Items.Clear();
                _FailedPanel.Items.Clear();
                _AdjustedPanel.Items.Clear();
                _ExpertBar.Visible = false;

                matrixs = _JudgeMatrixs;
                for (int i = 0; i < matrixs.Count; i++)
                {
                    var matrix = matrixs[i];
                    // Empty matrices are skipped and never get a button.
                    if (matrix.Status == JudgeMatrixStatus.Empty)
                        continue;

                    #region 确定检查的矩阵对象
                    MatrixCheckResult checkResult = null;
                    // The first result whose MatrixID matches is used. A matrix with no result is
                    // skipped.
                    foreach (MatrixCheckResult item in _CheckResults)
                    {
                        if (item.MatrixID == matrix.ID)
                        {
                            checkResult = item;
                            break;
                        }
                    }

                    if (checkResult == null)
                        continue;

                    if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                    {
                        // This accepts a CR up to 0.1 plus a 1e-05 tolerance as consistent. For
                        // example, CR 0.1 goes to the consistent panel and CR 0.1001 goes to the
                        // inconsistent panel.
                        if (checkResult.CR - 0.1 <= 1e-05)
                            panel = _IntervalConsistentPanel;
                        else
                            panel = _IntervalInconsistentPanel;
                    }
                    else if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                    {
                        // A single adjustment round counts as consistent. Any other count sends
                        // the matrix to the adjusted panel.
                        if (checkResult.AdjustCount == 1)
                            panel = _ConsistentPanel;
                        else
                            panel = _AdjustedPanel;
                    }
                    else if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                    {
                        panel = _FailedPanel;
                    }
                    #endregion

                    #region 矩阵标题
                    if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                    {
                        // The title for an optimal-direction result includes the adjustment count,
                        // followed by the name of the criterion that shares the matrix's ID.
                        tname = StringDefine.MatrixCheckAdjustCountPrefix + checkResult.AdjustCount.ToString()
                            + StringDefine.MatrixCheckAdjustCountSuffix + _Doc.FindCriterion(matrix.ID).Name
                            + StringDefine.MatrixCheckMatrixTitleSuffix;
                    }
                    else
                    {
                        tname = StringDefine.MatrixControlChartAnalyPageET1 + _Doc.FindCriterion(matrix.ID).Name
                            + StringDefine.MatrixCheckMatrixTitleSuffix;
                    }
                    #endregion

                    #region 按钮标题
                    btn = new ButtonItem();
                    btn.Name = "matrixItem" + matrix.ID.ToString();
                    btn.Text = tname;
                    btn.Click += new EventHandler(MatrixItem_Click);
                    btn.AutoCheckOnClick = true;
                    btn.ButtonStyle = eButtonStyle.ImageAndText;
                    btn.OptionGroup = "checkItems";
                    btn.Tooltip = StringDefine.MatrixCheckMatrixTooltip;

                    if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                    {
                        // Uses the same CR test as the panel choice above, so the icon matches the
                        // interval tab the button sits in.
                        if (checkResult.CR - 0.1 <= 1e-05)
                            btn.Image = Properties.Resources.MatrixConsistent;
                        else
                            btn.Image = Properties.Resources.MatrixWarning;
                    }
                    else if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                    {
                        if (checkResult.AdjustCount == 1)
                        {
                            btn.Image = Properties.Resources.MatrixConsistent;
                        }
                        else
                        {
                            // Counts the pairs above the diagonal of an n×n matrix, n(n-1)/2. For
                            // n=5 this gives 10 pairs, and for n=8 it gives 28.
                            int elementCount = checkResult.MatrixSize * (checkResult.MatrixSize - 1) / 2;
                            // The icon depends on the adjustment count relative to the pair count.
                            // For n=8 and 3 adjustments, 3/28 ≈ 0.107 gives the adjusted icon. For
                            // n=5 and 2 adjustments, 0.2 gives the warning icon. For n=4 and 2
                            // adjustments, 2/6 ≈ 0.333 reaches 0.31 and gives the inconsistent
                            // icon.
                            double matrixIndex = (double)checkResult.AdjustCount / (double)elementCount;
                            if (matrixIndex < 0.133333)
                                btn.Image = Properties.Resources.MatrixAdjusted;
                            else if (matrixIndex < 0.31)
                                btn.Image = Properties.Resources.MatrixWarning;
                            else
                                btn.Image = Properties.Resources.MatrixInconsistent;
                        }
                    }
                    else if (checkResult.EvaluateAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                    {
                        btn.Image = Properties.Resources.MatrixInconsistent;
                    }

                    // Color hot tracking is set only when the control is not in the MatrixAdjust
                    // state.
                    if (_State != CheckState.MatrixAdjust)
                    {
                        btn.HotTrackingStyle = eHotTrackingStyle.Color;
                    }

                    // Storing the check result in the Tag ties each matrix button to the result it
                    // was built from.
                    btn.Tag = checkResult;
                    // A button is added only when a panel has been chosen.
                    if (panel != null)
                    {
                        panel.Items.Add(btn);
                    }
                    #endregion
                }
            }

            #region 分类标签
            // Each category tab appears only if its panel received at least one button in this
            // pass.
            _IntervalConsistentTab.Visible = _IntervalConsistentPanel.Items.Count != 0;
            _IntervalInconsistentTab.Visible = _IntervalInconsistentPanel.Items.Count != 0;
            _ConsistentTab.Visible = _ConsistentPanel.Items.Count != 0;
            _AdjustedTab.Visible = _AdjustedPanel.Items.Count != 0;
            _FailedTab.Visible = _FailedPanel.Items.Count != 0;

            if (_IntervalConsistentPanel.Items.Count != 0
                || _IntervalInconsistentPanel.Items.Count != 0
                || _ConsistentPanel.Items.Count != 0
                || _AdjustedPanel.Items.Count != 0
                || _FailedPanel.Items.Count != 0)
            {
                _EmptyTab.Visible = false;
            }
            else
            {
                // When all five panels are empty, the empty tab replaces them and shows the
                // no-matrix text.
                _EmptyTab.Visible = true;
                _EmptyTab.Text = StringDefine.MatrixCheckNoMatrix;
            }
            #endregion

            #region 专家页
            // Builds a new expert tab and panel in code. Its title ends with the number of experts
            // listed above.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MatrixCheckCtrl));
            TabItem tab = new TabItem(components);
            TabControlPanel tabPanel = new TabControlPanel();
            tab.AttachedControl = tabPanel;
            // The current tick count is appended to the tab and panel names.
            tab.Name = "tabItem" + DateTime.Now.Ticks.ToString();
            tab.Text = StringDefine.MatrixCheckExpertTab + checkedExperts.Count.ToString();
            tabPanel.DisabledBackColor = Color.Empty;
            // The resource values stored under the key "tabControlPanel" are applied first. The
            // name and style set afterwards override them.
            resources.ApplyResources(tabPanel, "tabControlPanel");
            tabPanel.Name = "tabControlPanel" + DateTime.Now.Ticks.ToString();
            tabPanel.Style.BackColor1.Color = Color.White;
            tabPanel.Style.Border = eBorderType.SingleLine;
            tabPanel.Style.BorderColor.Color = Color.FromArgb(211, 211, 211);
            tabPanel.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabPanel.Style.GradientAngle = 90;
            tabPanel.TabItem = tab;
            _TabControl.Tabs.Add(tab);

            // The expert list shows only when expert buttons exist. Otherwise the first tab's
            // title is replaced with the no-matrix text. In group mode that first tab is the one
            // just added, because the tabs were cleared earlier.
            if (_ExpertPanel.Items.Count != 0)
            {
                _ExpertList.Visible = true;
            }
            else
            {
                _ExpertList.Visible = false;
                _TabControl.Tabs[0].Text = StringDefine.MatrixCheckNoMatrix;
            }
            #endregion
        }
    }
}
