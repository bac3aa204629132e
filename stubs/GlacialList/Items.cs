// Stand-in for GlacialComponents.Controls: columns, items and sub-items of the GlacialList and their collections.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    public class GLColumn
    {
        public string Name { get; set; } = "";

        public string Text { get; set; } = "";

        public int Width { get; set; } = 100;

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }

        public bool CheckBoxes { get; set; }

        public int ImageIndex { get; set; } = -1;

        public bool NumericSort { get; set; }
    }

    public class GLSubItem
    {
        private string text = "";

        internal GLItem Item { get; set; }

        /// <summary>The cell's text; a change repaints the list that holds the cell.</summary>
        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.Item?.Owner?.ContentChanged();
            }
        }

        public object Tag { get; set; }

        public Color BackColor { get; set; } = Color.Empty;

        public Color ForeColor { get; set; } = Color.Empty;

        /// <summary>Draws a line under the cell's text in UnderLineColor.</summary>
        public bool ShowUnderLine { get; set; }

        public Color UnderLineColor { get; set; } = Color.Black;

        /// <summary>A read-only cell opens no in-place editor.</summary>
        public bool IsReadonly { get; set; }

        /// <summary>The same flag as IsReadonly (callers use both names).</summary>
        public bool Readonly
        {
            get { return this.IsReadonly; }
            set { this.IsReadonly = value; }
        }
    }

    public class GLItem
    {
        public GLItem()
        {
            this.SubItems = new GLSubItemCollection { Owner = this };
        }

        internal GlacialList Owner { get; set; }

        public GLSubItemCollection SubItems { get; }

        public string Text
        {
            get { return this.SubItems.Count > 0 ? this.SubItems[0].Text : ""; }
            set
            {
                if (this.SubItems.Count == 0)
                    this.SubItems.Add(value);
                else
                    this.SubItems[0].Text = value;
            }
        }

        public object Tag { get; set; }
    }

    public class GLColumnCollection : CollectionBase
    {
        internal GlacialList Owner { get; set; }

        public GLColumn this[int index]
        {
            get { return (GLColumn)this.List[index]; }
        }

        public void Add(GLColumn column)
        {
            this.List.Add(column);
        }

        public GLColumn Add(string text, int width, HorizontalAlignment alignment)
        {
            GLColumn column = new GLColumn();
            column.Text = text;
            column.Width = width;
            column.TextAlignment = alignment == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter
                : alignment == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            this.Add(column);
            return column;
        }

        public void AddRange(GLColumn[] columns)
        {
            foreach (GLColumn c in columns)
                this.Add(c);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            this.Owner?.ContentChanged();
        }

        protected override void OnClearComplete()
        {
            this.Owner?.ContentChanged();
        }
    }

    public class GLItemCollection : CollectionBase
    {
        internal GlacialList Owner { get; set; }

        public GLItem this[int index]
        {
            get { return (GLItem)this.List[index]; }
        }

        public void Add(GLItem item)
        {
            this.List.Add(item);
        }

        /// <summary>Adds a row whose first sub-item holds the text.</summary>
        public GLItem Add(string text)
        {
            GLItem item = new GLItem();
            item.SubItems.Add(text);
            this.Add(item);
            return item;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GLItem)value).Owner = this.Owner;
            this.Owner?.ContentChanged();
        }

        protected override void OnClearComplete()
        {
            this.Owner?.ContentChanged();
        }
    }

    public class GLSubItemCollection : CollectionBase
    {
        internal GLItem Owner { get; set; }

        public GLSubItem this[int index]
        {
            get { return (GLSubItem)this.List[index]; }
        }

        public void Add(GLSubItem sub)
        {
            this.List.Add(sub);
        }

        public GLSubItem Add(string text)
        {
            GLSubItem sub = new GLSubItem();
            sub.Text = text ?? "";
            this.Add(sub);
            return sub;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GLSubItem)value).Item = this.Owner;
            this.Owner?.Owner?.ContentChanged();
        }
    }
}
