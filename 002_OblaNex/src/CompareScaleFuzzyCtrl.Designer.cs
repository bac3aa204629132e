using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using GradientControlsX;

namespace OblaNex
{
    partial class CompareScaleFuzzyCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareScaleFuzzyCtrl));
            this.lbl4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.Scale9 = new System.Windows.Forms.Label();
            this.backgroundPl9 = new System.Windows.Forms.Panel();
            this.backgroundPl8 = new System.Windows.Forms.Panel();
            this.backgroundPl7 = new System.Windows.Forms.Panel();
            this.BackgroundPl6 = new System.Windows.Forms.Panel();
            this.BackgroundPl5 = new System.Windows.Forms.Panel();
            this.BackgroundPl4 = new System.Windows.Forms.Panel();
            this.BackgroundPl3 = new System.Windows.Forms.Panel();
            this.BackgroundPl2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.Scale1 = new System.Windows.Forms.Label();
            this.backgroundPl1 = new System.Windows.Forms.Panel();
            this.backgroundPl10 = new System.Windows.Forms.Panel();
            this.scaleLabel9 = new System.Windows.Forms.Panel();
            this.scaleLabel7 = new System.Windows.Forms.Panel();
            this.scaleLabel8 = new System.Windows.Forms.Panel();
            this.scaleLabel6 = new System.Windows.Forms.Panel();
            this.scaleLabel4 = new System.Windows.Forms.Panel();
            this.scalePanel3 = new System.Windows.Forms.Panel();
            this.scalePanel2 = new System.Windows.Forms.Panel();
            this.btnUnknow = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.swCtrl = new GradientControlsX.ColorTrackBarX();
            this.SuspendLayout();
            // 
            // lbl4
            // 
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.ForeColor = System.Drawing.Color.Blue;
            this.lbl4.Name = "lbl4";
            this.lbl4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // lbl5
            // 
            resources.ApplyResources(this.lbl5, "lbl5");
            this.lbl5.ForeColor = System.Drawing.Color.Red;
            this.lbl5.Name = "lbl5";
            this.lbl5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Firebrick;
            this.label4.Name = "label4";
            this.label4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.label6.Name = "label6";
            this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // lbl6
            // 
            resources.ApplyResources(this.lbl6, "lbl6");
            this.lbl6.ForeColor = System.Drawing.Color.MediumPurple;
            this.lbl6.Name = "lbl6";
            this.lbl6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Firebrick;
            this.label15.Name = "label15";
            this.label15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // Scale9
            // 
            resources.ApplyResources(this.Scale9, "Scale9");
            this.Scale9.ForeColor = System.Drawing.Color.Red;
            this.Scale9.Name = "Scale9";
            this.Scale9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // backgroundPl9
            // 
            this.backgroundPl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backgroundPl9, "backgroundPl9");
            this.backgroundPl9.Name = "backgroundPl9";
            this.backgroundPl9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // backgroundPl8
            // 
            this.backgroundPl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backgroundPl8, "backgroundPl8");
            this.backgroundPl8.Name = "backgroundPl8";
            this.backgroundPl8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // backgroundPl7
            // 
            this.backgroundPl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backgroundPl7, "backgroundPl7");
            this.backgroundPl7.Name = "backgroundPl7";
            this.backgroundPl7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // BackgroundPl6
            // 
            this.BackgroundPl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackgroundPl6, "BackgroundPl6");
            this.BackgroundPl6.Name = "BackgroundPl6";
            this.BackgroundPl6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // BackgroundPl5
            // 
            this.BackgroundPl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackgroundPl5, "BackgroundPl5");
            this.BackgroundPl5.Name = "BackgroundPl5";
            this.BackgroundPl5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // BackgroundPl4
            // 
            this.BackgroundPl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackgroundPl4, "BackgroundPl4");
            this.BackgroundPl4.Name = "BackgroundPl4";
            this.BackgroundPl4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // BackgroundPl3
            // 
            this.BackgroundPl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackgroundPl3, "BackgroundPl3");
            this.BackgroundPl3.Name = "BackgroundPl3";
            this.BackgroundPl3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // BackgroundPl2
            // 
            this.BackgroundPl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackgroundPl2, "BackgroundPl2");
            this.BackgroundPl2.Name = "BackgroundPl2";
            this.BackgroundPl2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.PaleVioletRed;
            this.label20.Name = "label20";
            this.label20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // Scale1
            // 
            resources.ApplyResources(this.Scale1, "Scale1");
            this.Scale1.ForeColor = System.Drawing.Color.MediumPurple;
            this.Scale1.Name = "Scale1";
            this.Scale1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            // 
            // backgroundPl1
            // 
            this.backgroundPl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backgroundPl1, "backgroundPl1");
            this.backgroundPl1.Name = "backgroundPl1";
            // 
            // backgroundPl10
            // 
            this.backgroundPl10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backgroundPl10, "backgroundPl10");
            this.backgroundPl10.Name = "backgroundPl10";
            // 
            // scaleLabel9
            // 
            this.scaleLabel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scaleLabel9, "scaleLabel9");
            this.scaleLabel9.Name = "scaleLabel9";
            // 
            // scaleLabel7
            // 
            this.scaleLabel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scaleLabel7, "scaleLabel7");
            this.scaleLabel7.Name = "scaleLabel7";
            // 
            // scaleLabel8
            // 
            this.scaleLabel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scaleLabel8, "scaleLabel8");
            this.scaleLabel8.Name = "scaleLabel8";
            // 
            // scaleLabel6
            // 
            this.scaleLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scaleLabel6, "scaleLabel6");
            this.scaleLabel6.Name = "scaleLabel6";
            // 
            // scaleLabel4
            // 
            this.scaleLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scaleLabel4, "scaleLabel4");
            this.scaleLabel4.Name = "scaleLabel4";
            // 
            // scalePanel3
            // 
            this.scalePanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scalePanel3, "scalePanel3");
            this.scalePanel3.Name = "scalePanel3";
            // 
            // scalePanel2
            // 
            this.scalePanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.scalePanel2, "scalePanel2");
            this.scalePanel2.Name = "scalePanel2";
            // 
            // btnUnknow
            // 
            this.btnUnknow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUnknow.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            resources.ApplyResources(this.btnUnknow, "btnUnknow");
            this.btnUnknow.Name = "btnUnknow";
            this.btnUnknow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUnknow.Click += new System.EventHandler(this.btnUnknow_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // swCtrl
            // 
            this.swCtrl.AllTrackColor = System.Drawing.Color.Yellow;
            this.swCtrl.AllTrackerBorderColor = System.Drawing.Color.Black;
            this.swCtrl.BarBorderColor = System.Drawing.Color.Black;
            this.swCtrl.BarColor = System.Drawing.Color.White;
            this.swCtrl.BarOrientation = GradientControlsX.Orientations.Horizontal;
            this.swCtrl.ControlCornerStyle = GradientControlsX.CornerStyles.Square;
            resources.ApplyResources(this.swCtrl, "swCtrl");
            this.swCtrl.LowerTrackColor = System.Drawing.Color.Blue;
            this.swCtrl.LowerTrackerBorderColor = System.Drawing.Color.Black;
            this.swCtrl.LowerTrackerValue = 7;
            this.swCtrl.Maximum = 16;
            this.swCtrl.MaximumValueSide = GradientControlsX.Poles.Both;
            this.swCtrl.Minimum = 0;
            this.swCtrl.Name = "swCtrl";
            this.swCtrl.TrackerBorderColor = System.Drawing.Color.Black;
            this.swCtrl.TrackerColor = System.Drawing.Color.Red;
            this.swCtrl.TrackerSize = 3;
            this.swCtrl.UpperTrackColor = System.Drawing.Color.Blue;
            this.swCtrl.upperTrackerBorderColor = System.Drawing.Color.Black;
            this.swCtrl.UpperTrackerValue = 16;
            this.swCtrl.Value = 8;
            this.swCtrl.ValueChanged += new GradientControlsX.ColorTrackBarX.ValueChangedEventHandler(this.swCtrl_ValueChanged);
            this.swCtrl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.swCtrl_KeyUp);
            // 
            // CompareScaleFuzzyCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.swCtrl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnUnknow);
            this.Controls.Add(this.scalePanel2);
            this.Controls.Add(this.scalePanel3);
            this.Controls.Add(this.scaleLabel4);
            this.Controls.Add(this.scaleLabel6);
            this.Controls.Add(this.scaleLabel8);
            this.Controls.Add(this.scaleLabel7);
            this.Controls.Add(this.scaleLabel9);
            this.Controls.Add(this.backgroundPl10);
            this.Controls.Add(this.backgroundPl1);
            this.Controls.Add(this.Scale1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.BackgroundPl2);
            this.Controls.Add(this.BackgroundPl3);
            this.Controls.Add(this.BackgroundPl4);
            this.Controls.Add(this.BackgroundPl5);
            this.Controls.Add(this.BackgroundPl6);
            this.Controls.Add(this.backgroundPl7);
            this.Controls.Add(this.backgroundPl8);
            this.Controls.Add(this.backgroundPl9);
            this.Controls.Add(this.Scale9);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl4);
            this.Name = "CompareScaleFuzzyCtrl";
            this.Load += new System.EventHandler(this.CompareScaleFuzzyCtrl_Load);
            this.EnabledChanged += new System.EventHandler(this.CompareScaleFuzzyCtrl_EnabledChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.swCtrl_KeyUp);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.scale_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label Scale9;
        private System.Windows.Forms.Panel backgroundPl9;
        private System.Windows.Forms.Panel backgroundPl8;
        private System.Windows.Forms.Panel backgroundPl7;
        private System.Windows.Forms.Panel BackgroundPl6;
        private System.Windows.Forms.Panel BackgroundPl5;
        private System.Windows.Forms.Panel BackgroundPl4;
        private System.Windows.Forms.Panel BackgroundPl3;
        private System.Windows.Forms.Panel BackgroundPl2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label Scale1;
        private System.Windows.Forms.Panel backgroundPl1;
        private System.Windows.Forms.Panel backgroundPl10;
        private System.Windows.Forms.Panel scaleLabel9;
        private System.Windows.Forms.Panel scaleLabel7;
        private System.Windows.Forms.Panel scaleLabel8;
        private System.Windows.Forms.Panel scaleLabel6;
        private System.Windows.Forms.Panel scaleLabel4;
        private System.Windows.Forms.Panel scalePanel3;
        private System.Windows.Forms.Panel scalePanel2;
        private ButtonX btnUnknow;
        private System.Windows.Forms.Label label2;
        private ColorTrackBarX swCtrl;
    }
}
