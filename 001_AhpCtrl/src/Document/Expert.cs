/*
 * Holds one expert's name, weight, enabled flag, last-change text and a collection of judgement
 * matrices, plus an optional calculation object. The same state can be saved in a binary layout
 * (WriteV2/Read) or as an XML element (WriteXml/ReadXml), and an alternate XML layout can be
 * loaded through ReadEME. Each reader rebuilds the matrix collection from a stored count, creating
 * one JudgementMatrix per entry in order. Clone reuses the binary pair, so any field added to one
 * of them must be added to the other in the same position.
 */
using System;
using System.Xml;

namespace AhpCtrl.Document
{
    public class Expert
    {
        #region Fields

        #region Contents

        /// <summary>
        /// 专家名称
        /// </summary>
        string name;

        /// <summary>
        /// 专家权重
        /// </summary>
        double weight;

        /// <summary>
        /// 专家判断矩阵集合
        /// </summary>
        JudgementMatrixs expertMatrixs;

        /// <summary>
        /// 某一层的矩阵数量
        /// </summary>
        int matrixCount;

        /// <summary>
        /// 专家是否可以
        /// </summary>
        bool enable;

        /// <summary>
        /// 该专家下最后更新时间
        /// </summary>
        string updateTime;

        #endregion Contents

        #region Additional

        /// <summary>
        /// 该专家判断矩阵计算的判断矩阵结果
        /// </summary>
        CalRelative.JudgeMatrixs expertMatrixCal;

        /// <summary>
        /// Set only in the constructors from Common.UniqueID and never written or read by the save
        /// and load methods, so every instance, clones included, gets its own value.
        /// </summary>
        long internalID;

        #endregion Additional

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return name; }
            set { name = value; }
        }

        public long IDNum
        {
            get { return internalID; }
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        /// <summary>
        /// 该专家权重
        /// </summary>
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        /// <summary>
        /// 该专家下最后更新时间
        /// </summary>
        public string LastChange
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        /// <summary>
        /// 矩阵集合
        /// </summary>
        public JudgementMatrixs Matrixs
        {
            get { return expertMatrixs; }
            set
            {
                // Stores the result of value.Clone() rather than value itself, and caches the
                // count; a null value throws here because Clone is called on it.
                expertMatrixs = (JudgementMatrixs)value.Clone();
                matrixCount = expertMatrixs.MatrixsCount;
            }
        }

        /// <summary>
        /// 判断矩阵计算结果
        /// </summary>
        public CalRelative.JudgeMatrixs MatrixCalculate
        {
            get { return expertMatrixCal; }
            set { expertMatrixCal = value; }
        }

        #endregion Public Properties

        #region Constructor

        public Expert()
        {
            // Every constructor pauses 10 ms before asking Common.UniqueID for the internal ID.
            System.Threading.Thread.Sleep(10);
            internalID = Common.UniqueID.GetLongUniqueID();

            enable = true;
            // Weight starts at -1 until a caller or a loader assigns it.
            weight = -1;
            // The last-change field holds this pattern text itself, not a formatted time, until it
            // is set or loaded.
            updateTime = "yyyy年MM月dd日-HH时:mm分";

            expertMatrixs = null;
            name = "";
        }

        public Expert(string id)
        {
            System.Threading.Thread.Sleep(10);
            internalID = Common.UniqueID.GetLongUniqueID();

            name = id;

            enable = true;
            weight = -1;
            updateTime = "yyyy年MM月dd日-HH时:mm分";

            expertMatrixs = null;
        }

        public Expert(string id, double weight, JudgementMatrixs jms)
        {
            System.Threading.Thread.Sleep(10);
            internalID = Common.UniqueID.GetLongUniqueID();

            name = id;
            this.weight = weight;
            enable = true;
            updateTime = "yyyy年MM月dd日-HH时:mm分";

            // Builds a fresh collection sized to jms and adds its matrices in index order, so
            // later additions to jms do not reach this expert's collection.
            expertMatrixs = new JudgementMatrixs(jms.MatrixsCount);
            for (int i = 0; i < jms.MatrixsCount; i++)
                expertMatrixs.AddMatrix(jms[i]);
            matrixCount = expertMatrixs.MatrixsCount;
        }

        #endregion Constructor

        #region 数据文件的读取和写入

        /// <summary>
        /// 写入数据，V2版本
        /// </summary>
        /// <param name="bw"></param>
        public void WriteV2(System.IO.BinaryWriter bw)
        {
            try
            {
                // Field order here (name, enable, weight, updateTime, count, then each matrix) is
                // the exact order Read consumes; changing one side breaks files and Clone.
                bw.Write(name);

                bw.Write(enable);
                bw.Write(weight);

                bw.Write(updateTime);

                bw.Write(matrixCount);
                for (int i = 0; i < expertMatrixs.MatrixsCount; i++)
                    expertMatrixs[i].WriteV2(bw);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 写入XML
        /// </summary>
        /// <param name="xmlDoc"></param>
        public void WriteXml(XmlDocument xmlDoc)
        {
            System.Xml.XmlAttribute attr;
            System.Xml.XmlNode matrixsNode;

            XmlElement expertNode = null;

            attr = null;
            // The expert element is appended under the existing Document/matrixs node, so the
            // document must already contain that path.
            matrixsNode = xmlDoc["Document"]["matrixs"];

            try
            {
                expertNode = xmlDoc.CreateElement("judgeExpert");

                attr = xmlDoc.CreateAttribute("id");
                attr.Value = name.ToString();
                expertNode.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("enable");
                attr.Value = enable.ToString();
                expertNode.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("weight");
                attr.Value = weight.ToString();
                expertNode.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("lastChange");
                attr.Value = updateTime.ToString();
                expertNode.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("count");
                attr.Value = matrixCount.ToString();
                expertNode.Attributes.Append(attr);

                matrixsNode.AppendChild(expertNode);

                //判断矩阵
                for (int i = 0; i < expertMatrixs.MatrixsCount; i++)
                {
                    // Matrix elements become children of the expert element in index order;
                    // ReadXml later reads them back by child position.
                    expertMatrixs[i].WriteXml(xmlDoc, expertNode, false);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 数据文件的读入
        /// </summary>
        /// <param name="br"></param>
        public void Read(System.IO.BinaryReader br)
        {
            JudgementMatrix matrix;
            int i;

            try
            {
                name = br.ReadString();

                enable = br.ReadBoolean();
                weight = br.ReadDouble();

                updateTime = br.ReadString();

                matrixCount = br.ReadInt32();

                // The stored count both sizes the new collection and decides how many matrix
                // records are read next, so a count that does not match the stream misaligns
                // everything after it.
                expertMatrixs = new JudgementMatrixs(matrixCount);

                matrix = null;

                for (i = 0; i < matrixCount; i++)
                {
                    matrix = new JudgementMatrix();
                    // The 2 tells the matrix to read the same V2 layout that WriteV2 produced.
                    matrix.Read(br,2);
                    expertMatrixs.AddMatrix(matrix);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void ReadXml(XmlNode expertNode)
        {
            JudgementMatrix matrix;
            int i;

            try
            {
                // Every attribute must be present; a missing one makes the indexer return null and
                // the read fails on .Value.
                name = expertNode.Attributes["id"].Value.Trim();

                enable = Convert.ToBoolean(expertNode.Attributes["enable"].Value.Trim());            
                weight = Convert.ToDouble(expertNode.Attributes["weight"].Value.Trim());
                updateTime = expertNode.Attributes["lastChange"].Value.Trim();

                matrixCount = Convert.ToInt32(expertNode.Attributes["count"].Value.Trim());

                expertMatrixs = new JudgementMatrixs(matrixCount);

                matrix = null;

                for (i = 0; i < matrixCount; i++)
                {
                    matrix = new JudgementMatrix();
                    // Takes the first count child nodes as matrices, so any other child placed
                    // before them would be parsed as a matrix.
                    matrix.ReadXml(expertNode.ChildNodes[i]);
                    expertMatrixs.AddMatrix(matrix);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads a different layout: a name child element and a matrixs child carrying count and
        /// the matrix nodes; enable, weight and the last-change text are not read and keep their
        /// current values, which for a fresh Expert are true, -1 and the pattern text.
        /// </summary>
        public void ReadEME(XmlNode expertNode)
        {
            JudgementMatrix matrix;
            int i;

            try
            {
                name = expertNode["name"].InnerText.Trim();

                matrixCount = Convert.ToInt32(expertNode["matrixs"].Attributes["count"].Value.Trim());

                expertMatrixs = new JudgementMatrixs(matrixCount);

                matrix = null;

                for (i = 0; i < matrixCount; i++)
                {
                    matrix = new JudgementMatrix();
                    matrix.ReadXml(expertNode["matrixs"].ChildNodes[i]);
                    expertMatrixs.AddMatrix(matrix);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion 数据文件的读取和写入


        /// <summary>
        /// 按当前判断矩阵重新计算该专家的权重结果
        /// </summary>
        public void SyncData(bool isResultSensitive)
        {
            if (expertMatrixCal != null)
            {
                // Does nothing when no calculation object is attached; otherwise reruns the final
                // calculation with fixed arguments, forwarding only the sensitivity flag.
                expertMatrixCal.CalculateTheFinalResult(false, -1, null, isResultSensitive);
            }
        }

        #region IClonetable 成员

        public object Clone()
        {
            // The new object gets its own internal ID from the constructor; its other content
            // comes from the binary round trip below, so the calculation object is not carried
            // over.
            Expert obj = new Expert(this.name);
            try
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream();

                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
                this.WriteV2(bw);

                // Rewinds the shared stream so the reader starts at the first byte WriteV2
                // produced.
                stream.Position = 0;

                System.IO.BinaryReader br = new System.IO.BinaryReader(stream);
                obj.Read(br);

                bw.Close();
                br.Close();
                stream.Close();
            }
            catch (Exception e)
            {
                throw e;
            }

            return obj;
        }

        #endregion
    }
}
