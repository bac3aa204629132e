/*
 * Two plain data holders. WSMatrix names the element that heads a matrix, keeps a tip text, and
 * carries a list of WSRelative entries. Each entry pairs two elements by numeric ID and text, with
 * an integer relation value. Nothing here computes or validates anything, so callers build the
 * entries and fill the list.
 */
using System.Collections.Generic;
using System.Xml.XPath;

namespace OblaNex.WebSurvey
{
    public class WSMatrix
    {
        long _UpperShapeID;
        string _Tips, _UpperShapeidText;
        /// <summary>
        /// Left null by the constructor, so a caller must assign a list before reading or adding to
        /// Relatives.
        /// </summary>
        List<WSRelative> _Relatives;

        /// <summary>
        /// 要显示的矩阵中的Shape的索引
        /// </summary>
        public long UpperShapeID
        {
            get { return _UpperShapeID; }
            set { _UpperShapeID = value; }
        }

        public string UpperShapeidText
        {
            get { return _UpperShapeidText; }
            set { _UpperShapeidText = value; }
        }

        /// <summary>
        /// 指定了开关互斥等关系的对象为了存储方便用此集合来维护关系
        /// </summary>
        public List<WSRelative> Relatives
        {
            get { return _Relatives; }
            set { _Relatives = value; }
        }

        public string Tips
        {
            get { return _Tips; }
            set { _Tips = value; }
        }

        public WSMatrix(long upperShapeID, string upperShapeIDText)
        {
            // Tips starts as an empty string rather than null, unlike Relatives.
            _Tips = "";
            _UpperShapeID = upperShapeID;
            _UpperShapeidText = upperShapeIDText;
        }

    }

    public class WSRelative
    {
        long _shapeID1 = 0, _shapeID2 = 0;
        string _ShapeID1Str, _ShapeID2Str;
        /// <summary>
        /// Per the RelativeValue comment, -1 marks a mutual exclusion and 0 marks none; no other
        /// value is interpreted in this class.
        /// </summary>
        int _RelativeValue = 0;

        /// <summary>
        /// 关系矩阵
        /// 组价1的ShapeID
        /// </summary>
        public long ShapeID1
        {
            get { return _shapeID1; }
            set { _shapeID1 = value; }
        }

        public string ShapeID1Str
        {
            get { return _ShapeID1Str; }
            set { _ShapeID1Str = value; }
        }

        public long ShapeID2
        {
            get { return _shapeID2; }
            set { _shapeID2 = value; }
        }

        public string ShapeID2Str
        {
            get { return _ShapeID2Str; }
            set { _ShapeID2Str = value; }
        }

        /// <summary>
        /// 组价的互斥关系
        /// -1 为互斥关系
        /// 0 没有互斥关系
        /// </summary>
        public int RelativeValue
        {
            get { return _RelativeValue; }
            set { _RelativeValue = value; }
        }

        /// <summary>
        /// Each ID is paired with its text (shapeid1 with shapeid1Str, shapeid2 with shapeid2Str)
        /// and stored in the given order, with no check that an ID matches its text.
        /// </summary>
        public WSRelative(long shapeid1, string shapeid1Str, long shapeid2, string shapeid2Str,int relative)
        {
            _shapeID1 = shapeid1;
            _shapeID2 = shapeid2;
            _ShapeID1Str = shapeid1Str;
            _ShapeID2Str = shapeid2Str;
            _RelativeValue = relative;
        }
    }
}
