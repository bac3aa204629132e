/*
 * Displays the outcome of a fuzzy evaluation for one testee. It finds the testee's stored result
 * and writes a summary sentence to three labels. It then fills one grid with the membership value
 * of each level and marks the level with the highest membership. A second grid is filled with item
 * scores: when the model has no XML text these come straight from the model, and otherwise they
 * are matched to graph shape ids, missing scores are derived in repeated rounds, and the values
 * are written to both the grid and the graph shapes. The method relies on the shared fields
 * evaluationResults, evaluationModel, englishMode and graphControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Primitives;
using DevComponents.DotNetBar.SuperGrid.Style;
using FuzzyComprehensiveEvaluation.Model;
using Netron.GraphLib;

namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        #region Methods
        /// <summary>
        /// Expects evaluationResults to already hold a result for the testee. If none is found, an
        /// error message is shown and neither grid nor any label is changed.
        /// </summary>
        private void RunFuzzyEvaluation(Testee testee)
        {
            string testeeName = (string)GetTesteeName(testee);
            // -1 marks "not found", so a stored score below zero is treated the same way by the
            // check below.
            double testeeScore = -1d;
            double[] membership = null;
            // The first result whose id equals the testee's id is used, and any later match is
            // ignored.
            foreach (FCEResult result in evaluationResults)
            {
                if (GetFceResultId(result) != GetTesteeId(testee))
                    continue;
                testeeScore = GetFceResultValue(result);
                membership = (double[])GetFceResultEvaVector(result);
                break;
            }

            if (testeeScore < 0d)
            {
                if (englishMode)
                    ShowMessage(LookupText(8276), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    ShowMessage(LookupText(8232), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string scoreFormat = LookupText(2594);

            // The grade grid is cleared and grouped by a named column before new rows go in, so
            // rows from a previously shown testee do not remain.
            GridPanel scorePanel = (GridPanel)GetSuperGridPrimaryGrid(gradeGrid);
            SetGridPanelSelectionGranularity(scorePanel, SelectionGranularity.Row);
            SetGridPanelAutoExpandSetGroup(scorePanel, true);
            ClearGridElements(GetGridContainerRows(scorePanel));
            ApplyGridColumnGroup(scorePanel, GetGridColumnByName(GetGridPanelColumns(scorePanel), LookupText(6700)));

            object[] levelValues = (object[])GetLevelValues(evaluationModel);
            // Finds the index of the largest membership value. The comparison is strict, so on a
            // tie the earlier level wins: for [0.2, 0.4, 0.4] maxIndex ends at 1. If the level
            // count and the vector length differ, maxIndex stays 0.
            int maxIndex = 0;
            double maxValue = membership[0];
            if (membership != null && levelValues.Length == membership.Length)
            {
                for (int k = 0; k < membership.Length; k++)
                {
                    if (membership[k] > maxValue)
                    {
                        maxValue = membership[k];
                        maxIndex = k;
                    }
                }
            }

            string maxLevelText = (string)GetLevelValueText(levelValues[maxIndex]);
            object summaryText;
            // The summary joins looked-up text fragments around the testee name, the top level's
            // text and the formatted score. English mode swaps two of the fragments.
            if (englishMode)
            {
                summaryText = JoinStrings(new string[] { LookupText(8474), testeeName, LookupText(8450), maxLevelText, LookupText(8498), testeeScore.ToString(scoreFormat), LookupText(1090) });
            }
            else
            {
                summaryText = JoinStrings(new string[] { LookupText(8430), testeeName, LookupText(8450), maxLevelText, LookupText(8456), testeeScore.ToString(scoreFormat), LookupText(1090) });
            }
            // The same summary text is shown on all three labels.
            SetControlText(scoreLabel, summaryText);
            SetControlText(gradeLabel, summaryText);
            SetControlText(graphLabel, summaryText);

            GridPanel membershipPanel = (GridPanel)GetSuperGridPrimaryGrid(scoreGrid);
            SetGridPanelSelectionGranularity(membershipPanel, SelectionGranularity.Row);
            ClearGridElements(GetGridContainerRows(membershipPanel));
            CustomCollection<GridElement> membershipRows = (CustomCollection<GridElement>)GetGridContainerRows(membershipPanel);
            // Adds one row per level, but only when the vector lines up with the model's levels.
            // The top level's row is drawn bold and blue.
            if (membership != null && levelValues.Length == membership.Length)
            {
                for (int k = 0; k < membership.Length; k++)
                {
                    GridRow levelRow = new GridRow(new object[] { GetLevelValueText(levelValues[k]), membership[k].ToString(scoreFormat) });
                    if (k == maxIndex)
                    {
                        VisualStyles<CellVisualStyle> levelStyles = (VisualStyles<CellVisualStyle>)GetGridContainerCellStyles(levelRow);
                        SetVisualStyleTextColor(levelStyles.Default, GetBlueColor());
                        SetVisualStyleFont(levelStyles.Default, new Font(LookupText(318), 9f, FontStyle.Bold));
                    }
                    membershipRows.Add(levelRow);
                }
            }
            // A blank spacer row separates the level rows from the summary row, and it is added
            // even when no level rows were.
            membershipRows.Add(new GridRow(new object[] { "", "" }));

            // Summary row: the label is right-aligned in the first cell and the top level's name
            // is left-aligned in the second. The whole row is bold blue.
            GridRow maxLevelRow = new GridRow(new object[] { LookupText(8518), GetLevelValueText(levelValues[maxIndex]) });
            CustomCollection<GridCell> maxLevelCells = (CustomCollection<GridCell>)GetGridRowCells(maxLevelRow);
            SetCellVisualStyleAlignment(((VisualStyles<CellVisualStyle>)GetGridCellStyles(maxLevelCells[0])).Default, Alignment.MiddleRight);
            SetCellVisualStyleAlignment(((VisualStyles<CellVisualStyle>)GetGridCellStyles(maxLevelCells[1])).Default, Alignment.MiddleLeft);
            VisualStyles<CellVisualStyle> maxLevelStyles = (VisualStyles<CellVisualStyle>)GetGridContainerCellStyles(maxLevelRow);
            SetVisualStyleTextColor(maxLevelStyles.Default, GetBlueColor());
            SetVisualStyleFont(maxLevelStyles.Default, new Font(LookupText(318), 9f, FontStyle.Bold));
            membershipRows.Add(maxLevelRow);

            // Item scores for this testee computed by the model; both branches below start from
            // this list.
            List<FCEResult> fceResult = evaluationModel.CalcAlternativeScoreForTestee(testee);
            CustomCollection<GridElement> scoreRows = (CustomCollection<GridElement>)GetGridContainerRows(scorePanel);
            int rowIndex = 0;

            // When the model's XML text is empty, each alternative score becomes a row with -1 in
            // the first column, and the method returns without touching the graph.
            if (GetStringLength(GetModelXml(evaluationModel)) <= 0)
            {
                foreach (FCEResult result in fceResult)
                {
                    GridRow resultRow = new GridRow(new object[] { -1, GetFceResultName(result), GetFceResultValue(result).ToString(scoreFormat) });
                    // Rows alternate background: even indexes (0, 2, …) get a fixed custom color
                    // and odd ones white. The same color is set for the selected states, so
                    // selecting a row does not change its look.
                    Color backColor = rowIndex % 2 != 0 ? GetWhiteColor() : MakeColorFromArgb(253, 249, 223);
                    VisualStyles<CellVisualStyle> resultStyles = (VisualStyles<CellVisualStyle>)GetGridContainerCellStyles(resultRow);
                    SetVisualStyleBackground(resultStyles.Default, new Background(backColor));
                    SetVisualStyleBackground(resultStyles.Selected, new Background(backColor));
                    SetVisualStyleBackground(resultStyles.SelectedMouseOver, new Background(backColor));
                    scoreRows.Add(resultRow);
                    rowIndex++;
                }
                return;
            }

            List<EvaScore> list = new List<EvaScore>();
            // Gathers the ids of all graph shapes except those whose trimmed tag equals a
            // looked-up text; these are the ids that need a score.
            List<long> ids = new List<long>(GetCollectionCount(GetGraphShapes(graphControl)));
            foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
            {
                if (StringsEqual(TrimString(GetEntityTag(shape).ToString()), LookupText(8552)))
                    continue;
                ids.Add(GetShapeId(shape));
            }

            // Ids that the model already scored move from ids into list. The break right after
            // RemoveAt keeps the loop from skipping the element that shifts into position j.
            foreach (FCEResult result in fceResult)
            {
                for (int j = 0; j < ids.Count; j++)
                {
                    if (GetFceResultId(result) == ids[j])
                    {
                        EvaScore es = new EvaScore(GetFceResultId(result), GetFceResultValue(result));
                        list.Add(es);
                        ids.RemoveAt(j);
                        break;
                    }
                }
            }

            try
            {
                // Fills the remaining ids in rounds. An id that ComputeMatrixScore scores
                // non-negatively is added to list and removed from ids, and setting ini to -1
                // restarts the scan at 0 after the increment, because list has grown and an
                // earlier failure may now succeed. Example: with ids [A, B], A fails and B
                // succeeds, so the scan restarts and A is tried again with B's score in list. The
                // loop ends when a full pass scores nothing.
                for (int ini = 0; ini < ids.Count; ini++)
                {
                    long id = ids[ini];
                    double score = ComputeMatrixScore(id, list);

                    if (score >= 0)
                    {
                        EvaScore es = new EvaScore(id, score);
                        list.Add(es);
                        for (int j = 0; j < ids.Count; j++)
                        {
                            if (ids[j] == id)
                            {
                                ids.RemoveAt(j);
                                break;
                            }
                        }
                        ini = -1;
                    }
                }
                // Ids still left could not be scored. Their item names, each with a looked-up
                // prefix, are reported in a message built around the testee name, and nothing is
                // written to the score grid or the graph.
                if (ids.Count != 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (long itemid in ids)
                    {
                        string itemName = (string)LookupItemText(evaluationModel, itemid);
                        // Ids with no item text are left out of the message.
                        if (itemName == null) continue;
                        sb.Append(LookupText(8566) + itemName);
                    }
                    if (!englishMode)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.Append(LookupText(8572));
                        stringBuilder.Append(TrimString(GetTesteeName(testee)));
                        stringBuilder.Append(LookupText(8620));
                        stringBuilder.Append(sb);
                        string str = stringBuilder.ToString();
                        ShowMessage(str, LookupText(606), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.Append(LookupText(8710));
                        stringBuilder.Append(TrimString(GetTesteeName(testee)));
                        stringBuilder.Append(LookupText(8796));
                        stringBuilder.Append(sb);
                        string str = stringBuilder.ToString();
                        ShowMessage(str, LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception from the scoring rounds is shown as a message and ends the method
                // before any grid or graph update.
                ShowMessage(ex.Message, LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For each middle layer, every weight vector gets a row whose first column is the
            // layer number plus one. Any shape with the same id shows the score as its weight
            // text. The row color alternation restarts at each layer.
            MiddleWeight[] middleWeights = (MiddleWeight[])GetMiddleWeights(evaluationModel);
            foreach (MiddleWeight middleWeight in middleWeights)
            {
                int vectorRowIndex = 0;
                int layerNo = GetMiddleWeightLayNo(middleWeight) + 1;
                WeightVector[] vectors = (WeightVector[])GetMiddleWeightVectors(middleWeight);
                foreach (WeightVector vector in vectors)
                {
                    // The vector's score is taken from list by its id, so it depends on the rounds
                    // above having filled list.
                    double vectorScore = FindShapeScore(GetWeightVectorId(vector), list);
                    LookupItemWeight(evaluationModel, GetWeightVectorId(vector));
                    GridRow vectorRow = new GridRow(new object[] { layerNo, GetWeightVectorText(vector), vectorScore.ToString(scoreFormat) });
                    foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
                    {
                        if (GetShapeId(shape) != GetWeightVectorId(vector))
                            continue;
                        SetShapeShowWeight(shape, true);
                        SetShapeWeightText(shape, vectorScore.ToString(scoreFormat));
                    }
                    Color backColor = vectorRowIndex % 2 != 0 ? GetWhiteColor() : MakeColorFromArgb(253, 249, 223);
                    VisualStyles<CellVisualStyle> vectorStyles = (VisualStyles<CellVisualStyle>)GetGridContainerCellStyles(vectorRow);
                    SetVisualStyleBackground(vectorStyles.Default, new Background(backColor));
                    SetVisualStyleBackground(vectorStyles.Selected, new Background(backColor));
                    SetVisualStyleBackground(vectorStyles.SelectedMouseOver, new Background(backColor));
                    scoreRows.Add(vectorRow);
                    vectorRowIndex++;
                }
            }

            // The top-level weight vectors follow with -1 in the first column, like the rows of
            // the simple path. Their color alternation starts again at 0.
            rowIndex = 0;
            WeightVector[] weightVectors = (WeightVector[])GetWeightVectors(evaluationModel);
            foreach (WeightVector vector in weightVectors)
            {
                double vectorScore = FindShapeScore(GetWeightVectorId(vector), list);
                LookupItemWeight(evaluationModel, GetWeightVectorId(vector));
                GridRow vectorRow = new GridRow(new object[] { -1, GetWeightVectorText(vector), vectorScore.ToString(scoreFormat) });
                foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
                {
                    if (GetShapeId(shape) != GetWeightVectorId(vector))
                        continue;
                    SetShapeShowWeight(shape, true);
                    SetShapeWeightText(shape, vectorScore.ToString(scoreFormat));
                }
                Color backColor = rowIndex % 2 != 0 ? GetWhiteColor() : MakeColorFromArgb(253, 249, 223);
                VisualStyles<CellVisualStyle> vectorStyles = (VisualStyles<CellVisualStyle>)GetGridContainerCellStyles(vectorRow);
                SetVisualStyleBackground(vectorStyles.Default, new Background(backColor));
                SetVisualStyleBackground(vectorStyles.Selected, new Background(backColor));
                SetVisualStyleBackground(vectorStyles.SelectedMouseOver, new Background(backColor));
                scoreRows.Add(vectorRow);
                rowIndex++;
            }

            // The goal shape shows the goal's score. The graph is then refreshed so that all of
            // the new weight texts are drawn.
            double goalScore = FindShapeScore(GetFceModelGoalId(evaluationModel), list);
            foreach (Shape shape in (IEnumerable)GetGraphShapes(graphControl))
            {
                if (GetShapeId(shape) != GetFceModelGoalId(evaluationModel))
                    continue;
                SetShapeShowWeight(shape, true);
                SetShapeWeightText(shape, goalScore.ToString(scoreFormat));
            }
            RefreshControl(graphControl);
        }

        #endregion
    }
}
