using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
    public partial class FormQuesSettings : Office2007Form
    {
        private string TitleAll__;
        private string TitleSummary__;
        private string Summary__;
        private string TitleNote__;
        private string Note__;
        private string TitleContent__;
        private string Thanks__;
        private bool IsExportPDF__;
        private bool IsExportRTF__;

        public string TitleAll
        {
            get { return this.TitleAll__; }
        }

        public string TitleSummary
        {
            get { return this.TitleSummary__; }
        }

        public string Summary
        {
            get { return this.Summary__; }
        }

        public string TitleNote
        {
            get { return this.TitleNote__; }
        }

        public string Note
        {
            get { return this.Note__; }
        }

        public string TitleContent
        {
            get { return this.TitleContent__; }
        }

        public string Thanks
        {
            get { return this.Thanks__; }
        }

        public bool IsExportPDF
        {
            get { return this.IsExportPDF__; }
        }

        public bool IsExportRTF
        {
            get { return this.IsExportRTF__; }
        }

        public FormQuesSettings()
        {
            this.InitializeComponent();
            // 布局（其资源文件不在）：各页的标题与正文，导出格式，按钮
            this.tabControl1.SetBounds(12, 12, 460, 250);
            foreach (Label label in new Label[] { this.labelTitleAll, this.labelTitleAna, this.labelTitleNote, this.labelTitleCon })
            {
                label.SetBounds(8, 10, 80, 20);
            }
            foreach (TextBox title in new TextBox[] { this.textBoxTitleAll, this.textBoxTitleAnalysis, this.textBoxTitleNote, this.textBoxTitleContent })
            {
                title.SetBounds(92, 8, 350, 21);
            }
            foreach (TextBox text in new TextBox[] { this.textBoxAnalysis, this.textBoxNote })
            {
                text.Multiline = true;
                text.SetBounds(8, 38, 434, 175);
            }
            this.textBoxThanks.Multiline = true;
            this.textBoxThanks.SetBounds(8, 8, 434, 205);
            this.groupBoxExportType.SetBounds(12, 268, 200, 50);
            this.radioButtonExportPDF.SetBounds(12, 20, 80, 22);
            this.radioButtonExportRTF.SetBounds(100, 20, 80, 22);
            this.buttonSetDefault.SetBounds(12, 328, 85, 25);
            this.buttonNomal.SetBounds(221, 328, 80, 25);
            this.buttonOK.SetBounds(307, 328, 80, 25);
            this.buttonCancel.SetBounds(393, 328, 80, 25);
            this.ClientSize = new System.Drawing.Size(484, 364);
            MissingResourceTexts.ShowNames(this);

            this.TitleAll__ = QuesDefaultText.TitleAll;
            this.TitleSummary__ = QuesDefaultText.TitleSummary;
            this.Summary__ = QuesDefaultText.Summary;
            this.TitleNote__ = QuesDefaultText.TitleNote;
            this.Note__ = QuesDefaultText.NoteXls1;
            this.TitleContent__ = QuesDefaultText.TitleContent;
            this.Thanks__ =  QuesDefaultText.Thanks;
            this.IsExportPDF__ = true;
        }

        #region Form events:
        private void buttonItem1_Click(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == DevComponents.DotNetBar.MessageBoxEx.Show(QuesDefaultText.SetDefaultTextConfirm,
                MessageBoxCaption.Hint,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                this.UpdateControl();
            }

        }

        private void buttonNomal_Click(object sender, EventArgs e)
        {
            this.SaveControl();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.SaveControl();
        }

        #endregion

        #region Save and Update contorl:
        private void UpdateControl()
        {
            this.textBoxTitleAll.Text = QuesDefaultText.TitleAll;
            this.textBoxTitleAnalysis.Text = QuesDefaultText.TitleSummary;
            this.textBoxAnalysis.Text = QuesDefaultText.Summary;
            this.textBoxTitleNote.Text = QuesDefaultText.TitleNote;
            this.textBoxNote.Text = QuesDefaultText.NoteXls1;
            this.textBoxTitleContent.Text = QuesDefaultText.TitleContent;
            this.textBoxThanks.Text = QuesDefaultText.Thanks;
        }

        private void SaveControl()
        {
            this.TitleAll__ = this.textBoxTitleAll.Text.Trim();
            this.TitleSummary__ = this.textBoxTitleAnalysis.Text.Trim();
            this.Summary__ = this.textBoxAnalysis.Text.Trim();
            this.TitleNote__ = this.textBoxTitleNote.Text.Trim();
            this.Note__ = this.textBoxNote.Text.Trim();
            this.TitleContent__ = this.textBoxTitleContent.Text.Trim();
            this.Thanks__ = this.textBoxThanks.Text.Trim();
            if (this.radioButtonExportPDF.Checked)
            {
                this.IsExportPDF__ = true;
                this.IsExportRTF__ = false;
            }
            else
            {
                this.IsExportPDF__ = false;
                this.IsExportRTF__ = true;
            }
        }
        #endregion
    }
}
