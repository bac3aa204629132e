/*
 * A borderless tool form that shows a radial menu. Each of its four items forwards one
 * ToolPanelMessage through EventAgency.DoSendMessage: connect the selected items, delete, copy or
 * cut. The form edits nothing itself. Hovering the form or the menu makes it fully opaque and
 * gives it focus. Callers enable or disable the connect item and open or close the menu through
 * the public methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;

namespace AhpCtrl
{
    public partial class FormToolsPanel2 : Form
    {
        public FormToolsPanel2()
            : base()
        {
            InitializeComponent();
            MissingResourceTexts.ShowNames(this);   // 其资源文件不在
        }        
        private void OnMenuItemClick(object sender, EventArgs e)
        {
            EventAgency.DoSendMessage(ToolPanelMessage.ConnectionAllSelectedItemToAItems);
        }

        private void OnDeleteMenuItemClick(object sender, EventArgs e)
        {
            EventAgency.DoSendMessage(ToolPanelMessage.DeleteAllSelectedItems);
        }

        private void OnMenuItemCopyClick(object sender, EventArgs e)
        {
            EventAgency.DoSendMessage(ToolPanelMessage.CopySelectedItems);
        }

        private void OnMenuItemCutClick(object sender, EventArgs e)
        {
            EventAgency.DoSendMessage(ToolPanelMessage.CutSelectedItems);
        }
        private void OnMouseEnterForm(object sender, EventArgs e)
        {
            // Hovering sets full opacity whatever the current value is.
            this.Opacity = 1.0;
            // 切换到当前窗体
            bool result = this.Focus();
        }
        private void OnMouseLeaveForm(object sender, EventArgs e)
        {
        }
        private void OnMouseEnterMenu(object sender, EventArgs e)
        {
            this.Opacity = 1.0;
            // 切换到当前窗体
            bool result = this.Focus();
        }
        private void OnMouseLeaveMenu(object sender, EventArgs e)
        {
        }

        public void ShowMultiConnButton()
        {
            // Only Enabled changes, so the connect item stays in the menu while disabled.
            this.radialMenuItem24.Enabled = true;
        }

        public void HideMultiConnButton()
        {
            this.radialMenuItem24.Enabled = false;
        }
        public void OpenMenu(bool isOpen)
        {
            // True opens the radial menu and false collapses it.
            this.radialMenu1.IsOpen = isOpen;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Applies texts and images from the form's resources, adds the four items to the menu and
        /// wires their clicks and the hover events. Layout stays suspended until the menu is added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormToolsPanel2));
            this.radialMenu1 = new DevComponents.DotNetBar.RadialMenu();
            this.radialMenuItem24 = new DevComponents.DotNetBar.RadialMenuItem();
            this.radialMenuItem25 = new DevComponents.DotNetBar.RadialMenuItem();
            this.radialMenuItem23 = new DevComponents.DotNetBar.RadialMenuItem();
            this.radialMenuItem26 = new DevComponents.DotNetBar.RadialMenuItem();
            this.SuspendLayout();
            // 
            // radialMenu1
            // 
            resources.ApplyResources(this.radialMenu1, "radialMenu1");
            this.radialMenu1.Name = "radialMenu1";
            this.radialMenu1.Symbol = "";
            this.radialMenu1.MouseEnter += OnMouseEnterMenu;
            this.radialMenu1.MouseLeave += OnMouseLeaveMenu;
            this.radialMenu1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.radialMenuItem24,
            this.radialMenuItem25,
            this.radialMenuItem23,
            this.radialMenuItem26});
            // 
            // radialMenuItem24
            // 
            resources.ApplyResources(this.radialMenuItem24, "radialMenuItem24");
            this.radialMenuItem24.Image = ((Image)(resources.GetObject("radialMenuItem24.Image")));
            this.radialMenuItem24.Name = "radialMenuItem24";
            // 
            // radialMenuItem25
            // 
            resources.ApplyResources(this.radialMenuItem25, "radialMenuItem25");
            this.radialMenuItem25.Image = ((Image)(resources.GetObject("radialMenuItem25.Image")));
            this.radialMenuItem25.Name = "radialMenuItem25";
            // 
            // radialMenuItem23
            // 
            resources.ApplyResources(this.radialMenuItem23, "radialMenuItem23");
            this.radialMenuItem23.Image = ((Image)(resources.GetObject("radialMenuItem23.Image")));
            this.radialMenuItem23.Name = "radialMenuItem23";
            // 
            // radialMenuItem26
            // 
            resources.ApplyResources(this.radialMenuItem26, "radialMenuItem26");
            this.radialMenuItem26.Image = ((Image)(resources.GetObject("radialMenuItem26.Image")));
            this.radialMenuItem26.Name = "radialMenuItem26";
            // 菜单项的单击(设计器代码中缺失)：连接、删除、复制、剪切
            this.radialMenuItem24.Click += new EventHandler(this.OnMenuItemClick);
            this.radialMenuItem25.Click += new EventHandler(this.OnDeleteMenuItemClick);
            this.radialMenuItem23.Click += new EventHandler(this.OnMenuItemCopyClick);
            this.radialMenuItem26.Click += new EventHandler(this.OnMenuItemCutClick);
            // 
            // FormToolsPanel2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.radialMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormToolsPanel2";
            this.ShowInTaskbar = false;
            this.MouseEnter += OnMouseEnterForm;
            this.MouseLeave += OnMouseLeaveForm;
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.RadialMenu radialMenu1;
        /// <summary>
        /// The connect item, which ShowMultiConnButton and HideMultiConnButton toggle.
        /// </summary>
        private DevComponents.DotNetBar.RadialMenuItem radialMenuItem24;
        private DevComponents.DotNetBar.RadialMenuItem radialMenuItem23;
        private DevComponents.DotNetBar.RadialMenuItem radialMenuItem25;
        private DevComponents.DotNetBar.RadialMenuItem radialMenuItem26;
    }
}
