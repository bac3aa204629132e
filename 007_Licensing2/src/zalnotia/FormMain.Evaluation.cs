/*
 * Shows evaluation data in this form's grids and keeps the window caption in step with the edit
 * state. ShowResults, ShowWeightVectors and ShowLevelValues each rebuild grids from model arrays
 * and tag every row with its item or ID. EvaluateSelectedTestee reads the FCEResult that
 * ShowResults stored in the selected row's Tag and passes the matching testee to
 * RunFuzzyEvaluation. ShowExaminerScores looks up one examiner's scores for one testee, resolves
 * each score's level name and chosen grade against evaluationModel, and adds the rows through
 * AddScoreRow.
 */
using DevComponents.DotNetBar.Metro;
using FuzzyComprehensiveEvaluation.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zalnotia
{
    /// <summary>
    /// 系统主窗体
    /// </summary>
    public partial class FormMain : MetroAppForm
    {
        /// <summary>
        /// 显示指定被测人员在指定评价人下的评分
        /// </summary>
        /// <param name="testeeId">被测人员ID</param>
        /// <param name="examinerId">评价人ID</param>
        /// <param name="testees">被测人员结果集</param>
        private void ShowExaminerScores(long testeeId, long examinerId, Testee[] testees)
        {
            // The grid is cleared before any lookup, so a failed lookup leaves it empty. A failure
            // partway through the scores keeps the rows already added.
            examinerGrid.Rows.Clear();

            // Linear search. The first testee whose ID matches wins, and later duplicates are
            // ignored.
            Testee testee = null;
            foreach (Testee item in testees)
            {
                if (item.ID != testeeId)
                    continue;

                testee = item;
                break;
            }

            if (testee == null)
            {
                // Each error message comes from LookupText, with a different pair of text ids
                // depending on englishMode.
                if (englishMode)
                    ShowMessage(LookupText(7486), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    ShowMessage(LookupText(7442), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ExaminerScore eScore = null;
            // The examiner is matched by ID only within this testee's ExaminerScores, again taking
            // the first match.
            foreach (ExaminerScore item in testee.ExaminerScores)
            {
                if (item.ID != examinerId)
                    continue;

                eScore = item;
                break;
            }

            if (eScore == null)
            {
                if (englishMode)
                    ShowMessage(LookupText(7602), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    ShowMessage(LookupText(7560), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Row numbers shown in the grid start at 1 and follow the order of eScore.Scores.
            int i = 1;
            foreach (Score score in eScore.Scores)
            {
                string levelName = null;
                string result = null;
                // The score's ID is matched against evaluationModel's weight vectors to find the
                // display name of the criterion it belongs to.
                foreach (WeightVector weightVector in evaluationModel.WeightVectors)
                {
                    if (weightVector.ID != score.ID)
                        continue;

                    levelName = weightVector.Text;
                    break;
                }

                if (levelName == null)
                {
                    if (englishMode)
                        ShowMessage(LookupText(7702), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        ShowMessage(LookupText(7660), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Term is read as one flag per level value, so the two arrays must have the same
                // length before they are indexed in step.
                if (evaluationModel.LevelValues.Length != score.Term.Length)
                {
                    if (englishMode)
                        ShowMessage(LookupText(7808), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        ShowMessage(LookupText(7768), LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The first true flag selects the grade. For example, Term = [false, true, false]
                // gives LevelValues[1].Text, and any later true flags are ignored.
                for (int j = 0; j < score.Term.Length; j++)
                {
                    if (!score.Term[j])
                        continue;

                    result = evaluationModel.LevelValues[j].Text;
                    break;
                }

                // When no flag is set, a fixed fallback text is shown in place of a grade.
                if (result == null)
                {
                    if (englishMode)
                        result = LookupText(7890);
                    else
                        result = LookupText(7880);
                }

                // This runs once per score with the same text, so the status label only changes
                // when there is at least one score.
                if (englishMode)
                    statusLabel2.Text = string.Concat(LookupText(8058), eScore.Name, LookupText(8134), testee.Name, LookupText(2602));
                else
                    statusLabel2.Text = string.Concat(LookupText(7908), eScore.Name, LookupText(7972), testee.Name, LookupText(2602));

                AddScoreRow(i, score.ID, levelName, result);
                i++;
            }
        }

        /// <summary>
        /// 设置修改状态并更新窗体标题
        /// </summary>
        /// <param name="modified">是否已修改</param>
        void ApplyEditingState(bool modified)
        {
            // When the flag is false, the caption is the prefix plus the file path, or the
            // new-file caption when there is no path yet.
            isDirty = modified;
            if (!modified)
            {
                if (currentPath != null)
                {
                    Text = string.Concat(GetFormCaptionPrefix(), currentPath);
                }
                else
                {
                    Text = string.Concat(GetFormCaptionPrefix(), GetNewFileCaption());
                }
            }
            else
            {
                // When the flag is true, the same caption gets the extra LookupText(8224) suffix
                // appended, which marks unsaved changes.
                if (currentPath != null)
                    Text = string.Concat(GetFormCaptionPrefix(), currentPath, LookupText(8224));
                else
                    Text = string.Concat(GetFormCaptionPrefix(), GetNewFileCaption(), LookupText(8224));
            }

            // Repaints the shell so the changed caption shows at once.
            metroShell.Refresh();
        }

        /// <summary>
        /// 初始化评价结果列表
        /// </summary>
        /// <param name="lvList">评价结果列表</param>
        void ShowResults(List<FCEResult> lvList)
        {
            // A null list returns before clearing, so the previous rows stay visible.
            if (lvList == null)
            {
                return;
            }

            criteriaGrid.Rows.Clear();
            foreach (FCEResult grade in lvList)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.CreateCells(criteriaGrid);
                newRow.Cells[0].Value = grade.Name;
                // "0.####" shows up to four decimals and drops trailing zeros: 0.75 shows as
                // "0.75" and 0.123456 as "0.1235".
                newRow.Cells[1].Value = grade.Result.ToString("0.####");
                // The whole FCEResult is kept in the row's Tag, and EvaluateSelectedTestee casts
                // it back.
                newRow.Tag = grade;
                criteriaGrid.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 初始化权重列表
        /// </summary>
        /// <param name="weightVectors">权重列表</param>
        void ShowWeightVectors(WeightVector[] weightVectors)
        {
            if (weightVectors == null)
            {
                return;
            }

            // Both grids are cleared and refilled together, so the weight grid and the membership
            // grid hold the same rows in the same order.
            weightGrid.Rows.Clear();
            membershipGrid.Rows.Clear();
            foreach (WeightVector weightVector in weightVectors)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.CreateCells(weightGrid);
                newRow.Cells[0].Value = weightVector.Text;
                newRow.Cells[1].Value = weightVector.Value.ToString("0.####");
                // The Tag holds the vector's ID rather than the object, so other code can identify
                // the row.
                newRow.Tag = weightVector.ID;
                weightGrid.Rows.Add(newRow);

                DataGridViewRow membershipRow = new DataGridViewRow();
                membershipRow.CreateCells(membershipGrid);
                membershipRow.Cells[0].Value = weightVector.Text;
                membershipRow.Cells[1].Value = weightVector.Value.ToString("0.####");
                membershipRow.Tag = weightVector.ID;
                membershipGrid.Rows.Add(membershipRow);
            }
        }

        /// <summary>
        /// 初始化评价等级列表
        /// </summary>
        /// <param name="levelValues">LevelValue集合</param>
        void ShowLevelValues(LevelValue[] levelValues)
        {
            // A null array returns early and keeps the old rows.
            if (levelValues == null)
            {
                return;
            }

            levelGrid.Rows.Clear();
            foreach (LevelValue levelValue in levelValues)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.CreateCells(levelGrid);
                newRow.Cells[0].Value = levelValue.Text;
                newRow.Cells[1].Value = levelValue.Value.ToString("0.####");
                // The Tag holds the level's ID, while the cells hold the level's text and its
                // formatted value.
                newRow.Tag = levelValue.ID;
                levelGrid.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 对选中结果对应的被测人员进行评价
        /// </summary>
        void EvaluateSelectedTestee()
        {
            // With nothing selected, the method does nothing.
            if (criteriaGrid.SelectedRows == null || criteriaGrid.SelectedRows.Count <= 0)
            {
                return;
            }

            // Only the first selected row is used. Its FCEResult ID is compared with testee IDs,
            // so results and testees must share IDs for a match.
            long resultId = ((FCEResult)criteriaGrid.SelectedRows[0].Tag).ID;
            Testee found = null;
            foreach (Testee testee in evaluationModel.Testees)
            {
                if (testee.ID != resultId)
                    continue;

                found = testee;
                break;
            }

            // When no testee matches, the method does nothing and shows no message.
            if (found != null)
            {
                RunFuzzyEvaluation(found);
            }
        }

        /// <summary>
        /// 添加评分行
        /// </summary>
        /// <param name="index">序号</param>
        /// <param name="scoreId">评分ID</param>
        /// <param name="layerName">层名字符串</param>
        /// <param name="value">评价等级</param>
        void AddScoreRow(int index, long scoreId, string layerName, string value)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(examinerGrid);
            // Columns are, in order: row number, level name and grade text. The score ID goes into
            // the Tag.
            row.Cells[0].Value = index.ToString();
            row.Cells[1].Value = layerName;
            row.Cells[2].Value = value;
            row.Tag = scoreId;
            examinerGrid.Rows.Add(row);
        }
    }
}
