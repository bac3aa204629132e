using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using FuzzyComprehensiveEvaluation.Model;
using NPOI.SS.Util;
using OblaNex;

namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        #region 字段
        private bool englishMode;                   //英文界面
        private FCEModel evaluationModel;           //当前模型
        private List<FCEResult> evaluationResults;  //当前计算结果
        private string currentPath;                 //模型文件路径
        private bool isDirty;                       //模型已修改
        private int maxImportCount = 3;             //授权的最大专家数（未授权时为试用数）
        private FormSingleProcess processForm;      //导入进度窗体
        private bool graphImageOption;              //层次图保存为透明图片
        #endregion

        public FormMain()
        {
            InitializeLayout();
        }

        //窗体加载：界面语言、授权检查、初始界面
        private void LoadForm(object sender, EventArgs e)
        {
            englishMode = (string)ToLowerText(GetCultureName(GetCurrentUICulture(GetCurrentThread()))) == "en-us";
            graphImageOption = false;

            //授权：程序目录下的授权文件
            string licFile = Path.Combine(Application.StartupPath, "FuzzyEvaluation.lic");
            if (FileExists(licFile))
            {
                try
                {
                    ReleaseResource(licFile);               //授权管理导入授权文件
                    EnLicense license = new EnLicense(licFile);
                    string sn = (string)OpenLicense(license);
                    int expertNum, fceNum;
                    if (CheckLicense(sn) && license.VerifySN(sn, out expertNum, out fceNum))
                        maxImportCount = fceNum;
                }
                catch (Exception)
                {
                }
            }

            ApplyEditingState(false);
            UpdateControlVisibility(this, EventArgs.Empty);

            //命令行给出的模型文件
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1 && args[1].EndsWith(".ffce", StringComparison.OrdinalIgnoreCase) && FileExists(args[1]))
                OpenModelFile(args[1]);
        }

        //打开模型文件
        private void OpenModelFile(string path)
        {
            evaluationModel = (FCEModel)ReadModelFile(path);
            currentPath = path;
            InitTesteeList(evaluationModel.Testees);
            if (GetStringLength(GetModelXml(evaluationModel)) > 0)
                LoadGraphFromXml(evaluationModel.ModelXml, graphControl);
            ApplyEditingState(false);
        }

        //清除当前模型与结果
        private void ResetModel(object state)
        {
            evaluationModel = null;
            evaluationResults = null;
            currentPath = null;
            ClearCollection(GetPanelItems(inputPanel));
            ClearCollection(GetPanelItems(resultPanel));
            RefreshControl(inputPanel);
            RefreshControl(resultPanel);
            ClearGridRows(GetGridRows(criteriaGrid));
            ClearGridRows(GetGridRows(levelGrid));
            ClearGridRows(GetGridRows(weightGrid));
            ClearGridRows(GetGridRows(membershipGrid));
            ClearGridRows(GetGridRows(examinerGrid));
            ClearGridElements(GetGridContainerRows(GetSuperGridPrimaryGrid(scoreGrid)));
            ClearGridElements(GetGridContainerRows(GetSuperGridPrimaryGrid(gradeGrid)));
            CreateNewDiagram(graphControl, false);
            SetSelectedTab(metroShell, mainTab);
            ApplyEditingState(false);
            UpdateControlVisibility(this, EventArgs.Empty);
        }

        //等级表按层分组时显示层名
        private void HandleColumnGrouped(object sender, GridColumnGroupedEventArgs e)
        {
            if (GetGridColumnIndex(GetEventGridColumn(e)) != 0)
                return;
            object group = GetEventGridGroup(e);
            int layerNo = ParseInt(TrimString(GetGridGroupText(group)));
            if (layerNo < 0)
            {
                if (englishMode)
                    SetGridGroupText(group, LookupText(10078));
                else
                    SetGridGroupText(group, LookupText(3026));
            }
            else if (!englishMode)
                SetGridGroupText(group, (string)LookupText(3064) + layerNo.ToString() + (string)LookupText(3072));
            else if (layerNo == 1)
                SetGridGroupText(group, LookupText(3084));
            else if (layerNo == 2)
                SetGridGroupText(group, LookupText(3138));
            else if (layerNo == 3)
                SetGridGroupText(group, LookupText(3194));
            else
                SetGridGroupText(group, (string)LookupText(3248) + layerNo.ToString() + (string)LookupText(3260));
        }

        //模型中的专家数，无专家时为-1
        private int GetModelState(FCEModel model)
        {
            List<string> names = new List<string>();
            foreach (Testee testee in model.Testees)
            {
                foreach (ExaminerScore examinerScore in testee.ExaminerScores)
                {
                    if (!names.Contains(examinerScore.Name))
                        names.Add(examinerScore.Name);
                }
            }
            if (names.Count == 0)
                return -1;
            return names.Count;
        }

        //隐藏字符串：找不到字符串表，返回空串
        internal static string LookupText(int id)
        {
            return "";
        }

        internal DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(this, text, caption, buttons, icon);
        }

        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetTopText()
        {
            return GetTopItemText();
        }

        //合并单元格
        internal static void MergeCells(object sheet, int firstRow, int firstCol, int lastRow, int lastCol)
        {
            AddMergedRegion2(sheet, new CellRangeAddress(firstRow, lastRow, firstCol, lastCol));
        }

        //Excel工作表名：去掉不允许的字符，限制长度
        internal static string SubStringSheetName(string name)
        {
            foreach (char c in new char[] { '\\', '/', '?', '*', '[', ']', ':' })
                name = (string)ReplaceChars(name, c, '_');
            if (name.Length > 25)
                name = (string)SubstringRange(name, 0, 25);
            return name;
        }
    }
}
