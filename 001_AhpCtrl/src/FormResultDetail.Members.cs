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
        private static object SCQDjDJPIOK9eGxTLrqp() { return Thread.CurrentThread; }
        private static object FsNjtKJPLCQ41w8cO3DT(object t) { return ((Thread)t).CurrentUICulture; }
        private static object VkcqVjJPscTMYSHUVHQo(object c) { return ((CultureInfo)c).Name; }
        private static object BsAGYBJPR8YVBqjwXYCy(object s) { return s.ToString(); }
        private static DialogResult CdUex3JP8etF6TFLXL0m(IWin32Window owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return AhpMetroMessageBox.Show(owner, (string)text, (string)caption, buttons, icon);
        }
        private static void Y9euYUJP9Zct3RngPWFj(object combo, int index) { ((ComboBoxItem)combo).SelectedIndex = index; }
        private static int f3s8GVJPHFqgTaiknyjC(object doc) { return ((Doc)doc).ExpertNumber; }
        private static object Jvkxa4JPwBx7JUCXTdjn(object doc) { return ((Doc)doc).Experts; }
        private static object hSoWiLJPMUwK6vsxrtay(object list, int index) { return ((IList)list)[index]; }
        private static bool HVJ6GvJPK0GQRl62e2sv(Expert expert) { return expert.Enable; }
        private static object gVCt0tJPph4Q0b4AJWDC(Expert expert) { return expert.MatrixCalculate; }
        private static object wV5B0lJPcnQ2AZyRUMWH(object jms, int index) { return ((JudgeMatrixs)jms)[index]; }
        private static ScaleType u9NhQJJPuklOPeijk01l(object jm) { return ((JudgeMatrix)jm).MatrixScaleType; }
        private static void CIsZicJPoMv027OUCTt0(Control c, object text) { c.Text = (string)text; }
        private static void FIuVooJPQF5qZbIiJ9YE(Control c, object text) { c.Text = (string)text; }
        private static object sWmAN9JPidSEdScLAXjO(Control c) { return c.Text; }
        private static object ucXT9TJPNI4iiZ3AWstr(object a, object b) { return string.Concat(a, b); }
        private static object n7FIwqJP4Z6HRQ4LROcP(object a, object b, object c) { return string.Concat(a, b, c); }
        private static void vLMrf5JPeDbO4WGxcsQq(Control c, bool visible) { c.Visible = visible; }
        private static int vy1dBsJPFrvkLo9qKWTK(object list) { return ((ICollection)list).Count; }
        private object myRLRlJPvDwx3BoPxwwr(object doc) { return this.ahpCtrl.MiddleLayWeightsResult; }
        private static object fiQmYuJ03F6tbmm7RErW(Expert expert) { return expert.ID; }
        private static int OCPbWSJP6tyhxR7mNKba(JudgeMatrixs jms) { return jms.Count; }
        private static object YUQR0qJP5IIGyopdIOBm(object doc) { return ((Doc)doc).Experts; }
        private static int uRw8OWJPAru4yrv08eNf(object list) { return ((ICollection)list).Count; }
        private static object B0IHPQJPBDsa8TDejBkb(object list, int index) { return ((IList)list)[index]; }
        private static bool mlkMY7JPdJAkCJcHwxo2(object expert) { return ((Expert)expert).Enable; }
        private static void c5JdenJ0yvP3hHYeKccB(Control c, int width) { c.Width = width; }
        private static void h6RwO2J0tPXZQCGXoBLt(Control c, bool visible) { c.Visible = visible; }
        private static object QGSV6BJ0byyqVUhZmYv5(ItemPanel panel) { return panel.Items; }
        private static int DsYfnfJ0X3mm6MnrCWQt(object items) { return ((ICollection)items).Count; }
        private static object GUiUTWJ0PDaSmog8L9Nu(object items, int index) { return ((IList)items)[index]; }
        private static void yeIGjBJ004Kmc5PdJXTF(ButtonItem item, bool value) { item.Checked = value; }
        private static object TDW8NbJ0nx0hS7PdTjyF(ButtonItem item) { return item.Tag; }
        private static void IVCOeZJ01Trm9b1iMUWu(DevComponents.DotNetBar.TabControl tab, int index) { tab.SelectedTabIndex = index; }
        private static void y8lYydJ0j1CprloYve0t(Form form) { form.Close(); }
        private static void ATLE9QJPhwrbOSkwOe3m(BaseItem item, bool visible) { item.Visible = visible; }

        // 文字(资源中的说明文字：各返回自己的名字)
        private static object ft1JPXJPUtSSoO8Ibjr6() { return ResultText.GroupDecision; }
        private static object GVfuYvJPmvwoQvunYl3E() { return ResultText.AggregateBy; }
        private static object kD06ohJPrFEBd3KTS3mQ() { return ResultText.ResultAggregateGeo; }
        private static object edVcZHJPCTBZAqxxnD4J() { return ResultText.ResultAggregateAri; }
        private static object hGkkokJPzL496wuBTEBd() { return ResultText.MatrixAggregateGeo; }
        private static object nEGh63J0OdiswssiinEE() { return ResultText.MatrixAggregateAri; }
        private static object oYiBXbJ0JX0222wQ1VNu() { return ResultText.OtherAggregate; }
        private static object JTjTnLJPVUMarCUGLrsr() { return ResultText.BottomLayResult; }
        private static object BbvnrBJPkGsNvyWAj6R5() { return ResultText.LayPrefix; }
        private static object LEyx4oJPDN6foHnGplOE() { return ResultText.LaySuffix; }
        private static object ebNGelJ0CZHoymTYqK9U() { return ResultText.NameColumn; }
        private static object P31PVdJ0zCIP5XrljpVH() { return ResultText.WeightColumn; }
        private static object GGUpU5J0T29lfVj6wT22() { return ResultText.ConsistencyRatio; }
        private static object q3nNhcJ0BvkopHxaAjIV() { return ResultText.LocalWeight; }
        private static object svwZRIJ0d91QmRh9iL1f() { return ResultText.ScaleMethod; }
        private static object KDBGvQJ0ACLUPqE6cCop() { return ResultText.GoalWeight; }

        #endregion 转发辅助

        #region 成员(由调用处命名)

        /// <summary>明细列表的分组</summary>
        private ListViewGroup uP1vcS3tKl(string key, string header, ListRowDataType dataType)
        {
            return this.CreateDetailGroup(key, header, dataType);
        }

        private ListViewGroup AddListGroup(string key, string header, ListRowDataType dataType)
        {
            return this.CreateDetailGroup(key, header, dataType);
        }

        /// <summary>群决策：方案层相对权重</summary>
        private void GRuv5UQJZs(ArrayList items, ListViewGroup group)
        {
            this.CreateSubItemRelativeWeightResultItems(items, group);
        }

        /// <summary>单人决策：方案层相对权重</summary>
        private void v0Pv7j0Udy(ArrayList items, ListViewGroup group)
        {
            this.CreateNormalRelativeWeightResultItems(items, group);
        }

        /// <summary>中间层各元素的权重</summary>
        private void HRcvO4r0Xn(int itemIndex, ArrayList list, ListViewGroup insertInto)
        {
            this.FillSuperGridRows(itemIndex, list, insertInto);
        }

        /// <summary>专家是否参与计算</summary>
        private bool oSrvQrfGZ5(string expertId)
        {
            return this.CheckNames(expertId);
        }

        /// <summary>某专家的各判断矩阵</summary>
        private void tehvfbjUp4(int factor, int factorOrder)
        {
            this.ShowExpertMatrices(factor, factorOrder);
        }

        /// <summary>单人决策：第 index 个判断矩阵</summary>
        private void BxEvBT7auL(int index)
        {
            this.CreateMatrixResultItems(index);
        }

        /// <summary>判断矩阵选择按钮</summary>
        private void PTUvTEE76D()
        {
            this.AddButton();
        }

        /// <summary>专家选择按钮</summary>
        private void H3Ovehq3MJ()
        {
            this.AddButtonRow();
        }

        /// <summary>显示某专家(null: 集结结果)的某判断矩阵</summary>
        private void ewIvIDKvbi(Expert expert, long id)
        {
            this.FillSuperGridRows(expert, id);
        }

        /// <summary>矩阵集结：集结后的各判断矩阵</summary>
        private void xVcvDZLKxO()
        {
            this.CreateNormalResultItems();
        }

        private bool TestExpertFactor(Expert expert)
        {
            return expert.Enable && this.CheckNames(expert.ID);
        }

        /// <summary>专家按钮：显示所选专家的当前判断矩阵</summary>
        private void i7lvrbbCio(object sender, EventArgs e)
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
                this.ewIvIDKvbi((sender as ButtonItem).Tag as Expert, id);
            }
        }

        /// <summary>按权重降序</summary>
        private int IDBv3poUZM(TextValuePair x, TextValuePair y)
        {
            return this.SortByWeight(x, y);
        }

        /// <summary>图表的点提示：条目名与权重</summary>
        private string b83vGt7wcM(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return string.Concat(curve.Tag, " ", curve[iPt].Y.ToString("0.0000"));
        }

        /// <summary>群决策时各专家的判断矩阵计算结果(Expert.MatrixCalculate，由宿主 AhpCtrl.CalWeighingForSubTree 算出)；模型有判断矩阵时为 true</summary>
        private bool KXhvYTHnUR()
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
        private void a4EvgaRLi2()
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
        private bool RNSvCFO85K(string imagePath)
        {
            return this.prepareExportImg(imagePath);
        }

        /// <summary>写 PDF/HTML/RTF 文档的内容</summary>
        private void s1WvJukUoA(iTextSharp.text.Document document, string imagePath, int pos)
        {
            this.exportToPdf(document, imagePath, pos);
        }

        /// <summary>导出 Excel</summary>
        private void EYmvArTSai(string filePath)
        {
            this.ExportToExcel(filePath);
        }

        /// <summary>导出 TXT</summary>
        private void nghvSUTGIB(string filePath)
        {
            this.ExportToTxt(filePath);
        }

        /// <summary>导出 RTF</summary>
        private void eFVvvYD4KJ(string filePath)
        {
            this.ExportToRtf(filePath);
        }

        /// <summary>
        /// RTF：与 PDF 相同的内容，由 RtfWriter2 写出
        /// </summary>
        private void ExportToRtf(string filePath)
        {
            string imagePath = string.Concat(Path.GetTempPath(), Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
            if (!this.RNSvCFO85K(imagePath))
            {
                imagePath = null;
            }
            iTextSharp.text.Document document = new iTextSharp.text.Document();
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                iTextSharp.text.rtf.RtfWriter2.GetInstance(document, stream);
                this.s1WvJukUoA(document, imagePath, 3);
            }
            if (imagePath != null)
            {
                File.Delete(imagePath);
            }
        }

        #endregion 成员
    }
}
