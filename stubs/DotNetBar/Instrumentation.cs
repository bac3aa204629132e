// Stand-in for DevComponents.Instrumentation (GaugeControl with linear scales, pointers, sections and custom labels):
// a drawn horizontal gauge whose bar pointers can be dragged by mouse, written from the project's calls.
namespace DevComponents.Instrumentation
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public enum DisplayPlacement
    {
        Near,
        Center,
        Far
    }

    public enum PointerStyle
    {
        Needle,
        Marker,
        Bar,
        Thermometer
    }

    public enum GaugeMarkerStyle
    {
        Rectangle,
        Circle,
        Triangle,
        Diamond,
        Star5,
        None
    }

    public enum GradientFillType
    {
        Auto,
        Angle,
        Center,
        HorizontalCenter,
        VerticalCenter,
        DiagonalLeft,
        DiagonalRight,
        StartToEnd,
        None
    }

    public class GradientFillColor
    {
        public GradientFillColor()
        {
        }

        public GradientFillColor(Color color1)
        {
            this.Color1 = color1;
        }

        public GradientFillColor(Color color1, Color color2)
        {
            this.Color1 = color1;
            this.Color2 = color2;
        }

        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public Color BorderColor { get; set; }

        public int BorderWidth { get; set; }

        public int GradientAngle { get; set; }

        public GradientFillType GradientFillType { get; set; }

        /// <summary>Fills the rectangle with the two colours (one when the second is empty) and draws the border.</summary>
        internal void Fill(Graphics g, RectangleF r)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (!this.Color1.IsEmpty)
            {
                if (this.Color2.IsEmpty)
                {
                    using (SolidBrush brush = new SolidBrush(this.Color1))
                    {
                        g.FillRectangle(brush, r);
                    }
                }
                else
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(r, this.Color1, this.Color2, this.GradientFillType == GradientFillType.DiagonalLeft ? 45f : 90f))
                    {
                        g.FillRectangle(brush, r);
                    }
                }
            }
            if (!this.BorderColor.IsEmpty && this.BorderWidth > 0)
            {
                using (Pen pen = new Pen(this.BorderColor, this.BorderWidth))
                {
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
        }
    }

    public class GaugeFrame
    {
        public GradientFillColor BackColor { get; set; } = new GradientFillColor();

        public GradientFillColor FrameColor { get; set; } = new GradientFillColor();
    }

    public class GaugeItem
    {
        public string Name { get; set; }

        public object Tag { get; set; }

        public string Tooltip { get; set; }

        public bool Visible { get; set; } = true;

        internal GaugeLinearScale Scale { get; set; }

        internal void Invalidate()
        {
            if (this.Scale != null && this.Scale.Gauge != null)
            {
                this.Scale.Gauge.Invalidate();
            }
        }
    }

    public class GaugePin : GaugeItem
    {
    }

    public class GaugeTickMarkLayout
    {
        public GradientFillColor FillColor { get; set; } = new GradientFillColor(Color.DimGray);

        public float Length { get; set; }

        public DisplayPlacement Placement { get; set; }

        public float ScaleOffset { get; set; }

        public GaugeMarkerStyle Style { get; set; }

        public float Width { get; set; }
    }

    public class GaugeTickMark
    {
        private readonly GaugeTickMarkLayout layout = new GaugeTickMarkLayout();

        public double Interval { get; set; }

        public GaugeTickMarkLayout Layout
        {
            get { return this.layout; }
        }
    }

    public class GaugeTickMarkLabel
    {
        private readonly GaugeTickMarkLayout layout = new GaugeTickMarkLayout();

        public GaugeTickMarkLayout Layout
        {
            get { return this.layout; }
        }
    }

    public class LabelLayout
    {
        public Font Font { get; set; }

        public Color ForeColor { get; set; } = Color.Black;

        public DisplayPlacement Placement { get; set; }

        public float ScaleOffset { get; set; }
    }

    public class GaugeIntervalLabel
    {
        private readonly LabelLayout layout = new LabelLayout();

        public LabelLayout Layout
        {
            get { return this.layout; }
        }

        public bool Visible { get; set; } = true;

        public string FormatString { get; set; }
    }

    public class GaugeCustomLabel : GaugeItem
    {
        private readonly LabelLayout layout = new LabelLayout();
        private readonly GaugeTickMarkLabel tickMark = new GaugeTickMarkLabel();
        private string text;

        public LabelLayout Layout
        {
            get { return this.layout; }
        }

        public GaugeTickMarkLabel TickMark
        {
            get { return this.tickMark; }
        }

        public double Value { get; set; }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.Invalidate();
            }
        }
    }

    public class GaugeSection : GaugeItem
    {
        private readonly GradientFillColor fillColor = new GradientFillColor();

        public GradientFillColor FillColor
        {
            get { return this.fillColor; }
        }

        public double StartValue { get; set; }

        public double EndValue { get; set; }
    }

    public class PointerChangedEventArgs : EventArgs
    {
        public PointerChangedEventArgs(GaugePointer pointer, double oldValue, double newValue)
        {
            this.Pointer = pointer;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public GaugePointer Pointer { get; private set; }

        public double OldValue { get; private set; }

        public double NewValue { get; private set; }
    }

    public class GaugePointer : GaugeItem
    {
        private readonly GradientFillColor capFillColor = new GradientFillColor();
        private readonly GradientFillColor fillColor = new GradientFillColor();
        private readonly GradientFillColor thermoBackColor = new GradientFillColor();
        private double value;

        public GaugePointer()
        {
            this.Width = 0.1f;
        }

        public bool AllowUserChange { get; set; }

        public GradientFillColor CapFillColor
        {
            get { return this.capFillColor; }
        }

        public GradientFillColor FillColor
        {
            get { return this.fillColor; }
        }

        public GradientFillColor ThermoBackColor
        {
            get { return this.thermoBackColor; }
        }

        public Cursor ChangeCursor { get; set; }

        public DisplayPlacement Placement { get; set; }

        public float ScaleOffset { get; set; }

        public PointerStyle Style { get; set; }

        public bool UnderTickMarks { get; set; }

        public float Width { get; set; }

        /// <summary>The pointer's value; a change on a gauge raises its PointerValueChanged and PointerChanged.</summary>
        public double Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value)
                {
                    return;
                }
                double old = this.value;
                this.value = value;
                if (this.Scale != null && this.Scale.Gauge != null)
                {
                    this.Scale.Gauge.PointerValueSet(this, old, value);
                }
            }
        }
    }

    /// <summary>Items of a scale; each added item gets the scale as its owner.</summary>
    public class GaugeItemCollection<T> : Collection<T>
        where T : GaugeItem
    {
        private readonly GaugeLinearScale owner;

        internal GaugeItemCollection(GaugeLinearScale owner)
        {
            this.owner = owner;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                this.Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Scale = this.owner;
            this.owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this.Items[index].Scale = null;
            base.RemoveItem(index);
            this.owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this.Items)
            {
                item.Scale = null;
            }
            base.ClearItems();
            this.owner.Invalidate();
        }
    }

    public class GaugeLinearScale : GaugeItem
    {
        private readonly GaugeIntervalLabel labels = new GaugeIntervalLabel();
        private readonly GaugeTickMark majorTickMarks = new GaugeTickMark { Interval = 10 };
        private readonly GaugeTickMark minorTickMarks = new GaugeTickMark { Interval = 2 };
        private readonly GaugePin maxPin = new GaugePin();
        private readonly GaugePin minPin = new GaugePin();

        public GaugeLinearScale()
        {
            this.Pointers = new GaugeItemCollection<GaugePointer>(this);
            this.Sections = new GaugeItemCollection<GaugeSection>(this);
            this.CustomLabels = new GaugeItemCollection<GaugeCustomLabel>(this);
            this.Location = new PointF(0.5f, 0.5f);
            this.Size = new SizeF(0.8f, 0.8f);
            this.MaxValue = 100;
            this.Width = 0.1f;
            this.BorderWidth = 1;
        }

        public GaugeItemCollection<GaugePointer> Pointers { get; private set; }

        public GaugeItemCollection<GaugeSection> Sections { get; private set; }

        public GaugeItemCollection<GaugeCustomLabel> CustomLabels { get; private set; }

        public GaugeIntervalLabel Labels
        {
            get { return this.labels; }
        }

        public GaugeTickMark MajorTickMarks
        {
            get { return this.majorTickMarks; }
        }

        public GaugeTickMark MinorTickMarks
        {
            get { return this.minorTickMarks; }
        }

        public GaugePin MaxPin
        {
            get { return this.maxPin; }
        }

        public GaugePin MinPin
        {
            get { return this.minPin; }
        }

        public PointF Location { get; set; }

        public SizeF Size { get; set; }

        public float Width { get; set; }

        public int BorderWidth { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        internal GaugeControl Gauge { get; set; }

        internal new void Invalidate()
        {
            if (this.Gauge != null)
            {
                this.Gauge.Invalidate();
            }
        }
    }

    public class GaugeLinearScaleCollection : Collection<GaugeLinearScale>
    {
        private readonly GaugeControl owner;

        internal GaugeLinearScaleCollection(GaugeControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(GaugeLinearScale[] scales)
        {
            foreach (GaugeLinearScale scale in scales)
            {
                this.Add(scale);
            }
        }

        protected override void InsertItem(int index, GaugeLinearScale item)
        {
            base.InsertItem(index, item);
            item.Gauge = this.owner;
            this.owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this.Items[index].Gauge = null;
            base.RemoveItem(index);
            this.owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (GaugeLinearScale scale in this.Items)
            {
                scale.Gauge = null;
            }
            base.ClearItems();
            this.owner.Invalidate();
        }
    }

    /// <summary>
    /// A gauge of horizontal linear scales. A scale runs along Size.Width of the control around Location; offsets and
    /// widths of pointers, labels and tick marks are fractions of half the control's height measured from the scale line.
    /// Bar pointers grow from the scale's minimum to their value; one that allows user change follows the mouse while dragged.
    /// </summary>
    public class GaugeControl : Control, ISupportInitialize
    {
        private readonly GaugeFrame frame = new GaugeFrame();
        private readonly ToolTip toolTip = new ToolTip();
        private GaugePointer dragged;
        private GaugePointer hovered;

        public GaugeControl()
        {
            this.LinearScales = new GaugeLinearScaleCollection(this);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler<PointerChangedEventArgs> PointerValueChanged;

        public event EventHandler<PointerChangedEventArgs> PointerChanged;

        public GaugeLinearScaleCollection LinearScales { get; private set; }

        public GaugeFrame Frame
        {
            get { return this.frame; }
        }

        public string LicenseKey { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Invalidate();
        }

        internal void PointerValueSet(GaugePointer pointer, double oldValue, double newValue)
        {
            this.Invalidate();
            PointerChangedEventArgs e = new PointerChangedEventArgs(pointer, oldValue, newValue);
            if (this.PointerValueChanged != null)
            {
                this.PointerValueChanged(this, e);
            }
            if (this.PointerChanged != null)
            {
                this.PointerChanged(this, e);
            }
        }

        private float Unit
        {
            get { return this.ClientSize.Height / 2f; }
        }

        private RectangleF ScaleLine(GaugeLinearScale scale)
        {
            float length = scale.Size.Width * this.ClientSize.Width;
            float cx = scale.Location.X * this.ClientSize.Width;
            float cy = scale.Location.Y * this.ClientSize.Height;
            return new RectangleF(cx - length / 2, cy, length, 0);
        }

        private float ValueToX(GaugeLinearScale scale, double value)
        {
            RectangleF line = this.ScaleLine(scale);
            double span = scale.MaxValue - scale.MinValue;
            double part = span == 0 ? 0 : (value - scale.MinValue) / span;
            return line.Left + (float)(Math.Max(0, Math.Min(1, part)) * line.Width);
        }

        private double XToValue(GaugeLinearScale scale, float x)
        {
            RectangleF line = this.ScaleLine(scale);
            double part = line.Width <= 0 ? 0 : (x - line.Left) / line.Width;
            part = Math.Max(0, Math.Min(1, part));
            return scale.MinValue + part * (scale.MaxValue - scale.MinValue);
        }

        private float OffsetToY(GaugeLinearScale scale, float offset)
        {
            return this.ScaleLine(scale).Top + offset * this.Unit;
        }

        private RectangleF PointerBounds(GaugeLinearScale scale, GaugePointer pointer)
        {
            float left = this.ValueToX(scale, scale.MinValue);
            float right = this.ValueToX(scale, pointer.Value);
            float top = this.OffsetToY(scale, pointer.ScaleOffset);
            float height = Math.Max(2f, pointer.Width * this.Unit);
            return new RectangleF(left, top, Math.Max(2f, right - left), height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF all = new RectangleF(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            this.frame.BackColor.Fill(g, all);
            foreach (GaugeLinearScale scale in this.LinearScales)
            {
                if (!scale.Visible)
                {
                    continue;
                }
                this.PaintScale(g, scale);
            }
        }

        private void PaintScale(Graphics g, GaugeLinearScale scale)
        {
            RectangleF line = this.ScaleLine(scale);
            foreach (GaugeSection section in scale.Sections)
            {
                float x1 = this.ValueToX(scale, section.StartValue);
                float x2 = this.ValueToX(scale, section.EndValue);
                section.FillColor.Fill(g, new RectangleF(x1, line.Top - 3, x2 - x1, 6));
            }
            foreach (GaugePointer pointer in scale.Pointers)
            {
                if (pointer.Visible)
                {
                    RectangleF bar = this.PointerBounds(scale, pointer);
                    pointer.FillColor.Fill(g, bar);
                }
            }
            using (Pen pen = new Pen(Color.DimGray, Math.Max(1, scale.BorderWidth)))
            {
                g.DrawLine(pen, line.Left, line.Top, line.Right, line.Top);
            }
            this.PaintTicks(g, scale, scale.MinorTickMarks, false);
            this.PaintTicks(g, scale, scale.MajorTickMarks, scale.Labels.Visible);
            foreach (GaugeCustomLabel label in scale.CustomLabels)
            {
                if (!label.Visible || string.IsNullOrEmpty(label.Text))
                {
                    continue;
                }
                Font font = label.Layout.Font ?? this.Font;
                SizeF size = g.MeasureString(label.Text, font);
                float x = this.ValueToX(scale, label.Value) - size.Width / 2;
                float y = this.OffsetToY(scale, label.Layout.ScaleOffset);
                using (SolidBrush brush = new SolidBrush(label.Layout.ForeColor))
                {
                    g.DrawString(label.Text, font, brush, x, y);
                }
            }
        }

        private void PaintTicks(Graphics g, GaugeLinearScale scale, GaugeTickMark marks, bool withLabels)
        {
            if (marks.Interval <= 0 || scale.MaxValue <= scale.MinValue)
            {
                return;
            }
            RectangleF line = this.ScaleLine(scale);
            float length = Math.Max(3f, marks.Layout.Length * this.Unit);
            Font font = scale.Labels.Layout.Font ?? this.Font;
            int count = (int)Math.Round((scale.MaxValue - scale.MinValue) / marks.Interval);
            using (Pen pen = new Pen(marks.Layout.FillColor.Color1.IsEmpty ? Color.DimGray : marks.Layout.FillColor.Color1))
            using (SolidBrush brush = new SolidBrush(scale.Labels.Layout.ForeColor))
            {
                for (int i = 0; i <= count; i++)
                {
                    double value = scale.MinValue + i * marks.Interval;
                    float x = this.ValueToX(scale, value);
                    g.DrawLine(pen, x, line.Top, x, line.Top + length);
                    if (withLabels)
                    {
                        string text = value.ToString(scale.Labels.FormatString ?? "0.##");
                        SizeF size = g.MeasureString(text, font);
                        g.DrawString(text, font, brush, x - size.Width / 2, line.Top + length + 1);
                    }
                }
            }
        }

        private GaugePointer HitPointer(Point location, out GaugeLinearScale hitScale)
        {
            hitScale = null;
            for (int s = this.LinearScales.Count - 1; s >= 0; s--)
            {
                GaugeLinearScale scale = this.LinearScales[s];
                for (int i = scale.Pointers.Count - 1; i >= 0; i--)
                {
                    GaugePointer pointer = scale.Pointers[i];
                    RectangleF bar = this.PointerBounds(scale, pointer);
                    RectangleF row = new RectangleF(this.ScaleLine(scale).Left, bar.Top, this.ScaleLine(scale).Width, bar.Height);
                    if (pointer.Visible && row.Contains(location))
                    {
                        hitScale = scale;
                        return pointer;
                    }
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            GaugeLinearScale scale;
            GaugePointer pointer = this.HitPointer(e.Location, out scale);
            if (e.Button == MouseButtons.Left && pointer != null && pointer.AllowUserChange)
            {
                this.dragged = pointer;
                this.Capture = true;
                pointer.Value = this.XToValue(scale, e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragged != null)
            {
                if (this.dragged.Scale != null)
                {
                    this.dragged.Value = this.XToValue(this.dragged.Scale, e.X);
                }
                return;
            }
            GaugeLinearScale scale;
            GaugePointer pointer = this.HitPointer(e.Location, out scale);
            this.Cursor = pointer != null && pointer.AllowUserChange && pointer.ChangeCursor != null ? pointer.ChangeCursor : Cursors.Default;
            if (pointer != this.hovered)
            {
                this.hovered = pointer;
                this.toolTip.SetToolTip(this, pointer == null ? null : pointer.Tooltip);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragged = null;
            this.Capture = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
