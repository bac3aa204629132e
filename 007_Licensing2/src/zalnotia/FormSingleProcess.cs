using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;

namespace zalnotia
{
    /// <summary>
    /// 单进度条的进度窗体
    /// </summary>
    public class FormSingleProcess : MetroForm
    {
        bool m_CanClose = false;
        string progressText;
        int processValue;

        /// <summary>
        /// 进度文本
        /// </summary>
        public string ProgressText
        {
            get { return progressText; }
            set
            {
                progressText = value;
                this.labelProgress.Text = value;
                labelProgress.Refresh();
            }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int ProcessValue
        {
            get { return processValue; }
            set
            {
                processValue = value;
                this.progressBar.Value = value;
                progressBar.Refresh();
            }
        }

        /// <summary>
        /// 是否可以被主动关闭
        /// </summary>
        public bool CanClose
        {
            get { return m_CanClose; }
            set { m_CanClose = value; }
        }

        public FormSingleProcess()
        {
            InitializeComponent();
            Text = "";
            ProcessValue = 0;
        }

        private void FormSingleProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_CanClose)
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        ProgressBarX progressBar;
        LabelX labelProgress;

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBarX();
            this.labelProgress = new LabelX();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.Black;
            this.progressBar.Location = new System.Drawing.Point(18, 62);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(579, 34);
            this.progressBar.TabIndex = 1;
            // 
            // labelProgress
            // 
            this.labelProgress.BackColor = System.Drawing.Color.White;
            this.labelProgress.ForeColor = System.Drawing.Color.Black;
            this.labelProgress.Location = new System.Drawing.Point(18, 18);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(579, 34);
            this.labelProgress.TabIndex = 0;
            // 
            // FormSingleProcess
            // 
            this.ClientSize = new System.Drawing.Size(615, 120);
            this.ControlBox = false;
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormSingleProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSingleProcess_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
