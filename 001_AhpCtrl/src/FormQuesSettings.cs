/*
 * Collects report text settings (titles, summary, note, contents heading, thanks) and an export
 * format from a dialog. The constructor lays out the designer-built controls and seeds the backing
 * fields with the QuesDefaultText values. The Load event and the set-default button copy those
 * defaults into the text boxes through UpdateControl. The OK and buttonNomal buttons copy the
 * trimmed box text and radio choice back into the fields through SaveControl, and callers read the
 * results only through the read-only properties. Cancel runs no save, so the fields keep their
 * earlier values.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
    public partial class FormQuesSettings : Office2007Form
    {
        /// <summary>
        /// Backing fields for the properties; they change only in the constructor and in
        /// SaveControl, never while the user types.
        /// </summary>
        private string titleAll;
        private string titleSummary;
        private string summary;
        private string titleNote;
        private string note;
        private string titleContent;
        private string thanks;
        /// <summary>
        /// After SaveControl exactly one of these two flags is true.
        /// </summary>
        private bool isExportPdf;
        private bool isExportRtf;

        public string TitleAll
        {
            get { return this.titleAll; }
        }

        public string TitleSummary
        {
            get { return this.titleSummary; }
        }

        public string Summary
        {
            get { return this.summary; }
        }

        public string TitleNote
        {
            get { return this.titleNote; }
        }

        public string Note
        {
            get { return this.note; }
        }

        public string TitleContent
        {
            get { return this.titleContent; }
        }

        public string Thanks
        {
            get { return this.thanks; }
        }

        public bool IsExportPDF
        {
            get { return this.isExportPdf; }
        }

        public bool IsExportRTF
        {
            get { return this.isExportRtf; }
        }

        public FormQuesSettings()
        {
            this.InitializeComponent();
            // 布局（其资源文件不在）：各页的标题与正文，导出格式，按钮
            this.tabControl1.SetBounds(12, 12, 460, 250);
            // Labels, title boxes and body boxes share column positions across tab pages, so each
            // group is placed in one loop.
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

            // Callers that read the properties without any save still get these defaults.
            this.titleAll = QuesDefaultText.TitleAll;
            this.titleSummary = QuesDefaultText.TitleSummary;
            this.summary = QuesDefaultText.Summary;
            this.titleNote = QuesDefaultText.TitleNote;
            this.note = QuesDefaultText.NoteXls1;
            this.titleContent = QuesDefaultText.TitleContent;
            this.thanks =  QuesDefaultText.Thanks;
            // Until SaveControl runs, IsExportPDF is true and IsExportRTF is false, whatever radio
            // button the designer checked.
            this.isExportPdf = true;
        }

        #region Form events:
        /// <summary>
        /// Wired to the form's Load event, so the boxes show the default texts at load rather than
        /// the current field values.
        /// </summary>
        private void buttonItem1_Click(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// Resets the boxes to defaults only after the user answers Yes; the fields are untouched
        /// until a save.
        /// </summary>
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

        /// <summary>
        /// buttonOK's DialogResult is OK, so this save runs and the dialog then closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.SaveControl();
        }

        #endregion

        #region Save and Update contorl:
        /// <summary>
        /// Sets box text only; the radio buttons are left as they are.
        /// </summary>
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

        /// <summary>
        /// Trim removes outer whitespace, so "  Title  " is stored as "Title" and a box of blanks
        /// is stored as an empty string.
        /// </summary>
        private void SaveControl()
        {
            this.titleAll = this.textBoxTitleAll.Text.Trim();
            this.titleSummary = this.textBoxTitleAnalysis.Text.Trim();
            this.summary = this.textBoxAnalysis.Text.Trim();
            this.titleNote = this.textBoxTitleNote.Text.Trim();
            this.note = this.textBoxNote.Text.Trim();
            this.titleContent = this.textBoxTitleContent.Text.Trim();
            this.thanks = this.textBoxThanks.Text.Trim();
            // When the PDF button is unchecked, RTF is recorded as the choice.
            if (this.radioButtonExportPDF.Checked)
            {
                this.isExportPdf = true;
                this.isExportRtf = false;
            }
            else
            {
                this.isExportPdf = false;
                this.isExportRtf = true;
            }
        }
        #endregion
    }
}
