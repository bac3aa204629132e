/*
 * Holds one item's type string, position and text as a serializable record. The constructor and
 * Location getter and setter copy X and Y, so callers never share the stored point.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AhpCtrl
{
    /// <summary>
    /// Marked Serializable so formatters can write instances; both field types, string and PointF,
    /// are serializable.
    /// </summary>
    [Serializable]
    public class DataItemForClipboard
    {
        private string sType;
        private PointF paPoint;
        private string sText;

        public DataItemForClipboard(string type, PointF location, string text)
        {
            this.sType = type;
            this.paPoint = new PointF(location.X, location.Y);
            this.sText = text;
        }

        public string Type
        { get { return this.sType; } set { this.sType = value; } }

        public PointF Location
        { get { return new PointF(this.paPoint.X, this.paPoint.Y); } set { this.paPoint.X = value.X;  this.paPoint.Y = value.Y;} }

        public string Text
        { get { return this.sText; } set { this.sText = value; } }
    }
}
