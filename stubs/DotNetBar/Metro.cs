// Stand-in for DevComponents' Metro forms and shell (MetroForm, MetroAppForm, MetroShell with MetroTabItem/MetroTabPanel,
// MetroStatusBar), mapped to Windows Forms, written from the project's calls.
namespace DevComponents.DotNetBar.Metro
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class MetroForm : Form
    {
    }

    public class MetroAppForm : MetroForm
    {
    }

    public class MetroStatusBar : ItemControl
    {
    }

    public class MetroTabPanel : PanelControl
    {
    }

    /// <summary>A tab of the shell: a checked button that shows its panel.</summary>
    public class MetroTabItem : ButtonItem
    {
        public MetroTabPanel Panel { get; set; }

        protected override void OnClick(EventArgs e)
        {
            MetroShell shell = this.ContainerControl == null ? null : this.ContainerControl.Parent as MetroShell;
            if (shell != null)
            {
                shell.SelectedTab = this;
            }
            base.OnClick(e);
        }
    }

    /// <summary>The shell on top of an app form: a strip of its items (tabs and buttons) above the selected tab's panel.</summary>
    public class MetroShell : Panel
    {
        private readonly ItemControl strip = new ItemControl { Dock = DockStyle.Top, Height = 30 };
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly RibbonLocalization systemText = new RibbonLocalization();
        private MetroTabItem selectedTab;

        public MetroShell()
        {
            this.Controls.Add(this.strip);
            this.strip.ControlAdded += (s, e) => this.SyncSelection();
        }

        public event EventHandler SelectedTabChanged;

        public event EventHandler HelpButtonClick;

        public SubItemsCollection Items
        {
            get { return this.strip.Items; }
        }

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public RibbonLocalization SystemText
        {
            get { return this.systemText; }
        }

        public bool CaptionVisible { get; set; }

        public string HelpButtonText { get; set; }

        public bool HelpButtonVisible { get; set; }

        public Font KeyTipsFont { get; set; }

        public bool SettingsButtonVisible { get; set; }

        public bool ShowIcon { get; set; }

        public string LicenseKey { get; set; }

        public Font TabStripFont
        {
            get { return this.strip.Font; }
            set { this.strip.Font = value; }
        }

        public MetroTabItem SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                if (this.selectedTab == value)
                {
                    return;
                }
                this.selectedTab = value;
                foreach (BaseItem item in this.Items)
                {
                    MetroTabItem tab = item as MetroTabItem;
                    if (tab != null)
                    {
                        tab.Checked = tab == value;
                        if (tab.Panel != null)
                        {
                            tab.Panel.Visible = tab == value;
                        }
                    }
                }
                if (this.SelectedTabChanged != null)
                {
                    this.SelectedTabChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != this.strip)
            {
                e.Control.BringToFront();
            }
        }

        /// <summary>The checked tab is the selected one until a tab is selected.</summary>
        private void SyncSelection()
        {
            if (this.selectedTab != null)
            {
                return;
            }
            foreach (BaseItem item in this.Items)
            {
                MetroTabItem tab = item as MetroTabItem;
                if (tab != null && tab.Checked)
                {
                    this.selectedTab = tab;
                    return;
                }
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    using System.Drawing;

    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
            : this()
        {
            this.CanvasColor = canvasColor;
            this.BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }

        public Color BaseColor { get; set; }
    }
}
