// Stand-in for DevComponents' basic controls (LabelX, ButtonX, PanelEx, ExpandableSplitter, MessageBoxEx, tooltips, style manager …)
// mapped to the nearest Windows Forms controls, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LabelX : BaseItemControl
    {
        /// <summary>Whether long text wraps; a label that is not auto-sized wraps its text.</summary>
        public bool WordWrap { get; set; }

        /// <summary>The horizontal alignment of the text, kept on the label's TextAlign.</summary>
        public StringAlignment TextAlignment
        {
            get
            {
                string name = this.TextAlign.ToString();
                return name.EndsWith("Center") ? StringAlignment.Center : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Near;
            }
            set
            {
                this.TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public Command Command { get; set; }
    }

    public class Office2007Form : Form
    {
    }

    public class PanelControl : Panel
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style
        {
            get { return this.style; }
        }

        public ElementStyle StyleMouseDown
        {
            get { return this.styleMouseDown; }
        }

        public ElementStyle StyleMouseOver
        {
            get { return this.styleMouseOver; }
        }

        public Color CanvasColor { get; set; }

        public Color DisabledBackColor { get; set; }
    }

    public class PanelEx : PanelControl
    {
        private readonly ItemStyle style = new ItemStyle();

        public new ItemStyle Style
        {
            get { return this.style; }
        }
    }

    public class ExpandableSplitter : Splitter
    {
        /// <summary>Expanded: the control before the splitter is shown (false hides it).</summary>
        public bool Expanded
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        public Color BackColor2 { get; set; }

        public eColorSchemePart BackColor2SchemePart { get; set; }

        public eColorSchemePart BackColorSchemePart { get; set; }

        public Color ExpandFillColor { get; set; }

        public eColorSchemePart ExpandFillColorSchemePart { get; set; }

        public Color ExpandLineColor { get; set; }

        public eColorSchemePart ExpandLineColorSchemePart { get; set; }

        public Color GripDarkColor { get; set; }

        public eColorSchemePart GripDarkColorSchemePart { get; set; }

        public Color GripLightColor { get; set; }

        public eColorSchemePart GripLightColorSchemePart { get; set; }

        public Color HotBackColor { get; set; }

        public Color HotBackColor2 { get; set; }

        public eColorSchemePart HotBackColor2SchemePart { get; set; }

        public eColorSchemePart HotBackColorSchemePart { get; set; }

        public Color HotExpandFillColor { get; set; }

        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }

        public Color HotExpandLineColor { get; set; }

        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }

        public Color HotGripDarkColor { get; set; }

        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }

        public Color HotGripLightColor { get; set; }

        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        public eSplitterStyle Style { get; set; }
    }

    /// <summary>Message boxes shown through the Windows Forms message box.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>A short note shown over a control for a while: a borderless label on top that a timer removes.</summary>
    public static class ToastNotification
    {
        public static IntPtr Show(Control parent, string message, int timeoutInterval, eToastPosition toastPosition)
        {
            return Show(parent, message, null, timeoutInterval, eToastGlowColor.None, toastPosition);
        }

        public static IntPtr Show(Control parent, string message, Image image, int timeoutInterval, eToastGlowColor glowColor, eToastPosition toastPosition)
        {
            Label toast = new Label
            {
                AutoSize = true,
                Text = message,
                BackColor = Color.FromArgb(64, 64, 64),
                ForeColor = glowColor == eToastGlowColor.Red ? Color.MistyRose : Color.White,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(image == null ? 8 : image.Width + 8, 8, 8, 8)
            };
            parent.Controls.Add(toast);
            toast.BringToFront();
            int top = toastPosition == eToastPosition.TopCenter ? 8
                : toastPosition == eToastPosition.BottomCenter ? parent.ClientSize.Height - toast.Height - 8
                : (parent.ClientSize.Height - toast.Height) / 2;
            toast.Location = new Point((parent.ClientSize.Width - toast.Width) / 2, top);
            Timer timer = new Timer { Interval = Math.Max(1, timeoutInterval) };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                timer.Dispose();
                parent.Controls.Remove(toast);
                toast.Dispose();
            };
            timer.Start();
            return toast.Handle;
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            this.HeaderText = headerText;
            this.BodyText = bodyText;
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color)
        {
        }

        public string HeaderText { get; set; }

        public string BodyText { get; set; }
    }

    /// <summary>Tooltips shown through a Windows Forms ToolTip: the header as title, the body as text.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public SuperTooltip()
        {
        }

        public SuperTooltip(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }

        public string LicenseKey { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            if (info == null)
            {
                this.toolTip.SetToolTip(control, null);
                return;
            }
            this.toolTip.ToolTipTitle = info.HeaderText ?? "";
            this.toolTip.SetToolTip(control, string.IsNullOrEmpty(info.BodyText) ? info.HeaderText : info.BodyText);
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

    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }

        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }

        public string MinimizeRibbonText { get; set; }

        public string QatAddItemText { get; set; }

        public string QatCustomizeMenuLabel { get; set; }

        public string QatCustomizeText { get; set; }

        public string QatDialogAddButton { get; set; }

        public string QatDialogCancelButton { get; set; }

        public string QatDialogCaption { get; set; }

        public string QatDialogCategoriesLabel { get; set; }

        public string QatDialogOkButton { get; set; }

        public string QatDialogPlacementCheckbox { get; set; }

        public string QatDialogRemoveButton { get; set; }

        public string QatPlaceAboveRibbonText { get; set; }

        public string QatPlaceBelowRibbonText { get; set; }

        public string QatRemoveItemText { get; set; }
    }

    public class Command : Component
    {
    }
}
