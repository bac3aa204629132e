/*
 * Handles the main form's file and grid events around a loaded evaluationModel. Saving writes the
 * model to currentPath or to a path picked in a dialog, and exporting writes a report file. Edits
 * in the level and weight grids are copied into the matching model objects, matched by the id
 * stored in each row's Tag; the FCE calculation then runs again, the results are shown and
 * ApplyEditingState(true) is called. Closing the form checks isDirty and offers to save first.
 * englishMode picks which message text each dialog shows.
 */
using FuzzyComprehensiveEvaluation.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zalnotia
{
    public partial class FormMain 
    {
        /// <summary>
        /// When currentPath is null, asks the user for a file first and keeps that path for later
        /// saves; otherwise it overwrites currentPath without asking. ApplyEditingState(false) runs
        /// only after a successful write.
        /// </summary>
        private void SaveFile(object sender, EventArgs e)
        {
            SaveFileDialog dlg;
            // With no model loaded there is nothing to write, so the handler shows an error and
            // stops.
            if (evaluationModel == null)
            {
                if (englishMode)
                {
                    MessageBox.Show(LookupText(2024), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("未打开模型", CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (currentPath == null)
            {
                dlg = new SaveFileDialog();
                dlg.DefaultExt = LookupText(2060);
                if (englishMode) dlg.Filter = LookupText(2106);
                else dlg.Filter = LookupText(2070);
                dlg.FileName = string.Concat(GetXlsTitle(evaluationModel), LookupText(2148));
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(this)) return;
                try
                {
                    WriteModelText(evaluationModel, dlg.FileName);
                    // currentPath is set only after WriteModelText returns, so a failed write
                    // leaves it null and the next save opens the dialog again.
                    currentPath = dlg.FileName;
                    ApplyEditingState(false);
                }
                catch (Exception)
                {
                    MessageBox.Show("保存模型文件发生错误：" + dlg.FileName,
                                    CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // In this branch a write error only shows a message; currentPath stays as it was.
            try
            {
                WriteModelText(evaluationModel, currentPath);
                ApplyEditingState(false);
            }
            catch (Exception)
            {
                if (!englishMode)
                    MessageBox.Show("保存模型文件发生错误：" + currentPath,
                                    CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(LookupText(2198) + currentPath,
                                    LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearResults(object sender, EventArgs e)
        {
            // Passes null to ResetModel, which clears the form's current model state.
            ResetModel(null);
        }

        /// <summary>
        /// Exports the evaluation report through ExportEvaluationReport to an .xlsx path that the
        /// user chooses.
        /// </summary>
        private void ImportData(object sender, EventArgs e)
        {
            double total = 0;
            SaveFileDialog dlg;
            for (int i = 0; i < membershipGrid.Rows.Count; i++)
            {
                total += Convert.ToDouble(membershipGrid.Rows[i].Cells[1].Value);
            }
            // Export is refused only when both tests hold: the model XML has no length and the
            // weight sum is off by more than 0.001. For example, weights 0.3, 0.3 and 0.3 sum to
            // 0.9, which is off by 0.1 and so blocks the export when the model XML is empty.
            if (GetStringLength(GetModelXml(evaluationModel)) <= 0 && Math.Abs(total - 1) > 0.001)
            {
                if (englishMode)
                {
                    MessageBox.Show(LookupText(2298), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("权重系数总和不为1，不能保存",
                                CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dlg = new SaveFileDialog();
            dlg.DefaultExt = LookupText(1600);
            dlg.Filter = "excel文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*";
            dlg.FileName = string.Concat(GetXlsTitle(evaluationModel), LookupText(2436));
            // If the dialog is cancelled, the method returns without writing anything.
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(this))
            {
                try
                {
                    ExportEvaluationReport(dlg.FileName);
                }
                catch (Exception)
                {
                    if (!englishMode)
                        MessageBox.Show("保存矩阵结果文件发生错误：",
                                        CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(LookupText(2478),
                                        LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Stores an edited level value in the model and recalculates.
        /// </summary>
        private void HandleLevelCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            int index;
            LevelValue[] levels;
            bool isInt;
            List<FCEResult> results;
            // A negative row index is the column header row, which holds no level.
            if (e.RowIndex < 0) return;
            // The row Tag must hold a boxed int id; any other type makes this cast throw.
            index = (int)levelGrid.Rows[e.RowIndex].Tag;
            isInt = false;
            levels = (LevelValue[])GetLevelValues(evaluationModel);
            for (int i = 0; i < levels.Length; i++)
            {
                LevelValue level = levels[i];
                if (GetLevelValueId(level) == index)
                {
                    SetLevelValue(level, Convert.ToDouble(levelGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                    isInt = true;
                    break;
                }
            }
            // If no level matches the row's id, the model is left unchanged and nothing is
            // recalculated.
            if (!isInt) return;
            // evaluationResults keeps the new list so that other code sees the same results that
            // ShowResults displays.
            results = evaluationModel.CalcFCE();
            evaluationResults = results;
            ShowResults(results);
            ApplyEditingState(true);
            EvaluateSelectedTestee();
        }

        /// <summary>
        /// Copies the edited weight into the grid, checks that the weights sum to 1, then writes
        /// the weight of every row into the model and recalculates.
        /// </summary>
        private void HandleWeightCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            long index;
            WeightVector[] wvc;
            double total;
            bool isInt;
            List<FCEResult> results;
            if (e.RowIndex < 0) return;
            // Copies the membership grid cell at the same row and column into the weight grid.
            weightGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = membershipGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            total = 0;
            for (int i = 0; i < membershipGrid.Rows.Count; i++)
            {
                total += Convert.ToDouble(membershipGrid.Rows[i].Cells[1].Value);
            }
            // The tolerance here, 1e-05, is stricter than the 0.001 used for export. A sum of
            // 0.99999 passes, while 0.9999 only shows the sum in the status bar and returns. While
            // the sum is off, the model keeps the weights from the last valid edit.
            if (Math.Abs(total - 1) > 1e-05)
            {
                if (englishMode)
                    statusLabel.Text = string.Concat(LookupText(2620), total.ToString(LookupText(2594)), LookupText(2602));
                else
                    statusLabel.Text = string.Concat(LookupText(2516), total.ToString(LookupText(2594)), LookupText(2602));
                return;
            }
            if (englishMode) statusLabel.Text = LookupText(2712);
            else statusLabel.Text = LookupText(1178);
            weightGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = membershipGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            isInt = false;
            // Every row is written into the model, not only the edited one. Each row Tag must hold
            // a boxed long id.
            for (int i = 0; i < membershipGrid.Rows.Count; i++)
            {
                index = (long)membershipGrid.Rows[i].Tag;
                wvc = (WeightVector[])GetWeightVectors(evaluationModel);
                for (int j = 0; j < wvc.Length; j++)
                {
                    WeightVector wv = wvc[j];
                    if (GetWeightVectorId(wv) == index)
                    {
                        SetWeightVectorValue(wv, Convert.ToDouble(membershipGrid.Rows[i].Cells[1].Value));
                        isInt = true;
                        break;
                    }
                }
            }
            // If no row id matched any weight vector, the results are not recalculated.
            if (!isInt) return;
            results = evaluationModel.CalcFCE();
            evaluationResults = results;
            ShowResults(results);
            ApplyEditingState(true);
            EvaluateSelectedTestee();
        }

        /// <summary>
        /// Asks whether to save before the form closes, and only when a model is loaded and isDirty
        /// is set.
        /// </summary>
        private void ConfirmClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            DialogResult result;
            SaveFileDialog dlg;
            if (evaluationModel == null) return;
            if (!isDirty) return;
            if (englishMode)
                result = MessageBox.Show(LookupText(2866), LookupText(2934),
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            else
                result = MessageBox.Show("当前已经打开新模型，是否保存修改?", CompanyName,
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel keeps the form open.
            if (System.Windows.Forms.DialogResult.Cancel == result)
            {
                e.Cancel = true;
                return;
            }
            // No closes the form without saving.
            if (System.Windows.Forms.DialogResult.Yes != result) return;
            if (currentPath != null)
            {
                try
                {
                    WriteModelText(evaluationModel, currentPath);
                }
                catch (Exception)
                {
                    if (!englishMode)
                        MessageBox.Show("保存模型文件发生错误：" + currentPath,
                                        CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(LookupText(2198) + currentPath,
                                        LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A failed save cancels the close so that unsaved edits are not lost.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // Unlike SaveFile, this branch does not store the chosen path in currentPath.
                dlg = new SaveFileDialog();
                dlg.DefaultExt = LookupText(2060);
                dlg.Filter = "模型文件 *.ffce|*.ffce|所有文件(*.*)|*.*";
                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(this))
                {
                    // Dismissing the dialog also keeps the form open.
                    e.Cancel = true;
                    return;
                }
                try
                {
                    WriteModelText(evaluationModel, dlg.FileName);
                }
                catch (Exception)
                {
                    if (!englishMode)
                        MessageBox.Show("保存模型文件发生错误：" + dlg.FileName,
                                        CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(LookupText(2198) + dlg.FileName,
                                        LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            // This line is reached only after Yes and a successful write.
            evaluationModel = null;
        }

        private void ResetCalculation(object sender, DataGridViewCellEventArgs e)
        {
            // Reruns the evaluation for the selected testee from the current model state.
            EvaluateSelectedTestee();
        }
    }
}
