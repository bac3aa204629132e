/*
 * Defines a sliding panel that holds one orange close button and builds its layout once, from the
 * constructor.
 */
namespace AhpCtrl
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ResultControl : SlidePanel
    {
        private IContainer components = null;
        private ButtonX closeBtn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultControl()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            // Closing only sets IsOpen on the base SlidePanel; the control is not disposed here.
            this.IsOpen = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, and only if it was
            // created; base disposal runs in every case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.closeBtn = new ButtonX();
            base.SuspendLayout();
            this.closeBtn.AccessibleRole = AccessibleRole.PushButton;
            this.closeBtn.ColorTable = eButtonColor.OrangeWithBackground;
            this.closeBtn.Location = new Point(0x198, 0xc2);
            this.closeBtn.Name = "B_Close";
            this.closeBtn.Size = new Size(0x4b, 0x17);
            this.closeBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "B_Close";
            this.closeBtn.Click += new EventHandler(this.Btn_Close_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.closeBtn);
            base.Name = "ResultControl";
            base.Size = new Size(0x274, 0x225);
            base.Load += new EventHandler(this.ResultControl_Load);
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResultControl_Load(object sender, EventArgs e)
        {
        }
    }
}
