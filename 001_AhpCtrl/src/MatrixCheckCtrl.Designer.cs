using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Netron.GraphLib.UI;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using AhpCtrl.Interface;

namespace AhpCtrl
{
    // The control's designer code and the small accessors its obfuscated pieces call are not in the repository:
    // written from the constructor and the other built pieces. Texts the pieces ask for by a
    // nameless accessor have no table here and are empty.
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region 字段
        private System.ComponentModel.IContainer dNC4k7g5WZ;
        private Color TZH4QO0oV3, Nmc4T9FU4L, wx04pTK9kR;
        private int RTs498NMTa, b2Z4rbU1M0, e464A9tA00, SMv4Ei3HQH, qMH4t8npFG, WTv4uUd7x4, SDl4yXB1l6;
        private double n4A4Y2eftd;
        private AggregateType Imv4x6nSRf;
        private bool Sk048ahcH5, AYw4Fp4X3h, fKR4SKJIeH, mSq4jkninb, RbT4Xr3DjM, hHb4eO0VNM, koK4gwUaHa, tgZ4sgPrJQ;
        private float wJF4Wn4IOx, WhN4J0LTrK, gmq4CtFGas, s7r4vMfY6j;
        private string p8a4VMV3nv, J6O42w2pEo, bn44of5QxQ, GnZ4RrRXXK, s8g4m1WkJT, vT94isQA5X;
        private IExpertPanelWindow ogH4lmnxNP;
        private GraphControl tfQ4GvO5kG;
        private Doc X9Z4HJD3cE;
        private JudgeMatrixs H3446oe2sW;
        private ArrayList MgE4LQjvR2;
        private ImageList ap84chbGi1;
        private List<MatrixCheckResult> WYj4bLSgrq;
        private ListViewGroup eUS40MM9IU;

        // 计算方法、启用、更新权重
        private LabelX hx4wpBZIWx, t3tBXliSNh;
        private ItemPanel itemPanelTools;
        private CheckBoxItem AoQOB3tkKs;
        private ButtonItem FCYwFsuHWB;
        private ButtonX cFjO3ukjm6, buttonExport;
        // 专家页与分组页
        private SuperTabControl bhRBJwQ31U;
        private SuperTabItem ghuBvuCLtG, dD1BS9eh7p;
        private ItemPanel RhFOHQ3fO1, HWxO53vDL7, Q4xBulV1hl;
        // 五个分类页及其矩阵列表
        private DevComponents.DotNetBar.TabControl mDJwMu9b4F;
        private TabItem ooqw4PIKd2, B6qNVx04VO, YqxBgH4sTj, HPeDBbDSHZ, zOMZkQvo0A;
        private ItemPanel WNhwo3ef9i, yOhNSaKWIN, E3bBYpVCS1, YM3D5qw7TO, pRhZ0WyysR;
        // 矩阵检查结果: 列表、结论、权重、标题 (五个分类与专家页各一组)
        private ListView PNQwUhm5mS, M0aaYU4UkQ, NpfDd5ays3, m7pf4eR3rM, sYTNE5mh5X, zStBzaPGZx;
        private LabelX tkXwhJktX3, D19NCAefLo, YGuBeah6sb, E2bDfr1liq, hK2ZlPtY5I, rqIOfVyxiS;
        private LabelX QKpBLrp4GE, wPZB8WGb7G, GfQBxEnOsI, a5vBWxhXnf, AQdBAINFeo, thNOZgKacg;
        private LabelX XFcBExNTIL, WQmBjlZ62C, YcQBmHt2gJ, JT7BR8I1eI, XAMBt1gsg6, QioOU9k9Os;
        #endregion

        #region 设计器代码
        private static Control ResultView(ListView lv, LabelX title, LabelX result, LabelX weight)
        {
            Panel p = new Panel();
            p.Dock = DockStyle.Fill;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.HeaderStyle = ColumnHeaderStyle.None;
            lv.FullRowSelect = true;
            foreach (LabelX l in new[] { weight, result, title })
            {
                l.Dock = DockStyle.Top;
                l.Height = 24;
            }
            p.Controls.Add(lv);
            p.Controls.Add(weight);
            p.Controls.Add(result);
            p.Controls.Add(title);
            return p;
        }

        private void epS4dCT1vc()
        {
            this.dNC4k7g5WZ = new System.ComponentModel.Container();
            this.hx4wpBZIWx = new LabelX();
            this.t3tBXliSNh = new LabelX();
            this.itemPanelTools = new ItemPanel();
            this.AoQOB3tkKs = new CheckBoxItem();
            this.FCYwFsuHWB = new ButtonItem();
            this.cFjO3ukjm6 = new ButtonX();
            this.buttonExport = new ButtonX();
            this.bhRBJwQ31U = new SuperTabControl();
            this.ghuBvuCLtG = new SuperTabItem();
            this.dD1BS9eh7p = new SuperTabItem();
            this.RhFOHQ3fO1 = new ItemPanel();
            this.HWxO53vDL7 = new ItemPanel();
            this.Q4xBulV1hl = new ItemPanel();
            this.mDJwMu9b4F = new DevComponents.DotNetBar.TabControl();
            TabItem[] tabs = { this.ooqw4PIKd2 = new TabItem(), this.B6qNVx04VO = new TabItem(), this.YqxBgH4sTj = new TabItem(), this.HPeDBbDSHZ = new TabItem(), this.zOMZkQvo0A = new TabItem() };
            ItemPanel[] panels = { this.WNhwo3ef9i = new ItemPanel(), this.yOhNSaKWIN = new ItemPanel(), this.E3bBYpVCS1 = new ItemPanel(), this.YM3D5qw7TO = new ItemPanel(), this.pRhZ0WyysR = new ItemPanel() };
            ListView[] lvs = { this.PNQwUhm5mS = new ListView(), this.M0aaYU4UkQ = new ListView(), this.NpfDd5ays3 = new ListView(), this.m7pf4eR3rM = new ListView(), this.sYTNE5mh5X = new ListView(), this.zStBzaPGZx = new ListView() };
            LabelX[] results = { this.tkXwhJktX3 = new LabelX(), this.D19NCAefLo = new LabelX(), this.YGuBeah6sb = new LabelX(), this.E2bDfr1liq = new LabelX(), this.hK2ZlPtY5I = new LabelX(), this.rqIOfVyxiS = new LabelX() };
            LabelX[] weights = { this.QKpBLrp4GE = new LabelX(), this.wPZB8WGb7G = new LabelX(), this.GfQBxEnOsI = new LabelX(), this.a5vBWxhXnf = new LabelX(), this.AQdBAINFeo = new LabelX(), this.thNOZgKacg = new LabelX() };
            LabelX[] titles = { this.XFcBExNTIL = new LabelX(), this.WQmBjlZ62C = new LabelX(), this.YcQBmHt2gJ = new LabelX(), this.JT7BR8I1eI = new LabelX(), this.XAMBt1gsg6 = new LabelX(), this.QioOU9k9Os = new LabelX() };
            this.SuspendLayout();
            // 
            // 顶部: 计算方法、启用、更新权重、导出
            // 
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 30;
            this.hx4wpBZIWx.Dock = DockStyle.Left;
            this.hx4wpBZIWx.Width = 260;
            this.hx4wpBZIWx.Name = "hx4wpBZIWx";
            this.itemPanelTools.Dock = DockStyle.Fill;
            this.itemPanelTools.Name = "itemPanelTools";
            this.AoQOB3tkKs.Name = "AoQOB3tkKs";
            this.AoQOB3tkKs.Checked = true;
            this.AoQOB3tkKs.CheckedChanged += new CheckBoxChangeEventHandler(this.GFN4aRa1Lp);
            this.FCYwFsuHWB.Name = "FCYwFsuHWB";
            this.itemPanelTools.Items.Add(this.AoQOB3tkKs);
            this.itemPanelTools.Items.Add(this.FCYwFsuHWB);
            this.cFjO3ukjm6.Dock = DockStyle.Right;
            this.cFjO3ukjm6.Name = "cFjO3ukjm6";
            this.cFjO3ukjm6.Text = "更新权重";
            this.cFjO3ukjm6.Click += new EventHandler(this.btnUpdateWeights_Click);
            this.buttonExport.Dock = DockStyle.Right;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Text = "导出";
            this.buttonExport.Click += new EventHandler(delegate (object s, EventArgs e) { this.ExportResults(); });
            top.Controls.Add(this.itemPanelTools);
            top.Controls.Add(this.hx4wpBZIWx);
            top.Controls.Add(this.cFjO3ukjm6);
            top.Controls.Add(this.buttonExport);
            // 
            // 专家页: 专家列表、该专家的矩阵、矩阵检查结果
            // 
            SuperTabControlPanel expertPage = new SuperTabControlPanel();
            expertPage.Dock = DockStyle.Fill;
            this.RhFOHQ3fO1.Dock = DockStyle.Left;
            this.RhFOHQ3fO1.Width = 140;
            this.RhFOHQ3fO1.Name = "RhFOHQ3fO1";
            this.RhFOHQ3fO1.LayoutOrientation = eOrientation.Vertical;
            this.HWxO53vDL7.Dock = DockStyle.Left;
            this.HWxO53vDL7.Width = 200;
            this.HWxO53vDL7.Name = "HWxO53vDL7";
            this.HWxO53vDL7.LayoutOrientation = eOrientation.Vertical;
            expertPage.Controls.Add(ResultView(lvs[5], titles[5], results[5], weights[5]));
            expertPage.Controls.Add(this.HWxO53vDL7);
            expertPage.Controls.Add(this.RhFOHQ3fO1);
            this.ghuBvuCLtG.Name = "ghuBvuCLtG";
            this.ghuBvuCLtG.AttachedControl = expertPage;
            // 
            // 分组页: 五个分类页, 每页为矩阵列表与矩阵检查结果
            // 
            SuperTabControlPanel groupPage = new SuperTabControlPanel();
            groupPage.Dock = DockStyle.Fill;
            this.mDJwMu9b4F.Dock = DockStyle.Fill;
            this.mDJwMu9b4F.Name = "mDJwMu9b4F";
            for (int i = 0; i < tabs.Length; i++)
            {
                TabControlPanel page = new TabControlPanel();
                page.Dock = DockStyle.Fill;
                panels[i].Dock = DockStyle.Left;
                panels[i].Width = 200;
                panels[i].LayoutOrientation = eOrientation.Vertical;
                page.Controls.Add(ResultView(lvs[i], titles[i], results[i], weights[i]));
                page.Controls.Add(panels[i]);
                page.TabItem = tabs[i];
                tabs[i].AttachedControl = page;
                this.mDJwMu9b4F.Controls.Add(page);
                this.mDJwMu9b4F.Tabs.Add(tabs[i]);
            }
            this.mDJwMu9b4F.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.resultTab_SelectedTabChanged);
            groupPage.Controls.Add(this.mDJwMu9b4F);
            this.dD1BS9eh7p.Name = "dD1BS9eh7p";
            this.dD1BS9eh7p.AttachedControl = groupPage;
            this.bhRBJwQ31U.Dock = DockStyle.Fill;
            this.bhRBJwQ31U.Name = "bhRBJwQ31U";
            this.bhRBJwQ31U.Controls.Add(expertPage);
            this.bhRBJwQ31U.Controls.Add(groupPage);
            this.bhRBJwQ31U.Tabs.Add(this.ghuBvuCLtG);
            this.bhRBJwQ31U.Tabs.Add(this.dD1BS9eh7p);
            this.bhRBJwQ31U.SelectedTabChanged += new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(this.f6f4PP90yc);
            // 
            // MatrixCheckCtrl
            // 
            this.Controls.Add(this.bhRBJwQ31U);
            this.Controls.Add(top);
            this.Size = new Size(900, 600);
            this.Name = "MatrixCheckCtrl";
            this.ResumeLayout(false);
        }
        #endregion

        #region 访问器
        private static void XQto97WN63BTXiU0XAu(Control c, bool value) { c.Visible = value; }
        private static void zZqRQsWD2cBIgqc1AYQ(Control c, object text) { c.Text = (string)text; }
        private static void lwJhgoWUsUyZa18SJIW(Control c, bool value) { c.Enabled = value; }
        private static bool WeikFVWp8qfs3MvprnW(Control c) { return c.Enabled; }
        private static void Jy8ED3W59DFx2TWWLIv(BaseItem item, bool value) { item.Visible = value; }
        private static void C8IXsnWKAa7aEOLudIV(Control c, Cursor cursor) { c.Cursor = cursor; }
        private static Cursor eZZ9GYWMyvAhOyx0vSm() { return Cursors.WaitCursor; }
        private static Cursor z9jU4xWHjGNqwixZyXq() { return Cursors.Default; }
        private static object gol6l6WFvovc6XUUfdu(ItemPanel panel) { return panel.Items; }
        private static object QR2GyHWwiQbMUY4QXNH(object owner)
        {
            if (owner is DevComponents.DotNetBar.TabControl)
                return ((DevComponents.DotNetBar.TabControl)owner).Tabs;
            return ((ItemPanel)owner).Items;
        }
        private void WBF436W6mBsKohaUXe5(object items) { ((IList)items).Clear(); }
        private static int telV9cWihjt9FEKbtXk(object items) { return ((ICollection)items).Count; }
        private static object NL3kL5WrS9eRjABn0JU(object items, int index) { return ((IList)items)[index]; }
        private static int jrATBAWmftP4bWjZqqq(DevComponents.DotNetBar.TabControl tab) { return tab.SelectedTabIndex; }
        private static void INy9Q9WCudxV8WqNoit(ButtonItem item, bool value) { item.Checked = value; }
        private static object oRdlyCWzrqD95mFs1m0(ButtonItem item) { return item.Tag; }
        private static DialogResult Kp4mHUWQHwgP73jrXZw(Control owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBoxEx.Show(owner, (string)text, (string)caption, buttons, icon);
        }
        private static object PU7PvxWANcBevX39c42(int id) { return UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id); }
        private static void Src8OXqgByDm8DEVJEX(NPOI.SS.UserModel.ISheet sheet, NPOI.SS.Util.CellRangeAddress range) { sheet.AddMergedRegion(range); }

        // 检查结果与矩阵
        private static long LVyXtNlPo0g5ISyPdDU(MatrixCheckResult r) { return r.ExpertId; }
        private static long RdRuDPlT6CM85iD3QLT(MatrixCheckResult r) { return r.MatrixId; }
        private static MatrixAdjustAlgorithm kVKKE5lWAp6MMbhAuaO(MatrixCheckResult r) { return r.AdjustAlgorithm; }
        private static double KVYpwLll9FmBBTj7sDo(MatrixCheckResult r) { return r.Consistence; }
        private static int CAyxoWlfsaqt9wbOJTR(MatrixCheckResult r) { return r.AdjustOptimateNumber; }
        private static int dE6fFSlZl0iYNbdbVSP(MatrixCheckResult r) { return r.Dimense; }
        private static ArrayList s82bJul0WWacoeayeof(Doc doc) { return doc.Experts; }
        private static long gU7cTrljMeNoFXH3iff(Expert e) { return e.IDNum; }
        private static object SQxLVHlR8ESSiEeFKd7(Expert e) { return e.MatrixCalculate; }
        private static object oyyuGTlSCsZXBOyf4U4(JudgeMatrixs jms, long upperShapeID) { return jms.GetMatrixByShapeID(upperShapeID); }
        private static MatrixAdjustAlgorithm XDVW26luWFvrGSsWFmC(JudgeMatrix jm) { return jm.AdjustAlgorithm; }
        private static double YZ3Vm4ldhtF22QOjumw(JudgeMatrix jm) { return jm.LambdaMax; }
        private static long AVJiw2l4nVN1rD4t6r9(JudgeMatrix jm) { return jm.UpperShapeID; }
        private static int JjVTYalMQbOaVLFEAfg(JudgeMatrix jm) { return jm.DimenseOfMatrix; }
        private static long mH6VS0lwU9KDZMCcDEP(JudgeMatrix jm, int index) { return jm.GetLowerShapeIDByIndex(index); }
        private static double CQaUQVlHPM4PpvCGdPK(JudgeMatrix jm, int row, int col) { return jm.GetMatrixValueByIndex(row, col); }
        private static double zelPOylpiR3tjKaTtTb(JudgeMatrix jm, int row, int col) { return jm.GetNoAdjustedMatrixValueByIndex(row, col); }
        private static double vlKTi6lUf06L42xJYAs(JudgeMatrix jm, int index) { return jm.GetWeightinessScaleByIndex(index); }
        private object vloKgplvBtfmGFlK6UF(Doc doc, long shapeID) { return GetNodeStringByID(shapeID); }
        private static object lUqIjNlFnZpbLSiJ2rc(object text) { return (string)text ?? ""; }

        // 文本 (无表: 空)
        private static object NpmNbWWk5Afw4NwmhFE() { return ""; }
        private static object xKcIkjW4JcaDKYAjw2v() { return ""; }
        private static object c3c90HWv2vEvevfA6P8() { return ""; }
        private static object AjSS8qlJ6IpH2tskn0U() { return ""; }
        private static object kP6aVOl3gG5TQnfAg7b() { return ""; }
        private static object UmombHly4cEsITLpClZ() { return ""; }
        private static object ALTQ7DltNP8J81RKEMF() { return ""; }
        private static object AVJulhlGIhwZDKWpwWH() { return ""; }
        private static object vrTmKClgtVyWu1qw3ej() { return ""; }
        private static object vGt36Hl7sFHad3G4dem() { return ""; }
        private static object FB17MalYAmNju09ZuAQ() { return ""; }
        private static object h7KNCtlIGUDW8U2TRH2() { return ""; }
        private static object LEPKx4lLbHbOKtVELvH() { return ""; }
        private static object ykFuymlhk2XtWZuafcT() { return ""; }
        private static object kgJwI7laIUsuoXBAe58() { return ""; }
        private static object G075GClspUvb9h7eVjP() { return ""; }
        private static object xFxqesl8jMteEcqYRWo() { return ""; }
        private static object cOQOADl9AfQeOY42n02() { return ""; }
        private static object QH419jloHy4K27ac9pf() { return ""; }
        private static object UKjM36l5vVfK7EY8hOq() { return ""; }
        private static object YaLCDQlBnyCw8g2fVaL() { return ""; }
        private static object BAcFgclAK9Pyx1P4Rfv() { return ""; }
        private static object OHD8EIlecOJSaUgvu2D() { return ""; }
        #endregion

        /// <summary>
        /// 按检查结果填充专家列表与五个分类页
        /// </summary>
        private void oOuKzoBruG()
        {
            ItemPanel[] panels = { WNhwo3ef9i, yOhNSaKWIN, E3bBYpVCS1, YM3D5qw7TO, pRhZ0WyysR };
            foreach (ItemPanel panel in panels)
            {
                panel.Items.Clear();
            }
            RhFOHQ3fO1.Items.Clear();

            // 矩阵列表的列: 元素名、各列判断值、权重
            int columns = 2;
            for (int i = 0; H3446oe2sW != null && i < H3446oe2sW.Count; i++)
            {
                columns = Math.Max(columns, H3446oe2sW[i].DimenseOfMatrix + 2);
            }
            foreach (ListView lv in new[] { PNQwUhm5mS, M0aaYU4UkQ, NpfDd5ays3, m7pf4eR3rM, sYTNE5mh5X, zStBzaPGZx })
            {
                lv.Columns.Clear();
                for (int i = 0; i < columns; i++)
                {
                    lv.Columns.Add("", i == 0 ? 160 : 90);
                }
            }

            if (koK4gwUaHa)
            {
                foreach (Expert ex in X9Z4HJD3cE.Experts)
                {
                    if (!ex.Enable || ex.MatrixCalculate == null)
                        continue;

                    ButtonItem item = new ButtonItem();
                    item.Name = "expertItem" + ex.IDNum.ToString();
                    item.Text = ex.ID;
                    item.Tag = ex.IDNum;
                    item.AutoCheckOnClick = true;
                    item.OptionGroup = "experts";
                    item.Click += new EventHandler(this.c094MhS45q);
                    RhFOHQ3fO1.Items.Add(item);

                    lq54KFb014(ex, true);
                }
            }
            else
            {
                Expert whole = new Expert("");
                whole.MatrixCalculate = H3446oe2sW;
                lq54KFb014(whole, true);
            }

            ooqw4PIKd2.Visible = WNhwo3ef9i.Items.Count != 0;
            B6qNVx04VO.Visible = yOhNSaKWIN.Items.Count != 0;
            YqxBgH4sTj.Visible = E3bBYpVCS1.Items.Count != 0;
            HPeDBbDSHZ.Visible = YM3D5qw7TO.Items.Count != 0;
            zOMZkQvo0A.Visible = pRhZ0WyysR.Items.Count != 0;
        }
    }
}
