// Stand-in for DevComponents' DotNetBar.Controls (CheckBoxX, TextBoxX, ComboBoxEx, SlidePanel, Slider, DataGridViewX and its
// columns, ProgressBarX, CircularProgress, ListViewEx, RichTextBoxEx) mapped to Windows Forms controls, written from the project's calls.
namespace DevComponents.DotNetBar.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }

        public object CheckValue { get; set; }
    }

    /// <summary>A text box; its custom button is a small button at its right that raises ButtonCustomClick.</summary>
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();
        private readonly DevComponents.Editors.InputButtonSettings buttonCustom = new DevComponents.Editors.InputButtonSettings();
        private readonly Button customButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 22, Visible = false, Cursor = Cursors.Default };

        public TextBoxX()
        {
            this.Controls.Add(this.customButton);
            this.buttonCustom.Changed += (s, e) => this.customButton.Visible = this.buttonCustom.Visible;
            this.customButton.Click += (s, e) =>
            {
                if (this.ButtonCustomClick != null)
                {
                    this.ButtonCustomClick(this, e);
                }
            };
        }

        public event EventHandler ButtonCustomClick;

        public DevComponents.Editors.InputButtonSettings ButtonCustom
        {
            get { return this.buttonCustom; }
        }

        public ElementStyle Border
        {
            get { return this.border; }
        }

        public string WatermarkText { get; set; }

        public Color DisabledBackColor { get; set; }
    }

    public class RichTextBoxEx : RichTextBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }
    }

    /// <summary>A combo box that draws its items' text itself when set to owner draw.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        public string WatermarkText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class ListViewEx : ListView
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border
        {
            get { return this.border; }
        }

        public Color DisabledBackColor { get; set; }
    }

    /// <summary>A panel that slides: here a plain panel whose SlideOutside hides it.</summary>
    public class SlidePanel : UserControl
    {
        private bool isOpen = true;

        public bool IsOpen
        {
            get { return this.isOpen; }
            set
            {
                this.isOpen = value;
                this.Visible = value;
            }
        }
    }

    /// <summary>A slider: a track bar with its Text shown as a caption beside it (on top for LabelPosition Top).</summary>
    public class Slider : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly Label caption = new Label { AutoSize = false, Height = 18, TextAlign = ContentAlignment.MiddleLeft };
        private readonly TrackBar trackBar = new TrackBar { Dock = DockStyle.Fill, TickStyle = TickStyle.None };
        private eSliderLabelPosition labelPosition = eSliderLabelPosition.Left;

        public Slider()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.caption);
            this.LabelPosition = eSliderLabelPosition.Left;
            this.trackBar.ValueChanged += (s, e) =>
            {
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, e);
                }
            };
        }

        public event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }

        public string LicenseKey { get; set; }

        public int Value
        {
            get { return this.trackBar.Value; }
            set { this.trackBar.Value = Math.Max(this.trackBar.Minimum, Math.Min(this.trackBar.Maximum, value)); }
        }

        public int Minimum
        {
            get { return this.trackBar.Minimum; }
            set { this.trackBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return this.trackBar.Maximum; }
            set { this.trackBar.Maximum = value; }
        }

        public Color TextColor
        {
            get { return this.caption.ForeColor; }
            set { this.caption.ForeColor = value; }
        }

        public int LabelWidth
        {
            get { return this.caption.Width; }
            set { this.caption.Width = value; }
        }

        public eSliderLabelPosition LabelPosition
        {
            get { return this.labelPosition; }
            set
            {
                this.labelPosition = value;
                this.caption.Dock = value == eSliderLabelPosition.Top ? DockStyle.Top
                    : value == eSliderLabelPosition.Bottom ? DockStyle.Bottom
                    : value == eSliderLabelPosition.Right ? DockStyle.Right : DockStyle.Left;
            }
        }

        public override string Text
        {
            get { return this.caption.Text; }
            set { this.caption.Text = value; }
        }
    }

    public class ProgressBarX : ProgressBar
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public eProgressItemType ProgressType
        {
            get { return base.Style == ProgressBarStyle.Marquee ? eProgressItemType.Marquee : eProgressItemType.Standard; }
            set { base.Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }

        public Color ColorTable { get; set; }

        public new eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A busy indicator: a ring of dots that turns while it runs.</summary>
    public class CircularProgress : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly Timer timer = new Timer { Interval = 100 };
        private int step;

        public CircularProgress()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.ProgressColor = Color.DarkSlateGray;
            this.timer.Tick += (s, e) =>
            {
                this.step = (this.step + 1) % 8;
                this.Invalidate();
            };
        }

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public bool FocusCuesEnabled { get; set; }

        public eCircularProgressType ProgressBarType { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public Color ProgressColor { get; set; }

        public bool IsRunning
        {
            get { return this.timer.Enabled; }
            set
            {
                this.timer.Enabled = value;
                this.Invalidate();
            }
        }

        public void Start()
        {
            this.IsRunning = true;
        }

        public void Stop()
        {
            this.IsRunning = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.IsRunning)
            {
                return;
            }
            float size = Math.Min(this.ClientSize.Width, this.ClientSize.Height);
            float radius = size / 2 - 4;
            PointF center = new PointF(this.ClientSize.Width / 2f, this.ClientSize.Height / 2f);
            for (int i = 0; i < 8; i++)
            {
                double angle = Math.PI * 2 * i / 8;
                int alpha = 40 + 215 * ((i - this.step + 8) % 8) / 7;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, this.ProgressColor)))
                {
                    float x = center.X + (float)(Math.Cos(angle) * radius);
                    float y = center.Y + (float)(Math.Sin(angle) * radius);
                    e.Graphics.FillEllipse(brush, x - 2.5f, y - 2.5f, 5, 5);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class DataGridViewX : DataGridView
    {
        /// <summary>A click on a cell makes it current (and selects its row) before CellClick, as on Windows; Mono raises it first.</summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.CurrentCell != this[e.ColumnIndex, e.RowIndex])
                {
                    this.CurrentCell = this[e.ColumnIndex, e.RowIndex];
                }
                if (this.SelectionMode == DataGridViewSelectionMode.FullRowSelect && !this.Rows[e.RowIndex].Selected)
                {
                    this.ClearSelection();
                    this.Rows[e.RowIndex].Selected = true;
                }
            }
            base.OnCellClick(e);
        }
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn()
        {
            this.ReadOnly = true;
        }

        public StringAlignment TextAlignment
        {
            get
            {
                DataGridViewContentAlignment a = this.DefaultCellStyle.Alignment;
                return a == DataGridViewContentAlignment.MiddleCenter ? StringAlignment.Center : a == DataGridViewContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
            }
            set
            {
                this.DefaultCellStyle.Alignment = value == StringAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>A column of numbers: text cells that parse and show doubles in the given format.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public DataGridViewDoubleInputColumn()
        {
            this.ValueType = typeof(double);
        }

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public DevComponents.Editors.eHorizontalAlignment InputHorizontalAlignment
        {
            get
            {
                DataGridViewContentAlignment a = this.DefaultCellStyle.Alignment;
                return a == DataGridViewContentAlignment.MiddleCenter ? DevComponents.Editors.eHorizontalAlignment.Center
                    : a == DataGridViewContentAlignment.MiddleRight ? DevComponents.Editors.eHorizontalAlignment.Right : DevComponents.Editors.eHorizontalAlignment.Left;
            }
            set
            {
                this.DefaultCellStyle.Alignment = value == DevComponents.Editors.eHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                    : value == DevComponents.Editors.eHorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        public string DisplayFormat
        {
            get { return this.DefaultCellStyle.Format; }
            set { this.DefaultCellStyle.Format = value; }
        }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public double Increment { get; set; }

        public bool ShowUpDown { get; set; }
    }
}
