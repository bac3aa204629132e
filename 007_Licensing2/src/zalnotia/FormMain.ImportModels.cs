/*
 * Merges one or more evaluation models, read from spreadsheet sheets, into the form's current
 * evaluation model and then refreshes the testee list, the graph and the panel captions.
 * ImportModels first reports any sources that failed to load and lets the user go on or stop. It
 * then either keeps the existing model or, after an optional save, replaces it with the first
 * imported one. Every import must match that base model's UUID, XlsTitle and level IDs before any
 * testee or examiner score is added. The method returns early on every refusal or validation
 * error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Netron.GraphLib;
using Netron.GraphLib.Attributes;
using Netron.GraphLib.Events;
using Netron.GraphLib.Interfaces;
using Netron.GraphLib.UI;
using FuzzyComprehensiveEvaluation.Model;

namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        /// <summary>
        /// fileNames and indexs are parallel lists describing sources that failed to load, while
        /// models and sheetNames are parallel lists of loaded models and their sheet names. The
        /// code reads sheetNames[i] for models[i], so the two must line up one to one. newDocument
        /// only decides whether the graph is rebuilt from the model XML at the end.
        /// </summary>
        private void ImportModels(List<string> fileNames, List<string> indexs, List<string> sheetNames, List<FCEModel> models, bool newDocument)
        {
            // The progress form is closed before any message box appears, so every prompt below is
            // shown without it. CanClose is set first, before Close is called.
            processForm.CanClose = true;
            processForm.Close();
            FCEModel fceModel;
            // The parameter's value is saved here and read only at the very end, after all merging
            // is done.
            bool flag = newDocument;
            // A non-empty fileNames means some sources were not loaded. Each failure's position,
            // index and file name is listed so the user can judge whether to go on with the rest.
            if (fileNames.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();
                if (!englishMode)
                {
                    strBuilder.Append("这些项目不能被装载:\r\n");
                    strBuilder.Append("索引    文件名    专家名\r\n");
                    for (int i = 0; i < fileNames.Count; i++)
                    {
                        strBuilder.Append("第" + (i + 1) + "个 " + indexs[i] + ":  " + fileNames[i] + "\r\n");
                    }
                    strBuilder.Append("\r\n\r\n并且不被装载。是否继续?");
                }
                else
                {
                    strBuilder.Append("These projects can be not loaded:\r\n");
                    strBuilder.Append("index    filename        expert\r\n");
                    for (int i = 0; i < fileNames.Count; i++)
                    {
                        strBuilder.Append("第" + (i + 1) + " " + indexs[i] + ":  " + fileNames[i]);
                    }
                    strBuilder.Append("\r\nand will not be loaded. Do you want continue?");
                }
                // The user is asked to continue only when at least one model did load. Otherwise
                // there is nothing to import, so the method shows an error and stops.
                if (models.Count > 0)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBoxEx.Show(strBuilder.ToString(), "Continue?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        return;
                    }
                }
                else
                {
                    string msg;
                    if (!englishMode)
                    {
                        msg = "所有项目都不能被装载。";
                    }
                    else
                    {
                        msg = "No project can be loaded.";
                    }
                    MessageBoxEx.Show(msg, "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            // This catches the case where nothing failed but nothing loaded either, for example
            // when both lists are empty.
            if (models.Count <= 0)
            {
                MessageBoxEx.Show("No project can be loaded.", "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // With a model already open, the user chooses to replace it or merge into it.
            // Answering No leaves evaluationModel set, so control falls through to the merge
            // branch below.
            if (this.evaluationModel != null)
            {
                System.Windows.Forms.DialogResult drg;
                if (!englishMode)
                {
                    drg = MessageBoxEx.Show("当前模型已经被修改过。要以新模型替换它吗?", "替换?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                }
                else
                {
                    drg = MessageBoxEx.Show("Current module was modified. Do you want to replace it with new module?", "Continue?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                }
                if (DialogResult.Yes == drg)
                {
                    // The save prompt appears only for unsaved edits. Declining the save still
                    // discards the current model at the null assignment below. Cancelling the file
                    // dialog, or a failed write, aborts the whole import and leaves the current
                    // model in place.
                    if (this.isDirty)
                    {
                        if (!englishMode)
                        {
                            drg = MessageBoxEx.Show("当前模型已经被修改但没有保存到文件。保存它吗?", "替换?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        }
                        else
                        {
                            drg = MessageBoxEx.Show("The current module is modified, but isn't saved to file. Save it?", "Continue?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        }
                        if (DialogResult.Yes == drg)
                        {
                            // When the model has no file path yet, the user must pick one with a
                            // save dialog. Otherwise the model is written back to currentPath.
                            if (this.currentPath == null)
                            {
                                SaveFileDialog dlg = new SaveFileDialog();
                                dlg.DefaultExt = ".fce";
                                dlg.Filter = "综合评判模型 (fce)|*.fce|全部文件 (*.*)|*.*";
                                if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(this))
                                {
                                    return;
                                }
                                try
                                {
                                    this.evaluationModel.Write(dlg.FileName);
                                }
                                catch(System.Exception)
                                {
                                    if(!englishMode)
                                    {
                                        MessageBoxEx.Show("保存文件失败：" + dlg.FileName, "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBoxEx.Show("Save to file failed: " + dlg.FileName, "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    return;
                                }
                            }
                            else
                            {
                                try
                                {
                                    this.evaluationModel.Write(this.currentPath);
                                }
                                catch(System.Exception)
                                {
                                    if(!englishMode)
                                    {
                                        MessageBoxEx.Show("保存文件失败：" + this.currentPath, "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        MessageBoxEx.Show("Save to file failed: " + this.currentPath, "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    // From here on the old model is gone. If a later check rejects the imports,
                    // evaluationModel stays null.
                    this.evaluationModel = null;
                }
            }
            // In this branch models[0] becomes the base model, so the checks and the merge start
            // at index 1. The base model object itself is changed by AddTestee and
            // AddExaminerScore.
            if (this.evaluationModel == null)
            {
                // UUID is compared with the string == operator, so the comparison is ordinal and
                // case-sensitive. The first mismatch names its sheet and stops the import before
                // anything is merged.
                string modelUuid = models[0].UUID;
                for (int i = 1; i < models.Count; i++)
                {
                    if (modelUuid != models[i].UUID)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的ID与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的ID与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                // Despite the local variable's name, this holds the base model's XlsTitle, and
                // each import must match it exactly.
                string decimalFormat = models[0].XlsTitle;
                for (int i = 1; i < models.Count; i++)
                {
                    if (decimalFormat != models[i].XlsTitle)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                // Level values must match in count and, position by position, in ID. For example,
                // base IDs [1,2,3] against an import's [1,3,2] fail at j = 1. All validation
                // finishes before any merge, so a rejected batch leaves the base model untouched.
                LevelValue[] levelValues = models[0].LevelValues;
                for (int i = 1; i < models.Count; i++)
                {
                    if (levelValues.Length != models[i].LevelValues.Length)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的等级数与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                    for (int j = 0; j < levelValues.Length; j++)
                    {
                        if (levelValues[j].ID != models[i].LevelValues[j].ID)
                        {
                            if(!englishMode)
                            {
                                MessageBoxEx.Show("模型的等级数与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            return;
                        }
                    }
                }
                // hs1Pr collects the sheet names whose examiner was already present for that
                // testee, so they can be reported together after the merge.
                List<string> hs1Pr = new List<string>();
                fceModel = models[0];
                for (int i = 1; i < models.Count; i++)
                {
                    // Only imports holding exactly one testee with exactly one examiner score are
                    // merged. Any other import passes validation but adds nothing.
                    if (models[i].Testees.Length == 1 && models[i].Testees[0].ExaminerScores.Length == 1)
                    {
                        bool found = false;
                        // Testees are matched by name. Take an existing testee T1 scored by E1: an
                        // import (T1, E2) adds E2's score to T1; an import (T1, E1) is listed in
                        // hs1Pr and skipped; an import (T2, E1) adds T2 as a new testee.
                        foreach (Testee tester in fceModel.Testees)
                        {
                            if (tester.Name == models[i].Testees[0].Name)
                            {
                                bool expertFound = false;
                                // The scan does not stop at the first match. If the testee already
                                // has several scores under the same examiner name, the sheet name
                                // is added to hs1Pr once for each of them.
                                foreach (ExaminerScore examinerScore in tester.ExaminerScores)
                                {
                                    if (examinerScore.Name == models[i].Testees[0].ExaminerScores[0].Name)
                                    {
                                        hs1Pr.Add(sheetNames[i]);
                                        expertFound = true;
                                    }
                                }
                                if (!expertFound)
                                {
                                    tester.AddExaminerScore(models[i].Testees[0].ExaminerScores[0]);
                                }
                                // Only the first testee with a matching name is used. The break
                                // stops the search there, so a later testee with the same name is
                                // never reached.
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            fceModel.AddTestee(models[i].Testees[0]);
                        }
                    }
                }
                // The skipped sheets are listed together in one informational box, after the
                // merge, and the import goes on.
                if (hs1Pr.Count > 0)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    if(!englishMode)
                    {
                        strBuilder.Append("下面这些模型提供同名的专家和被评者，与模型的其它专家重名，它们被忽略：\r\n");
                    }
                    else
                    {
                        strBuilder.Append("下面这些模型提供同名的专家和被评者，与模型的其它专家重名，它们被忽略：\r\n");
                    }
                    for (int i = 0; i < hs1Pr.Count; i++)
                    {
                        strBuilder.Append("第" + (i + 1) + "个:  " + hs1Pr[i]);
                    }
                    MessageBoxEx.Show(strBuilder.ToString(), "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // The merged model becomes current. ApplyEditingState(true) is called after the
                // model is set, before the testee list and graph are rebuilt from it.
                this.evaluationModel = fceModel;
                this.ApplyEditingState(true);
            }
            else
            {
                // Merge branch: the kept model is the base, so every import is checked, starting
                // at index 0. The checks cover the same UUID, XlsTitle and level-ID rules as the
                // branch above.
                string modelUuid = this.evaluationModel.UUID;
                for (int i = 0; i < models.Count; i++)
                {
                    if (modelUuid != models[i].UUID)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的ID与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                string decimalFormat = this.evaluationModel.XlsTitle;
                for (int i = 0; i < models.Count; i++)
                {
                    if (decimalFormat != models[i].XlsTitle)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                }
                // As above, level counts and IDs must line up position by position with the
                // current model's. Any mismatch returns before anything is merged.
                LevelValue[] levelValues = this.evaluationModel.LevelValues;
                for (int i = 0; i < models.Count; i++)
                {
                    if (levelValues.Length != models[i].LevelValues.Length)
                    {
                        if(!englishMode)
                        {
                            MessageBoxEx.Show("模型的等级数与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        return;
                    }
                    for (int j = 0; j < levelValues.Length; j++)
                    {
                        if (levelValues[j].ID != models[i].LevelValues[j].ID)
                        {
                            if(!englishMode)
                            {
                                MessageBoxEx.Show("模型的等级数与第一个模型不匹配：" + sheetNames[i], "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBoxEx.Show("模型的XlsTitle与第一个模型不匹配：" + sheetNames[i], "Complete", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            return;
                        }
                    }
                }
                // This works on the same model object that stays in evaluationModel, so merged
                // testees and scores change the open model in place.
                List<string> hs1Pr = new List<string>();
                fceModel = this.evaluationModel;
                for (int i = 0; i < models.Count; i++)
                {
                    // Only imports with exactly one testee holding exactly one score are merged.
                    // Duplicates by testee name and examiner name go into hs1Pr, following the
                    // same rules as the first branch.
                    if (models[i].Testees.Length == 1 && models[i].Testees[0].ExaminerScores.Length == 1)
                    {
                        bool found = false;
                        foreach (Testee tester in fceModel.Testees)
                        {
                            if (tester.Name == models[i].Testees[0].Name)
                            {
                                bool expertFound = false;
                                foreach (ExaminerScore examinerScore in tester.ExaminerScores)
                                {
                                    if (examinerScore.Name == models[i].Testees[0].ExaminerScores[0].Name)
                                    {
                                        hs1Pr.Add(sheetNames[i]);
                                        expertFound = true;
                                    }
                                }
                                if (!expertFound)
                                {
                                    tester.AddExaminerScore(models[i].Testees[0].ExaminerScores[0]);
                                }
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            fceModel.AddTestee(models[i].Testees[0]);
                        }
                    }
                }
                if (hs1Pr.Count > 0)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    if(!englishMode)
                    {
                        strBuilder.Append("下面这些模型提供同名的专家和被评者，与模型的其它专家重名，它们被忽略：\r\n");
                    }
                    else
                    {
                        strBuilder.Append("下面这些模型提供同名的专家和被评者，与模型的其它专家重名，它们被忽略：\r\n");
                    }
                    for (int i = 0; i < hs1Pr.Count; i++)
                    {
                        strBuilder.Append("第" + (i + 1) + "个:  " + hs1Pr[i]);
                    }
                    MessageBoxEx.Show(strBuilder.ToString(), "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                // Assigning evaluationModel here puts back the same object, which is then marked
                // as edited, as in the other branch.
                this.evaluationModel = fceModel;
                this.ApplyEditingState(true);
            }
            // The testee list is rebuilt from the merged model, so it shows both the new testees
            // and the existing testees that gained scores.
            this.InitTesteeList(this.evaluationModel.Testees);
            // The graph is loaded from the model's XML only when newDocument was false. When it
            // was true, graphControl is not reloaded here.
            if (!flag)
            {
                this.LoadGraphFromXml(this.evaluationModel.ModelXml, this.graphControl);
            }
            // The bar and dock captions show the current item counts of inputPanel and
            // resultPanel. They are read after InitTesteeList, so the counts reflect the merge.
            if (!englishMode)
            {
                inputBar.Text = "模型" + inputPanel.Items.Count + "个指标";
                resultBar.Text = "评价人员" + resultPanel.Items.Count + "个指标";
                inputDock.Text = "模型" + inputPanel.Items.Count + "个指标";
                resultDock.Text = "评价人员" + resultPanel.Items.Count + "个指标";
            }
            else
            {
                inputBar.Text = "master Model " + inputPanel.Items.Count + "个指标";
                resultBar.Text = "scorers " + resultPanel.Items.Count + "个指标";
                inputDock.Text = "master Model " + inputPanel.Items.Count + "个指标";
                resultDock.Text = "scorers " + resultPanel.Items.Count + "个指标";
            }
        }
    }
}
