/*
 * Keeps the weights of an analytic hierarchy process (AHP): one list of weight vectors for the
 * goal layer and a list of middle layers, each identified by a layer number and holding its own
 * vectors. Callers build the model through the add, remove and clear methods, which work on the
 * private lists, while the three public properties expose copies of that state for JSON
 * serialization. Write and GetJsonString serialize those public properties with Newtonsoft.Json,
 * and Read and ReadFromString rebuild an object from that text. AddWeightsToXml writes the same
 * data as elements under an existing EvaluationSystem node of a caller-supplied XML document.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Newtonsoft.Json;


namespace FuzzyComprehensiveEvaluation.Model
{
    public class AHPWeights
    {
        /// <summary>
        /// Goal-layer id; it is written to the XML GoalID element and serialized through the GoalId
        /// property.
        /// </summary>
        private long goalID;
        private List<WeightVector> listWeightVector;
        private List<MiddleWeight> listMiddleWeight;

        /// <summary>
        /// 新增AHP权重对象
        /// </summary>
        /// <param name="goalId">目标层的id</param>
        /// <param name="wvNum">权重向量大小</param>
        /// <param name="middleLayNum">中间层的大小</param>
        public AHPWeights(long goalId, int wvNum = 3, int middleLayNum = 3)
        {
            goalID = goalId;
            // wvNum and middleLayNum only set the initial capacity of these lists, so both start
            // empty whatever values are passed.
            listWeightVector = new List<WeightVector>(wvNum);
            listMiddleWeight = new List<MiddleWeight>(middleLayNum);
        }

        public long GoalId
        {
            get { return goalID; }
            set { goalID = value; }
        }

        /// <summary>
        /// The getter returns a new array from ToArray, so changing its elements' slots does not
        /// alter the list; the setter replaces the whole list with a copy of the given array.
        /// </summary>
        public WeightVector[] WeightVectors
        {
            get { return listWeightVector.ToArray(); }
            set { listWeightVector = new List<WeightVector>(value); }
        }

        public MiddleWeight[] MiddleWeights
        {
            get { return listMiddleWeight.ToArray(); }
            set { listMiddleWeight = new List<MiddleWeight>(value); }
        }

        /// <summary>
        /// 目标层中新增权重向量
        /// </summary>
        /// <param name="id">wv的id</param>
        /// <param name="text">wv的文本</param>
        /// <param name="val">wv的值</param>
        public void AddWeightVector(long id, string text, double val)
        {
            WeightVector wv = new WeightVector(id, text, val);
            listWeightVector.Add(wv);
        }

        /// <summary>
        /// 删除目标层中的权重向量
        /// </summary>
        /// <param name="index">权重向量的索引值</param>
        public void RemoveWeightVectorByIndex(int index)
        {
            listWeightVector.RemoveAt(index);
        }

        /// <summary>
        /// 删除目标层的权重向量
        /// </summary>
        /// <param name="id">权重向量的id值</param>
        public void RemoveWeightVectorByID(long id)
        {
            // Only the first vector with a matching ID is removed, and an unknown ID leaves the
            // list unchanged.
            for (int i = 0; i < listWeightVector.Count; i++)
            {
                if (listWeightVector[i].ID == id)
                {
                    listWeightVector.RemoveAt(i);
                    break;
                }
            }
        }

        public void ClearWeightVector()
        {
            listWeightVector.Clear();
        }


        /// <summary>
        /// 在中间层中添加一个新的权重向量数组
        /// 需要确保中间层的层号不重复
        /// </summary>
        /// <param name="layNo">中间层的层号</param>
        public void AddMiddleLay(int layNo)
        {
            MiddleWeight mw = new MiddleWeight(layNo);
            listMiddleWeight.Add(mw);
        }

        /// <summary>
        /// 删除中间层中的权重向量数组
        /// </summary>
        /// <param name="index">中间层的索引值</param>
        public void RemoveMiddleLayByIndex(int index)
        {
            listMiddleWeight.RemoveAt(index);
        }

        public void ClearMiddleLay()
        {
            listMiddleWeight.Clear();
        }

        /// <summary>
        /// 中间层指定层中添加权重向量
        /// </summary>
        /// <param name="layNo">中间层的层号</param>
        /// <param name="id">权重向量的id</param>
        /// <param name="text">权重向量的文本表示</param>
        /// <param name="val">权重向量的值</param>
        public void AddWeightVectorToMiddleLay(int layNo, long id, string text, double val)
        {
            // Find returns the list's default value when no layer has this number, so the layer
            // must be added with AddMiddleLay before vectors are added, removed or cleared by
            // layer number.
            listMiddleWeight.Find(m => m.LayNo == layNo).AddWeightVector(id, text, val);
        }

        /// <summary>
        /// 中间层指定层中删除权重向量
        /// </summary>
        /// <param name="layNo">中间层的层号</param>
        /// <param name="index">权重向量的索引</param>
        public void RemoveWeightVectorByIndexToMiddleLay(int layNo, int index)
        {
            listMiddleWeight.Find(m => m.LayNo == layNo).RemoveWeightVectorByIndex(index);
        }

        /// <summary>
        /// 中间层指定层中删除权重向量
        /// </summary>
        /// <param name="layNo">中间层的层号</param>
        /// <param name="id">权重向量的id</param>
        public void RemoveWeightVectorByIDToMiddleLay(int layNo, long id)
        {
            listMiddleWeight.Find(m => m.LayNo == layNo).RemoveWeightVectorByID(id);
        }

        /// <summary>
        /// 中间层指定层中权重向量置为空
        /// </summary>
        /// <param name="layNo">中间层的层号</param>
        public void ClearWeightVectorToMiddleLay(int layNo)
        {
            listMiddleWeight.Find(m => m.LayNo == layNo).ClearWeightVector();
        }

        /// <summary>
        /// 获得层次分析法权重的JSON文本
        /// </summary>
        /// <returns>返回JSON的文本</returns>
        public string GetJsonString()
        {
            // Only public properties are serialized, so the JSON carries GoalId, WeightVectors and
            // MiddleWeights and not the private fields.
            string jsonText = JsonConvert.SerializeObject(this);
            return jsonText;
        }

        /// <summary>
        /// 将层次分析法权重信息写入文件
        /// </summary>
        /// <param name="filepathname">文件名(含路径)</param>
        public void Write(string filepathname)
        {
            string jsonTxt = JsonConvert.SerializeObject(this);

            // File.CreateText creates the file or overwrites an existing one, and disposing the
            // writer at the end of the using block flushes the text to disk.
            using (TextWriter sw = File.CreateText(filepathname))
            {
                sw.Write(jsonTxt);
            }
        }

        /// <summary>
        /// 从文件中读取层次分析法内容
        /// </summary>
        /// <param name="filepathname">文件名(含路径)</param>
        /// <returns>含层次分析法权重的对象</returns>
        static public AHPWeights Read(string filepathname)
        {
            string jsonTxt;
            using (StreamReader sr = new StreamReader(filepathname))
            {
                jsonTxt = sr.ReadToEnd();
            }

            // The as cast gives null when the deserialized value is not an AHPWeights, for example
            // when the file contains the JSON literal null.
            object o = JsonConvert.DeserializeObject(jsonTxt, typeof(AHPWeights));
            return o as AHPWeights;
        }

        /// <summary>
        /// 将JSON格式字符串中读取数据
        /// </summary>
        /// <param name="content">含数据的字符串</param>
        /// <returns>返回读到的数据</returns>
        static public AHPWeights ReadFromString(string content)
        {
            object o = JsonConvert.DeserializeObject(content, typeof(AHPWeights));
            return o as AHPWeights;
        }

        /// <summary>
        /// 向XML文档中添加权重信息
        /// </summary>
        /// <param name="xmlDoc">xml文档对象</param>
        /// <returns></returns>
        public XmlDocument AddWeightsToXml(XmlDocument xmlDoc)
        {
            XmlElement element;
            XmlAttribute attribute;
            // The indexer returns the first child element of the document named EvaluationSystem,
            // so the document must already have that root element; if it doesn't, this is null and
            // the AppendChild below fails.
            XmlNode weightsEls = xmlDoc["EvaluationSystem"];         //获取EvaluationSystem节点
            element = xmlDoc.CreateElement("GoalID");
            element.InnerText = goalID.ToString();
            weightsEls.AppendChild(element);

            weightsEls = xmlDoc["EvaluationSystem"];
            element = xmlDoc.CreateElement("WeightVector");
            //给WeightVector节点添加属性
            attribute = xmlDoc.CreateAttribute("WVCount");
            attribute.Value = listWeightVector.Count.ToString();
            element.Attributes.Append(attribute);
            weightsEls.AppendChild(element);
            // From here on new items elements are children of the WeightVector element and not of
            // EvaluationSystem.
            weightsEls = element;
            foreach (WeightVector wv in listWeightVector)
            {
                element = xmlDoc.CreateElement("items");
                attribute = xmlDoc.CreateAttribute("IntKey");
                attribute.Value = wv.ID.ToString();
                element.Attributes.Append(attribute);
                attribute = xmlDoc.CreateAttribute("Item");
                attribute.Value = wv.Text;
                element.Attributes.Append(attribute);
                attribute = xmlDoc.CreateAttribute("Value");
                // F6 gives six decimal places, so a weight of 0.25 is written as 0.250000, using
                // the separator of the current culture.
                attribute.Value = wv.Value.ToString("F6");
                element.Attributes.Append(attribute);
                weightsEls.AppendChild(element);
            }

            // Counts for the WeightMiddle attributes: WMCount is the number of layers and WVCount
            // is the total number of vectors in all layers, so layers holding 3 and 2 vectors give
            // WMCount 2 and WVCount 5.
            int wvCnt = 0;
            int wmCnt = 0;
            foreach (MiddleWeight item in listMiddleWeight)
            {
                wmCnt++;
                wvCnt += item.WeightVectors.Length;
            }
            weightsEls = xmlDoc["EvaluationSystem"];
            element = xmlDoc.CreateElement("WeightMiddle");
            //给WeightMiddle节点添加属性
            attribute = xmlDoc.CreateAttribute("WMCount");
            attribute.Value = wmCnt.ToString();
            element.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("WVCount");
            attribute.Value = wvCnt.ToString();
            element.Attributes.Append(attribute);
            weightsEls.AppendChild(element);
            // The middle-layer items are added as one flat sequence under WeightMiddle, and each
            // one names its layer through the LayNo attribute.
            weightsEls = element;

            int layNo = 0;
            int j;
            WeightVector weightVector;
            foreach (MiddleWeight mw in listMiddleWeight)
            {
                // LayNo in the XML is the 1-based position of the layer in the list and not
                // mw.LayNo, so layers numbered 5 and 7 are written as 1 and 2.
                layNo++;
                WeightVector[] arr = mw.WeightVectors;
                for (j = 0; j < arr.Length; j++)
                {
                    weightVector = arr[j];
                    element = xmlDoc.CreateElement("items");
                    attribute = xmlDoc.CreateAttribute("IntKey");
                    attribute.Value = weightVector.ID.ToString();
                    element.Attributes.Append(attribute);
                    attribute = xmlDoc.CreateAttribute("LayNo");
                    attribute.Value = layNo.ToString();
                    element.Attributes.Append(attribute);
                    attribute = xmlDoc.CreateAttribute("Item");
                    attribute.Value = weightVector.Text;
                    element.Attributes.Append(attribute);
                    attribute = xmlDoc.CreateAttribute("Value");
                    attribute.Value = weightVector.Value.ToString("F6");
                    element.Attributes.Append(attribute);

                    weightsEls.AppendChild(element);
                }
            }

            // The same document object passed in is changed in place and returned.
            return xmlDoc;
        }
    }
}
