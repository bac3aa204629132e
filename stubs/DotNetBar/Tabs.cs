// Stand-in for DevComponents' tab controls (TabControl/TabItem/TabControlPanel, SuperTabControl/SuperTabItem/SuperTabControlPanel):
// a strip of buttons that shows the selected tab's panel, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource eventSource)
        {
            this.OldTab = oldTab;
            this.NewTab = newTab;
            this.EventSource = eventSource;
        }

        public TabItem OldTab { get; private set; }

        public TabItem NewTab { get; private set; }

        public eEventSource EventSource { get; private set; }
    }

    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
    }

    /// <summary>The tabs of a tab control; adding or removing one updates the control's strip.</summary>
    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public new int Add(TabItem item)
        {
            base.Add(item);
            return this.Count - 1;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Parent = this.owner;
            this.owner.TabsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this.Items[index].Parent = null;
            base.RemoveItem(index);
            this.owner.TabsChanged();
        }

        protected override void ClearItems()
        {
            foreach (TabItem item in this.Items)
            {
                item.Parent = null;
            }
            base.ClearItems();
            this.owner.TabsChanged();
        }
    }

    public class TabItem : Component
    {
        private string text = "";
        private bool visible = true;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public Control AttachedControl { get; set; }

        public TabControl Parent { get; internal set; }

        public string Tooltip { get; set; }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value ?? "";
                if (this.Parent != null)
                {
                    this.Parent.TabsChanged();
                }
            }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Parent != null)
                {
                    this.Parent.TabsChanged();
                }
            }
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>A tab control: a strip of tab buttons and the attached panel of the selected tab.</summary>
    public class TabControl : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false };
        private TabItem selectedTab;
        private eTabStripAlignment tabAlignment;
        private bool initializing;
        private int pendingSelectedIndex = -1;

        public TabControl()
        {
            this.Tabs = new TabsCollection(this);
            this.Controls.Add(this.strip);
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs { get; private set; }

        public bool CanReorderTabs { get; set; }

        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }

        public Font SelectedTabFont { get; set; }

        public eTabStripStyle Style { get; set; }

        public eTabLayoutType TabLayoutType { get; set; }

        public bool TabsVisible
        {
            get { return this.strip.Visible; }
            set { this.strip.Visible = value; }
        }

        public eTabStripAlignment TabAlignment
        {
            get { return this.tabAlignment; }
            set
            {
                this.tabAlignment = value;
                this.strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom
                    : value == eTabStripAlignment.Left ? DockStyle.Left
                    : value == eTabStripAlignment.Right ? DockStyle.Right : DockStyle.Top;
                this.strip.FlowDirection = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right
                    ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                if (value == eTabStripAlignment.Left || value == eTabStripAlignment.Right)
                {
                    this.strip.Width = 90;
                }
            }
        }

        public TabItem SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                if (this.selectedTab == value)
                {
                    return;
                }
                TabItem old = this.selectedTab;
                this.selectedTab = value;
                this.ShowSelected();
                if (this.SelectedTabChanged != null)
                {
                    this.SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, value, eEventSource.Code));
                }
            }
        }

        /// <summary>Between BeginInit and EndInit (designer code sets it before adding the tabs) the index is applied at EndInit.</summary>
        public int SelectedTabIndex
        {
            get { return this.selectedTab == null ? -1 : this.Tabs.IndexOf(this.selectedTab); }
            set
            {
                if (this.initializing)
                {
                    this.pendingSelectedIndex = value;
                    return;
                }
                this.SelectedTab = value >= 0 && value < this.Tabs.Count ? this.Tabs[value] : null;
            }
        }

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
            if (this.pendingSelectedIndex >= 0)
            {
                this.SelectedTabIndex = this.pendingSelectedIndex;
                this.pendingSelectedIndex = -1;
            }
        }

        public void RecalcLayout()
        {
            this.TabsChanged();
        }

        internal void TabsChanged()
        {
            this.strip.Controls.Clear();
            foreach (TabItem tab in this.Tabs)
            {
                TabItem item = tab;
                Button button = new Button { AutoSize = true, Text = tab.Text, Visible = tab.Visible, FlatStyle = FlatStyle.Flat };
                button.Click += (s, e) => this.SelectedTab = item;
                this.strip.Controls.Add(button);
            }
            if (this.selectedTab != null && !this.Tabs.Contains(this.selectedTab))
            {
                this.selectedTab = null;
            }
            if (this.selectedTab == null && this.Tabs.Count > 0)
            {
                this.selectedTab = this.Tabs[0];
            }
            if (this.selectedTab != null && !this.selectedTab.Visible)
            {
                // a hidden tab is not shown: the first visible tab is selected in its place
                foreach (TabItem tab in this.Tabs)
                {
                    if (tab.Visible)
                    {
                        this.SelectedTab = tab;
                        return;
                    }
                }
            }
            this.ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != this.strip)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
                this.ShowSelected();
            }
        }

        private void ShowSelected()
        {
            for (int i = 0; i < this.strip.Controls.Count && i < this.Tabs.Count; i++)
            {
                bool selected = this.Tabs[i] == this.selectedTab;
                this.strip.Controls[i].BackColor = selected ? SystemColors.Window : SystemColors.Control;
                this.strip.Controls[i].Font = selected && this.SelectedTabFont != null ? this.SelectedTabFont : this.Font;
            }
            foreach (TabItem tab in this.Tabs)
            {
                if (tab.AttachedControl != null && tab != this.selectedTab)
                {
                    tab.AttachedControl.Visible = false;
                }
            }
            if (this.selectedTab != null && this.selectedTab.AttachedControl != null)
            {
                this.selectedTab.AttachedControl.Visible = true;
                this.selectedTab.AttachedControl.BringToFront();
            }
        }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue, eEventSource eventSource)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.EventSource = eventSource;
        }

        public BaseItem OldValue { get; private set; }

        public BaseItem NewValue { get; private set; }

        public eEventSource EventSource { get; private set; }
    }

    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        public Control AttachedControl
        {
            get { return this.attachedControl; }
            set
            {
                this.attachedControl = value;
                SuperTabControlPanel panel = value as SuperTabControlPanel;
                if (panel != null)
                {
                    panel.TabItem = this;
                }
            }
        }

        protected override Control CreateView()
        {
            return new Button { AutoSize = true, FlatStyle = FlatStyle.Flat };
        }
    }

    public class SuperTabControlPanel : PanelControl
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>A tab control of super tab items: a strip of item buttons and the attached panel of the selected tab.</summary>
    public class SuperTabControl : Panel, ISupportInitialize
    {
        private readonly TabStripHost strip;
        private SuperTabItem selectedTab;

        public SuperTabControl()
        {
            this.strip = new TabStripHost(this) { Dock = DockStyle.Top, Height = 26 };
            this.Controls.Add(this.strip);
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SubItemsCollection Tabs
        {
            get { return this.strip.Items; }
        }

        public Font SelectedTabFont { get; set; }

        public eTabStripAlignment TabAlignment { get; set; }

        public SuperTabItem SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                if (this.selectedTab == value)
                {
                    return;
                }
                SuperTabItem old = this.selectedTab;
                this.selectedTab = value;
                this.ShowSelected();
                if (this.SelectedTabChanged != null)
                {
                    this.SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs(old, value, eEventSource.Code));
                }
            }
        }

        public int SelectedTabIndex
        {
            get { return this.selectedTab == null ? -1 : this.Tabs.IndexOf(this.selectedTab); }
            set { this.SelectedTab = value >= 0 && value < this.Tabs.Count ? this.Tabs[value] as SuperTabItem : null; }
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
            if (e.Control != this.strip)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
                this.ShowSelected();
            }
        }

        internal void TabsChanged()
        {
            if (this.selectedTab != null && !this.Tabs.Contains(this.selectedTab))
            {
                this.selectedTab = null;
            }
            if (this.selectedTab == null && this.Tabs.Count > 0)
            {
                this.selectedTab = this.Tabs[0] as SuperTabItem;
            }
            this.ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (BaseItem item in this.Tabs)
            {
                SuperTabItem tab = item as SuperTabItem;
                if (tab == null)
                {
                    continue;
                }
                tab.View.BackColor = tab == this.selectedTab ? SystemColors.Window : SystemColors.Control;
                if (tab.AttachedControl != null)
                {
                    tab.AttachedControl.Visible = tab == this.selectedTab;
                }
            }
            if (this.selectedTab != null && this.selectedTab.AttachedControl != null)
            {
                this.selectedTab.AttachedControl.BringToFront();
            }
        }

        private class TabStripHost : ItemControl
        {
            private readonly SuperTabControl owner;

            public TabStripHost(SuperTabControl owner)
            {
                this.owner = owner;
            }

            internal override void ItemAdded(BaseItem item)
            {
                base.ItemAdded(item);
                SuperTabItem tab = item as SuperTabItem;
                if (tab != null)
                {
                    tab.View.Click += (s, e) => this.owner.SelectedTab = tab;
                }
                this.owner.TabsChanged();
            }

            internal override void ItemRemoved(BaseItem item)
            {
                base.ItemRemoved(item);
                this.owner.TabsChanged();
            }
        }
    }
}
