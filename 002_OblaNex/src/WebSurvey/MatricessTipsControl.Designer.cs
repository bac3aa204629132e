using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace OblaNex.WebSurvey
{
    partial class MatricessTipsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftPanel = new PanelEx();
            this.splitter = new ExpandableSplitter();
            this.rightPanel = new PanelEx();
            this.matrixSlider = new MatrixSliderControl();
            this.itemPanel = new ItemPanel();
            this.txtTips = new TextBoxX();
            this.leftPanel.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.leftPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.leftPanel.Controls.Add(this.itemPanel);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(232, 610);
            this.leftPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.leftPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.leftPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.leftPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.leftPanel.Style.GradientAngle = 90;
            this.leftPanel.TabIndex = 0;
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitter.BackColor2 = System.Drawing.Color.Empty;
            this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.ForeColor = System.Drawing.Color.Black;
            this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.GripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.splitter.HotBackColor = System.Drawing.Color.FromArgb(255, 213, 140);
            this.splitter.HotBackColor2 = System.Drawing.Color.Empty;
            this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(0, 0, 128);
            this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBackground;
            this.splitter.Location = new System.Drawing.Point(232, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(6, 610);
            this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // rightPanel
            // 
            this.rightPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.rightPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rightPanel.Controls.Add(this.txtTips);
            this.rightPanel.Controls.Add(this.matrixSlider);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(238, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(675, 610);
            this.rightPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.rightPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.rightPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.rightPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.rightPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.rightPanel.Style.GradientAngle = 90;
            this.rightPanel.TabIndex = 2;
            // 
            // matrixSlider
            // 
            this.matrixSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.matrixSlider.BackColor = System.Drawing.Color.Transparent;
            this.matrixSlider.Location = new System.Drawing.Point(3, 3);
            this.matrixSlider.Name = "matrixSlider";
            this.matrixSlider.Size = new System.Drawing.Size(669, 410);
            this.matrixSlider.TabIndex = 0;
            // 
            // itemPanel
            // 
            this.itemPanel.AutoScroll = true;
            this.itemPanel.BackgroundStyle.Class = "";
            this.itemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel.ContainerControlProcessDialogKey = true;
            this.itemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel.Location = new System.Drawing.Point(0, 0);
            this.itemPanel.Name = "itemPanel";
            this.itemPanel.Size = new System.Drawing.Size(232, 610);
            this.itemPanel.TabIndex = 0;
            this.itemPanel.Text = "itemPanel";
            // 
            // txtTips
            // 
            this.txtTips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTips.BackColor = System.Drawing.Color.White;
            this.txtTips.Border.Class = "TextBoxBorder";
            this.txtTips.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTips.ForeColor = System.Drawing.Color.Black;
            this.txtTips.Location = new System.Drawing.Point(3, 419);
            this.txtTips.Multiline = true;
            this.txtTips.Name = "txtTips";
            this.txtTips.Size = new System.Drawing.Size(669, 188);
            this.txtTips.TabIndex = 1;
            this.txtTips.WatermarkText = "请输入伏笔内容";
            // 
            // MatricessTipsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.leftPanel);
            this.Name = "MatricessTipsControl";
            this.Size = new System.Drawing.Size(913, 610);
            this.leftPanel.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        private MatrixSliderControl matrixSlider;
        private PanelEx leftPanel;
        private ItemPanel itemPanel;
        private PanelEx rightPanel;
        private TextBoxX txtTips;
        private ExpandableSplitter splitter;
    }
}
