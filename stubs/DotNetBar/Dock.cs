// Stand-in for DevComponents' docking frame (DotNetBarManager, DockSite, Bar, DockContainerItem, PanelDockContainer …):
// dock sites are docked panels and bars are panels with a caption, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ShortcutsCollection : Collection<eShortcut>
    {
        public new int Add(eShortcut shortcut)
        {
            base.Add(shortcut);
            return this.Count - 1;
        }
    }

    public class DotNetBarManager : Component
    {
        private readonly ShortcutsCollection autoDispatchShortcuts = new ShortcutsCollection();

        public DotNetBarManager()
        {
        }

        public DotNetBarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ShortcutsCollection AutoDispatchShortcuts
        {
            get { return this.autoDispatchShortcuts; }
        }

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite TopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public bool EnableFullSizeDock { get; set; }

        public string LicenseKey { get; set; }

        public Form ParentForm { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }

    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int layoutWidth, int layoutHeight)
        {
        }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    /// <summary>A bar: its Text is shown as a caption on top, its docked controls fill the rest.</summary>
    public class Bar : Panel, ISupportInitialize
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
        private eGrabHandleStyle grabHandleStyle;

        public void RecalcLayout()
        {
            this.PerformLayout();
        }

        public Bar()
        {
            this.Items = new SubItemsCollection(this);
            this.caption.Visible = false;
            this.Controls.Add(this.caption);
        }

        public Bar(string text)
            : this()
        {
            this.Text = text;
        }

        public SubItemsCollection Items { get; private set; }

        public bool AntiAlias { get; set; }

        public bool AutoSyncBarCaption { get; set; }

        public bool CanCustomize { get; set; }

        public bool CanDockBottom { get; set; }

        public bool CanDockTab { get; set; }

        public bool CanDockTop { get; set; }

        public bool CanReorderTabs { get; set; }

        public bool CloseSingleTab { get; set; }

        public eDockSide DockSide { get; set; }

        public eLayoutType LayoutType { get; set; }

        public bool Stretch { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public eGrabHandleStyle GrabHandleStyle
        {
            get { return this.grabHandleStyle; }
            set
            {
                this.grabHandleStyle = value;
                this.caption.Visible = value == eGrabHandleStyle.Caption;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.caption.Text = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != this.caption)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
            }
        }
    }

    /// <summary>An item of a dock bar that names the panel shown in it.</summary>
    public class DockContainerItem : BaseItem
    {
        public DockContainerItem()
        {
        }

        public DockContainerItem(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public Control Control { get; set; }

        protected override Control CreateView()
        {
            return null;
        }
    }

    public class PanelDockContainer : PanelEx
    {
    }
}
