// Stand-in for GradientControlsX.ColorTrackBarX: a track bar with a value tracker between a lower and an upper
// tracker, drawn in its colours, moved by mouse drag or arrow keys, raising ValueChanged when the value moves.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GradientControlsX
{
    public enum Orientations
    {
        Horizontal,
        Vertical
    }

    public enum CornerStyles
    {
        Square,
        Rounded
    }

    public enum Poles
    {
        Left,
        Right,
        Both
    }

    public class ColorTrackBarX : Control
    {
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        private enum Tracker
        {
            None,
            Lower,
            Value,
            Upper
        }

        private int minimum;
        private int maximum = 10;
        private int value;
        private int lowerTrackerValue;
        private int upperTrackerValue = 10;
        private Tracker dragging = Tracker.None;

        public ColorTrackBarX()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.TabStop = true;
        }

        public event ValueChangedEventHandler ValueChanged;

        public int Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.Invalidate(); }
        }

        public int Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.Invalidate(); }
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                this.Invalidate();
                this.ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int LowerTrackerValue
        {
            get { return this.lowerTrackerValue; }
            set { this.lowerTrackerValue = value; this.Invalidate(); }
        }

        public int UpperTrackerValue
        {
            get { return this.upperTrackerValue; }
            set { this.upperTrackerValue = value; this.Invalidate(); }
        }

        public Orientations BarOrientation { get; set; }

        public CornerStyles ControlCornerStyle { get; set; }

        public Poles MaximumValueSide { get; set; }

        public Color BarColor { get; set; } = Color.White;

        public Color BarBorderColor { get; set; } = Color.Black;

        public Color AllTrackColor { get; set; } = Color.Yellow;

        public Color AllTrackerBorderColor { get; set; } = Color.Black;

        public Color LowerTrackColor { get; set; } = Color.Blue;

        public Color LowerTrackerBorderColor { get; set; } = Color.Black;

        public Color UpperTrackColor { get; set; } = Color.Blue;

        public Color upperTrackerBorderColor { get; set; } = Color.Black;

        public Color TrackerColor { get; set; } = Color.Red;

        public Color TrackerBorderColor { get; set; } = Color.Black;

        public int TrackerSize { get; set; } = 3;

        private bool Horizontal
        {
            get { return this.BarOrientation == Orientations.Horizontal; }
        }

        private int Length
        {
            get { return Math.Max(1, (this.Horizontal ? this.ClientSize.Width : this.ClientSize.Height) - 2 * this.Margin0); }
        }

        private int Margin0
        {
            get { return Math.Max(4, this.TrackerSize * 2); }
        }

        /// <summary>Pixel position along the bar of a value.</summary>
        private float PositionOf(int v)
        {
            int span = Math.Max(1, this.maximum - this.minimum);
            float t = (float)(Math.Max(this.minimum, Math.Min(this.maximum, v)) - this.minimum) / span;
            return this.Margin0 + t * this.Length;
        }

        /// <summary>The value nearest to a pixel position along the bar.</summary>
        private int ValueAt(Point p)
        {
            float along = (this.Horizontal ? p.X : p.Y) - this.Margin0;
            int span = Math.Max(1, this.maximum - this.minimum);
            int v = this.minimum + (int)Math.Round(along / this.Length * span);
            return Math.Max(this.minimum, Math.Min(this.maximum, v));
        }

        private RectangleF Segment(float from, float to, float thickness)
        {
            float cross = ((this.Horizontal ? this.ClientSize.Height : this.ClientSize.Width) - thickness) / 2;
            return this.Horizontal
                ? new RectangleF(from, cross, Math.Max(1, to - from), thickness)
                : new RectangleF(cross, from, thickness, Math.Max(1, to - from));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            float thick = Math.Max(6, (this.Horizontal ? this.ClientSize.Height : this.ClientSize.Width) / 3f);
            RectangleF bar = this.Segment(this.PositionOf(this.minimum), this.PositionOf(this.maximum), thick);
            using (Brush b = new SolidBrush(this.BarColor))
                g.FillRectangle(b, bar);
            float lower = this.PositionOf(this.lowerTrackerValue);
            float upper = this.PositionOf(this.upperTrackerValue);
            using (Brush b = new SolidBrush(this.AllTrackColor))
                g.FillRectangle(b, this.Segment(Math.Min(lower, upper), Math.Max(lower, upper), thick));
            using (Pen p = new Pen(this.BarBorderColor))
                g.DrawRectangle(p, bar.X, bar.Y, bar.Width, bar.Height);
            this.DrawTracker(g, lower, this.LowerTrackColor, this.LowerTrackerBorderColor, thick);
            this.DrawTracker(g, upper, this.UpperTrackColor, this.upperTrackerBorderColor, thick);
            this.DrawTracker(g, this.PositionOf(this.value), this.Enabled ? this.TrackerColor : SystemColors.GrayText, this.TrackerBorderColor, thick + 6);
            if (this.Focused)
                ControlPaint.DrawFocusRectangle(g, this.ClientRectangle);
            base.OnPaint(e);
        }

        private void DrawTracker(Graphics g, float at, Color fill, Color border, float thick)
        {
            float half = Math.Max(2, this.TrackerSize);
            RectangleF r = this.Segment(at - half, at + half, thick);
            using (Brush b = new SolidBrush(fill))
                g.FillRectangle(b, r);
            using (Pen p = new Pen(border))
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!this.Enabled)
                return;
            this.Focus();
            float at = this.Horizontal ? e.X : e.Y;
            float grab = Math.Max(4, this.TrackerSize + 2);
            // the value tracker wins when trackers overlap
            if (Math.Abs(at - this.PositionOf(this.value)) <= grab)
                this.dragging = Tracker.Value;
            else if (Math.Abs(at - this.PositionOf(this.lowerTrackerValue)) <= grab)
                this.dragging = Tracker.Lower;
            else if (Math.Abs(at - this.PositionOf(this.upperTrackerValue)) <= grab)
                this.dragging = Tracker.Upper;
            else
            {
                this.dragging = Tracker.Value;
                this.Value = this.ValueAt(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int v = this.ValueAt(e.Location);
            switch (this.dragging)
            {
                case Tracker.Value:
                    this.Value = v;
                    break;
                case Tracker.Lower:
                    this.LowerTrackerValue = v;
                    break;
                case Tracker.Upper:
                    this.UpperTrackerValue = v;
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragging = Tracker.None;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up)
                this.Value = Math.Max(this.minimum, this.value - 1);
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
                this.Value = Math.Min(this.maximum, this.value + 1);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
    }
}
