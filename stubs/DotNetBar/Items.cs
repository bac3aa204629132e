// Stand-in for DevComponents' item model (BaseItem, ButtonItem, LabelItem, CheckBoxItem …) and the controls that host items
// (ItemControl, ItemPanel, RadialMenu …) as Windows Forms controls in a flow panel, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BaseItem : Component
    {
        private string text = "";
        private bool visible = true;
        private bool enabled = true;
        private Control view;

        public BaseItem()
        {
            this.SubItems = new SubItemsCollection(this);
        }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event EventHandler MouseEnter;

        public event EventHandler MouseLeave;

        public string Name { get; set; }

        public object Tag { get; set; }

        public string Tooltip { get; set; }

        public bool Stretch { get; set; }

        public bool GlobalItem { get; set; }

        public string Category { get; set; }

        public string Description { get; set; }

        public eItemAlignment ItemAlignment { get; set; }

        public SubItemsCollection SubItems { get; private set; }

        public Control ContainerControl { get; internal set; }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value ?? "";
                this.UpdateView();
            }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                this.UpdateView();
            }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                this.UpdateView();
            }
        }

        /// <summary>The Windows Forms control that shows this item in its host, made on first use.</summary>
        internal Control View
        {
            get
            {
                if (this.view == null)
                {
                    this.view = this.CreateView();
                    if (this.view != null)
                    {
                        this.view.Click += (s, e) => this.RaiseClick();
                        this.view.DoubleClick += (s, e) => this.OnDoubleClick(EventArgs.Empty);
                        this.view.MouseEnter += (s, e) => { if (this.MouseEnter != null) this.MouseEnter(this, e); };
                        this.view.MouseLeave += (s, e) => { if (this.MouseLeave != null) this.MouseLeave(this, e); };
                        this.UpdateView();
                    }
                }
                return this.view;
            }
        }

        public void Refresh()
        {
            this.UpdateView();
        }

        public void RaiseClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (this.Click != null)
            {
                this.Click(this, e);
            }
        }

        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (this.DoubleClick != null)
            {
                this.DoubleClick(this, e);
            }
        }

        protected virtual Control CreateView()
        {
            return new Label { AutoSize = true };
        }

        protected internal virtual void UpdateView()
        {
            if (this.view != null)
            {
                this.view.Text = this.text;
                this.view.Visible = this.visible;
                this.view.Enabled = this.enabled;
            }
        }

        protected Control ExistingView
        {
            get { return this.view; }
        }
    }

    /// <summary>The items of a container, kept in a CollectionBase like the library's own; the host shows each added item.</summary>
    public class SubItemsCollection : System.Collections.CollectionBase
    {
        private readonly object owner;

        public SubItemsCollection(object owner)
        {
            this.owner = owner;
        }

        public BaseItem this[int index]
        {
            get { return (BaseItem)this.List[index]; }
        }

        public int Add(BaseItem item)
        {
            return this.List.Add(item);
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                this.Add(item);
            }
        }

        public void Insert(int index, BaseItem item)
        {
            this.List.Insert(index, item);
        }

        public void Remove(BaseItem item)
        {
            this.List.Remove(item);
        }

        public bool Contains(BaseItem item)
        {
            return this.List.Contains(item);
        }

        public int IndexOf(BaseItem item)
        {
            return this.List.IndexOf(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            ItemControl host = this.owner as ItemControl;
            if (host != null)
            {
                host.ItemAdded((BaseItem)value);
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            ItemControl host = this.owner as ItemControl;
            if (host != null)
            {
                host.ItemRemoved((BaseItem)value);
            }
        }

        protected override void OnClear()
        {
            base.OnClear();
            ItemControl host = this.owner as ItemControl;
            if (host != null)
            {
                foreach (BaseItem item in this.InnerList)
                {
                    host.ItemRemoved(item);
                }
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool isChecked;

        public ButtonItem()
        {
        }

        public ButtonItem(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public event EventHandler CheckedChanged;

        public bool AutoCheckOnClick { get; set; }

        public string OptionGroup { get; set; }

        public eButtonStyle ButtonStyle { get; set; }

        public eButtonColor ColorTable { get; set; }

        public eHotTrackingStyle HotTrackingStyle { get; set; }

        public string Symbol { get; set; }

        public Image Image { get; set; }

        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked == value)
                {
                    return;
                }
                this.isChecked = value;
                if (value && !string.IsNullOrEmpty(this.OptionGroup) && this.ContainerControl is ItemControl)
                {
                    foreach (BaseItem other in ((ItemControl)this.ContainerControl).Items)
                    {
                        ButtonItem button = other as ButtonItem;
                        if (button != null && button != this && button.OptionGroup == this.OptionGroup)
                        {
                            button.Checked = false;
                        }
                    }
                }
                this.UpdateView();
                this.OnCheckedChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.AutoCheckOnClick)
            {
                this.Checked = string.IsNullOrEmpty(this.OptionGroup) ? !this.Checked : true;
            }
            base.OnClick(e);
        }

        protected override Control CreateView()
        {
            return new ItemButton { AutoSize = true, FlatStyle = FlatStyle.Flat };
        }

        protected internal override void UpdateView()
        {
            base.UpdateView();
            Button button = this.ExistingView as Button;
            if (button != null)
            {
                button.Image = this.Image;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.BackColor = this.isChecked ? SystemColors.Highlight : SystemColors.Control;
                button.ForeColor = this.isChecked ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }
    }

    /// <summary>The button that shows a button item; it also reports double clicks.</summary>
    internal class ItemButton : Button
    {
        public ItemButton()
        {
            this.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem()
        {
        }

        public LabelItem(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public eBorderType BorderType { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public Font Font { get; set; }

        public bool FontBold { get; set; }

        public string Symbol { get; set; }

        public Color SymbolColor { get; set; }

        public int PaddingTop { get; set; }

        public int PaddingLeft { get; set; }

        public StringAlignment TextAlignment { get; set; }

        public int Width { get; set; }

        protected internal override void UpdateView()
        {
            base.UpdateView();
            Control view = this.ExistingView;
            if (view != null)
            {
                view.ForeColor = this.ForeColor.IsEmpty ? Control.DefaultForeColor : this.ForeColor;
                view.BackColor = this.BackColor.IsEmpty ? Color.Transparent : this.BackColor;
                Font font = this.Font ?? Control.DefaultFont;
                view.Font = this.FontBold ? new Font(font, FontStyle.Bold) : font;
            }
        }
    }

    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(eEventSource eventSource)
        {
            this.EventSource = eventSource;
        }

        public eEventSource EventSource { get; private set; }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public enum eEventSource
    {
        Code,
        Mouse,
        Keyboard
    }

    public class CheckBoxItem : BaseItem
    {
        private CheckState checkState;

        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return this.checkState != CheckState.Unchecked; }
            set { this.CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return this.checkState; }
            set
            {
                if (this.checkState == value)
                {
                    return;
                }
                this.checkState = value;
                CheckBox box = this.ExistingView as CheckBox;
                if (box != null && box.CheckState != value)
                {
                    box.CheckState = value;
                }
                if (this.CheckedChanged != null)
                {
                    this.CheckedChanged(this, new CheckBoxChangeEventArgs(eEventSource.Code));
                }
            }
        }

        protected override Control CreateView()
        {
            CheckBox box = new CheckBox { AutoSize = true, CheckState = this.checkState };
            box.CheckStateChanged += (s, e) => this.CheckState = box.CheckState;
            return box;
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public ComboBoxItem()
        {
            this.combo.SelectedIndexChanged += (s, e) =>
            {
                if (this.SelectedIndexChanged != null)
                {
                    this.SelectedIndexChanged(this, e);
                }
            };
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBox.ObjectCollection Items
        {
            get { return this.combo.Items; }
        }

        public int SelectedIndex
        {
            get { return this.combo.SelectedIndex; }
            set { this.combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return this.combo.SelectedItem; }
            set { this.combo.SelectedItem = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return this.combo.DropDownStyle; }
            set { this.combo.DropDownStyle = value; }
        }

        public int ItemHeight
        {
            get { return this.combo.ItemHeight; }
            set { this.combo.ItemHeight = value; }
        }

        public int DropDownWidth
        {
            get { return this.combo.DropDownWidth; }
            set { this.combo.DropDownWidth = value; }
        }

        public int DropDownHeight
        {
            get { return this.combo.DropDownHeight; }
            set { this.combo.DropDownHeight = value; }
        }

        public int ComboWidth
        {
            get { return this.combo.Width; }
            set { this.combo.Width = value; }
        }

        protected override Control CreateView()
        {
            return this.combo;
        }

        protected internal override void UpdateView()
        {
            this.combo.Visible = this.Visible;
            this.combo.Enabled = this.Enabled;
        }
    }

    public class SwitchButtonItem : BaseItem
    {
        private bool value;

        public event EventHandler ValueChanged;

        public int ButtonWidth { get; set; }

        public string OnText { get; set; }

        public string OffText { get; set; }

        public bool Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value)
                {
                    return;
                }
                this.value = value;
                this.UpdateView();
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override Control CreateView()
        {
            CheckBox box = new CheckBox { AutoSize = true, Appearance = Appearance.Button };
            box.CheckedChanged += (s, e) => this.Value = box.Checked;
            return box;
        }

        protected internal override void UpdateView()
        {
            base.UpdateView();
            CheckBox box = this.ExistingView as CheckBox;
            if (box != null)
            {
                box.Checked = this.value;
                string state = this.value ? this.OnText : this.OffText;
                box.Text = string.IsNullOrEmpty(this.Text) ? state : this.Text + " " + state;
            }
        }
    }

    /// <summary>A control that shows its items in a flow of Windows Forms controls.</summary>
    public class ItemControl : FlowLayoutPanel
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ItemControl()
        {
            this.Items = new SubItemsCollection(this);
            this.WrapContents = false;
        }

        public SubItemsCollection Items { get; private set; }

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public bool ContainerControlProcessDialogKey { get; set; }

        public bool DragDropSupport { get; set; }

        public string LicenseKey { get; set; }

        public eDotNetBarStyle Style { get; set; }

        internal virtual void ItemAdded(BaseItem item)
        {
            item.ContainerControl = this;
            Control view = item.View;
            if (view != null)
            {
                this.Controls.Add(view);
                this.Controls.SetChildIndex(view, this.Items.IndexOf(item));
            }
        }

        internal virtual void ItemRemoved(BaseItem item)
        {
            item.ContainerControl = null;
            if (item.View != null)
            {
                this.Controls.Remove(item.View);
            }
        }
    }

    /// <summary>Base of the single-item controls (LabelX …): a label with a background style.</summary>
    public class BaseItemControl : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public eDotNetBarStyle Style { get; set; }
    }

    public class ItemPanelBase : ItemControl
    {
        public ItemPanelBase()
        {
            this.FlowDirection = FlowDirection.TopDown;
        }

        /// <summary>Index of the checked button item, -1 when none is checked; setting it checks that item.</summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ButtonItem button = this.Items[i] as ButtonItem;
                    if (button != null && button.Checked)
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ButtonItem button = this.Items[i] as ButtonItem;
                    if (button != null)
                    {
                        button.Checked = i == value;
                    }
                }
            }
        }

        public BaseItem SelectedItem
        {
            get
            {
                int index = this.SelectedIndex;
                return index < 0 ? null : this.Items[index];
            }
        }

        public eOrientation LayoutOrientation
        {
            get { return this.FlowDirection == FlowDirection.TopDown ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { this.FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }
    }

    public class ItemPanel : ItemPanelBase
    {
    }
}

namespace DevComponents.DotNetBar
{
    using System.Windows.Forms;

    /// <summary>A menu of items: a button that opens and closes a row of its item buttons.</summary>
    public class RadialMenu : ItemControl
    {
        private readonly Button opener = new Button { AutoSize = true, Text = "\u2630", FlatStyle = FlatStyle.Flat };
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Visible = false };

        public RadialMenu()
        {
            this.Controls.Add(this.opener);
            this.Controls.Add(this.itemsPanel);
            this.opener.Click += (s, e) => this.IsOpen = !this.IsOpen;
            this.opener.MouseEnter += (s, e) => this.OnMouseEnter(e);
            this.opener.MouseLeave += (s, e) => this.OnMouseLeave(e);
        }

        public string Symbol { get; set; }

        public bool IsOpen
        {
            get { return this.itemsPanel.Visible; }
            set { this.itemsPanel.Visible = value; }
        }

        internal override void ItemAdded(BaseItem item)
        {
            item.ContainerControl = this;
            if (item.View != null)
            {
                this.itemsPanel.Controls.Add(item.View);
            }
        }

        internal override void ItemRemoved(BaseItem item)
        {
            item.ContainerControl = null;
            if (item.View != null)
            {
                this.itemsPanel.Controls.Remove(item.View);
            }
        }
    }

    public class RadialMenuItem : ButtonItem
    {
    }
}
