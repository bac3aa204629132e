/*
 * Holds one judgement matrix as a list of pairwise RelativeImportance entries between the lower
 * node ids under one upper node id. Entries are found by their ordered (ShapeID1, ShapeID2) pair.
 * GetRelative and GetRelativeValueDirect rewrite an entry into the requested order when it is
 * found reversed, while the setters match only the stored order. The same fields are written and
 * read in a binary form (WriteV2/Read) and an XML form (WriteXml/ReadXml), and each read method
 * relies on the exact field or child order its writer produced. GetMatrixDataFuzzy and
 * GetMatrixDataNoFuzzy turn the stored codes or direct strings into doubles for FuzzyMatrix and
 * NoFuzzyMatrix.
 */
using System;
using System.Linq;
using System.Collections;
using AhpCtrl.Document.json;
using System.Xml;
using System.IO;
using AhpCtrl.Document;
namespace AhpCtrl.Document
{
    public partial class JudgementMatrix : IComparable
    {
        /// <summary>
        /// Id of the node whose children are compared; CompareTo sorts matrices by it.
        /// </summary>
        private long upperShapeid;

        /// <summary>
        /// WriteV2 and WriteXml loop this many times over lowerShapeids, so it has to match that
        /// list's length.
        /// </summary>
        private int lowerShapesCount;

        /// <summary>
        /// Boxed long ids. Every reader here casts each item back with (long), so other element
        /// types throw on unboxing.
        /// </summary>
        private ArrayList lowerShapeids;

        /// <summary>
        /// Boxed RelativeImportance entries, one per compared pair; each lookup method scans it
        /// linearly.
        /// </summary>
        private ArrayList relativeMatrix;

        /// <summary>
        /// Starts at 5 and is not written or read by WriteV2, Read, WriteXml or ReadXml, so a
        /// loaded matrix keeps this value unless a caller sets it.
        /// </summary>
        private int stateOfMatrix = 5;

        /// <summary>
        /// 是否调整过矩阵
        /// </summary>
        private bool isAdjustMatrix;

        /// <summary>
        /// 是否缺值矩阵
        /// </summary>
        private bool isGenLackValue;

        /// <summary>
        /// 矩阵是否可接受
        /// </summary>
        private bool isAcceptable;
        /// <summary>
        /// Leaves both lists empty and all counts zero, which Read and ReadXml expect because they
        /// insert into the lists by position.
        /// </summary>
        public JudgementMatrix()
        {
            lowerShapeids = new ArrayList();
            relativeMatrix = new ArrayList();
        }


        /// <summary>
        /// Copies the given ids and creates one blank entry per pair that Combination yields, so a
        /// new matrix starts with every value unset.
        /// </summary>
        public JudgementMatrix(long upperShapeid, ArrayList arrayLowerShapeids)
        {
            int i;
            this.upperShapeid = upperShapeid;
            //指标数量
            this.lowerShapesCount = arrayLowerShapeids.Count;
            //传入的合法id 对象数组
            this.lowerShapeids = new ArrayList(arrayLowerShapeids.Count);
            // The ids are copied item by item into a fresh list, so later changes to the caller's
            // ArrayList do not reach this matrix.
            for (i = 0; i < this.lowerShapesCount; i++)
            {
                this.lowerShapeids.Add(arrayLowerShapeids[i]);
            }

            // Each entry of ArrayCombinationResult is read below as a two-item list of 1-based
            // positions into arrayLowerShapeids.
            Combination comb = new Combination(arrayLowerShapeids.Count, 2);
            bool isFailed = false;
            try
            {
                // Any exception from generating the combinations is swallowed and only sets
                // isFailed, so construction itself does not fail on it.
                comb.RCombination();
                isFailed = false;
            }
            catch (Exception)
            {
                isFailed = true;
            }

            int relativeCount;
            // On failure the count of 1 is used only as the list capacity; the loop below is
            // skipped, so relativeMatrix stays empty.
            relativeCount = isFailed ? 1 : comb.ArrayCombinationResult.Count;
            int lower1Index;
            int lower2Index;
            lower1Index = 0;
            lower2Index = 0;
            //关系
            relativeMatrix = new ArrayList(relativeCount);

            if (!isFailed)
            {
                for (i = 0; i < relativeCount; i++)
                {
                    // Positions come back 1-based, so subtracting 1 gives a list index; for
                    // example the pair (1, 3) compares arrayLowerShapeids[0] with
                    // arrayLowerShapeids[2].
                    lower1Index = (int)((ArrayList)comb.ArrayCombinationResult[i])[0] - 1;
                    lower2Index = (int)((ArrayList)comb.ArrayCombinationResult[i])[1] - 1;

                    // Relative, LowerRelative and UpperRelative all start at -1, the value NACount
                    // counts as missing; the entry is not direct-valued and not read-only.
                    RelativeImportance rr = new RelativeImportance(
                        (long)arrayLowerShapeids[lower1Index],
                        (long)arrayLowerShapeids[lower2Index],
                        -1, false, Common.CommonStaticVariant.Str_NaN, -1, -1, false);
                    this.relativeMatrix.Add(rr);
                }
            }
        }


        /// <summary>
        /// 矩阵状态 0为未填，1为完全填写，2为完全填写，但未检验，3为未通过一致性检验，4为待添加值，5为通过一致性检验
        /// </summary>
        public int StateOfMatrix
        {
            // The numeric codes are listed in the summary above; nothing in this class changes the
            // value.
            get { return stateOfMatrix; }
            set { stateOfMatrix = value; }
        }

        /// <summary>
        /// 上层节点的ID
        /// </summary>
        public long UpperShpaeid
        {
            get { return upperShapeid; }
            set { upperShapeid = value; }
        }

        /// <summary>
        /// 下层节点的数量
        /// </summary>
        public int LowerShapesCount
        {
            // The setter does not resize lowerShapeids, so a count larger than the list makes
            // WriteV2, WriteXml and the matrix builders index past its end.
            get { return lowerShapesCount; }
            set { lowerShapesCount = value; }
        }


        /// <summary>
        /// 下层节点的id的集合
        /// </summary>
        public ArrayList LowerShapeids
        {
            // The getter returns the live list, so callers who change it change this matrix too.
            get { return lowerShapeids; }
            set { lowerShapeids = value; }
        }

        /// <summary>
        /// 存放关系矩阵 ArrayList下为RelativeImportance
        /// </summary>
        public ArrayList RelativeMatrix
        {
            get { return relativeMatrix; }
            // The getter returns the live list, and replacing it also changes what NACount and
            // RelativeCount report.
            set { relativeMatrix = value; }
        }

        /// <summary>
        /// 是否调整过矩阵
        /// </summary>
        public bool IsAdjustMatrix
        {
            get { return isAdjustMatrix; }
            set { isAdjustMatrix = value; }
        }

        /// <summary>
        /// 是否为缺值矩阵
        /// </summary>
        public bool IsGenLackValue
        {
            get { return isGenLackValue; }
            set { isGenLackValue = value; }
        }

        /// <summary>
        /// 矩阵是否可接受
        /// </summary>
        public bool IsAcceptable
        {
            get { return isAcceptable; }
            set { isAcceptable = value; }
        }

        /// <summary>
        /// 得到矩阵中缺值的数量
        /// </summary>
        public int NACount
        {
            get
            {
                // Counts only entries whose Relative code is -1, whatever IsDirectValue says; an
                // entry holding only a direct string with Relative still -1 is counted.
                int count = 0;
                for (int i = 0; i < relativeMatrix.Count; i++)
                {
                    if (-1 == ((RelativeImportance)relativeMatrix[i]).Relative)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// 根据下标返回下层节点的ID
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public long GetLowerShapeIdByIndex(int index)
        {
            // Throws ArgumentOutOfRangeException for a bad index and InvalidCastException if the
            // stored item is not a boxed long.
            return (long)lowerShapeids[index];
        }

        /// <summary>
        /// 关系矩阵的长度
        /// </summary>
        public int RelativeCount
        {
            // Counts stored entries, which is not the same as NACount (unset entries only).
            get { return this.relativeMatrix.Count; }
        }
        /// <summary>
        /// 根据需求返回重要性
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <returns></returns>
        public int GetRelative(long shapeID1, long shapeID2)
        {
            // The first pass looks for the pair in the requested order and returns its code with
            // no side effect.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    return ((RelativeImportance)this.relativeMatrix[i]).Relative;
                }
            }
            // The second pass finds the pair stored as (shapeID2, shapeID1) and rewrites that
            // entry in place into the requested order. Later calls then hit the first pass, and
            // setters must use the new order.
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID2
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID1)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).ShapeID1 = shapeID1;
                    ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 = shapeID2;
                    // Reversing the central code, for example 3 becomes -3; -1 (unset) stays -1.
                    int relative = ReversalValue(((RelativeImportance)this.relativeMatrix[i]).Relative);
                    ((RelativeImportance)this.relativeMatrix[i]).Relative = relative;
                    // Bounds swap ends as they flip: stored lower 2 and upper 4 become upper =
                    // ReversalValue(2) = -2 and lower = ReversalValue(4) = -4. Keeping the old
                    // upper in a local before overwriting it is what lets the swap work.
                    int lower = ReversalValue(((RelativeImportance)this.relativeMatrix[i]).UpperRelative);
                    ((RelativeImportance)this.relativeMatrix[i]).UpperRelative = ReversalValue(((RelativeImportance)this.relativeMatrix[i]).LowerRelative);
                    ((RelativeImportance)this.relativeMatrix[i]).LowerRelative = lower;
                    return relative;
                }
            }
            // Reached only when neither order of the pair is stored, including on an empty matrix.
            throw new Exception("序号超出范围！");
        }

        /// <summary>
        /// Negates every code from 2 to 9 and from -2 to -9. The codes 1 and -1 map to themselves,
        /// and 0 or any other value maps to -1, the unset marker. Applying it twice gives back the
        /// original for every code except 0 and values outside ±1..±9.
        /// </summary>
        private int ReversalValue(int relative)
        {
            int reversed;
            switch (relative)
            {
                case 3:
                    reversed = -3;
                    break;
                case -3:
                    reversed = 3;
                    break;
                case 7:
                    reversed = -7;
                    break;
                case -7:
                    reversed = 7;
                    break;
                case 9:
                    reversed = -9;
                    break;
                case -9:
                    reversed = 9;
                    break;
                case 8:
                    reversed = -8;
                    break;
                case -8:
                    reversed = 8;
                    break;
                case 2:
                    reversed = -2;
                    break;
                case -2:
                    reversed = 2;
                    break;
                // 1 maps to itself, so reversing a pair coded 1 leaves its code unchanged.
                case 1:
                    reversed = 1;
                    break;
                case -1:
                    reversed = -1;
                    break;
                case -5:
                    reversed = 5;
                    break;
                case 5:
                    reversed = -5;
                    break;
                case -6:
                    reversed = 6;
                    break;
                case 6:
                    reversed = -6;
                    break;
                case -4:
                    reversed = 4;
                    break;
                case 4:
                    reversed = -4;
                    break;
                // 0 has no counterpart here and becomes -1, so a reversed 0 is read as unset
                // afterwards.
                case 0:
                    reversed = -1;
                    break;
                default:
                    reversed = -1;
                    break;

            }
            return reversed;
        }
        /// <summary>
        /// 判断是否为直接取值
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <returns></returns>
        public bool GetIsDirectValue(long shapeID1, long shapeID2)
        {
            // Checks both orders but, unlike GetRelative, leaves the stored entry untouched,
            // because the flag does not depend on direction.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    return ((RelativeImportance)this.relativeMatrix[i]).IsDirectValue;
                }
            }
            // A pair found only in reverse order still returns its flag unchanged.
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID2
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID1)
                {
                    return ((RelativeImportance)this.relativeMatrix[i]).IsDirectValue;
                }
            }
            throw new Exception("序号超出范围！");
        }
        /// <summary>
        /// 当关系为数值输入时，根据ID得到重要性具体值
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <returns></returns>
        public string GetRelativeValueDirect(long shapeID1, long shapeID2)
        {
            // A match in the requested order returns the stored string as it is, with no parsing.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    return (((RelativeImportance)this.relativeMatrix[i]).RelativeValueDirect);
                }
            }
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID2
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID1)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).ShapeID1 = shapeID1;
                    ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 = shapeID2;
                    // Parsing uses the current culture, and a string that is not a number throws
                    // FormatException here; the entry has already had its ids swapped by then.
                    double da = Convert.ToDouble(((RelativeImportance)this.relativeMatrix[i]).RelativeValueDirect);
                    // The direct value is inverted for the reversed direction, for example "4"
                    // becomes 0.25 and is stored and returned as "0.25". The integer Relative code
                    // is reversed too, but LowerRelative and UpperRelative are left as they were,
                    // unlike in GetRelative.
                    double ma = 1 / da;
                    ((RelativeImportance)this.relativeMatrix[i]).Relative = ReversalValue(((RelativeImportance)this.relativeMatrix[i]).Relative);
                    ((RelativeImportance)this.relativeMatrix[i]).RelativeValueDirect = ma.ToString();
                    return (ma.ToString());
                }
            }
            throw new Exception("序号超出范围！");
        }
        /// <summary>
        /// 当关系为自然语义输入时，根据ID得到重要性具体值
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <returns></returns>
        public String GetRelativeNoType(long shapeID1, long shapeID2)
        {
            // Matches only the requested order; a pair stored reversed is not found and the method
            // throws.
            for (int e = 0; e < this.relativeMatrix.Count; e++)
            {
                if (((RelativeImportance)this.relativeMatrix[e]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[e]).ShapeID2 == shapeID2)
                {
                    return (((RelativeImportance)this.relativeMatrix[e]).RelativeNoType);
                }
            }
            throw new Exception("序号超出范围！");
        }
        /// <summary>
        /// 设置矩阵中的相对关系Sjp。
        /// </summary>
        public void SetRelative(long shapeID1, long shapeID2, int relative, int lowerValue = -1, int upperValue = -1)
        {
            // Matches only the stored order. Omitted bounds overwrite any earlier bounds with -1,
            // so setting just the central code clears an interval.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i = i + 1)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).Relative = relative;
                    ((RelativeImportance)this.relativeMatrix[i]).LowerRelative = lowerValue;
                    ((RelativeImportance)this.relativeMatrix[i]).UpperRelative = upperValue;
                    return;
                }
            }
            throw new Exception("序号超出范围！");
        }

        /// <summary>
        /// 设置直接取值是否为指标值
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <param name="isdirect"></param>
        public void SetIsIsDirectValue(long shapeID1, long shapeID2, bool isdirect)
        {
            // Matches only the stored order; call GetRelative first with the same order if the
            // entry might still be reversed.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).IsDirectValue = isdirect;
                    return;
                }
            }
            throw new Exception("序号超出范围！");
        }

        //set direct value
        public void SetRelativeValueDirect(long shapeID1, long shapeID2, string relativeValueDirect)
        {
            for (int i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).RelativeValueDirect = relativeValueDirect;
                    return;
                }
            }
            throw new Exception("序号超出范围！");
        }
        /// <summary>
        /// 设置自然语义输入框ShapeID1与ShapeID2的直接字符值
        /// </summary>
        /// <param name="shapeID1"></param>
        /// <param name="shapeID2"></param>
        /// <param name="relativeNoType"></param>
        public void SetRelative(long shapeID1, long shapeID2, String relativeNoType)
        {
            // Overload of SetRelative that sets RelativeNoType only and leaves the numeric codes
            // and bounds untouched.
            int i;
            for (i = 0; i < this.relativeMatrix.Count; i++)
            {
                if (((RelativeImportance)this.relativeMatrix[i]).ShapeID1 == shapeID1
                    && ((RelativeImportance)this.relativeMatrix[i]).ShapeID2 == shapeID2)
                {
                    ((RelativeImportance)this.relativeMatrix[i]).RelativeNoType = relativeNoType;
                    return;
                }
            }
            throw new Exception("序号超出范围！");
        }

        /// <summary>
        /// 根据查询结果序号返回关系重要性
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public RelativeImportance GetRelativeByIndex(int index)
        {
            // Returns null if the item at index is not a RelativeImportance, and throws for an
            // index outside the list.
            return relativeMatrix[index] as RelativeImportance;
        }

        /// <summary>
        /// 写入流操作
        /// </summary>
        /// <param name="bw"></param>
        public void WriteV2(BinaryWriter bw)
        {
            // Layout written in order: two booleans, the upper id, the id count and that many
            // longs, then the entry count and, per entry, two longs, three ints, a boolean and a
            // length-prefixed string. Read with version 2 or above expects exactly this order.
            int i = 0;
            try
            {
                bw.Write(this.isAdjustMatrix);
                bw.Write(this.isGenLackValue);
                bw.Write(this.upperShapeid);

                //写值的数量
                bw.Write(this.lowerShapesCount);
                //写具体值
                for (i = 0; i < this.lowerShapesCount; i++)
                {
                    // Loops by lowerShapesCount rather than the list's Count, so the two have to
                    // agree.
                    bw.Write((long)this.lowerShapeids[i]);
                }

                // The entry count goes before the entries so Read knows how many records follow.
                bw.Write(RelativeMatrix.Count);

                //重要性
                for (i = 0; i < RelativeMatrix.Count; i++)
                {
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).ShapeID1);
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).ShapeID2);
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).Relative);
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).LowerRelative);
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).UpperRelative);
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).IsDirectValue);
                    // RelativeNoType and IsReadonly are not part of this layout, so after a binary
                    // round trip Read gives every entry IsReadonly false.
                    bw.Write(((RelativeImportance)this.relativeMatrix[i]).RelativeValueDirect);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 矩阵的xml输出，矩阵为一个element，下层节点与关系为其子element
        /// </summary>
        /// <param name="xmlDoc">xml文档</param>
        /// <param name="parent"></param>
        public void WriteXml(XmlDocument xmlDoc, XmlNode parent, bool isEmeSaveMatrix=false)
        {
            // Appends one Matrix element under parent. Its children are the LowerNode elements
            // first, then one RelativeNode per entry, and ReadXml reads them back by that
            // position.
            XmlAttribute attr = null;
            XmlNode matrixNode = parent;

            try
            {
                XmlElement elm = xmlDoc.CreateElement("Matrix");

                // The attribute named IsGenLackValue carries isAdjustMatrix, and ReadXml reads it
                // back into isAdjustMatrix; renaming either side breaks loading.
                attr = xmlDoc.CreateAttribute("IsGenLackValue");
                attr.Value = this.isAdjustMatrix.ToString();
                elm.Attributes.Append(attr);

                // Likewise StateOfMatrix carries isGenLackValue, and ReadXml reads it back into
                // isGenLackValue; stateOfMatrix itself is not written.
                attr = xmlDoc.CreateAttribute("StateOfMatrix");
                attr.Value = this.isGenLackValue.ToString();
                elm.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("UpperShapeid");
                attr.Value = this.upperShapeid.ToString();
                elm.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("LowerShapesCount");
                attr.Value = this.lowerShapesCount.ToString();
                elm.Attributes.Append(attr);

                attr = xmlDoc.CreateAttribute("RelativeMatrixCount");
                attr.Value = this.RelativeMatrix.Count.ToString();
                elm.Attributes.Append(attr);

                // After appending, matrixNode points at the new Matrix element so the children
                // below go inside it rather than beside it.
                matrixNode.AppendChild(elm);
                matrixNode = elm;

                // Each id becomes the text of a LowerNode, one per id, in list order.
                for (int i = 0; i < lowerShapesCount; i++)
                {
                    XmlElement elmLowerNode = xmlDoc.CreateElement("LowerNode");
                    elmLowerNode.InnerText = ((long)this.lowerShapeids[i]).ToString();
                    matrixNode.AppendChild(elmLowerNode);
                }

                // Each entry becomes one RelativeNode whose attributes hold the pair, the three
                // integer codes and the direct-value flag.
                for (int i = 0; i < this.RelativeMatrix.Count; i++)
                {
                    XmlElement elmRelative = xmlDoc.CreateElement("RelativeNode");

                    attr = xmlDoc.CreateAttribute("ShapeID1");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).ShapeID1.ToString();
                    elmRelative.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("ShapeID2");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).ShapeID2.ToString();
                    elmRelative.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("Relative");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).Relative.ToString();
                    elmRelative.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("LowerRelative");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).LowerRelative.ToString();
                    elmRelative.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("UpperRelative");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).UpperRelative.ToString();
                    elmRelative.Attributes.Append(attr);

                    attr = xmlDoc.CreateAttribute("IsDirectValue");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).IsDirectValue.ToString();
                    elmRelative.Attributes.Append(attr);

                    // The RelativeNoType attribute holds the trimmed RelativeValueDirect string;
                    // ReadXml passes it back as the fifth constructor argument, the same slot Read
                    // fills from RelativeValueDirect.
                    attr = xmlDoc.CreateAttribute("RelativeNoType");
                    attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).RelativeValueDirect.Trim();
                    elmRelative.Attributes.Append(attr);

                    // With isEmeSaveMatrix false, every entry records its own IsReadonly value.
                    if (!isEmeSaveMatrix)
                    {
                        attr = xmlDoc.CreateAttribute("IsReadonly");
                        attr.Value = ((RelativeImportance)this.RelativeMatrix[i]).IsReadonly.ToString();
                        elmRelative.Attributes.Append(attr);
                    }
                    else if (((RelativeImportance)this.RelativeMatrix[i]).Relative != -1)
                    {
                        // With isEmeSaveMatrix true, only entries whose Relative is set get
                        // IsReadonly="False"; unset entries get no attribute, and ReadXml then
                        // falls back to false.
                        attr = xmlDoc.CreateAttribute("IsReadonly");
                        attr.Value = false.ToString();
                        elmRelative.Attributes.Append(attr);
                    }

                    matrixNode.AppendChild(elmRelative);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 得到重要性矩阵(Json)[1,9]，可模糊值
        /// </summary>
        /// <returns></returns>
        public FuzzyMatrix GetMatrixDataFuzzy()
        {
            // Builds the fuzzy form: the same upper id, the lower ids in order, then one triple
            // (central, lower, upper) per entry.
            FuzzyMatrix mat = new FuzzyMatrix(this.upperShapeid, this.lowerShapesCount, this.RelativeMatrix.Count);

            for (int i = 0; i < lowerShapesCount; i++)
            {
                mat.AddLowerIds((long)lowerShapeids[i]);
            }
            for (int i = 0; i < RelativeMatrix.Count; i++)
            {
                double relativeValue;
                double lowerValue;
                double upperValue;
                if (this.GetRelativeByIndex(i).IsDirectValue == true)
                {
                    relativeValue = Convert.ToDouble(this.GetRelativeByIndex(i).RelativeValueDirect);
                    lowerValue = Convert.ToDouble(this.GetRelativeByIndex(i).LowerRelativeValueDirect);
                    upperValue = Convert.ToDouble(this.GetRelativeByIndex(i).UpperRelativeValueDirect);
                }
                else
                {
                    if (this.GetRelativeByIndex(i).Relative != -1)
                    {
                        relativeValue = Common.CommonStaticCalc.GetDoubleByIntValue(this.GetRelativeByIndex(i).Relative);
                    }
                    else
                    {
                        // 666666 is passed in place of any code that is -1 (unset), separately for
                        // the central value and each bound, so one triple can mix real and unset
                        // values.
                        relativeValue = 666666;
                    }
                    if (this.GetRelativeByIndex(i).LowerRelative != -1)//非直接取值且是下界有值的情况
                    {
                        lowerValue = Common.CommonStaticCalc.GetDoubleByIntValue(this.GetRelativeByIndex(i).LowerRelative);
                    }
                    else
                    {
                        lowerValue = 666666;
                    }
                    if (this.GetRelativeByIndex(i).UpperRelative != -1)
                    {
                        upperValue = Common.CommonStaticCalc.GetDoubleByIntValue(this.GetRelativeByIndex(i).UpperRelative);
                    }
                    else
                    {
                        upperValue = 666666;
                    }
                }

                mat.AddRelative(this.GetRelativeByIndex(i).ShapeID1,
                this.GetRelativeByIndex(i).ShapeID2, relativeValue, lowerValue, upperValue);

            }
            return mat;
        }

        /// <summary>
        /// Same walk as GetMatrixDataFuzzy but passes only the central value, ignoring both bounds.
        /// </summary>
        public NoFuzzyMatrix GetMatrixDataNoFuzzy()
        {
            double relative;
            NoFuzzyMatrix mat = new NoFuzzyMatrix(this.upperShapeid, this.lowerShapesCount, this.RelativeMatrix.Count);
            for (int i = 0; i < lowerShapesCount; i++)
            {
                mat.AddLowerIds((long)lowerShapeids[i]);
            }
            for (int i = 0; i < RelativeMatrix.Count; i++)
            {
                // A direct string takes priority over the integer code; only non-direct entries
                // use Relative, with -1 sent as 666666.
                if (this.GetRelativeByIndex(i).IsDirectValue == true)
                {
                    relative = Convert.ToDouble(this.GetRelativeByIndex(i).RelativeValueDirect);
                }
                else if (this.GetRelativeByIndex(i).Relative != -1)
                {
                    relative = Common.CommonStaticCalc.GetDoubleByIntValue(this.GetRelativeByIndex(i).Relative);
                }
                else
                {
                    relative = 666666;
                }

                mat.AddRelative(this.GetRelativeByIndex(i).ShapeID1, this.GetRelativeByIndex(i).ShapeID2,
                        relative);
            }
            return mat;
        }

        /// <summary>
        /// 读取流
        /// </summary>
        /// <param name="br"></param>
        public void Read(BinaryReader br, int version)
        {
            // Expects a fresh instance from the default constructor: the lists are filled with
            // Insert at positions 0..n-1, so existing items would be shifted back rather than
            // replaced.
            int i, RelativeMatrixCount;
            bool isdirecivalue;
            RelativeImportance r;
            try
            {
                // Below version 2 the stream has no leading booleans and starts at the upper id,
                // so the caller has to pass the version the stream was written with.
                if (version >= 2)
                {
                    this.isAdjustMatrix = br.ReadBoolean();
                    this.isGenLackValue = br.ReadBoolean();
                }

                this.upperShapeid = br.ReadInt64();
                this.lowerShapesCount = br.ReadInt32();

                for (i = 0; i < lowerShapesCount; i++)
                {
                    // Reads lowerShapesCount longs, matching the ids WriteV2 wrote after the
                    // count.
                    this.lowerShapeids.Insert(i, br.ReadInt64());
                }

                RelativeMatrixCount = br.ReadInt32();

                for (i = 0; i < RelativeMatrixCount; i++)
                {
                    long ShapeID1;
                    long ShapeID2;
                    int Relative;
                    int LowerRelative;
                    int UpperRelative;
                    string RelativeValueDirect;
                    ShapeID1 = br.ReadInt64();
                    ShapeID2 = br.ReadInt64();
                    Relative = br.ReadInt32();
                    LowerRelative = br.ReadInt32();
                    UpperRelative = br.ReadInt32();
                    isdirecivalue = br.ReadBoolean();
                    RelativeValueDirect = br.ReadString();
                    // Field order matches WriteV2: ids, code, lower, upper, flag, string; every
                    // loaded entry is marked not read-only.
                    r = new RelativeImportance(ShapeID1, ShapeID2, Relative, isdirecivalue, RelativeValueDirect, LowerRelative, UpperRelative, false);
                    relativeMatrix.Insert(i, r);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 读取xml节点
        /// </summary>
        /// <param name="matrixNode"></param>
        public void ReadXml(XmlNode matrixNode)
        {
            try
            {
                // Each flag has its own try, so a missing or unparsable attribute (null Attributes
                // entry or bad text) falls back to false instead of failing the whole read.
                try
                {
                    this.isAdjustMatrix = System.Convert.ToBoolean(matrixNode.Attributes["IsGenLackValue"].Value.Trim());
                }
                catch (Exception)
                {
                    isAdjustMatrix = false;
                }
                try
                {
                    // Reads back what WriteXml stored under StateOfMatrix, which is
                    // isGenLackValue.
                    this.isGenLackValue = System.Convert.ToBoolean(matrixNode.Attributes["StateOfMatrix"].Value.Trim());
                }
                catch (Exception)
                {
                    isGenLackValue = false;
                }
                // The upper id, count and relative count have no fallback; a missing or bad value
                // throws into the outer catch.
                this.upperShapeid = System.Convert.ToInt64(matrixNode.Attributes["UpperShapeid"].Value.Trim());
                this.lowerShapesCount = System.Convert.ToInt32(matrixNode.Attributes["LowerShapesCount"].Value.Trim());
                int k = 0;
                int lma = 0;
                long upperShapeID = 0;
                long lowerShapeID = 0;
                Boolean isDirectValue = false;
                string relativeNoType = Common.CommonStaticVariant.Str_NaN;
                int relative = 0;
                int lowerRelative = -1;
                int upperRelative = -1;
                while (k < lowerShapesCount)
                {
                    // The first lowerShapesCount children are taken as LowerNode text by position;
                    // lma carries on past them so the loop below starts at the first RelativeNode.
                    this.lowerShapeids.Insert(k, System.Convert.ToInt64(matrixNode.ChildNodes[lma].InnerText.Trim()));
                    k++;
                    lma++;
                }

                // The RelativeMatrixCount attribute, not the number of child elements, decides how
                // many RelativeNode children are read; a smaller real number of children fails
                // when indexing past the end.
                int n2rValue = System.Convert.ToInt32(matrixNode.Attributes["RelativeMatrixCount"].Value.Trim());

                k = 0;

                while (k < n2rValue)
                {
                    // Relative is required, while LowerRelative, UpperRelative, IsReadonly and
                    // IsDirectValue each fall back (-1 or false) when absent or unparsable.
                    XmlNode relativeNode = matrixNode.ChildNodes[lma];
                    upperShapeID = System.Convert.ToInt64(relativeNode.Attributes["ShapeID1"].Value.Trim());
                    lowerShapeID = System.Convert.ToInt64(relativeNode.Attributes["ShapeID2"].Value.Trim());
                    relative = System.Convert.ToInt32(relativeNode.Attributes["Relative"].Value.Trim());
                    try
                    {
                        lowerRelative = System.Convert.ToInt32(relativeNode.Attributes["LowerRelative"].Value.Trim());
                    }
                    catch (Exception)
                    {
                        lowerRelative = -1;
                    }
                    try
                    {
                        upperRelative = System.Convert.ToInt32(relativeNode.Attributes["UpperRelative"].Value.Trim());
                    }
                    catch (Exception)
                    {
                        upperRelative = -1;
                    }
                    Boolean isReadonly = false;
                    try
                    {
                        isReadonly = System.Convert.ToBoolean(relativeNode.Attributes["IsReadonly"].Value.Trim());
                    }
                    catch
                    {
                        isReadonly = false;
                    }
                    try
                    {
                        isDirectValue = System.Convert.ToBoolean(relativeNode.Attributes["IsDirectValue"].Value.Trim());
                    }
                    catch
                    {
                        isDirectValue = false;
                    }
                    // The RelativeNoType text is kept only for direct-valued entries; all others
                    // get Str_NaN, whatever the attribute holds.
                    if (isDirectValue)
                    {
                        try
                        {
                            relativeNoType = relativeNode.Attributes["RelativeNoType"].Value.Trim();
                        }
                        catch (Exception)
                        {
                            relativeNoType = Common.CommonStaticVariant.Str_NaN;
                        }

                    }
                    else
                    {
                        relativeNoType = Common.CommonStaticVariant.Str_NaN;
                    }
                    // The stored ids keep the orientation written in the file, so later lookups
                    // may still find a pair reversed.
                    RelativeImportance rrTemp = new RelativeImportance(upperShapeID,
                        lowerShapeID,
                        relative, isDirectValue, relativeNoType, lowerRelative,
                        upperRelative, isReadonly);
                    relativeMatrix.Insert(k, rrTemp);
                    k++;
                    lma++;

                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception carrying the upper id read so far and
                // the inner message; the original exception type is not kept.
                throw new Exception("从Json文档中读取矩阵出错卡GIS:" + this.upperShapeid.ToString() + " 卡XML:" + ex.Message);
            }
        }

        /// <summary>
        /// 按上层节点的ID比较
        /// </summary>
        public int CompareTo(object obj)
        {
            // Orders matrices by upper node id only, so two matrices for the same upper id compare
            // as equal. An object that is not a JudgementMatrix throws InvalidCastException, and
            // null throws on the field access.
            return this.upperShapeid.CompareTo(((JudgementMatrix)obj).upperShapeid);
        }
    }
}
