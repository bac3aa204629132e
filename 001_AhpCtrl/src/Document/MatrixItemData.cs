/*
 * Holds one expert's value for a matrix element and the colour of the bar that shows it. The
 * values are read-only after construction.
 */
using System.Drawing;

namespace AhpCtrl.Document
{
    public class MatrixItemData
    {
        private string _expertID;
        private double _value;
        /// <summary>
        /// The constructor always overwrites this Blue default.
        /// </summary>
        private Color _barColor = Color.Blue;

        public string ExpertID
        {
            get { return _expertID; }
        }

        public double Value
        {
            get { return _value; }
        }

        public Color BarColor
        {
            get { return _barColor; }
        }

        public MatrixItemData(string expertID, double value,Color barColor)
        {
            _expertID = expertID;
            _value = value;
            _barColor = barColor;
        }
    }
}
