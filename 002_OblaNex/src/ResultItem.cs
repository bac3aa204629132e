/*
 * Holds either a text label or a shape id together with a number, and saves all three fields to a
 * binary stream in a fixed order that Read must consume in the same order.
 */
using System;
using System.IO;

namespace OblaNex
{
    public class ResultItem
    {
        private string text;
        private double val;
        private Int64 shapeID;
        public Int64 ShapeID
        {
            set { shapeID = value; }
            get { return shapeID; }
        }
        public string Text
        {
            set { text = value; }
            get { return text; }
        }
        public double Value
        {
            set { val = value; }
            get { return val; }
        }
        /// <summary>
        /// ShapeID is left at 0 by this constructor.
        /// </summary>
        public ResultItem(string text, double val)
        {
            this.text = "";
            this.text = text;
            this.val = val;
        }
        public ResultItem(Int64 shapeID, double val)
        {
            // Text starts empty so Write can still save a record built from an id alone.
            this.text = "";
            this.shapeID = shapeID;
            this.val = val;
        }
        public void Write(BinaryWriter bw)
        {
            try
            {
                // The string is written length-prefixed, and the write throws if Text is null.
                bw.Write(text);
                bw.Write(val);
                bw.Write(shapeID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Read(BinaryReader br)
        {
            try
            {
                // Fields come back in the order Write used, and every field is replaced.
                text = br.ReadString();
                val = br.ReadDouble();
                shapeID = br.ReadInt64();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
