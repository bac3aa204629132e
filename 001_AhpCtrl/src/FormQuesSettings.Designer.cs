using System;

namespace AhpCtrl
{
    public partial class FormQuesSettings    
    {
        #region 生成的代码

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuesSettings));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelTitleAll = new System.Windows.Forms.Label();
            this.textBoxTitleAll = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelTitleAna = new System.Windows.Forms.Label();
            this.textBoxTitleAnalysis = new System.Windows.Forms.TextBox();
            this.textBoxAnalysis = new System.Windows.Forms.TextBox();
            this.tabPageNote = new System.Windows.Forms.TabPage();
            this.labelTitleNote = new System.Windows.Forms.Label();
            this.textBoxTitleNote = new System.Windows.Forms.TextBox();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.AhpCtrl_TabPageContent = new System.Windows.Forms.TabPage();
            this.labelTitleCon = new System.Windows.Forms.Label();
            this.textBoxTitleContent = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.textBoxThanks = new System.Windows.Forms.TextBox();
            this.buttonNomal = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSetDefault = new System.Windows.Forms.Button();
            this.groupBoxExportType = new System.Windows.Forms.GroupBox();
            this.radioButtonExportRTF = new System.Windows.Forms.RadioButton();
            this.radioButtonExportPDF = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageNote.SuspendLayout();
            this.AhpCtrl_TabPageContent.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxExportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPageNote);
            this.tabControl1.Controls.Add(this.AhpCtrl_TabPageContent);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.labelTitleAll);
            this.tabPage3.Controls.Add(this.textBoxTitleAll);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // labelTitleAll
            // 
            resources.ApplyResources(this.labelTitleAll, "labelTitleAll");
            this.labelTitleAll.Name = "labelTitleAll";
            // 
            // textBoxTitleAll
            // 
            resources.ApplyResources(this.textBoxTitleAll, "textBoxTitleAll");
            this.textBoxTitleAll.Name = "textBoxTitleAll";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelTitleAna);
            this.tabPage2.Controls.Add(this.textBoxTitleAnalysis);
            this.tabPage2.Controls.Add(this.textBoxAnalysis);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelTitleAna
            // 
            resources.ApplyResources(this.labelTitleAna, "labelTitleAna");
            this.labelTitleAna.Name = "labelTitleAna";
            // 
            // textBoxTitleAnalysis
            // 
            resources.ApplyResources(this.textBoxTitleAnalysis, "textBoxTitleAnalysis");
            this.textBoxTitleAnalysis.Name = "textBoxTitleAnalysis";
            // 
            // textBoxAnalysis
            // 
            this.textBoxAnalysis.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxAnalysis, "textBoxAnalysis");
            this.textBoxAnalysis.Name = "textBoxAnalysis";
            // 
            // tabPageNote
            // 
            this.tabPageNote.Controls.Add(this.labelTitleNote);
            this.tabPageNote.Controls.Add(this.textBoxTitleNote);
            this.tabPageNote.Controls.Add(this.textBoxNote);
            resources.ApplyResources(this.tabPageNote, "tabPageNote");
            this.tabPageNote.Name = "tabPageNote";
            this.tabPageNote.UseVisualStyleBackColor = true;
            // 
            // labelTitleNote
            // 
            resources.ApplyResources(this.labelTitleNote, "labelTitleNote");
            this.labelTitleNote.Name = "labelTitleNote";
            // 
            // textBoxTitleNote
            // 
            resources.ApplyResources(this.textBoxTitleNote, "textBoxTitleNote");
            this.textBoxTitleNote.Name = "textBoxTitleNote";
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxNote, "textBoxNote");
            this.textBoxNote.Name = "textBoxNote";
            // 
            // AhpCtrl_TabPageContent
            // 
            this.AhpCtrl_TabPageContent.Controls.Add(this.labelTitleCon);
            this.AhpCtrl_TabPageContent.Controls.Add(this.textBoxTitleContent);
            resources.ApplyResources(this.AhpCtrl_TabPageContent, "AhpCtrl_TabPageContent");
            this.AhpCtrl_TabPageContent.Name = "AhpCtrl_TabPageContent";
            this.AhpCtrl_TabPageContent.UseVisualStyleBackColor = true;
            // 
            // labelTitleCon
            // 
            resources.ApplyResources(this.labelTitleCon, "labelTitleCon");
            this.labelTitleCon.Name = "labelTitleCon";
            // 
            // textBoxTitleContent
            // 
            resources.ApplyResources(this.textBoxTitleContent, "textBoxTitleContent");
            this.textBoxTitleContent.Name = "textBoxTitleContent";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.textBoxThanks);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // textBoxThanks
            // 
            resources.ApplyResources(this.textBoxThanks, "textBoxThanks");
            this.textBoxThanks.Name = "textBoxThanks";
            // 
            // buttonNomal
            // 
            resources.ApplyResources(this.buttonNomal, "buttonNomal");
            this.buttonNomal.Name = "buttonNomal";
            this.buttonNomal.UseVisualStyleBackColor = true;
            this.buttonNomal.Click += new System.EventHandler(this.buttonNomal_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSetDefault
            // 
            resources.ApplyResources(this.buttonSetDefault, "buttonSetDefault");
            this.buttonSetDefault.Name = "buttonSetDefault";
            this.buttonSetDefault.UseVisualStyleBackColor = true;
            this.buttonSetDefault.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // groupBoxExportType
            // 
            resources.ApplyResources(this.groupBoxExportType, "groupBoxExportType");
            this.groupBoxExportType.Controls.Add(this.radioButtonExportRTF);
            this.groupBoxExportType.Controls.Add(this.radioButtonExportPDF);
            this.groupBoxExportType.Name = "groupBoxExportType";
            this.groupBoxExportType.TabStop = false;
            // 
            // radioButtonExportRTF
            // 
            resources.ApplyResources(this.radioButtonExportRTF, "radioButtonExportRTF");
            this.radioButtonExportRTF.Checked = true;
            this.radioButtonExportRTF.Name = "radioButtonExportRTF";
            this.radioButtonExportRTF.TabStop = true;
            this.radioButtonExportRTF.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportPDF
            // 
            resources.ApplyResources(this.radioButtonExportPDF, "radioButtonExportPDF");
            this.radioButtonExportPDF.Name = "radioButtonExportPDF";
            this.radioButtonExportPDF.UseVisualStyleBackColor = true;
            // 
            // FormQuesSettings
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxExportType);
            this.Controls.Add(this.buttonSetDefault);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonNomal);
            this.Controls.Add(this.tabControl1);
            this.MinimizeBox = false;
            this.Name = "FormQuesSettings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.buttonItem1_Click);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPageNote.ResumeLayout(false);
            this.tabPageNote.PerformLayout();
            this.AhpCtrl_TabPageContent.ResumeLayout(false);
            this.AhpCtrl_TabPageContent.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBoxExportType.ResumeLayout(false);
            this.groupBoxExportType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonNomal;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBoxTitleAll;
        private System.Windows.Forms.TabPage tabPageNote;
        private System.Windows.Forms.TextBox textBoxAnalysis;
        private System.Windows.Forms.TabPage AhpCtrl_TabPageContent;
        private System.Windows.Forms.Label labelTitleAll;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Label labelTitleAna;
        private System.Windows.Forms.TextBox textBoxTitleContent;
        private System.Windows.Forms.TextBox textBoxTitleAnalysis;
        private System.Windows.Forms.Label labelTitleNote;
        private System.Windows.Forms.TextBox textBoxTitleNote;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox textBoxThanks;
        private System.Windows.Forms.Label labelTitleCon;
        private System.Windows.Forms.Button buttonSetDefault;
        private System.Windows.Forms.GroupBox groupBoxExportType;
        private System.Windows.Forms.RadioButton radioButtonExportPDF;
        private System.Windows.Forms.RadioButton radioButtonExportRTF;
        #endregion
    }
}
