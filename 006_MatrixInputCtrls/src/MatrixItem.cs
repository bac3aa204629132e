/*
 * Holds plain data records for text shapes. MatrixItem carries one shape's text, comment and
 * numeric ID, and ShapeInfoPair groups a former and a latter shape's IDs, texts and comments with
 * a direct-value flag. Neither type does more than store values: MatrixItem's string setters turn
 * null into an empty string, while ShapeInfoPair's setters keep whatever they are given.
 */
using System.Windows.Forms;

namespace MatrixInputCtrls
{
    /// <summary>
    /// 文本框样式信息
    /// </summary>
    public class MatrixItem
    {
        /// <summary>
        /// Backing field for ShapeText; it holds an empty string rather than null whenever it was
        /// written through the property setter.
        /// </summary>
        private string _text;
        private string _comment;
        private long _id;

        /// <summary>
        /// Goes through the property setters, so a new item starts with empty text and ID 0.
        /// </summary>
        public MatrixItem()
        {
            this.ShapeText = "";
            this.ShapeID = 0;
        }

        /// <summary>
        /// 文本框构造函数
        /// </summary>
        /// <param name="text">文本框内容</param>
        /// <param name="id">文本框ID</param>
        /// <param name="comment">批注</param>
        public MatrixItem(string text, long id, string comment)
        {
            // Writes the fields directly, so the setters' null-to-empty rule is bypassed and a
            // null argument is stored as null.
            _text = text;
            _id = id;
            _comment = comment;
        }


        /// <summary>
        /// 文本框内容
        /// </summary>
        public string ShapeText
        {
            get
            {
                return _text;
            }

            set
            {
                // Normalizes null so readers can use the text without a null check, e.g. ShapeText
                // = null then reads back as "".
                if (value == null)
                {
                    _text = "";
                }
                else
                {
                    _text = value;
                }
            }
        }

        /// <summary>
        /// 文本框批注
        /// </summary>
        public string ShapeComment
        {
            get
            {
                return _comment;
            }

            set
            {
                // Same normalization as ShapeText: assigning null leaves an empty comment.
                if (value == null)
                {
                    _comment = "";
                }
                else
                {
                    _comment = value;
                }
            }
        }

        /// <summary>
        /// 文本框ID
        /// </summary>
        public long ShapeID
        {
            get
            {
                return _id;
            }

            // Any long is accepted; there is no range or uniqueness check on the ID.
            set
            {
                _id = value;
            }
        }

    }


    /// <summary>
    /// 样式信息组
    /// </summary>
    public class ShapeInfoPair
    {
        private long _formerSpID;
        private long _latterSpID;
        private string _formerText;
        private string _latterText;
        private string _formerComment;
        private string _latterComment;
        private bool _isdirectValue;

        /// <summary>
        /// Starts both IDs at 0 and all four strings empty; _isdirectValue is not set here and
        /// keeps the bool default, false.
        /// </summary>
        public ShapeInfoPair()
        {
            _formerSpID = 0;
            _latterSpID = 0;
            _formerText = "";
            _latterText = "";
            _formerComment = "";
            _latterComment = "";
        }

        /// <summary>
        /// 样式信息组构造函数
        /// </summary>
        /// <param name="former">前置样式ID</param>
        /// <param name="latter">后置样式ID</param>
        /// <param name="formerText">前置样式文本</param>
        /// <param name="latterText">后置样式文本</param>
        /// <param name="isDirectValue">是否直接取值</param>
        /// <param name="formerComment">前置批注</param>
        /// <param name="latterComment">后置批注</param>
        public ShapeInfoPair(long former, long latter, string formerText,
            string latterText, bool isDirectValue = false, string formerComment = "",
                string latterComment = "")
        {
            // Assigns through the properties, which do not normalize null, so a null text or
            // comment argument is stored as null. For example, new ShapeInfoPair(1, 2, "a", "b")
            // gives IsDirectValue false and both comments "".
            FormerID = former;

            LatterID = latter;

            FormerText = formerText;

            LatterText = latterText;

            IsDirectValue = isDirectValue;

            FormerComment = formerComment;

            LatterComment = latterComment;
        }

        /// <summary>
        /// 样式1ID
        /// </summary>
        public long FormerID
        {
            get
            {
                return _formerSpID;
            }
            set
            {
                _formerSpID = value;
            }
        }

        /// <summary>
        /// 样式2ID
        /// </summary>
        public long LatterID
        {
            get
            {
                return _latterSpID;
            }
            set
            {
                _latterSpID = value;
            }
        }

        /// <summary>
        /// 前置样式文本
        /// </summary>
        public string FormerText
        {
            get
            {
                return _formerText;
            }
            set
            {
                // Unlike MatrixItem.ShapeText, this setter stores null as given, and the same
                // holds for the other string properties of this class.
                _formerText = value;
            }
        }

        /// <summary>
        /// 后置样式文本
        /// </summary>
        public string LatterText
        {
            get
            {
                return _latterText;
            }
            set
            {
                _latterText = value;
            }
        }

        /// <summary>
        /// 前置批注
        /// </summary>
        public string FormerComment
        {
            get
            {
                return _formerComment;
            }
            set
            {
                _formerComment = value;
            }
        }

        /// <summary>
        /// 后置批注
        /// </summary>
        public string LatterComment
        {
            get
            {
                return _latterComment;
            }
            set
            {
                _latterComment = value;
            }
        }

        /// <summary>
        /// 是否直接取值
        /// </summary>
        public bool IsDirectValue
        {
            get
            {
                return _isdirectValue;
            }
            set
            {
                // Plain flag; nothing in this class reads it or changes other values because of
                // it.
                _isdirectValue = value;
            }
        }

    }
}
