using AhpCtrl.Document;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace AhpCtrl
{
    public partial class FormGroupMatrixCompare : MetroForm
    {
        private void l_SelectedIDChanged(long selectedID)
        {
            if (fSr9iNwSHy.SelectedTab == null)
                return;
            if (fSr9iNwSHy.SelectedTab.Tag == null)
                return;
            RelativeImportance item = fSr9iNwSHy.SelectedTab.Tag as RelativeImportance;
            long id1 = item.ShapeID1;
            long id2;
            id2 = item.ShapeID2;
            List<double> LstResult = new List<double>();
            List<string> LstName = new List<string>();
            List<Color> LstColor = new List<Color>();
            foreach (LabelItem labelItem in r9Q9eBRuwU.Items)
            {
                if (labelItem.Name == "labelItemTitle")
                    continue;
                Expert expert = labelItem.Tag as Expert;
                JudgementMatrix judgementMatrix = expert.LstJudgementMatrices.FirstOrDefault(i => i.ID == selectedID);
                double d = default(double);
                string text;
                if (judgementMatrix.HasJudgementValue(id1, id2))
                {
                    string value = (string)judgementMatrix.GetJudgementValue(id1, id2);
                    d = util.ToScaleValue(util.ToDouble(value));
                    double ratio = util.ToDouble(value);
                    text = ratio.ToString("0.###") + ";" + value + ";";
                }
                else
                {
                    int num = judgementMatrix.CheckPair(id1, id2);
                    if (num != -1)
                    {
                        d = util.ToScaleValue(util.ToDouble(num));
                        double ratio = util.ToDouble(num);
                        text = ratio.ToString("0.###") + ";" + R(num) + ";";
                    }
                    else
                    {
                        d = 0d;
                        text = null;
                    }
                }
                LstResult.Add(d);
                LstName.Add(expert.Name + ":" + text);
                LstColor.Add(labelItem.ForeColor);
            }
            DrawPicture(onp9Um8yAL.GetShapeName(selectedID), onp9Um8yAL.GetShapeName(id1), onp9Um8yAL.GetShapeName(id2), LstResult, LstName, LstColor);
        }

        private int GetRI(string pName)
        {
            double value = util.ToDouble(pName.Trim());
            if (value < 0.118)
                return -9;
            else if (value < 0.133)
                return -8;
            else if (value < 0.155)
                return -7;
            else if (value < 0.19)
                return -6;
            else if (value < 0.225)
                return -5;
            else if (value < 0.29)
                return -4;
            else if (value < 0.41)
                return -3;
            else if (value < 0.75)
                return -2;
            else if (value < 1.5)
                return 1;
            else if (value < 2.5)
                return 2;
            else if (value < 3.5)
                return 3;
            else if (value < 4.5)
                return 4;
            else if (value < 5.5)
                return 5;
            else if (value < 6.5)
                return 6;
            else if (value < 7.5)
                return 7;
            else if (value < 8.5)
                return 8;
            else if (value >= 8.5)
                return 9;
            else
                return 1;
        }

        private String R(int pId)
        {
            switch (pId)
            {
                case 1:
                    return "1/9";
                case 2:
                    return "1/8";
                case 3:
                    return "1/7";
                case 4:
                    return "1/6";
                case 5:
                    return "1/5";
                case 6:
                    return "1/4";
                case 7:
                    return "1/3";
                case 8:
                    return "1/2";
                case 9:
                    return "1";
                case -2:
                    return "2";
                case -3:
                    return "3";
                case -4:
                    return "4";
                case -5:
                    return "5";
                case -6:
                    return "6";
                case -7:
                    return "7";
                case -8:
                    return "8";
                case -9:
                    return "9";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// 用图形描述群判断矩阵
        /// </summary>
        private void DrawPicture(string pDocumentName, String pObjectiveName, String pCriteriaPairName, List<double> pLstResult, List<String> pLstName, List<Color> pLstColor)
        {
            GraphPane pane = s989s9rNiP.GraphPane;

            s989s9rNiP.IsShowPointValues = true;
            s989s9rNiP.PointValueEvent += new ZedGraphControl.PointValueHandler(myPointValueHandler);
            s989s9rNiP.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(ZedGraph_ContextMenuBuilder);

            pane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0f);

            s989s9rNiP.ZoomOutAll(pane);
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();

            pane.YAxis.Scale.Max = 8.0;
            pane.YAxis.Scale.Min = -8.0;
            pane.YAxis.Scale.IsVisible = true;
            pane.YAxis.Scale.Is129 = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = null;
            pane.YAxis.Title.Text = null;

            BarItem curve;
            double val;

            for (int i = 0; i < pLstResult.Count; i++)
            {
                val = pLstResult[i];
                Double[] y = new Double[] { val };
                curve = pane.AddBar(null, null, y, pLstColor[i]);
                curve.Tag = pLstName[i];
                curve.Bar.Fill = new ZedGraph.Fill(pLstColor[i], Color.White, pLstColor[i]);

            }

            pane.XAxis.Type = AxisType.Text;

            // Calculate the Axis Scale Ranges
            s989s9rNiP.AxisChange();
            s989s9rNiP.Invalidate();
        }

        private void ApplyLanguage()
        {
            string language = Thread.CurrentThread.CurrentUICulture.Name;
            if (language == "en-US")
            {
                iTK9yGbeAh.HeaderText = "No.";
                iTK9yGbeAh.ToolTip = "No.";
                bdR9buQoLO.HeaderText = "Expert";
                bdR9buQoLO.ToolTip = "Expert";
                wxG90TSydG.HeaderText = "Weight";
                wxG90TSydG.ToolTip = "Weight";
                Wum9knns0x.HeaderText = "Judgement";
                Wum9knns0x.ToolTip = "Judgement value";
                Ewl9q1hf4g.HeaderText = "Scale";
                Ewl9q1hf4g.ToolTip = "Scale value";
                N8J9znNOjl.HeaderText = "Deviation";
                N8J9znNOjl.ToolTip = "Deviation from group";
                Hwl9c2FgNv.OffText = "Value";
                Hwl9c2FgNv.OnText = "Scale";
                Hwl9c2FgNv.Tooltip = "Show scale";
                lEO9uHpvoD.OffText = "Hide";
                lEO9uHpvoD.OnText = "Show";
                lEO9uHpvoD.Tooltip = "Show legend";
                n6M9G8c4Iv.Text = "Export";
                YFL9QQtuQx.Text = "Print";
                YFL9QQtuQx.Tooltip = "Print chart";
                dCX9rkuA29.Text = "Previous";
                uKf9YNV22u.Text = "Next";
                Qrs9XQkIIS.Text = "Bar chart";
                m8b9j81eo7.Text = "Line chart";
                pUM9mWZCoJ.Text = "Chart type:";
                WRT9REJ7au.Text = "Table";
                Phl925xAr6.Text = "Chart";
                nbJ9Fff420.Text = "Details";
                this.Text = "Group judgement matrix comparison";
            }
            else
            {
                iTK9yGbeAh.HeaderText = "序号";
                iTK9yGbeAh.ToolTip = "序号";
                bdR9buQoLO.HeaderText = "专家";
                bdR9buQoLO.ToolTip = "专家";
                wxG90TSydG.HeaderText = "权重";
                wxG90TSydG.ToolTip = "权重";
                Wum9knns0x.HeaderText = "判断值";
                Wum9knns0x.ToolTip = "判断矩阵值";
                Ewl9q1hf4g.HeaderText = "标度";
                Ewl9q1hf4g.ToolTip = "标度值";
                N8J9znNOjl.HeaderText = "偏差";
                N8J9znNOjl.ToolTip = "与群体的偏差";
                Hwl9c2FgNv.OffText = "数值";
                Hwl9c2FgNv.OnText = "标度";
                Hwl9c2FgNv.Tooltip = "显示标度";
                lEO9uHpvoD.OffText = "隐藏";
                lEO9uHpvoD.OnText = "显示";
                lEO9uHpvoD.Tooltip = "显示图例";
                n6M9G8c4Iv.Text = "导出";
                YFL9QQtuQx.Text = "打印";
                YFL9QQtuQx.Tooltip = "打印图表";
                dCX9rkuA29.Text = "上一个";
                uKf9YNV22u.Text = "下一个";
                Qrs9XQkIIS.Text = "柱状图";
                m8b9j81eo7.Text = "折线图";
                pUM9mWZCoJ.Text = "图表类型：";
                WRT9REJ7au.Text = "表格";
                Phl925xAr6.Text = "图表";
                nbJ9Fff420.Text = "详细";
                this.Text = "群判断矩阵比较";
            }
        }
    }
}
