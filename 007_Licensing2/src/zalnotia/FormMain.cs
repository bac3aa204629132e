/*
 * Handles the main evaluation window's events: switching between the home tab and the calculation
 * tab, importing Excel workbooks, and showing scores for the selected testee and examiner. Leaving
 * the home tab runs CalcFCE on evaluationModel and stores the list in evaluationResults. It then
 * fills the result, level and weight views, and returning home clears that list. Import checks the
 * file count against maxImportCount, then hands the paths to a background thread with AddProgress
 * and ImportModels as callbacks. The score and expert-list handlers read ids from the long tags of
 * the selected inputPanel and resultPanel items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using FuzzyComprehensiveEvaluation.Model;

namespace zalnotia
{
    //模糊综合评判主窗体
    public partial class FormMain : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        #region 事件
        //切换主页与计算页的界面
        private void UpdateControlVisibility(object sender, EventArgs e)
        {
            // On the home tab, each caption joins a looked-up prefix, the matching panel's item
            // count and a shared suffix; englishMode picks which prefix set is used.
            if (metroShell.SelectedTab == mainTab)
            {
                resultPanel.Visible = true;
                inputPanel.Visible = true;
                criteriaGrid.Visible = false;
                criteriaLabel.Visible = false;
                statusLabel.Visible = false;
                levelGrid.Visible = false;
                weightGrid.Visible = false;
                membershipGrid.Visible = false;
                startButton.Visible = true;
                runButton.Visible = false;
                if (englishMode)
                {
                    inputBar.Text = LookupText(1108) + inputPanel.Items.Count.ToString() + LookupText(1090);
                    resultBar.Text = LookupText(1154) + resultPanel.Items.Count.ToString() + LookupText(1090);
                    inputDock.Text = LookupText(1108) + inputPanel.Items.Count.ToString() + LookupText(1090);
                    resultDock.Text = LookupText(1128) + resultPanel.Items.Count.ToString() + LookupText(1090);
                }
                else
                {
                    inputBar.Text = LookupText(1076) + inputPanel.Items.Count.ToString() + LookupText(1090);
                    resultBar.Text = LookupText(1096) + resultPanel.Items.Count.ToString() + LookupText(1090);
                    inputDock.Text = LookupText(1076) + inputPanel.Items.Count.ToString() + LookupText(1090);
                    resultDock.Text = LookupText(1096) + resultPanel.Items.Count.ToString() + LookupText(1090);
                }
                inputTabs.SelectedTabIndex = 0;
                // Clearing evaluationResults means a calculation is not kept once the user is back
                // home; the next switch away recomputes it.
                evaluationResults = null;
                return;
            }

            // Without a loaded model there is nothing to calculate, so the selection is forced
            // back to mainTab instead of showing empty grids.
            if (evaluationModel == null)
            {
                metroShell.SelectedTab = mainTab;
                return;
            }

            resultPanel.Visible = false;
            inputPanel.Visible = false;
            criteriaGrid.Visible = true;
            criteriaLabel.Visible = true;
            statusLabel.Visible = true;
            // A non-empty XML string from the model selects the weight grid view, and an empty one
            // selects the membership grid, each with its own status text.
            if (GetStringLength(GetModelXml(evaluationModel)) > 0)
            {
                membershipGrid.Visible = false;
                weightGrid.Visible = true;
                if (englishMode)
                    statusLabel.Text = LookupText(1432);
                else
                    statusLabel.Text = LookupText(1364);
            }
            else
            {
                membershipGrid.Visible = true;
                weightGrid.Visible = false;
                if (englishMode)
                    statusLabel.Text = LookupText(1256);
                else
                    statusLabel.Text = LookupText(1178);
            }
            levelGrid.Visible = true;
            startButton.Visible = false;
            runButton.Visible = true;
            if (englishMode)
            {
                inputBar.Text = LookupText(1548);
                resultBar.Text = LookupText(1576);
                inputDock.Text = LookupText(1548);
                resultDock.Text = LookupText(1576);
            }
            else
            {
                inputBar.Text = LookupText(1520);
                resultBar.Text = LookupText(1536);
                inputDock.Text = LookupText(1520);
                resultDock.Text = LookupText(1536);
            }
            inputTabs.SelectedTabIndex = 1;

            //计算模型
            List<FCEResult> results = evaluationModel.CalcFCE();
            // Results are stored before they are displayed, and the level values and weight
            // vectors are read back from the model and cast to typed arrays for their grids.
            evaluationResults = results;
            ShowResults(results);
            ShowLevelValues((LevelValue[])GetLevelValues(evaluationModel));
            ShowWeightVectors((WeightVector[])GetWeightVectors(evaluationModel));
            // EvaluateSelectedTestee is called only after evaluationResults has been set to the
            // new calculation.
            EvaluateSelectedTestee();
            // The same XML-length test as above decides whether resultTab is shown; when it is
            // shown, its first page is selected.
            if (GetStringLength(GetModelXml(evaluationModel)) > 0)
            {
                resultTab.Visible = true;
                resultTabs.SelectedTabIndex = 0;
            }
            else
            {
                resultTab.Visible = false;
            }
        }

        //选择Excel文档导入
        private void SelectImportFiles(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = LookupText(1600);
            openFileDialog.Filter = LookupText(1610);

            if (englishMode)
                openFileDialog.Title = "Please Select Excel Files";
            else
                openFileDialog.Title = "请选择Excel文档";

            // Several workbooks can be picked at once, and each chosen path becomes one entry of
            // the import list.
            openFileDialog.Multiselect = true;

            if (DialogResult.OK == openFileDialog.ShowDialog(this))
            {
                List<string> fileList = new List<string>();
                foreach (string filePath in openFileDialog.FileNames)
                {
                    fileList.Add(filePath);
                }
                //读取文件
                StartXlsImport(fileList);
            }
        }

        //在后台线程中导入Excel文档
        private void StartXlsImport(List<string> fileList)
        {
            // state stays -1 when no model is loaded, so only the new files are counted; otherwise
            // GetModelState's value is added to them. For example, state 3 with 4 files and
            // maxImportCount 5 gives 7, which is over the limit, so nothing is imported.
            int state = -1;
            if (evaluationModel != null)
                state = GetModelState(evaluationModel);

            if (state == -1)
            {
                if (fileList.Count > maxImportCount)
                {
                    if (!englishMode)
                        MessageBoxEx.Show("模型最大专家数为：" + maxImportCount.ToString() + "\n"
                        + "工作区专家数为:" + fileList.Count.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBoxEx.Show("Max expert number: " + maxImportCount.ToString() + "\n"
                                      + "But current expert number: " + fileList.Count.ToString(), "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // When isDirty is false the form closes after the message; when it is true the
                    // form stays open and only this import is abandoned.
                    if (!isDirty)
                        this.Close();
                    return;
                }
            }
            else
            {
                if ((fileList.Count + state) > maxImportCount)
                {
                    if (!englishMode)
                        MessageBoxEx.Show("模型最大专家数为：" + maxImportCount.ToString() + "\n"
                                      + "工作区专家数为:" + fileList.Count.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBoxEx.Show("Max expert number: " + maxImportCount.ToString() + "\n"
                                      + "But current expert number: " + fileList.Count.ToString(), "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (!isDirty)
                        this.Close();
                    return;
                }
            }
            // The import runs off the UI thread; the parameter object bundles the file list with
            // AddProgress for progress reports and ImportModels for completion. The new thread is
            // given a culture built from the caller's lower-cased UI culture name, so text it
            // produces follows the same language.
            Thread theImportXlsThread = new Thread(new ParameterizedThreadStart(ThreadImportXls));
            ImportFceXlsParas para = new ImportFceXlsParas(fileList, new ImportFceProgressDelegate(AddProgress), new ImportFceEndInvokeDelegate(ImportModels));
            string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            theImportXlsThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
            theImportXlsThread.Start(para);
        }

        //提交被评对象数据
        private void ShowSelectedScores(object sender, EventArgs e)
        {
            long testeeId = -1;
            long examinerId = -1;
            try
            {
                // The inputPanel tag is read as the testee id and the resultPanel tag as the
                // examiner id; any exception from reading them or showing the scores is caught and
                // shown in a message box captioned in the current language.
                testeeId = (long)GetItemTag(GetSelectedPanelItem(inputPanel));
                examinerId = (long)GetItemTag(GetSelectedPanelItem(resultPanel));

                ShowExaminerScores(testeeId, examinerId, (Testee[])GetTestees(evaluationModel));
            }
            catch (Exception ex)
            {
                if (englishMode)
                    MessageBoxEx.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBoxEx.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnIdleHandler(object sender, EventArgs e)
        {
        }

        private void OnClosingHandler(object sender, EventArgs e)
        {
        }

        //加载所选项目的被评对象
        private void LoadExpertList(object sender, EventArgs e)
        {
            // The early return keeps the tag read from running when nothing is selected; otherwise
            // the selected item's tag is the testee id used to fill the expert list from the
            // model's testees.
            if (GetSelectedPanelItem(inputPanel) == null)
                return;

            long testeeId = (long)GetItemTag(GetSelectedPanelItem(inputPanel));

            InitExpertList(testeeId, (Testee[])GetTestees(evaluationModel));
        }
        #endregion
    }
}
