/*
 * Shows each pair of an assigned matrix as a stacked row of sliders inside a scrolling, bordered
 * panel that fills the control. The Matrix setter first calls Clean to drop the old sliders, then
 * builds one slider per relative, places it and records it in a list. Clean later uses that list
 * to dispose them.
 */
#region Using directives

using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;


#endregion

namespace OblaNex.WebSurvey
{
    /// <summary>
    /// 矩阵控件
    /// </summary>
    public class MatrixSliderControl : UserControl
    {
        public WSMatrix Matrix
        {
            set
            {
                int MarginTop = 16;
                int MarginSpace = 6;

                // Clearing runs before the null check, so assigning null just removes every
                // slider.
                Clean();

                if (value == null)
                    return;

                PMatrix = value;

                this.SuspendLayout();
                this.select0Panel.SuspendLayout();

                for (int j = 0; j < PMatrix.Relatives.Count; j++)
                {
                    string titlextext=PMatrix.UpperShapeidText;
                    string uppertext=PMatrix.Relatives[j].ShapeID1Str;
                    string lowertext=PMatrix.Relatives[j].ShapeID2Str;
                    int weigh=8;


                    RelativeSliderControl relative = null;

                    relative = new RelativeSliderControl(titlextext,uppertext,lowertext,weigh);

                    relative.BackColor = Color.Transparent;
                    relative.Name = "weigh" + j.ToString();

                    // Rows stack by slider height plus spacing; for a 40-pixel-high slider, row 2
                    // sits at 16 + 2 × 46 = 108.
                    relative.Location = new Point(18,
                        MarginTop + j * (relative.Height + MarginSpace));
                    // Width leaves 18 pixels on each side, and the right anchor keeps that margin
                    // when the control is resized.
                    relative.Size = new Size(this.Width - 36, relative.Height);
                    // Tab order follows row order, starting at 100.
                    relative.TabIndex = j + 100;

                    relative.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

                    this.select0Panel.Controls.Add(relative);
                    this.relatives.Add(relative);
                }

                this.select0Panel.ResumeLayout();
                ResumeLayout();
            }
        }

        public MatrixSliderControl()
        {
            this.relatives = new List<RelativeSliderControl>(9);
            InitializeComponent();
        }

        public void Clean()
        {
            // Removing the controls does not dispose them, so the loop below disposes each tracked
            // slider before the list is emptied.
            this.select0Panel.Controls.Clear();
            for (int c = 0; c < this.relatives.Count; c++)
                this.relatives[c].Dispose();
            this.relatives.Clear();
        }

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

      
        private System.Collections.Generic.List<RelativeSliderControl> relatives;
        private WSMatrix PMatrix;
        private System.ComponentModel.IContainer components;
        private PanelEx select0Panel;

        #region 设计器生成的方法
        private void InitializeComponent()
        {
            this.select0Panel = new PanelEx();
            this.SuspendLayout();
            // 
            // select0Panel
            // 
            this.select0Panel.AutoScroll = true;
            this.select0Panel.CanvasColor = System.Drawing.Color.Transparent;
            this.select0Panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.select0Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.select0Panel.Location = new System.Drawing.Point(0, 0);
            this.select0Panel.Name = "select0Panel";
            this.select0Panel.Size = new System.Drawing.Size(602, 410);
            this.select0Panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.select0Panel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.select0Panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.select0Panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.select0Panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.select0Panel.Style.GradientAngle = 90;
            this.select0Panel.TabIndex = 0;
            // 
            // MatrixSliderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.select0Panel);
            this.Name = "MatrixSliderControl";
            this.Size = new System.Drawing.Size(602, 410);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
