using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using ZedGraph;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// 层次分析结果详细窗口：构造函数与 Load 调用的辅助成员
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        #region 转发辅助(构造函数、Load 调用)

        private static object JGhg49JPEky8HysFBCwd(int id) { return UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id); }
        private static object GetCurrentThread() { return Thread.CurrentThread; }
        private static object GetUICulture(object t) { return ((Thread)t).CurrentUICulture; }
        private static object GetCultureName(object c) { return ((CultureInfo)c).Name; }
        private static object ToText(object s) { return s.ToString(); }
        private static DialogResult ShowMessage(IWin32Window owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return AhpMetroMessageBox.Show(owner, (string)text, (string)caption, buttons, icon);
        }
        private static void SetComboIndex(object combo, int index) { ((ComboBoxItem)combo).SelectedIndex = index; }
        private static int GetExpertNumber(object doc) { return ((Doc)doc).ExpertNumber; }
        private static object GetExperts(object doc) { return ((Doc)doc).Experts; }
        private static object GetListItem(object list, int index) { return ((IList)list)[index]; }
        private static bool IsExpertEnabled(Expert expert) { return expert.Enable; }
        private static object GetMatrixCalculate(Expert expert) { return expert.MatrixCalculate; }
        private static object GetMatrixAt(object jms, int index) { return ((JudgeMatrixs)jms)[index]; }
        private static ScaleType GetScaleType(object jm) { return ((JudgeMatrix)jm).MatrixScaleType; }
        private static void SetText(Control c, object text) { c.Text = (string)text; }
        private static void SetControlText(Control c, object text) { c.Text = (string)text; }
        private static object GetText(Control c) { return c.Text; }
        private static object ConcatTwo(object a, object b) { return string.Concat(a, b); }
        private static object ConcatThree(object a, object b, object c) { return string.Concat(a, b, c); }
        private static void SetVisible(Control c, bool visible) { c.Visible = visible; }
        private static int GetCount(object list) { return ((ICollection)list).Count; }
        private object GetMiddleLayWeights(object doc) { return this.ahpCtrl.MiddleLayWeightsResult; }
        private static object GetExpertId(Expert expert) { return expert.ID; }
        private static int GetMatrixCount(JudgeMatrixs jms) { return jms.Count; }
        private static object GetDocExperts(object doc) { return ((Doc)doc).Experts; }
        private static int GetListCount(object list) { return ((ICollection)list).Count; }
        private static object GetExpertAt(object list, int index) { return ((IList)list)[index]; }
        private static bool IsEnabled(object expert) { return ((Expert)expert).Enable; }
        private static void SetWidth(Control c, int width) { c.Width = width; }
        private static void SetControlVisible(Control c, bool visible) { c.Visible = visible; }
        private static object GetPanelItems(ItemPanel panel) { return panel.Items; }
        private static int GetItemCount(object items) { return ((ICollection)items).Count; }
        private static object GetPanelItem(object items, int index) { return ((IList)items)[index]; }
        private static void SetChecked(ButtonItem item, bool value) { item.Checked = value; }
        private static object GetTag(ButtonItem item) { return item.Tag; }
        private static void SelectTab(DevComponents.DotNetBar.TabControl tab, int index) { tab.SelectedTabIndex = index; }
        private static void CloseForm(Form form) { form.Close(); }
        private static void SetItemVisible(BaseItem item, bool visible) { item.Visible = visible; }

        // 文字(资源中的说明文字：各返回自己的名字)
        private static object GroupDecisionText() { return ResultText.GroupDecision; }
        private static object AggregateByText() { return ResultText.AggregateBy; }
        private static object ResultAggregateGeoText() { return ResultText.ResultAggregateGeo; }
        private static object ResultAggregateAriText() { return ResultText.ResultAggregateAri; }
        private static object MatrixAggregateGeoText() { return ResultText.MatrixAggregateGeo; }
        private static object MatrixAggregateAriText() { return ResultText.MatrixAggregateAri; }
        private static object OtherAggregateText() { return ResultText.OtherAggregate; }
        private static object BottomLayResultText() { return ResultText.BottomLayResult; }
        private static object LayPrefixText() { return ResultText.LayPrefix; }
        private static object LaySuffixText() { return ResultText.LaySuffix; }
        private static object NameColumnText() { return ResultText.NameColumn; }
        private static object WeightColumnText() { return ResultText.WeightColumn; }
        private static object ConsistencyRatioText() { return ResultText.ConsistencyRatio; }
        private static object LocalWeightText() { return ResultText.LocalWeight; }
        private static object ScaleMethodText() { return ResultText.ScaleMethod; }
        private static object GoalWeightText() { return ResultText.GoalWeight; }

        #endregion 转发辅助

        #region 成员(由调用处命名)

        /// <summary>明细列表的分组</summary>
        private ListViewGroup AddDetailGroup(string key, string header, ListRowDataType dataType)
        {
            return this.CreateDetailGroup(key, header, dataType);
        }

        private ListViewGroup AddListGroup(string key, string header, ListRowDataType dataType)
        {
            return this.CreateDetailGroup(key, header, dataType);
        }

        /// <summary>群决策：方案层相对权重</summary>
        private void AddGroupAlternativeItems(ArrayList items, ListViewGroup group)
        {
            this.CreateSubItemRelativeWeightResultItems(items, group);
        }

        /// <summary>单人决策：方案层相对权重</summary>
        private void AddAlternativeItems(ArrayList items, ListViewGroup group)
        {
            this.CreateNormalRelativeWeightResultItems(items, group);
        }

        /// <summary>中间层各元素的权重</summary>
        private void AddLayerItems(int itemIndex, ArrayList list, ListViewGroup insertInto)
        {
            this.FillSuperGridRows(itemIndex, list, insertInto);
        }

        /// <summary>专家是否参与计算</summary>
        private bool IsExpertUsed(string expertId)
        {
            return this.CheckNames(expertId);
        }

        /// <summary>某专家的各判断矩阵</summary>
        private void AddExpertMatrices(int factor, int factorOrder)
        {
            this.ShowExpertMatrices(factor, factorOrder);
        }

        /// <summary>单人决策：第 index 个判断矩阵</summary>
        private void AddMatrixItems(int index)
        {
            this.CreateMatrixResultItems(index);
        }

        /// <summary>判断矩阵选择按钮</summary>
        private void FillMatrixItems()
        {
            this.AddButton();
        }

        /// <summary>专家选择按钮</summary>
        private void FillExpertItems()
        {
            this.AddButtonRow();
        }

        /// <summary>显示某专家(null: 集结结果)的某判断矩阵</summary>
        private void ShowMatrix(Expert expert, long id)
        {
            this.FillSuperGridRows(expert, id);
        }

        /// <summary>矩阵集结：集结后的各判断矩阵</summary>
        private void AddAggregatedMatrices()
        {
            this.CreateNormalResultItems();
        }

        private bool TestExpertFactor(Expert expert)
        {
            return expert.Enable && this.CheckNames(expert.ID);
        }

        /// <summary>专家按钮：显示所选专家的当前判断矩阵</summary>
        private void ExpertItem_Click(object sender, EventArgs e)
        {
            long id = -1;
            for (int i = 0; i < this.matrixItems.Items.Count; i++)
            {
                ButtonItem btn = this.matrixItems.Items[i] as ButtonItem;
                if (btn != null && btn.Checked)
                {
                    id = (long)btn.Tag;
                    break;
                }
            }
            if (id != -1)
            {
                this.ShowMatrix((sender as ButtonItem).Tag as Expert, id);
            }
        }

        /// <summary>按权重降序</summary>
        private int CompareByWeight(TextValuePair x, TextValuePair y)
        {
            return this.SortByWeight(x, y);
        }

        /// <summary>图表的点提示：条目名与权重</summary>
        private string ChartPointValue(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return string.Concat(curve.Tag, " ", curve[iPt].Y.ToString("0.0000"));
        }

        /// <summary>群决策时各专家的判断矩阵计算结果(Expert.MatrixCalculate，由宿主 AhpCtrl.CalWeighingForSubTree 算出)；模型有判断矩阵时为 true</summary>
        private bool HasMatrixResults()
        {
            if (this.resultMatrixs.Count <= 0)
            {
                return false;
            }
            if (!this.groupDecision)
            {
                return true;
            }
            foreach (Expert expert in this.ahpDoc.Experts)
            {
                if (expert.Matrixs != null && expert.MatrixCalculate == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>列表的列、模型图副本</summary>
        private void InitListsAndGraph()
        {
            this.listResult.Columns.Clear();
            this.listMatrix.Columns.Clear();
            int columns = 2;
            foreach (JudgeMatrix jm in this.resultMatrixs.JudgementMatrixs)
            {
                columns = Math.Max(columns, jm.DimenseOfMatrix + 2);
            }
            for (int i = 0; i < columns; i++)
            {
                this.listResult.Columns.Add("", i == 0 ? 200 : 90);
                this.listMatrix.Columns.Add("", i == 0 ? 200 : 90);
            }
            this.ahpDoc.CopyGraphicShapesAndConns(this.mainGraph, this.graphCopy);
        }

        /// <summary>模型图与图表的图片(导出用)</summary>
        private bool SaveExportImage(string imagePath)
        {
            return this.prepareExportImg(imagePath);
        }

        /// <summary>写 PDF/HTML/RTF 文档的内容</summary>
        private void WriteDocument(iTextSharp.text.Document document, string imagePath, int pos)
        {
            this.exportToPdf(document, imagePath, pos);
        }

        /// <summary>导出 Excel</summary>
        private void SaveExcelFile(string filePath)
        {
            this.ExportToExcel(filePath);
        }

        /// <summary>导出 TXT</summary>
        private void SaveTextFile(string filePath)
        {
            this.ExportToTxt(filePath);
        }

        /// <summary>导出 RTF</summary>
        private void SaveRtfFile(string filePath)
        {
            this.ExportToRtf(filePath);
        }

        /// <summary>
        /// RTF：与 PDF 相同的内容，由 RtfWriter2 写出
        /// </summary>
        private void ExportToRtf(string filePath)
        {
            string imagePath = string.Concat(Path.GetTempPath(), Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
            if (!this.SaveExportImage(imagePath))
            {
                imagePath = null;
            }
            iTextSharp.text.Document document = new iTextSharp.text.Document();
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                iTextSharp.text.rtf.RtfWriter2.GetInstance(document, stream);
                this.WriteDocument(document, imagePath, 3);
            }
            if (imagePath != null)
            {
                File.Delete(imagePath);
            }
        }

        #endregion 成员
    }
}
