using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using FuzzyComprehensiveEvaluation.Model;
using NPOI.SS.UserModel;
using AhpCtrl;

namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        //导入线程：每个工作表是一位专家对一个被评对象的评分，读成一个模型
        private void ThreadImportXls(object para)
        {
            List<string> fileList = ((ImportFceXlsParas)para).Filenames;
            ImportFceProgressDelegate progress = (ImportFceProgressDelegate)GetProgressDelegate(para);
            ImportFceEndInvokeDelegate endInvoke = (ImportFceEndInvokeDelegate)GetEndInvokeDelegate(para);
            List<string> errMsgs = new List<string>();
            List<string> errFiles = new List<string>();
            List<string> sheetNames = new List<string>();
            List<FCEModel> models = new List<FCEModel>();
            bool isFceWithoutAhp = true;

            for (int i = 0; i < fileList.Count; i++)
            {
                string fileName = fileList[i];
                BeginInvokeControl(this, progress, new object[] { Path.GetFileName(fileName), i * 100 / fileList.Count });
                try
                {
                    IWorkbook book;
                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        book = WorkbookFactory.Create(fs);
                    }
                    //同一文件中的专家使用同一ID
                    long examinerId = BitConverter.ToInt64(CreateNewGuid().ToByteArray(), 0) & long.MaxValue;
                    for (int s = 0; s < book.NumberOfSheets; s++)
                    {
                        ISheet sheet = book.GetSheetAt(s);
                        FCEModel model = ReadFceSheet(sheet, examinerId);
                        if (model == null)
                        {
                            errMsgs.Add(sheet.SheetName);
                            errFiles.Add(fileName);
                            continue;
                        }
                        if (GetStringLength(GetModelXml(model)) > 0)
                            isFceWithoutAhp = false;
                        models.Add(model);
                        sheetNames.Add(Path.GetFileName(fileName) + ":" + sheet.SheetName);
                    }
                }
                catch (Exception ex)
                {
                    errMsgs.Add(ex.Message);
                    errFiles.Add(fileName);
                }
            }
            BeginInvokeControl(this, progress, new object[] { "", 100 });
            BeginInvokeControl(this, endInvoke, new object[] { errMsgs, errFiles, sheetNames, models, isFceWithoutAhp });
        }

        //读一个工作表：隐藏行（A列为标记）给出模型信息，其后是表头、等级值行与指标评分行
        private FCEModel ReadFceSheet(ISheet sheet, long examinerId)
        {
            FCEModel model = new FCEModel();
            model.ModelXml = "";
            string expertName = null;
            string testeeName = null;
            long testeeId = -1;
            int headerIndex = -1;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                string mark = CellText(row, 0);
                if (mark == FceExcelHiddenRowIdentityString.Title)
                {
                    model.UUID = CellText(row, 1);
                    model.XlsTitle = CellText(row, 2);
                }
                else if (mark == FceExcelHiddenRowIdentityString.ExpertInfo)
                    expertName = CellText(row, 1);
                else if (mark == FceExcelHiddenRowIdentityString.TesteeInfo)
                {
                    testeeId = Convert.ToInt64(CellText(row, 1), CultureInfo.InvariantCulture);
                    testeeName = CellText(row, 2);
                }
                else if (mark == FceExcelHiddenRowIdentityString.ExtraInfo)
                {
                    model.GoalId = Convert.ToInt64(CellText(row, 1), CultureInfo.InvariantCulture);
                    model.ModelXml = CellText(row, 2);
                }
                else if (mark == FceExcelHiddenRowIdentityString.End)
                {
                    headerIndex = r + 1;
                    break;
                }
            }
            if (headerIndex < 0 || model.UUID == null || expertName == null || testeeName == null)
                return null;

            //表头：ID | 指标 | 权重 | 各评价等级；下一行：各等级的值
            IRow header = sheet.GetRow(headerIndex);
            IRow levelRow = sheet.GetRow(headerIndex + 1);
            if (header == null || levelRow == null)
                return null;
            int levelCount = header.LastCellNum - 3;
            if (levelCount <= 0)
                return null;
            for (int j = 0; j < levelCount; j++)
                model.AddLevelValue(j + 1, CellText(header, 3 + j), Convert.ToDouble(CellText(levelRow, 3 + j), CultureInfo.InvariantCulture));

            Testee testee = new Testee(testeeId, testeeName);
            ExaminerScore examinerScore = new ExaminerScore(examinerId, expertName, levelCount);
            for (int r = headerIndex + 2; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || CellText(row, 0) == "")
                    continue;
                long id = Convert.ToInt64(CellText(row, 0), CultureInfo.InvariantCulture);
                model.AddWeightVector(id, CellText(row, 1), Convert.ToDouble(CellText(row, 2), CultureInfo.InvariantCulture));
                int grade = -1;
                for (int j = 0; j < levelCount; j++)
                {
                    if (CellText(row, 3 + j) != "")
                    {
                        grade = j + 1;
                        break;
                    }
                }
                examinerScore.AddScore(id, grade);
            }
            testee.AddExaminerScore(examinerScore);
            model.AddTestee(testee);
            return model;
        }

        private static string CellText(IRow row, int column)
        {
            ICell cell = row.GetCell(column);
            if (cell == null)
                return "";
            if (cell.CellType == CellType.Numeric)
                return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
            return cell.ToString().Trim();
        }

        //导入进度
        private void AddProgress(string text, int progressValue)
        {
            if (processForm == null || processForm.IsDisposed || !IsControlVisible(processForm))
            {
                processForm = new FormSingleProcess();
                processForm.Show(this);
            }
            SetCanClose(processForm, false);
            SetProgressText(processForm, text);
            SetProcessValue(processForm, progressValue);
        }

        //被评对象列表
        private void InitTesteeList(Testee[] testees)
        {
            ClearCollection(GetPanelItems(inputPanel));
            ClearCollection(GetPanelItems(resultPanel));
            foreach (Testee testee in testees)
            {
                ButtonItem item = new ButtonItem();
                SetItemText(item, GetTesteeName(testee));
                SetItemTag(item, GetTesteeId(testee));
                SetButtonItemOptionGroup(item, "testee");
                SetButtonItemAutoCheckOnClick(item, true);
                SetButtonItemHotTrackingStyle(item, eHotTrackingStyle.Default);
                AddBaseItemClick(item, new EventHandler(this.LoadExpertList));
                AddSubItem(GetPanelItems(inputPanel), item);
            }
            RefreshControl(inputPanel);
            RefreshControl(resultPanel);
        }

        //所选被评对象的评价人员列表
        private void InitExpertList(long testeeId, Testee[] testees)
        {
            ClearCollection(GetPanelItems(resultPanel));
            foreach (Testee testee in testees)
            {
                if (GetTesteeId(testee) != testeeId)
                    continue;
                foreach (ExaminerScore examinerScore in (ExaminerScore[])GetTesteeExaminerScores(testee))
                {
                    ButtonItem item = new ButtonItem();
                    SetItemText(item, GetExaminerScoreName(examinerScore));
                    SetItemTag(item, GetExaminerScoreId(examinerScore));
                    SetButtonItemOptionGroup(item, "examiner");
                    SetButtonItemAutoCheckOnClick(item, true);
                    SetButtonItemHotTrackingStyle(item, eHotTrackingStyle.Default);
                    AddBaseItemClick(item, new EventHandler(this.ShowSelectedScores));
                    AddSubItem(GetPanelItems(resultPanel), item);
                }
                break;
            }
            RefreshControl(resultPanel);
        }
    }
}
