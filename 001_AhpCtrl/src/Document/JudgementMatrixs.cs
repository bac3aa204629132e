/*
 * Keeps an ordered list of judgement matrices with its own running count, and moves that list to
 * and from a custom binary format and an XML project document. Each writer puts the count first
 * and then has each JudgementMatrix write itself. Each reader takes the count first, then builds
 * and appends that many new matrices, so a writer and its reader must keep the same order. Clone
 * reuses the binary write and read through a memory stream to get new matrix objects. Lookup by
 * upper shape ID is a linear scan.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using Common;

namespace AhpCtrl.Document
{
    /// <summary>
    /// 判断矩阵的集合
    /// </summary>
    public class JudgementMatrixs : ICloneable
    {

        #region Member 成员

        /// <summary>
        /// The count is raised by AddMatrix and set by Read and ReadXml; the indexer and both
        /// writers bound their loops by it rather than by _matrixs.Count.
        /// </summary>
        private int _matrixsCount;
        /// <summary>
        /// This is only the starting capacity given to the ArrayList, which grows past it when more
        /// matrices are added.
        /// </summary>
        private int _matrixsCapability = 16;
        private ArrayList _matrixs = null;

        #endregion

        #region Property 属性

        /// <summary>
        /// 判断矩阵的个数
        /// </summary>
        public int MatrixsCount
        {
            get { return _matrixsCount; }
        }

        /// <summary>
        /// 指定位置的判断矩阵
        /// </summary>
        public JudgementMatrix this[int index]
        {
            get
            {
                // An index outside 0 to count-1 returns null instead of throwing; with three
                // matrices, index 3 or -1 gives null.
                if (index >= 0 && index < _matrixsCount)
                {
                    return _matrixs[index] as JudgementMatrix;
                }
                return null;
            }
        }

        #endregion

        #region Construction 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public JudgementMatrixs()
        {
            _matrixs = new ArrayList(_matrixsCapability);
            _matrixsCount = 0;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public JudgementMatrixs(int matrixsCapability)
        {
            _matrixs = new ArrayList(matrixsCapability);
            _matrixsCapability = matrixsCapability;
            _matrixsCount = 0;
        }

        #endregion

        #region Method 方法

        /// <summary>
        /// 添加一个判断矩阵
        /// </summary>
        public void AddMatrix(JudgementMatrix matrix)
        {
            _matrixs.Add(matrix);
            _matrixsCount++;
        }

        /// <summary>
        /// 以形状ID查找判断矩阵
        /// </summary>
        /// <param name="shapeID"></param>
        /// <returns></returns>
        public JudgementMatrix GetMatrixByUpperShapeID(long shapeID)
        {
            if (_matrixs == null) throw new Exception("评价标准的判断矩阵集合为空!");
            // The scan returns the first matrix whose upper shape ID matches, so with duplicate
            // IDs only the earliest added one is found; with no match the result is null.
            for (int i = 0; i < _matrixs.Count; i++)
            {
                if (shapeID == ((JudgementMatrix)_matrixs[i]).UpperShpaeid)
                {
                    return _matrixs[i] as JudgementMatrix;
                }
            }
            return null;
        }

        /// <summary>
        /// 保存自己为自定义二进制格式
        /// </summary>
        /// <param name="bw">二进制文件写入类</param>
        public void WriteV2(BinaryWriter bw)
        {
            // The layout is an Int32 count followed by each matrix's own WriteV2 payload in list
            // order, which is what Read and Clone expect to consume.
            try
            {
                //写入项目个数
                bw.Write(_matrixsCount);
                //逐一保存判断矩阵
                for (int i = 0; i < _matrixsCount; i++)
                {
                    ((JudgementMatrix)_matrixs[i]).WriteV2(bw);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 向Xml表格中写入自已
        /// </summary>
        /// <param name="xmlDoc">Document对象</param>
        public void WriteXml(XmlDocument xmlDoc, bool isSaveMatrix = false)
        {
            try
            {
                // The collection element is attached under the project element found directly
                // below the document, so that element must already exist before this is called.
                XmlNode parentNode = xmlDoc[SerializeHelper.ProjectNode];
                XmlElement nodes = xmlDoc.CreateElement(SerializeHelper.JudgementMatrixsNode);
                //写入判断矩阵的个数
                XmlAttribute numAtt = xmlDoc.CreateAttribute(SerializeHelper.JudgementMatrixs_Num_Att);
                numAtt.Value = _matrixsCount.ToString();
                nodes.Attributes.Append(numAtt);
                parentNode.AppendChild(nodes);

                // Each matrix appends itself as a child of the collection element, so child order
                // matches list position, which ReadXml relies on.
                for (int i = 0; i < _matrixsCount; i++)
                {
                    ((JudgementMatrix)_matrixs[i]).WriteXml(xmlDoc, nodes, isSaveMatrix);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 读取二进制文件
        /// </summary>
        /// <param name="br">二进制类</param>
        public  void Read(BinaryReader br, int version)
        {
            JudgementMatrix jm;
            try
            {
                // The count read here bounds the loop, and each matrix is read with the caller's
                // version, so the stream must have been written in a layout that version
                // understands.
                _matrixsCount = br.ReadInt32();                            //得到判断矩阵的个数

                for (int i = 0; i < _matrixsCount; i++)
                {
                    jm = new JudgementMatrix();
                    jm.Read(br, version);                               //得到判断矩阵对象
                    _matrixs.Add(jm);                                 //添加到集合中
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 解析Xml格式的文件
        /// </summary>
        /// <param name="xmlDoc">System.Xml.XmlDocument对象</param>
        public void ReadXml(XmlDocument xmlDoc)
        {
            JudgementMatrix tempMatrix;
            XmlNodeList nodes;

            try
            {
                // The count attribute is trimmed and parsed, then child nodes 0 to count-1 are
                // read by position; any parse or lookup failure is rethrown with a prefixed
                // message.
                _matrixsCount = Convert.ToInt32(xmlDoc[SerializeHelper.ProjectNode][SerializeHelper.JudgementMatrixsNode].Attributes[SerializeHelper.JudgementMatrixs_Num_Att].Value.Trim());
                for (int index = 0; index < _matrixsCount; index++)
                {
                    tempMatrix = new JudgementMatrix();
                    nodes = xmlDoc[SerializeHelper.ProjectNode][SerializeHelper.JudgementMatrixsNode].ChildNodes;
                    tempMatrix.ReadXml(nodes[index]);
                    _matrixs.Add(tempMatrix);
                }
       
            }
            catch (Exception e)
            {
                throw new Exception("解析判断矩阵集失败!" + e.Message);
            }
        }

        /// <summary>
        /// 复制自身
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy starts with a capacity equal to the current count, so no growth is needed
            // while it is filled.
            JudgementMatrixs matrixs= new JudgementMatrixs(_matrixsCount);

            int i,count;
            try
            {
                // The copy is made by serializing: with two matrices the stream holds the Int32
                // value 2 and then two payloads, and reading these back yields two new
                // JudgementMatrix objects.
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                //写入项目个数
                bw.Write(_matrixsCount);
                //逐一保存判断矩阵
                for (int index = 0; index < _matrixsCount; index++)
                {
                    ((JudgementMatrix)_matrixs[index]).WriteV2(bw);
                }

                BinaryReader br = new BinaryReader(ms);
                // Writing left the position at the end of the stream, so it is reset to the start;
                // without this, ReadInt32 would hit the end of the stream.
                ms.Position = 0;

                count = br.ReadInt32();//读取判断矩阵的个数

                for (i = 0; i < count; i++)
                {
                    JudgementMatrix jm = new JudgementMatrix();
                    // Version 2 is passed because the data was just written by WriteV2.
                    jm.Read(br, 2);//读取当前判断矩阵
                    // AddMatrix is used so that the copy's count rises along with its list.
                    matrixs.AddMatrix(jm);                     //添加到集合中

                }
                // Closing the writer and reader also closes the memory stream under them, so the
                // later ms.Close has no further effect.
                bw.Close();
                br.Close();
                ms.Close();

                return matrixs;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 排序判断矩阵集合(注:根据修改需要,该方法暂时不用。)
        /// </summary>
        public void SortMatrices()
        {
        }

        #endregion
    }
}
