// Stand-in for GlacialComponents.Controls.GlacialList: a list with columns, rows and sub-items, drawn with its
// header and grid, that raises click events and edits a cell in place (TextBox or ComboBox over the cell).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    /// <summary>The clicked row and column.</summary>
    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(int itemIndex, int columnIndex)
        {
            this.ItemIndex = itemIndex;
            this.ColumnIndex = columnIndex;
        }

        public int ItemIndex { get; }

        public int ColumnIndex { get; }
    }

    public class GlacialList : Control
    {
        public delegate void ClickedEventHandler(object sender, ClickEventArgs e);

        public delegate bool InplaceEditBegin(object sender, InplaceEditBeginEventArgs e);

        public delegate bool InplaceEditEnd(object sender, InplaceEditEndEventArgs e);

        public delegate bool InplaceEditCancel(object sender, InplaceEditCancelEventArgs e);

        public class InplaceEditBeginEventArgs : EventArgs
        {
            public InplaceEditBeginEventArgs(int row, int column, string value)
            {
                this.Row = row;
                this.Column = column;
                this.Value = value;
            }

            public int Row { get; }

            public int Column { get; }

            public string Value { get; }
        }

        public class InplaceEditCancelEventArgs : InplaceEditBeginEventArgs
        {
            public InplaceEditCancelEventArgs(int row, int column, string value)
                : base(row, column, value)
            {
            }
        }

        /// <summary>The edited cell and the value written back to it.</summary>
        public class InplaceEditEndEventArgs : EventArgs
        {
            public InplaceEditEndEventArgs(int row, int column, string value)
            {
                this.Row = row;
                this.Column = column;
                this.Value = value;
            }

            public int Row { get; }

            public int Column { get; }

            public int Col
            {
                get { return this.Column; }
            }

            public string Value { get; }
        }

        private readonly VScrollBar scrollBar = new VScrollBar();
        private Control editor;
        private int editRow = -1;
        private int editColumn = -1;
        private int selectedRow = -1;
        private int selectedColumn = -1;

        public GlacialList()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.Columns = new GLColumnCollection { Owner = this };
            this.Items = new GLItemCollection { Owner = this };
            this.BackColor = SystemColors.Window;
            this.scrollBar.Dock = DockStyle.Right;
            this.scrollBar.Visible = false;
            this.scrollBar.Scroll += (s, e) => { this.EndEdit(true); this.Invalidate(); };
            this.Controls.Add(this.scrollBar);
        }

        /// <summary>A cell was clicked (the row and column are in the arguments).</summary>
        public event ClickedEventHandler SelectedIndexChanged;

        public event InplaceEditBegin OnInplaceEditBegin;

        public event InplaceEditEnd OnInplaceEditEnd;

        public event InplaceEditCancel OnInplaceEditCancel;

        public GLColumnCollection Columns { get; }

        public GLItemCollection Items { get; }

        public bool AllowColumnResize { get; set; }

        public bool AllowMultiselect { get; set; }

        public Color AlternateBackground { get; set; } = Color.DarkGreen;

        public bool AlternatingColors { get; set; }

        public bool AutoHeight { get; set; }

        public bool BackgroundStretchToFit { get; set; }

        public GLControlStyles ControlStyle { get; set; }

        public bool FullRowSelect { get; set; }

        public Color GridColor { get; set; } = Color.LightGray;

        public GLGridLines GridLines { get; set; } = GLGridLines.gridBoth;

        public GLGridLineStyles GridLineStyle { get; set; } = GLGridLineStyles.gridSolid;

        public GLGridTypes GridTypes { get; set; }

        public int HeaderHeight { get; set; } = 22;

        public bool HeaderVisible { get; set; } = true;

        public bool HeaderWordWrap { get; set; }

        public bool HotColumnTracking { get; set; }

        public bool HotItemTracking { get; set; }

        public Color HotTrackingColor { get; set; } = Color.LightGray;

        public bool HoverEvents { get; set; }

        public int HoverTime { get; set; }

        public ImageList ImageList { get; set; }

        public int InplaceEditType { get; set; }

        /// <summary>Marks the list as holding fuzzy values; kept for the callers.</summary>
        public bool IsFuzzy { get; set; }

        public int ItemHeight { get; set; } = 20;

        public bool ItemWordWrap { get; set; }

        public bool Selectable { get; set; } = true;

        public Color SelectedTextColor { get; set; } = Color.White;

        public Color SelectionColor { get; set; } = Color.DarkBlue;

        public bool ShowBorder { get; set; } = true;

        public bool ShowFocusRect { get; set; }

        public SortTypes SortType { get; set; }

        public Color SuperFlatHeaderColor { get; set; } = Color.White;

        /// <summary>The row of the last clicked cell, or -1.</summary>
        public int SelectedIndex
        {
            get { return this.selectedRow; }
        }

        /// <summary>The open in-place editor, or null.</summary>
        public Control ActiveEditor
        {
            get { return this.editor; }
        }

        public void ResetSelect()
        {
            this.selectedRow = -1;
            this.selectedColumn = -1;
            this.Invalidate();
        }

        internal void ContentChanged()
        {
            this.UpdateScrollBar();
            this.Invalidate();
        }

        private int RowsTop
        {
            get { return this.HeaderVisible ? this.HeaderHeight : 0; }
        }

        private int FirstRow
        {
            get { return this.scrollBar.Visible ? this.scrollBar.Value : 0; }
        }

        private void UpdateScrollBar()
        {
            int visibleRows = Math.Max(1, (this.ClientSize.Height - this.RowsTop) / Math.Max(1, this.ItemHeight));
            bool need = this.Items.Count > visibleRows;
            this.scrollBar.Visible = need;
            if (need)
            {
                this.scrollBar.Minimum = 0;
                this.scrollBar.LargeChange = visibleRows;
                this.scrollBar.Maximum = this.Items.Count - 1;
                if (this.scrollBar.Value > this.Items.Count - visibleRows)
                    this.scrollBar.Value = Math.Max(0, this.Items.Count - visibleRows);
            }
            else
            {
                this.scrollBar.Value = 0;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!this.scrollBar.Visible)
                return;
            int v = this.scrollBar.Value - Math.Sign(e.Delta);
            this.scrollBar.Value = Math.Max(0, Math.Min(this.scrollBar.Maximum - this.scrollBar.LargeChange + 1, v));
            this.EndEdit(true);
            this.Invalidate();
        }

        /// <summary>The cell's rectangle in client coordinates.</summary>
        private Rectangle GetCellBounds(int row, int column)
        {
            int x = 0;
            for (int i = 0; i < column && i < this.Columns.Count; i++)
                x += this.Columns[i].Width;
            int width = column < this.Columns.Count ? this.Columns[column].Width : 0;
            int y = this.RowsTop + (row - this.FirstRow) * this.ItemHeight;
            return new Rectangle(x, y, width, this.ItemHeight);
        }

        private bool HitCell(Point p, out int row, out int column)
        {
            row = -1;
            column = -1;
            if (p.Y < this.RowsTop)
                return false;
            row = this.FirstRow + (p.Y - this.RowsTop) / Math.Max(1, this.ItemHeight);
            int x = 0;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (p.X >= x && p.X < x + this.Columns[i].Width)
                {
                    column = i;
                    break;
                }
                x += this.Columns[i].Width;
            }
            return row < this.Items.Count && column >= 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            int row, column;
            if (!this.HitCell(e.Location, out row, out column))
                return;
            this.EndEdit(true);
            this.ClickCell(row, column);
        }

        /// <summary>Does what a click on the cell does: selects it, raises SelectedIndexChanged and opens the editor.</summary>
        public void ClickCell(int row, int column)
        {
            if (row < 0 || row >= this.Items.Count || column < 0 || column >= this.Columns.Count)
                return;
            if (this.Selectable)
            {
                this.selectedRow = row;
                this.selectedColumn = column;
                this.Invalidate();
            }
            this.SelectedIndexChanged?.Invoke(this, new ClickEventArgs(row, column));
            this.BeginEdit(row, column);
        }

        /// <summary>Opens the column's editor over the cell unless the column has none or the cell is read-only.</summary>
        public bool BeginEdit(int row, int column)
        {
            GLColumn col = this.Columns[column];
            GLItem item = this.Items[row];
            if (col.ActivatedEmbeddedType == GLActivatedEmbeddedTypes.None || column >= item.SubItems.Count)
                return false;
            GLSubItem sub = item.SubItems[column];
            if (sub.IsReadonly)
                return false;
            if (this.OnInplaceEditBegin != null && this.OnInplaceEditBegin(this, new InplaceEditBeginEventArgs(row, column, sub.Text)))
                return false;

            Control c;
            if (col.ActivatedEmbeddedType == GLActivatedEmbeddedTypes.ComboBox)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDown;
                foreach (GLItem other in this.Items)
                {
                    if (column < other.SubItems.Count && other.SubItems[column].Text.Length > 0
                        && !combo.Items.Contains(other.SubItems[column].Text))
                        combo.Items.Add(other.SubItems[column].Text);
                }
                c = combo;
            }
            else
            {
                c = new TextBox();
            }
            c.Text = sub.Text;
            Rectangle r = this.GetCellBounds(row, column);
            c.Bounds = r;
            c.Font = this.Font;
            c.KeyDown += this.EditorKeyDown;
            c.Leave += (s, e) => this.EndEdit(true);
            this.editor = c;
            this.editRow = row;
            this.editColumn = column;
            this.Controls.Add(c);
            c.BringToFront();
            c.Focus();
            if (c is TextBox)
                ((TextBox)c).SelectAll();
            return true;
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.EndEdit(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.EndEdit(false);
            }
        }

        /// <summary>
        /// Closes the editor. commit: the editor's text is written to the cell, then OnInplaceEditEnd is raised
        /// (a handler may change the cell again); otherwise the cell keeps its text and OnInplaceEditCancel is raised.
        /// </summary>
        public void EndEdit(bool commit)
        {
            Control c = this.editor;
            if (c == null)
                return;
            int row = this.editRow, column = this.editColumn;
            this.editor = null;
            this.editRow = this.editColumn = -1;
            string value = c.Text;
            this.Controls.Remove(c);
            c.Dispose();
            if (row < 0 || row >= this.Items.Count || column >= this.Items[row].SubItems.Count)
                return;
            GLSubItem sub = this.Items[row].SubItems[column];
            if (commit)
            {
                sub.Text = value;
                this.OnInplaceEditEnd?.Invoke(this, new InplaceEditEndEventArgs(row, column, value));
            }
            else
            {
                this.OnInplaceEditCancel?.Invoke(this, new InplaceEditCancelEventArgs(row, column, sub.Text));
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            int width = this.ClientSize.Width - (this.scrollBar.Visible ? this.scrollBar.Width : 0);
            using (Pen grid = new Pen(this.GridColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (!this.ItemWordWrap)
                    sf.FormatFlags |= StringFormatFlags.NoWrap;
                if (this.HeaderVisible)
                {
                    int x = 0;
                    Color headerColor = this.ControlStyle == GLControlStyles.SuperFlat ? this.SuperFlatHeaderColor : SystemColors.Control;
                    using (Brush hb = new SolidBrush(headerColor))
                        g.FillRectangle(hb, 0, 0, width, this.HeaderHeight);
                    foreach (GLColumn col in this.Columns)
                    {
                        Rectangle hr = new Rectangle(x, 0, col.Width, this.HeaderHeight);
                        sf.Alignment = HorizontalOf(col.TextAlignment);
                        TextRenderer(g, col.Text, this.Font, this.ForeColor, hr, sf);
                        g.DrawRectangle(SystemPens.ControlDark, hr.X, hr.Y, hr.Width - 1, hr.Height - 1);
                        x += col.Width;
                    }
                }
                int totalWidth = 0;
                foreach (GLColumn col in this.Columns)
                    totalWidth += col.Width;
                for (int row = this.FirstRow; row < this.Items.Count; row++)
                {
                    Rectangle rowRect = this.GetCellBounds(row, 0);
                    if (rowRect.Y > this.ClientSize.Height)
                        break;
                    GLItem item = this.Items[row];
                    for (int column = 0; column < this.Columns.Count; column++)
                    {
                        Rectangle r = this.GetCellBounds(row, column);
                        GLSubItem sub = column < item.SubItems.Count ? item.SubItems[column] : null;
                        bool selected = row == this.selectedRow && (this.FullRowSelect || column == this.selectedColumn);
                        Color back = selected ? this.SelectionColor
                            : sub != null && !sub.BackColor.IsEmpty ? sub.BackColor
                            : this.AlternatingColors && row % 2 == 1 ? this.AlternateBackground : Color.Empty;
                        if (!back.IsEmpty)
                        {
                            using (Brush b = new SolidBrush(back))
                                g.FillRectangle(b, r);
                        }
                        if (sub == null)
                            continue;
                        Color fore = selected ? this.SelectedTextColor : !sub.ForeColor.IsEmpty ? sub.ForeColor : this.ForeColor;
                        sf.Alignment = HorizontalOf(this.Columns[column].TextAlignment);
                        TextRenderer(g, sub.Text, this.Font, fore, r, sf);
                        if (sub.ShowUnderLine)
                        {
                            using (Pen under = new Pen(sub.UnderLineColor, 2f))
                                g.DrawLine(under, r.Left + 2, r.Bottom - 3, r.Right - 3, r.Bottom - 3);
                        }
                    }
                    if (this.GridLines == GLGridLines.gridBoth || this.GridLines == GLGridLines.gridHorizontal)
                        g.DrawLine(grid, 0, rowRect.Bottom - 1, Math.Min(width, totalWidth), rowRect.Bottom - 1);
                }
                if (this.GridLines == GLGridLines.gridBoth || this.GridLines == GLGridLines.gridVertical)
                {
                    int bottom = this.RowsTop + (this.Items.Count - this.FirstRow) * this.ItemHeight;
                    if (this.GridTypes == GLGridTypes.gridNormal)
                        bottom = this.ClientSize.Height;
                    int x = 0;
                    foreach (GLColumn col in this.Columns)
                    {
                        x += col.Width;
                        g.DrawLine(grid, x - 1, this.RowsTop, x - 1, bottom);
                    }
                }
            }
            if (this.ShowBorder)
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            base.OnPaint(e);
        }

        private static void TextRenderer(Graphics g, string text, Font font, Color color, Rectangle r, StringFormat sf)
        {
            using (Brush b = new SolidBrush(color))
                g.DrawString(text ?? "", font, b, new RectangleF(r.X + 2, r.Y, r.Width - 4, r.Height), sf);
        }

        private static StringAlignment HorizontalOf(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }
    }
}
