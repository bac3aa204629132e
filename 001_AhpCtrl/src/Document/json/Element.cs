/*
 * Describes one diagram element with a numeric ID, a type, a title, a comment and a rectangle
 * given by position and size. AhpModel uses the ID to find and remove the element, and connections
 * name elements by it. Every value is a plain get/set property, so each appears under its property
 * name when AhpModel serializes.
 */
using System;

namespace AhpCtrl.Document.json
{
    public class Element
    {
        private long _id;
        private string _type;
        private string _title;
        private string _comment;

        private int _x;
        private int _y;
        private int _width;
        private int _height;

        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }


        /// <summary>
        /// Copies each argument into its property without checks, so null strings and negative
        /// sizes are kept as given.
        /// </summary>
        public Element(long id, string type, string title, string comment, int x, int y, int width, int height)
        {
            ID = id;
            Type = type;
            Title = title;
            Comment = comment;
            X = x;
            Y = y;
            Width = width;
            Height = height;



        }



    }
}
