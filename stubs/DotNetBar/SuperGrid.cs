// Stand-in for DevComponents' SuperGrid (SuperGridControl, GridPanel, GridColumn, GridRow, GridCell, GridGroup …):
// a drawn grid that holds columns, rows, cells and groups, groups rows by a column, selects, expands and edits,
// written from the project's calls.
namespace DevComponents.DotNetBar.SuperGrid
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.SuperGrid.Primitives;
    using DevComponents.DotNetBar.SuperGrid.Style;

    public enum SelectionGranularity
    {
        Cell,
        Row,
        RowWithCellHighlight
    }

    public enum RelativeSelection
    {
        None,
        Primary,
        FirstCell,
        Row
    }

    [Flags]
    public enum GridLines
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }

    public enum ExpandButtonType
    {
        None,
        Circle,
        Square,
        Triangle
    }

    public enum ColumnHeaderClickBehavior
    {
        None,
        Select,
        SortAndReorder
    }

    public class GridEventArgs : EventArgs
    {
        public GridEventArgs(GridPanel gridPanel)
        {
            this.GridPanel = gridPanel;
        }

        public GridPanel GridPanel { get; private set; }
    }

    public class GridColumnEventArgs : GridEventArgs
    {
        public GridColumnEventArgs(GridPanel gridPanel, GridColumn gridColumn)
            : base(gridPanel)
        {
            this.GridColumn = gridColumn;
        }

        public GridColumn GridColumn { get; private set; }
    }

    public class GridColumnGroupedEventArgs : GridColumnEventArgs
    {
        public GridColumnGroupedEventArgs(GridPanel gridPanel, GridColumn gridColumn, GridGroup gridGroup)
            : base(gridPanel, gridColumn)
        {
            this.GridGroup = gridGroup;
        }

        public GridGroup GridGroup { get; private set; }
    }

    public class GridCellEventArgs : GridEventArgs
    {
        public GridCellEventArgs(GridPanel gridPanel, GridCell gridCell)
            : base(gridPanel)
        {
            this.GridCell = gridCell;
        }

        public GridCell GridCell { get; private set; }
    }

    public class GridEditEventArgs : GridCellEventArgs
    {
        public GridEditEventArgs(GridPanel gridPanel, GridCell gridCell)
            : base(gridPanel, gridCell)
        {
        }

        public bool Cancel { get; set; }
    }

    public class GridColumnHeaderClickEventArgs : GridColumnEventArgs
    {
        public GridColumnHeaderClickEventArgs(GridPanel gridPanel, GridColumn gridColumn, MouseEventArgs mouseEventArgs)
            : base(gridPanel, gridColumn)
        {
            this.MouseEventArgs = mouseEventArgs;
        }

        public MouseEventArgs MouseEventArgs { get; private set; }

        public bool Cancel { get; set; }
    }

    public class GridAfterExpandEventArgs : GridEventArgs
    {
        public GridAfterExpandEventArgs(GridPanel gridPanel, GridContainer gridContainer)
            : base(gridPanel)
        {
            this.GridContainer = gridContainer;
        }

        public GridContainer GridContainer { get; private set; }
    }

    /// <summary>Any part of a grid.</summary>
    public abstract class GridElement
    {
        private bool visible = true;

        protected GridElement()
        {
            this.AllowSelection = true;
        }

        public object Tag { get; set; }

        public bool AllowSelection { get; set; }

        public GridElement Parent { get; internal set; }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                this.InvalidateRender();
            }
        }

        /// <summary>The panel this element belongs to (a panel is its own).</summary>
        public GridPanel GridPanel
        {
            get
            {
                for (GridElement e = this; e != null; e = e.Parent)
                {
                    GridPanel panel = e as GridPanel;
                    if (panel != null)
                    {
                        return panel;
                    }
                }
                return null;
            }
        }

        public virtual SuperGridControl SuperGrid
        {
            get { return this.Parent == null ? null : this.Parent.SuperGrid; }
        }

        /// <summary>Expands the containers above this element so that it is shown.</summary>
        public void EnsureVisible()
        {
            for (GridElement e = this.Parent; e != null; e = e.Parent)
            {
                GridContainer container = e as GridContainer;
                if (container != null && !(container is GridPanel && container.Parent == null))
                {
                    container.Expanded = true;
                }
            }
        }

        internal void InvalidateRender()
        {
            SuperGridControl grid = this.SuperGrid;
            if (grid != null)
            {
                grid.Relayout();
            }
        }
    }

    /// <summary>Rows of a container; each added element gets the container as parent.</summary>
    public class GridItemsCollection : CustomCollection<GridElement>
    {
        internal GridItemsCollection(GridElement owner)
            : base(owner)
        {
        }

        internal override bool Redirect(GridElement item)
        {
            GridPanel panel = this.Owner as GridPanel;
            return panel != null && panel.AddToGroup(item as GridRow);
        }
    }

    public abstract class GridContainer : GridElement
    {
        private readonly CellVisualStyles cellStyles = new CellVisualStyles();
        private bool expanded;
        private bool isSelected;

        protected GridContainer()
        {
            this.Rows = new GridItemsCollection(this);
        }

        public GridItemsCollection Rows { get; private set; }

        public CellVisualStyles CellStyles
        {
            get { return this.cellStyles; }
        }

        public bool ReadOnly { get; set; }

        public int Index
        {
            get
            {
                GridContainer parent = this.Parent as GridContainer;
                return parent == null ? -1 : parent.Rows.IndexOf(this);
            }
        }

        public int RowIndex
        {
            get
            {
                GridPanel panel = this.GridPanel;
                return panel == null ? -1 : panel.FlatRows().IndexOf(this);
            }
        }

        public bool Expanded
        {
            get { return this.expanded; }
            set
            {
                if (this.expanded == value)
                {
                    return;
                }
                this.expanded = value;
                this.InvalidateRender();
                SuperGridControl grid = this.SuperGrid;
                if (value && grid != null)
                {
                    grid.RaiseAfterExpand(this);
                }
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected == value)
                {
                    return;
                }
                this.isSelected = value;
                this.InvalidateRender();
            }
        }

        public void ExpandAll()
        {
            foreach (GridElement e in this.Rows)
            {
                GridContainer c = e as GridContainer;
                if (c != null)
                {
                    c.expanded = true;
                    c.ExpandAll();
                }
            }
            this.InvalidateRender();
        }

        public void CollapseAll()
        {
            foreach (GridElement e in this.Rows)
            {
                GridContainer c = e as GridContainer;
                if (c != null)
                {
                    c.expanded = false;
                    c.CollapseAll();
                }
            }
            this.InvalidateRender();
        }
    }

    public class GridCellCollection : CustomCollection<GridCell>
    {
        internal GridCellCollection(GridElement owner)
            : base(owner)
        {
        }

        public GridCell this[string columnName]
        {
            get
            {
                GridPanel panel = this.Owner.GridPanel;
                if (panel != null)
                {
                    GridColumn column = panel.Columns[columnName];
                    if (column != null && column.ColumnIndex < this.Count)
                    {
                        return this[column.ColumnIndex];
                    }
                }
                return null;
            }
        }
    }

    public class GridRow : GridContainer
    {
        private bool isDeleted;

        public GridRow()
        {
            this.Cells = new GridCellCollection(this);
        }

        public GridRow(params object[] values)
            : this()
        {
            foreach (object value in values)
            {
                GridCell cell = value as GridCell;
                this.Cells.Add(cell ?? new GridCell(value));
            }
        }

        public GridRow(IEnumerable<GridCell> cells)
            : this()
        {
            foreach (GridCell cell in cells)
            {
                this.Cells.Add(cell);
            }
        }

        public GridCellCollection Cells { get; private set; }

        public int RowHeight { get; set; }

        public object DataItem { get; set; }

        /// <summary>Whether the row was deleted by the user; deleted rows are not drawn.</summary>
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set
            {
                this.isDeleted = value;
                this.InvalidateRender();
            }
        }

        public GridCell this[int index]
        {
            get { return this.GetCell(index); }
        }

        /// <summary>The cell of a column, made when the row has fewer cells.</summary>
        public GridCell GetCell(int index)
        {
            while (this.Cells.Count <= index)
            {
                this.Cells.Add(new GridCell());
            }
            return this.Cells[index];
        }
    }

    public class GridGroupRow : GridRow
    {
    }

    public class GridAddNewRow : GridRow
    {
    }

    public class GridCell : GridElement
    {
        private readonly CellVisualStyles cellStyles = new CellVisualStyles();
        private object value;
        private bool selected;

        public GridCell()
        {
        }

        public GridCell(object value)
        {
            this.value = value;
        }

        public GridCell(object value, Color textColor)
            : this(value)
        {
            this.cellStyles.Default.TextColor = textColor;
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.InvalidateRender();
            }
        }

        public CellVisualStyles CellStyles
        {
            get { return this.cellStyles; }
        }

        public CellVisualStyle Style
        {
            get { return this.cellStyles.Default; }
        }

        public bool ReadOnly { get; set; }

        public bool IsSelected
        {
            get { return this.selected; }
            set
            {
                this.selected = value;
                this.InvalidateRender();
            }
        }

        public bool Selected
        {
            get { return this.IsSelected; }
            set { this.IsSelected = value; }
        }

        public GridRow GridRow
        {
            get { return this.Parent as GridRow; }
        }

        public int ColumnIndex
        {
            get { return this.GridRow == null ? -1 : this.GridRow.Cells.IndexOf(this); }
        }

        public GridColumn GridColumn
        {
            get
            {
                GridPanel panel = this.GridPanel;
                int index = this.ColumnIndex;
                return panel == null || index < 0 || index >= panel.Columns.Count ? null : panel.Columns[index];
            }
        }

        public override string ToString()
        {
            return Convert.ToString(this.value);
        }
    }

    public class GridGroup : GridContainer
    {
        public string Text { get; set; }

        public GridColumn Column { get; internal set; }
    }

    public class GridTextRow : GridElement
    {
        private string text;

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.InvalidateRender();
            }
        }

        public int RowHeight { get; set; }
    }

    public class GridCaption : GridTextRow
    {
        private readonly VisualStyles<TextRowVisualStyle> rowStyles = new VisualStyles<TextRowVisualStyle>();

        public VisualStyles<TextRowVisualStyle> RowStyles
        {
            get { return this.rowStyles; }
        }
    }

    public class GridFooter : GridTextRow
    {
    }

    public class GridColumnHeader : GridElement
    {
        public GridColumnHeader()
        {
            this.RowHeight = 22;
        }

        public int RowHeight { get; set; }

        public string RowHeaderText { get; set; }
    }

    public class GridColumn : GridElement
    {
        private readonly CellVisualStyles cellStyles = new CellVisualStyles();

        public GridColumn()
        {
            this.Width = 100;
            this.AllowEdit = true;
        }

        public GridColumn(string name)
            : this()
        {
            this.Name = name;
        }

        public string Name { get; set; }

        public string HeaderText { get; set; }

        public int Width { get; set; }

        public int MinimumWidth { get; set; }

        public int FillWeight { get; set; }

        public bool ReadOnly { get; set; }

        public bool AllowEdit { get; set; }

        public string ToolTip { get; set; }

        public string DataPropertyName { get; set; }

        public Type EditorType { get; set; }

        public CellHighlightMode CellHighlightMode { get; set; }

        public CellHighlightMode CellHighlightingMode
        {
            get { return this.CellHighlightMode; }
            set { this.CellHighlightMode = value; }
        }

        public CellVisualStyles CellStyles
        {
            get { return this.cellStyles; }
        }

        public int ColumnIndex
        {
            get
            {
                GridPanel panel = this.Parent as GridPanel;
                return panel == null ? -1 : panel.Columns.IndexOf(this);
            }
        }
    }

    public class GridColumnCollection : CustomCollection<GridColumn>
    {
        internal GridColumnCollection(GridElement owner)
            : base(owner)
        {
        }

        public GridColumn this[string name]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.Name == name)
                    {
                        return column;
                    }
                }
                return null;
            }
        }
    }

    public class ExpressionColors
    {
        public Color SysFunction { get; set; }
    }

    /// <summary>A panel of the grid: columns, rows (or groups of rows) and the settings of its display.</summary>
    public class GridPanel : GridContainer
    {
        private readonly DefaultVisualStyles defaultVisualStyles = new DefaultVisualStyles();
        private SuperGridControl ownerGrid;
        private GridCaption caption;
        private GridColumn groupColumn;

        public GridPanel()
        {
            this.Columns = new GridColumnCollection(this);
            this.ColumnHeader = new GridColumnHeader { Parent = this };
            this.AllowEdit = true;
            this.MultiSelect = true;
            this.ShowRowHeaders = true;
            this.RowHeaderWidth = 30;
            this.DefaultRowHeight = 22;
            this.Expanded = true;
        }

        public GridColumnCollection Columns { get; private set; }

        public GridColumnHeader ColumnHeader { get; private set; }

        public GridCaption Caption
        {
            get { return this.caption; }
            set
            {
                this.caption = value;
                if (value != null)
                {
                    value.Parent = this;
                }
                this.InvalidateRender();
            }
        }

        public DefaultVisualStyles DefaultVisualStyles
        {
            get { return this.defaultVisualStyles; }
        }

        public string Name { get; set; }

        public bool AllowEdit { get; set; }

        public bool AllowRowDelete { get; set; }

        public bool AllowRowInsert { get; set; }

        public bool AutoExpandSetGroup { get; set; }

        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }

        public int DefaultRowHeight { get; set; }

        public ExpandButtonType ExpandButtonType { get; set; }

        public GridLines GridLines { get; set; }

        public RelativeSelection InitialSelection { get; set; }

        public bool MultiSelect { get; set; }

        public int RowHeaderWidth { get; set; }

        public SelectionGranularity SelectionGranularity { get; set; }

        public bool ShowGroupUnderline { get; set; }

        public bool ShowInsertRow { get; set; }

        public bool ShowRowGridIndex { get; set; }

        public bool AllowRowResize { get; set; }

        public bool ShowColumnHeader
        {
            get { return this.ColumnHeader.Visible; }
            set { this.ColumnHeader.Visible = value; }
        }

        public bool ShowRowHeaders { get; set; }

        public bool ShowTreeLines { get; set; }

        public bool UseAlternateRowStyle { get; set; }

        public GridContainer ActiveRow { get; private set; }

        public override SuperGridControl SuperGrid
        {
            get { return this.ownerGrid ?? base.SuperGrid; }
        }

        internal SuperGridControl OwnerGrid
        {
            set { this.ownerGrid = value; }
        }

        public int SelectedRowCount
        {
            get { return this.GetSelectedRows().Count; }
        }

        public int SelectedCellCount
        {
            get
            {
                int count = 0;
                foreach (GridContainer row in this.FlatRows())
                {
                    GridRow gridRow = row as GridRow;
                    if (gridRow != null)
                    {
                        foreach (GridCell cell in gridRow.Cells)
                        {
                            if (cell.IsSelected)
                            {
                                count++;
                            }
                        }
                    }
                }
                return count;
            }
        }

        internal List<GridElement> GetSelectedRows()
        {
            List<GridElement> selected = new List<GridElement>();
            foreach (GridContainer row in this.FlatRows())
            {
                if (row.IsSelected)
                {
                    selected.Add(row);
                }
            }
            return selected;
        }

        public void SetActiveRow(GridContainer row)
        {
            this.ActiveRow = row;
            if (row != null)
            {
                if (!this.MultiSelect)
                {
                    this.ClearSelectedRows();
                }
                row.IsSelected = true;
            }
            SuperGridControl grid = this.SuperGrid;
            if (grid != null)
            {
                grid.RaiseSelectionChanged(this);
            }
        }

        internal void SetActiveRowOnly(GridContainer row)
        {
            this.ActiveRow = row;
        }

        public void ClearSelectedRows()
        {
            foreach (GridContainer row in this.FlatRows())
            {
                row.IsSelected = false;
            }
        }

        public void ClearSelectedCells()
        {
            foreach (GridContainer row in this.FlatRows())
            {
                GridRow gridRow = row as GridRow;
                if (gridRow != null)
                {
                    foreach (GridCell cell in gridRow.Cells)
                    {
                        cell.IsSelected = false;
                    }
                }
            }
        }

        public void ClearAll()
        {
            this.ClearSelectedRows();
            this.ClearSelectedCells();
            this.ActiveRow = null;
        }

        /// <summary>
        /// Groups the panel's rows by the values of the column, now and for rows added later: one group per value,
        /// in the order values first appear; the control raises ColumnGrouped for each new group. A null column
        /// removes the grouping.
        /// </summary>
        public void SetGroup(GridColumn column)
        {
            List<GridRow> rows = new List<GridRow>();
            foreach (GridContainer row in this.FlatRows())
            {
                GridRow gridRow = row as GridRow;
                if (gridRow != null)
                {
                    rows.Add(gridRow);
                }
            }
            this.Rows.Clear();
            this.groupColumn = column != null && column.ColumnIndex >= 0 ? column : null;
            foreach (GridRow row in rows)
            {
                this.Rows.Add(row);
            }
        }

        /// <summary>Puts a row added to a grouped panel into the group of its value; false when the panel is not grouped.</summary>
        internal bool AddToGroup(GridRow row)
        {
            if (this.groupColumn == null || row == null)
            {
                return false;
            }
            string key = Convert.ToString(row.GetCell(this.groupColumn.ColumnIndex).Value);
            GridGroup group = null;
            foreach (GridElement element in this.Rows)
            {
                GridGroup candidate = element as GridGroup;
                if (candidate != null && candidate.Column == this.groupColumn && (string)candidate.Tag == key)
                {
                    group = candidate;
                    break;
                }
            }
            if (group == null)
            {
                group = new GridGroup { Column = this.groupColumn, Text = key, Tag = key, Expanded = this.AutoExpandSetGroup };
                this.Rows.Add(group);
                SuperGridControl grid = this.SuperGrid;
                if (grid != null)
                {
                    grid.RaiseColumnGrouped(this, this.groupColumn, group);
                }
            }
            group.Rows.Add(row);
            return true;
        }

        /// <summary>The rows (and groups) of this panel in display order, groups' rows included.</summary>
        internal List<GridContainer> FlatRows()
        {
            List<GridContainer> list = new List<GridContainer>();
            AddFlat(this.Rows, list);
            return list;
        }

        private static void AddFlat(GridItemsCollection rows, List<GridContainer> list)
        {
            foreach (GridElement element in rows)
            {
                if (element is GridGroup)
                {
                    AddFlat(((GridGroup)element).Rows, list);
                }
                else if (element is GridRow)
                {
                    list.Add((GridRow)element);
                }
            }
        }
    }

    public class GridButtonXEditControl : ButtonX
    {
    }

    /// <summary>The grid control: shows its primary panel, selects rows on click, expands groups, edits cells on double click.</summary>
    public class SuperGridControl : Control, ISupportInitialize
    {
        private readonly GridPanel primaryGrid = new GridPanel();
        private readonly ExpressionColors filterExprColors = new ExpressionColors();
        private readonly List<Line> lines = new List<Line>();
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right };
        private TextBox editor;
        private GridCell editCell;
        private GridPanel editPanel;
        private bool layoutDirty = true;
        private int panelIndent;

        public SuperGridControl()
        {
            this.primaryGrid.OwnerGrid = this;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.White;
            this.scrollBar.ValueChanged += (s, e) => this.Invalidate();
            this.Controls.Add(this.scrollBar);
        }

        public event EventHandler<GridColumnGroupedEventArgs> ColumnGrouped;

        public event EventHandler<GridEventArgs> SelectionChanged;

        public event EventHandler<GridEditEventArgs> EndEdit;

        public event EventHandler<GridAfterExpandEventArgs> AfterExpand;

        public event EventHandler<GridColumnHeaderClickEventArgs> ColumnHeaderClick;

        public GridPanel PrimaryGrid
        {
            get { return this.primaryGrid; }
        }

        public ExpressionColors FilterExprColors
        {
            get { return this.filterExprColors; }
        }

        public string LicenseKey { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Relayout()
        {
            this.layoutDirty = true;
            this.Invalidate();
        }

        internal void RaiseColumnGrouped(GridPanel panel, GridColumn column, GridGroup group)
        {
            if (this.ColumnGrouped != null)
            {
                this.ColumnGrouped(this, new GridColumnGroupedEventArgs(panel, column, group));
            }
            this.Relayout();
        }

        internal void RaiseSelectionChanged(GridPanel panel)
        {
            this.Relayout();
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new GridEventArgs(panel));
            }
        }

        internal void RaiseAfterExpand(GridContainer container)
        {
            if (this.AfterExpand != null)
            {
                this.AfterExpand(this, new GridAfterExpandEventArgs(container.GridPanel, container));
            }
        }

        private enum LineKind
        {
            Caption,
            Header,
            Group,
            Row,
            Insert
        }

        private class Line
        {
            public LineKind Kind;
            public GridElement Element;
            public GridPanel Panel;
            public int Indent;
            public int PanelIndent;
            public int Top;
            public int Height;
        }

        private void BuildLines()
        {
            this.lines.Clear();
            int top = 0;
            this.AddPanelLines(this.primaryGrid, 0, ref top);
            this.layoutDirty = false;
            int visible = Math.Max(1, this.ClientSize.Height);
            this.scrollBar.Maximum = Math.Max(0, top);
            this.scrollBar.LargeChange = visible;
            this.scrollBar.SmallChange = 20;
            this.scrollBar.Visible = top > visible;
            if (!this.scrollBar.Visible)
            {
                this.scrollBar.Value = 0;
            }
        }

        private void AddLine(LineKind kind, GridElement element, GridPanel panel, int indent, int height, ref int top)
        {
            this.lines.Add(new Line { Kind = kind, Element = element, Panel = panel, Indent = indent, PanelIndent = this.panelIndent, Top = top, Height = height });
            top += height;
        }

        private void AddPanelLines(GridPanel panel, int indent, ref int top)
        {
            int outerIndent = this.panelIndent;
            this.panelIndent = indent;
            if (panel.Caption != null && panel.Caption.Visible && !string.IsNullOrEmpty(panel.Caption.Text))
            {
                this.AddLine(LineKind.Caption, panel.Caption, panel, indent, Math.Max(panel.Caption.RowHeight, 22), ref top);
            }
            if (panel.ColumnHeader.Visible)
            {
                this.AddLine(LineKind.Header, panel.ColumnHeader, panel, indent, Math.Max(panel.ColumnHeader.RowHeight, 18), ref top);
            }
            this.AddRowLines(panel, panel.Rows, indent, ref top);
            if (panel.ShowInsertRow)
            {
                this.AddLine(LineKind.Insert, null, panel, indent, panel.DefaultRowHeight, ref top);
            }
            this.panelIndent = outerIndent;
        }

        private void AddRowLines(GridPanel panel, GridItemsCollection rows, int indent, ref int top)
        {
            foreach (GridElement element in rows)
            {
                if (!element.Visible)
                {
                    continue;
                }
                if (element is GridPanel)
                {
                    this.AddPanelLines((GridPanel)element, indent + 16, ref top);
                }
                else if (element is GridGroup)
                {
                    GridGroup group = (GridGroup)element;
                    this.AddLine(LineKind.Group, group, panel, indent, panel.DefaultRowHeight, ref top);
                    if (group.Expanded)
                    {
                        this.AddRowLines(panel, group.Rows, indent + 16, ref top);
                    }
                }
                else if (element is GridRow)
                {
                    GridRow row = (GridRow)element;
                    if (row.IsDeleted)
                    {
                        continue;
                    }
                    this.AddLine(LineKind.Row, row, panel, indent, row.RowHeight > 0 ? row.RowHeight : panel.DefaultRowHeight, ref top);
                    if (row.Expanded && row.Rows.Count > 0)
                    {
                        this.AddRowLines(panel, row.Rows, indent + 16, ref top);
                    }
                }
                else if (element is GridTextRow)
                {
                    this.AddLine(LineKind.Caption, element, panel, indent, panel.DefaultRowHeight, ref top);
                }
            }
        }

        private int ColumnLeft(Line line, int columnIndex)
        {
            int x = line.PanelIndent + (line.Panel.ShowRowHeaders ? line.Panel.RowHeaderWidth : 0);
            for (int i = 0; i < columnIndex && i < line.Panel.Columns.Count; i++)
            {
                if (line.Panel.Columns[i].Visible)
                {
                    x += line.Panel.Columns[i].Width;
                }
            }
            return x;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.layoutDirty)
            {
                this.BuildLines();
            }
            Graphics g = e.Graphics;
            int offset = this.scrollBar.Visible ? this.scrollBar.Value : 0;
            int width = this.ClientSize.Width - (this.scrollBar.Visible ? this.scrollBar.Width : 0);
            using (Pen gridPen = new Pen(Color.FromArgb(220, 220, 220)))
            {
                foreach (Line line in this.lines)
                {
                    Rectangle bounds = new Rectangle(line.Indent, line.Top - offset, width - line.Indent, line.Height);
                    if (bounds.Bottom < 0 || bounds.Top > this.ClientSize.Height)
                    {
                        continue;
                    }
                    this.PaintLine(g, line, bounds, gridPen);
                }
            }
        }

        private void PaintLine(Graphics g, Line line, Rectangle bounds, Pen gridPen)
        {
            GridPanel panel = line.Panel;
            switch (line.Kind)
            {
                case LineKind.Caption:
                    {
                        GridTextRow textRow = (GridTextRow)line.Element;
                        TextRowVisualStyle style = panel.DefaultVisualStyles.CaptionStyles.DefaultOrNull;
                        FillBackground(g, bounds, style == null ? null : style.Background, SystemColors.Control);
                        DrawText(g, textRow.Text, style == null ? null : style.Font, style == null ? Color.Empty : style.TextColor, bounds, Alignment.MiddleCenter);
                        break;
                    }
                case LineKind.Header:
                    {
                        g.FillRectangle(SystemBrushes.Control, bounds);
                        for (int i = 0; i < panel.Columns.Count; i++)
                        {
                            GridColumn column = panel.Columns[i];
                            if (!column.Visible)
                            {
                                continue;
                            }
                            Rectangle cellBounds = new Rectangle(this.ColumnLeft(line, i), bounds.Top, column.Width, bounds.Height);
                            g.DrawRectangle(SystemPens.ControlDark, cellBounds);
                            DrawText(g, column.HeaderText ?? column.Name, null, Color.Empty, cellBounds, Alignment.MiddleCenter);
                        }
                        break;
                    }
                case LineKind.Group:
                    {
                        GridGroup group = (GridGroup)line.Element;
                        GroupHeaderVisualStyle style = panel.DefaultVisualStyles.GroupHeaderStyles.DefaultOrNull;
                        FillBackground(g, bounds, style == null ? null : style.Background, Color.FromArgb(240, 240, 240));
                        string sign = group.Expanded ? "\u25BE " : "\u25B8 ";
                        Rectangle textBounds = new Rectangle(bounds.Left + 4, bounds.Top, bounds.Width - 4, bounds.Height);
                        DrawText(g, sign + group.Text, style == null ? null : style.Font, style == null ? Color.Empty : style.TextColor, textBounds, Alignment.MiddleLeft);
                        if (panel.ShowGroupUnderline)
                        {
                            g.DrawLine(gridPen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                        }
                        break;
                    }
                case LineKind.Row:
                    {
                        GridRow row = (GridRow)line.Element;
                        if (panel.ShowRowHeaders)
                        {
                            Rectangle header = new Rectangle(line.PanelIndent, bounds.Top, panel.RowHeaderWidth, bounds.Height);
                            g.FillRectangle(SystemBrushes.Control, header);
                            if (row.Rows.Count > 0)
                            {
                                DrawText(g, row.Expanded ? "\u2212" : "+", null, Color.Empty, header, Alignment.MiddleCenter);
                            }
                        }
                        for (int i = 0; i < panel.Columns.Count; i++)
                        {
                            GridColumn column = panel.Columns[i];
                            if (!column.Visible)
                            {
                                continue;
                            }
                            GridCell cell = i < row.Cells.Count ? row.Cells[i] : null;
                            Rectangle cellBounds = new Rectangle(this.ColumnLeft(line, i), bounds.Top, column.Width, bounds.Height);
                            bool selected = row.IsSelected || (cell != null && cell.IsSelected);
                            CellVisualStyle style = Pick(selected, cell == null ? null : cell.CellStyles, row.CellStyles, column.CellStyles, panel.DefaultVisualStyles.CellStyles);
                            Color back = selected ? Color.FromArgb(204, 232, 255) : Color.White;
                            FillBackground(g, cellBounds, style == null ? null : style.Background, back);
                            Alignment alignment = PickAlignment(cell == null ? null : cell.CellStyles, row.CellStyles, column.CellStyles);
                            DrawText(g, cell == null ? "" : Convert.ToString(cell.Value), PickFont(cell, row, column), PickColor(cell, row, column), cellBounds, alignment);
                            if ((panel.GridLines & GridLines.Vertical) != 0)
                            {
                                g.DrawLine(gridPen, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom);
                            }
                        }
                        if ((panel.GridLines & GridLines.Horizontal) != 0)
                        {
                            g.DrawLine(gridPen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                        }
                        break;
                    }
                case LineKind.Insert:
                    {
                        if (panel.ShowRowHeaders)
                        {
                            Rectangle header = new Rectangle(line.PanelIndent, bounds.Top, panel.RowHeaderWidth, bounds.Height);
                            g.FillRectangle(SystemBrushes.Control, header);
                            DrawText(g, "*", null, Color.Empty, header, Alignment.MiddleCenter);
                        }
                        g.DrawLine(gridPen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                        break;
                    }
            }
        }

        private static CellVisualStyle Pick(bool selected, params VisualStyles<CellVisualStyle>[] styles)
        {
            foreach (VisualStyles<CellVisualStyle> s in styles)
            {
                if (s == null)
                {
                    continue;
                }
                CellVisualStyle style = selected ? s.SelectedOrNull : s.DefaultOrNull;
                if (style != null && style.Background != null)
                {
                    return style;
                }
            }
            return null;
        }

        private static Alignment PickAlignment(params VisualStyles<CellVisualStyle>[] styles)
        {
            foreach (VisualStyles<CellVisualStyle> s in styles)
            {
                if (s != null && s.DefaultOrNull != null && s.DefaultOrNull.Alignment != Alignment.NotSet)
                {
                    return s.DefaultOrNull.Alignment;
                }
            }
            return Alignment.MiddleLeft;
        }

        private static Font PickFont(GridCell cell, GridRow row, GridColumn column)
        {
            VisualStyles<CellVisualStyle>[] styles = { cell == null ? null : cell.CellStyles, row.CellStyles, column.CellStyles };
            foreach (VisualStyles<CellVisualStyle> s in styles)
            {
                if (s != null && s.DefaultOrNull != null && s.DefaultOrNull.Font != null)
                {
                    return s.DefaultOrNull.Font;
                }
            }
            return null;
        }

        private static Color PickColor(GridCell cell, GridRow row, GridColumn column)
        {
            VisualStyles<CellVisualStyle>[] styles = { cell == null ? null : cell.CellStyles, row.CellStyles, column.CellStyles };
            foreach (VisualStyles<CellVisualStyle> s in styles)
            {
                if (s != null && s.DefaultOrNull != null && !s.DefaultOrNull.TextColor.IsEmpty)
                {
                    return s.DefaultOrNull.TextColor;
                }
            }
            return Color.Empty;
        }

        private static void FillBackground(Graphics g, Rectangle bounds, Background background, Color fallback)
        {
            Color color = background != null && !background.Color1.IsEmpty ? background.Color1 : fallback;
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        private void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds, Alignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (alignment == Alignment.MiddleCenter || alignment == Alignment.TopCenter || alignment == Alignment.BottomCenter)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (alignment == Alignment.MiddleRight || alignment == Alignment.TopRight || alignment == Alignment.BottomRight)
            {
                flags |= TextFormatFlags.Right;
            }
            Rectangle inner = new Rectangle(bounds.Left + 2, bounds.Top, Math.Max(0, bounds.Width - 4), bounds.Height);
            TextRenderer.DrawText(g, text ?? "", font ?? this.Font, inner, color.IsEmpty ? this.ForeColor : color, flags);
        }

        private Line HitLine(Point location, out int columnIndex)
        {
            columnIndex = -1;
            if (this.layoutDirty)
            {
                this.BuildLines();
            }
            int y = location.Y + (this.scrollBar.Visible ? this.scrollBar.Value : 0);
            foreach (Line line in this.lines)
            {
                if (y >= line.Top && y < line.Top + line.Height)
                {
                    for (int i = 0; i < line.Panel.Columns.Count; i++)
                    {
                        int left = this.ColumnLeft(line, i);
                        if (line.Panel.Columns[i].Visible && location.X >= left && location.X < left + line.Panel.Columns[i].Width)
                        {
                            columnIndex = i;
                        }
                    }
                    return line;
                }
            }
            return null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.scrollBar.Visible)
            {
                int value = this.scrollBar.Value - Math.Sign(e.Delta) * this.scrollBar.SmallChange * 3;
                this.scrollBar.Value = Math.Max(0, Math.Min(value, this.scrollBar.Maximum - this.scrollBar.LargeChange + 1));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.CommitEdit();
            int columnIndex;
            Line line = this.HitLine(e.Location, out columnIndex);
            if (line == null)
            {
                return;
            }
            if (line.Kind == LineKind.Header)
            {
                if (columnIndex >= 0 && this.ColumnHeaderClick != null)
                {
                    this.ColumnHeaderClick(this, new GridColumnHeaderClickEventArgs(line.Panel, line.Panel.Columns[columnIndex], e));
                }
                return;
            }
            if (line.Kind == LineKind.Group)
            {
                GridGroup group = (GridGroup)line.Element;
                group.Expanded = !group.Expanded;
                return;
            }
            if (line.Kind != LineKind.Row)
            {
                return;
            }
            GridRow row = (GridRow)line.Element;
            GridPanel panel = line.Panel;
            if (panel.ShowRowHeaders && row.Rows.Count > 0 && e.X < line.PanelIndent + panel.RowHeaderWidth)
            {
                row.Expanded = !row.Expanded;
                return;
            }
            if (!panel.AllowSelection || !row.AllowSelection)
            {
                return;
            }
            this.ClearOtherPanels(panel);
            bool add = panel.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0;
            if (!add)
            {
                panel.ClearSelectedRows();
                panel.ClearSelectedCells();
            }
            if (panel.SelectionGranularity == SelectionGranularity.Cell && columnIndex >= 0)
            {
                row.GetCell(columnIndex).IsSelected = true;
                panel.SetActiveRowOnly(row);
            }
            else
            {
                row.IsSelected = true;
                panel.SetActiveRowOnly(row);
            }
            this.RaiseSelectionChanged(panel);
        }

        private void ClearOtherPanels(GridPanel keep)
        {
            foreach (Line line in this.lines)
            {
                if (line.Panel != keep && line.Kind == LineKind.Row)
                {
                    ((GridRow)line.Element).IsSelected = false;
                    foreach (GridCell cell in ((GridRow)line.Element).Cells)
                    {
                        cell.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>Delete marks the selected (or active) rows of a panel that allows row deletion as deleted.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }
            foreach (Line line in this.lines.ToArray())
            {
                GridRow row = line.Element as GridRow;
                if (row != null && line.Kind == LineKind.Row && (row.IsSelected || row == line.Panel.ActiveRow) && line.Panel.AllowRowDelete)
                {
                    row.IsDeleted = true;
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int columnIndex;
            Line line = this.HitLine(e.Location, out columnIndex);
            if (line == null || columnIndex < 0 || (line.Kind != LineKind.Row && line.Kind != LineKind.Insert))
            {
                return;
            }
            GridPanel panel = line.Panel;
            GridColumn column = panel.Columns[columnIndex];
            if (!panel.AllowEdit || panel.ReadOnly || column.ReadOnly || !column.AllowEdit)
            {
                return;
            }
            GridRow row = line.Element as GridRow;
            if (row == null)
            {
                row = new GridRow();
                for (int i = 0; i < panel.Columns.Count; i++)
                {
                    row.Cells.Add(new GridCell());
                }
                panel.Rows.Add(row);
            }
            if (row.ReadOnly)
            {
                return;
            }
            this.BeginEdit(panel, row.GetCell(columnIndex), new Rectangle(this.ColumnLeft(line, columnIndex), line.Top - (this.scrollBar.Visible ? this.scrollBar.Value : 0), column.Width, line.Height));
        }

        private void BeginEdit(GridPanel panel, GridCell cell, Rectangle bounds)
        {
            this.editPanel = panel;
            this.editCell = cell;
            this.editor = new TextBox { Bounds = bounds, Text = Convert.ToString(cell.Value), BorderStyle = BorderStyle.FixedSingle };
            this.editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.CommitEdit();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.CancelEdit();
                }
            };
            this.editor.LostFocus += (s, e) => this.CommitEdit();
            this.Controls.Add(this.editor);
            this.editor.Focus();
        }

        private void CancelEdit()
        {
            TextBox box = this.editor;
            this.editor = null;
            if (box != null)
            {
                this.Controls.Remove(box);
                box.Dispose();
            }
        }

        /// <summary>Writes the edited text into the cell and raises EndEdit.</summary>
        private void CommitEdit()
        {
            TextBox box = this.editor;
            if (box == null)
            {
                return;
            }
            this.editor = null;
            this.editCell.Value = box.Text;
            this.Controls.Remove(box);
            box.Dispose();
            if (this.EndEdit != null)
            {
                this.EndEdit(this, new GridEditEventArgs(this.editPanel, this.editCell));
            }
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Primitives
{
    using System.Collections.ObjectModel;

    /// <summary>A collection whose items get its owner element as parent.</summary>
    public class CustomCollection<T> : Collection<T>
        where T : GridElement
    {
        protected CustomCollection(GridElement owner)
        {
            this.Owner = owner;
        }

        internal GridElement Owner { get; private set; }

        public new int Add(T item)
        {
            base.Add(item);
            return this.Count - 1;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                this.Add(item);
            }
        }

        /// <summary>Whether the item went elsewhere instead (a row added to a grouped panel goes into its group).</summary>
        internal virtual bool Redirect(T item)
        {
            return false;
        }

        protected override void InsertItem(int index, T item)
        {
            if (this.Redirect(item))
            {
                return;
            }
            base.InsertItem(index, item);
            item.Parent = this.Owner;
            this.Owner.InvalidateRender();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            item.Parent = this.Owner;
            this.Owner.InvalidateRender();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.Owner.InvalidateRender();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.Owner.InvalidateRender();
        }
    }
}
