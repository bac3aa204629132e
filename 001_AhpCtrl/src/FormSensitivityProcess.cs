/*
 * A borderless, taskbar-hidden busy dialog centered on its parent, in which a marquee progress bar
 * animates under a tip label whose text follows the current UI culture.
 */
namespace AhpCtrl
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormSensitivityProcess : Form
    {
        private IContainer components;
        private PanelEx panexBackground;
        private ProgressBarX progressBarX_JD;
        private LabelX labelXTip;

        public FormSensitivityProcess()
        {
            this.InitializeComponent();
            this.InitCtrl();
        }

        private void InitCtrl()
        {
            // Lowercasing makes "zh-CN" match, and any other culture, including zh-TW, falls
            // through to the English text.
            string name = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            if (name == "zh-cn")
            {
                this.labelXTip.Text = "正在计算，请稍候...";
            }
            else
            {
                this.labelXTip.Text = "Computing ...";
            }
        }

        /// <summary>
        /// Components in the designer container are released only on explicit disposal, not on the
        /// finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panexBackground = new PanelEx();
            this.progressBarX_JD = new ProgressBarX();
            this.labelXTip = new LabelX();
            this.panexBackground.SuspendLayout();
            base.SuspendLayout();
            this.panexBackground.CanvasColor = SystemColors.Control;
            this.panexBackground.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panexBackground.Controls.Add(this.labelXTip);
            this.panexBackground.Controls.Add(this.progressBarX_JD);
            this.panexBackground.Dock = DockStyle.Fill;
            this.panexBackground.Location = new Point(0, 0);
            this.panexBackground.Name = "panexBackground";
            this.panexBackground.Size = new Size(0x178, 90);
            this.panexBackground.Style.Alignment = StringAlignment.Center;
            this.panexBackground.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panexBackground.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panexBackground.Style.Border = eBorderType.SingleLine;
            this.panexBackground.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panexBackground.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panexBackground.Style.GradientAngle = 90;
            this.panexBackground.TabIndex = 0;
            this.progressBarX_JD.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressBarX_JD.Location = new Point(12, 50);
            this.progressBarX_JD.Name = "progressBarX_JD";
            this.progressBarX_JD.ProgressType = eProgressItemType.Marquee;
            this.progressBarX_JD.Size = new Size(0x160, 0x17);
            this.progressBarX_JD.Style = eDotNetBarStyle.StyleManagerControlled;
            this.progressBarX_JD.TabIndex = 0;
            this.progressBarX_JD.Text = "progressBarX1";
            this.progressBarX_JD.Value = 50;
            this.labelXTip.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelXTip.Location = new Point(12, 12);
            this.labelXTip.Name = "labelXTip";
            this.labelXTip.Size = new Size(0x160, 0x17);
            this.labelXTip.TabIndex = 1;
            this.labelXTip.Text = "正在计算，请稍候...";
            this.labelXTip.TextAlignment = StringAlignment.Center;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x178, 90);
            base.ControlBox = false;
            base.Controls.Add(this.panexBackground);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormSensitivityCalc";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormSensitivityCalc";
            this.panexBackground.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
