using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using OblaNex;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// 层次分析法主控件：持有文档(Doc)与模型图(GraphControl)，
    /// 由判断矩阵计算各元素的权重
    /// </summary>
    public partial class AhpCtrl : UserControl
    {
        private Doc mainDoc;
        private GraphControl modelGraphic;
        private ModelDiagram diagram;

        /// <param name="maxExpertNumber">许可的最多专家数</param>
        /// <param name="license">许可状态</param>
        public AhpCtrl(int maxExpertNumber, int license)
        {
            this.mainDoc = new Doc(maxExpertNumber, license);
            this.mainDoc.NewDoc();
            this.modelGraphic = new GraphControl();
            this.modelGraphic.Dock = DockStyle.Fill;
            this.Controls.Add(this.modelGraphic);
            this.diagram = new ModelDiagram(this.modelGraphic);
            this.ReceiveToolPanelMessages();
        }

        /// <summary>文档</summary>
        public Doc MainDoc
        {
            get { return this.mainDoc; }
        }

        /// <summary>模型图</summary>
        public GraphControl ModelGraphic
        {
            get { return this.modelGraphic; }
        }

        /// <summary>模型图中的元素</summary>
        public ModelDiagram Diagram
        {
            get { return this.diagram; }
        }

        /// <summary>模型图的数据(形状与连线)</summary>
        public GraphAbstract GraphAbstract
        {
            get { return this.modelGraphic.Abstract; }
        }

        /// <summary>注册(许可)状态</summary>
        public int RegisterState
        {
            get { return this.mainDoc.License; }
        }

        /// <summary>
        /// 层次结构树：以第一个目标层元素为根，子节点为其下一层元素；
        /// 重复出现的元素标为 RepeatedNodeColor，方案层元素标为 BottomNodeColor
        /// </summary>
        public TreeView ElementTreeView
        {
            get
            {
                TreeView tv = new TreeView();
                Shape top = this.diagram.FirstTopShape;
                if (top != null)
                {
                    tv.Nodes.Add(this.diagram.CreateTreeNode(top.ShapeID, new List<long>()));
                }
                return tv;
            }
        }

        /// <summary>打开文件，各层元素记入文档(TopLay、MiddleLay、BottomLay)</summary>
        public void Open(string filepathname)
        {
            this.mainDoc.OpenFile(filepathname, this.modelGraphic);
            this.mainDoc.TopLay = this.diagram.LayItems(NodeTag.Top);
            this.mainDoc.MiddleLay = this.diagram.LayItems(NodeTag.Middle);
            this.mainDoc.BottomLay = this.diagram.LayItems(NodeTag.Bottom);
        }

        /// <summary>
        /// 保存文档到当前文件
        /// </summary>
        /// <param name="expertName">专家留名</param>
        /// <param name="sendToEmail">发送到的邮箱</param>
        /// <param name="bkgndTxt">背景文字</param>
        public bool Save(string expertName, string sendToEmail, string bkgndTxt)
        {
            try
            {
                this.mainDoc.SaveFile(this.modelGraphic, expertName, sendToEmail, bkgndTxt);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>第一个目标层元素的文字</summary>
        public string GetFirstTopShapeText()
        {
            Shape top = this.diagram.FirstTopShape;
            return top == null ? "" : top.Text;
        }

        public string GetElementName(long elementID)
        {
            return this.diagram.GetShapeText(elementID);
        }

        public string GetElementText(long elementID)
        {
            return this.diagram.GetShapeText(elementID);
        }

        public string GetElementTitle(long elementID)
        {
            return this.diagram.GetShapeText(elementID);
        }

        /// <summary>
        /// 元素的权重尚未确定(没有完整的判断矩阵)，仍需修改
        /// </summary>
        public bool CanBeChangedElement(long elementID)
        {
            JudgementMatrixs jms = this.CurrentMatrixs();
            JudgementMatrix jm = jms == null ? null : jms.GetMatrixByUpperShapeID(elementID);
            return jm == null || jm.NACount > 0;
        }

        /// <summary>
        /// 计算以某元素为顶点的子树的权重
        /// </summary>
        /// <param name="elementID">顶点元素</param>
        /// <param name="isGroupDecision">群决策：各专家的计算结果记入 Expert.MatrixCalculate，按专家权重对各专家结果加权算术平均</param>
        /// <param name="isAverageExpertWeight">群决策时各专家权重相同</param>
        /// <param name="isSpecialWeightOfMatrix">以给定的权重替换某矩阵的权重</param>
        /// <param name="specialUpperId">被替换权重的矩阵</param>
        /// <param name="lowerShapeIDWeightPairs">替换的权重</param>
        /// <param name="isResultSensitive">结果写入 FinalResultsSensitive</param>
        public JudgeMatrixs CalWeighingForSubTree(long elementID, bool isGroupDecision, bool isAverageExpertWeight,
            bool isSpecialWeightOfMatrix, long specialUpperId, List<ShapeIDWeightPair> lowerShapeIDWeightPairs, bool isResultSensitive)
        {
            if (!isGroupDecision || !this.mainDoc.IsGroupDecision)
            {
                return this.CalWeighing(this.CurrentMatrixs(), elementID, isSpecialWeightOfMatrix, specialUpperId, lowerShapeIDWeightPairs, isResultSensitive);
            }
            JudgeMatrixs group = null;
            double sumWeight = 0;
            Dictionary<long, double> sum = new Dictionary<long, double>();
            foreach (Expert expert in this.mainDoc.Experts)
            {
                JudgeMatrixs jms = this.CalWeighing(expert.Matrixs, elementID, isSpecialWeightOfMatrix, specialUpperId, lowerShapeIDWeightPairs, isResultSensitive);
                expert.MatrixCalculate = jms;
                if (!expert.Enable)
                    continue;
                if (jms == null)
                    return null;
                double w = isAverageExpertWeight ? 1.0 : expert.Weight;
                sumWeight += w;
                foreach (ResultItem ri in isResultSensitive ? jms.FinalResultsSensitive : jms.FinalResults)
                {
                    double v;
                    sum.TryGetValue(ri.ShapeID, out v);
                    sum[ri.ShapeID] = v + w * ri.Value;
                }
                if (group == null)
                    group = this.CalWeighing(expert.Matrixs, elementID, isSpecialWeightOfMatrix, specialUpperId, lowerShapeIDWeightPairs, isResultSensitive);
            }
            if (group == null || sumWeight <= 0)
                return group;
            foreach (ResultItem ri in isResultSensitive ? group.FinalResultsSensitive : group.FinalResults)
            {
                ri.Value = sum[ri.ShapeID] / sumWeight;
            }
            return group;
        }

        /// <summary>最终结果：方案层各元素对第一个目标的权重</summary>
        public List<TextValuePair> CalcResults
        {
            get
            {
                List<TextValuePair> list = new List<TextValuePair>();
                Shape top = this.diagram.FirstTopShape;
                JudgeMatrixs jms = top == null ? null : this.CalWeighingForSubTree(top.ShapeID, true, false, false, -1L, null, false);
                if (jms == null)
                    return list;
                foreach (ResultItem ri in jms.FinalResults)
                {
                    list.Add(new TextValuePair(ri.ShapeID, this.diagram.GetShapeText(ri.ShapeID), ri.Value));
                }
                return list;
            }
        }

        /// <summary>中间层结果：各中间层(按层次)元素对第一个目标的权重</summary>
        public List<List<TextValuePair>> MiddleLayWeightsResult
        {
            get
            {
                List<List<TextValuePair>> lays = new List<List<TextValuePair>>();
                Shape top = this.diagram.FirstTopShape;
                if (top == null)
                    return lays;
                Dictionary<long, double> weights = new Dictionary<long, double>();
                double sumWeight = 0;
                List<JudgementMatrixs> sources = new List<JudgementMatrixs>();
                List<double> sourceWeights = new List<double>();
                if (this.mainDoc.IsGroupDecision)
                {
                    foreach (Expert expert in this.mainDoc.Experts)
                    {
                        if (expert.Enable)
                        {
                            sources.Add(expert.Matrixs);
                            sourceWeights.Add(expert.Weight);
                        }
                    }
                }
                else
                {
                    sources.Add(this.CurrentMatrixs());
                    sourceWeights.Add(1.0);
                }
                for (int i = 0; i < sources.Count; i++)
                {
                    JudgeMatrixs jms = this.CalWeighing(sources[i], top.ShapeID, false, -1L, null, false);
                    if (jms == null)
                        return lays;
                    sumWeight += sourceWeights[i];
                    foreach (JudgeMatrix jm in jms.JudgementMatrixs)
                    {
                        double v;
                        weights.TryGetValue(jm.UpperShapeID, out v);
                        weights[jm.UpperShapeID] = v + sourceWeights[i] * jm.WeightinessToGoal;
                    }
                }
                foreach (List<long> lay in this.diagram.MiddleLays(top.ShapeID))
                {
                    List<TextValuePair> items = new List<TextValuePair>();
                    foreach (long id in lay)
                    {
                        double v;
                        weights.TryGetValue(id, out v);
                        items.Add(new TextValuePair(id, this.diagram.GetShapeText(id), sumWeight > 0 ? v / sumWeight : v));
                    }
                    lays.Add(items);
                }
                return lays;
            }
        }

        /// <summary>当前的判断矩阵：单人决策时为文档的矩阵，否则为当前专家的矩阵</summary>
        private JudgementMatrixs CurrentMatrixs()
        {
            if (this.mainDoc.Matrixs != null || this.mainDoc.ExpertNumber == 0)
                return this.mainDoc.Matrixs;
            int index = this.mainDoc.CurrentExpertIndex;
            if (index < 0 || index >= this.mainDoc.ExpertNumber)
                index = 0;
            return ((Expert)this.mainDoc.Experts[index]).Matrixs;
        }

        /// <summary>由一组判断矩阵计算子树的权重，不一致的矩阵按最优方向调整；缺少矩阵时返回 null</summary>
        private JudgeMatrixs CalWeighing(JudgementMatrixs matrixs, long elementID,
            bool isSpecialWeightOfMatrix, long specialUpperId, List<ShapeIDWeightPair> lowerShapeIDWeightPairs, bool isResultSensitive)
        {
            if (matrixs == null)
                return null;
            TreeView tv = new TreeView();
            tv.Nodes.Add(this.diagram.CreateTreeNode(elementID, new List<long>()));
            List<long> uppers = new List<long>();
            List<long> bottoms = new List<long>();
            this.diagram.CollectSubTree(tv.Nodes[0], uppers, bottoms);
            JudgeMatrixs jms = new JudgeMatrixs(uppers.Count, elementID, tv, bottoms.ToArray());
            foreach (long upper in uppers)
            {
                JudgementMatrix jm = matrixs.GetMatrixByUpperShapeID(upper);
                if (jm == null)
                    return null;
                JudgeMatrix m = new JudgeMatrix(upper, jm, ScaleType.Normal19, JudgeMatrix.ShippedRi);
                m.AdjustMatrix(1, 0, new PSOParams(), false, 2, 2, 1e-5);
                m.CalWeightiness();
                jms.AddMatrix(m);
            }
            jms.CalculateTheFinalResult(isSpecialWeightOfMatrix, specialUpperId, lowerShapeIDWeightPairs, isResultSensitive);
            foreach (ResultItem ri in isResultSensitive ? jms.FinalResultsSensitive : jms.FinalResults)
            {
                ri.Text = this.diagram.GetShapeText(ri.ShapeID);
            }
            return jms;
        }
    }
}
