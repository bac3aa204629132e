/*
 * Loads a two-layer factor weight table from an XML file into lists of TextValuePair entries, each
 * holding an id, a name and a weight. Read must run first; before it, both properties return null.
 * The bottom layer is one flat list, while the middle layer is a list of groups, each group its
 * own list.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace FuzzyComprehensiveEvaluation.Model
{
    /// <summary>
    /// 表示评价指标体系结构文件，即因素表。
    /// </summary>
    public class Factors
    {
        /// <summary>
        /// 最底层因素权重集
        /// </summary>
        private List<TextValuePair> _BottomResult;
        public List<TextValuePair> BottomResult
        {
            get
            {
                return _BottomResult;
            }
        }

        /// <summary>
        /// 中间层因素权重
        /// </summary>
        private List<List<TextValuePair>> _MiddleLayWeights;
        public List<List<TextValuePair>> MiddleLayWeights
        {
            get
            {
                return _MiddleLayWeights;
            }
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="filepathname">完全路径文件名</param>
        public void Read(string filepathname)
        {
            // Only null is rejected here; an empty or wrong path fails inside Load.
            if (filepathname == null) throw new Exception("权重的xml文件路径不正确或异常");
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(filepathname);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            XmlNode nodeRoot;
            try
            {
                nodeRoot = xmlDoc["root"];
                // A document whose checkNode text, once trimmed, is not "checkValue" is rejected;
                // a missing root or checkNode instead fails with a null reference, which the outer
                // catch rewraps.
                if (!nodeRoot["checkNode"].InnerText.Trim().Equals("checkValue")) throw new Exception("输入的xml文件格式错误，顶部找不到root节点");
                XmlNode node2 = nodeRoot["bottomLayer"];
                // bottomCount sets how many child nodes are read, by position; extra children are
                // ignored, and too few makes ChildNodes return null so the attribute read throws.
                int count1 = Convert.ToInt32(node2.Attributes["bottomCount"].Value.Trim());
                _BottomResult = new List<TextValuePair>(count1);
                for (int i = 0; i < count1; i++)
                {
                    XmlNode ii = node2.ChildNodes[i];
                    long fid = Convert.ToInt64(ii.Attributes["itemid"].Value.Trim());
                    string fname = ii.Attributes["name"].Value.Trim();
                    double fvalue = Convert.ToDouble(ii.Attributes["weight"].Value.Trim());
                    TextValuePair fct = new TextValuePair(fid, fname, fvalue);
                    _BottomResult.Add(fct);
                }
                // Each middle group is read the same way, with its own itemCount, so for example
                // middleCount 2 with itemCounts 3 and 4 yields two lists of 3 and 4 entries.
                int count2 = Convert.ToInt32(nodeRoot["middleLayer"].Attributes["middleCount"].Value.Trim());
                _MiddleLayWeights = new List<List<TextValuePair>>(count2);
                for (int ii = 0; ii < count2; ii++)
                {
                    XmlNode node3 = nodeRoot["middleLayer"].ChildNodes[ii];
                    int count3 = Convert.ToInt32(node3.Attributes["itemCount"].Value.Trim());
                    List<TextValuePair> wm = new List<TextValuePair>(count3);
                    for (int jj = 0; jj < count3; jj++)
                    {
                        XmlNode itemNode = node3.ChildNodes[jj];
                        long fid = Convert.ToInt64(itemNode.Attributes["itemid"].Value.Trim());
                        string fname = itemNode.Attributes["name"].Value.Trim();
                        double fvalue = Convert.ToDouble(itemNode.Attributes["weight"].Value.Trim());
                        TextValuePair fct = new TextValuePair(fid, fname, fvalue);
                        wm.Add(fct);
                    }
                    _MiddleLayWeights.Add(wm);
                }
            }
            catch (Exception ex)
            {
                // Any failure surfaces as a plain Exception carrying only the message text.
                throw new Exception(ex.Message + "");
            }
        }

    }

}
