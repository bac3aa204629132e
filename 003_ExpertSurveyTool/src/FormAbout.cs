using DevComponents.DotNetBar.Metro;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ExpertSurveyTool
{
    public class FormAbout : MetroForm
    {
        private string goalText;

        private IContainer components;

        private PictureBox pictureBoxYaahp;

        private Label lbCopyright;

        private LinkLabel llWwwUrl;

        private DevComponents.DotNetBar.LabelX lbTitle;

        private DevComponents.DotNetBar.LabelX lbGoalText;

        public FormAbout(string goalText)
        {
            InitializeComponent();
            this.goalText = goalText;
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Replaces the placeholder text that InitializeComponent puts in this label.
            lbGoalText.Text = "模型：" + goalText;
        }

        private void llWwwUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitWww();
            }
            catch
            {
                // Any exception from Process.Start is caught here and shown in a message box owned
                // by this dialog.
                MessageBox.Show(this, "Unable to open link that was clicked.");
            }
        }

        private void VisitWww()
        {
            Process.Start(Consts.WWW);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            pictureBoxYaahp = new System.Windows.Forms.PictureBox();
            lbCopyright = new System.Windows.Forms.Label();
            llWwwUrl = new System.Windows.Forms.LinkLabel();
            lbTitle = new DevComponents.DotNetBar.LabelX();
            lbGoalText = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxYaahp)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxYaahp
            // 
            pictureBoxYaahp.BackColor = System.Drawing.Color.White;
            pictureBoxYaahp.ForeColor = System.Drawing.Color.Black;
            pictureBoxYaahp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYaahp.Image")));
            pictureBoxYaahp.Location = new System.Drawing.Point(5, -1);
            pictureBoxYaahp.Name = "pictureBoxYaahp";
            pictureBoxYaahp.Size = new System.Drawing.Size(256, 256);
            pictureBoxYaahp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxYaahp.TabIndex = 8;
            pictureBoxYaahp.TabStop = false;
            // 
            // lbCopyright
            // 
            lbCopyright.AutoSize = true;
            lbCopyright.BackColor = System.Drawing.Color.White;
            lbCopyright.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbCopyright.ForeColor = System.Drawing.Color.Black;
            lbCopyright.Location = new System.Drawing.Point(288, 181);
            lbCopyright.Name = "lbCopyright";
            lbCopyright.Size = new System.Drawing.Size(104, 17);
            lbCopyright.TabIndex = 10;
            lbCopyright.Text = "版权所有 © 2017";
            // 
            // llWwwUrl
            // 
            llWwwUrl.AutoSize = true;
            llWwwUrl.BackColor = System.Drawing.Color.Transparent;
            llWwwUrl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            llWwwUrl.ForeColor = System.Drawing.Color.Black;
            llWwwUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            llWwwUrl.Location = new System.Drawing.Point(398, 181);
            llWwwUrl.Name = "llWwwUrl";
            llWwwUrl.Size = new System.Drawing.Size(164, 17);
            llWwwUrl.TabIndex = 11;
            llWwwUrl.TabStop = true;
            llWwwUrl.Text = "示例开发商";
            llWwwUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(llWwwUrl_LinkClicked);
            // 
            // lbTitle
            // 
            lbTitle.BackColor = System.Drawing.Color.White;
            lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbTitle.ForeColor = System.Drawing.Color.Black;
            lbTitle.Location = new System.Drawing.Point(267, 48);
            lbTitle.Name = "lbTitle";
            lbTitle.Size = new System.Drawing.Size(302, 35);
            lbTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            lbTitle.TabIndex = 12;
            lbTitle.Tag = "";
            lbTitle.Text = "yaahp专家调查软件 V2.1";
            lbTitle.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lbGoalText
            // 
            lbGoalText.BackColor = System.Drawing.Color.White;
            lbGoalText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lbGoalText.ForeColor = System.Drawing.Color.Black;
            lbGoalText.Location = new System.Drawing.Point(267, 101);
            lbGoalText.Name = "lbGoalText";
            lbGoalText.Size = new System.Drawing.Size(302, 23);
            lbGoalText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            lbGoalText.TabIndex = 13;
            lbGoalText.Text = "Model";
            lbGoalText.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 258);
            this.Controls.Add(lbGoalText);
            this.Controls.Add(lbTitle);
            this.Controls.Add(pictureBoxYaahp);
            this.Controls.Add(lbCopyright);
            this.Controls.Add(llWwwUrl);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxYaahp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
