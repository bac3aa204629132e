/*
 * Plain data holder for one slider entry, where the value and its starting copy are kept in
 * separate fields.
 */
using System;

namespace OblaNex
{
    public class ZSliderItem2 : IComparable<ZSliderItem2>
    {
        long _id;
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }
        double _value;
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Not linked to Value: setting either property leaves the other unchanged.
        /// </summary>
        double _oriValue;
        public double OriValue
        {
            get { return _oriValue; }
            set { _oriValue = value; }
        }
        string _labelText;
        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; }
        }

        /// <summary>
        /// Both value fields start from val, so, for example, creating with 5 and later setting
        /// Value to 8 leaves OriValue at 5.
        /// </summary>
        public ZSliderItem2(long id, double val, string labelText)
        {
            _id = id;
            _value = val;
            _oriValue = val;
            _labelText = labelText;
        }

        /// <summary>
        /// 按值比较(FormSensitivityAnalyse 将滑竿按权重排序)
        /// </summary>
        public int CompareTo(ZSliderItem2 other)
        {
            return _value.CompareTo(other._value);
        }
    }
}
