// Stand-in for DevComponents.Editors (DoubleInput, NumericInputBase, InputButtonSettings) and Editors.DateTimeAdv (DateTimeInput):
// a number box on a Windows Forms NumericUpDown and a date box on a DateTimePicker, written from the project's calls.
namespace DevComponents.Editors
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public enum eHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>An item of a combo box; the box shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return this.Text ?? "";
        }
    }

    public class InputButtonSettings
    {
        private bool visible;

        internal event EventHandler Changed;

        public eShortcut Shortcut { get; set; }

        public string Text { get; set; }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Changed != null)
                {
                    this.Changed(this, EventArgs.Empty);
                }
            }
        }
    }

    public class VisualControlBase : UserControl
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public eHorizontalAlignment InputHorizontalAlignment { get; set; }
    }

    /// <summary>A number box: a NumericUpDown inside, showing as many decimals as the display format asks.</summary>
    public class NumericInputBase : VisualControlBase
    {
        private readonly InputButtonSettings buttonFreeText = new InputButtonSettings();
        private string displayFormat;

        public NumericInputBase()
        {
            this.UpDown = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 2 };
            this.UpDown.ValueChanged += (s, e) => this.OnValueChanged(e);
            this.Controls.Add(this.UpDown);
            this.Height = this.UpDown.PreferredHeight;
        }

        public event EventHandler ValueChanged;

        public InputButtonSettings ButtonFreeText
        {
            get { return this.buttonFreeText; }
        }

        public bool ShowUpDown { get; set; }

        public bool IsInputReadOnly
        {
            get { return this.UpDown.ReadOnly; }
            set
            {
                this.UpDown.ReadOnly = value;
                this.UpDown.Increment = value ? 0 : this.UpDown.Increment;
            }
        }

        public string DisplayFormat
        {
            get { return this.displayFormat; }
            set
            {
                this.displayFormat = value;
                int dot = value == null ? -1 : value.IndexOf('.');
                this.UpDown.DecimalPlaces = dot < 0 ? 0 : Math.Min(10, value.Length - dot - 1);
            }
        }

        protected NumericUpDown UpDown { get; private set; }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
    }

    public class DoubleInput : NumericInputBase
    {
        public double Value
        {
            get { return (double)this.UpDown.Value; }
            set { this.UpDown.Value = Clamp((decimal)value, this.UpDown.Minimum, this.UpDown.Maximum); }
        }

        public double MinValue
        {
            get { return (double)this.UpDown.Minimum; }
            set { this.UpDown.Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)this.UpDown.Maximum; }
            set { this.UpDown.Maximum = (decimal)value; }
        }

        public double Increment
        {
            get { return (double)this.UpDown.Increment; }
            set { this.UpDown.Increment = (decimal)value; }
        }

        private static decimal Clamp(decimal value, decimal min, decimal max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public class MonthCalendarItem
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public ElementStyle CommandsBackgroundStyle
        {
            get { return this.commandsBackgroundStyle; }
        }

        public ElementStyle NavigationBackgroundStyle
        {
            get { return this.navigationBackgroundStyle; }
        }

        public Size CalendarDimensions { get; set; }

        public bool ClearButtonVisible { get; set; }

        public bool TodayButtonVisible { get; set; }

        public DateTime DisplayMonth { get; set; }
    }

    /// <summary>A date box on a DateTimePicker; its check box is the lock-update check.</summary>
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonDropDown = new InputButtonSettings();
        private readonly MonthCalendarItem monthCalendar = new MonthCalendarItem();
        private bool lastChecked;

        public event EventHandler LockUpdateChanged;

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public InputButtonSettings ButtonDropDown
        {
            get { return this.buttonDropDown; }
        }

        public MonthCalendarItem MonthCalendar
        {
            get { return this.monthCalendar; }
        }

        public eDotNetBarStyle Style { get; set; }

        // the designer's BeginInit/EndInit around the settings: nothing is deferred
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public bool LockUpdateChecked
        {
            get { return this.Checked; }
            set
            {
                this.Checked = value;
                this.lastChecked = value;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (this.Checked != this.lastChecked)
            {
                this.lastChecked = this.Checked;
                if (this.LockUpdateChanged != null)
                {
                    this.LockUpdateChanged(this, eventargs);
                }
            }
        }

        public bool IsPopupCalendarOpen { get; set; }
    }
}
