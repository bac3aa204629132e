/*
 * Shows a centered, fixed-border dialog with a caller-supplied title, message and link. The
 * constructor builds the controls and then overwrites their designer text. Clicking the link
 * passes its trimmed text to the shell, and the single button closes the form.
 */
namespace Common
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using DevComponents.DotNetBar.Metro;
    using System.Windows.Forms;

    public class UrlMessageBox2Button : global::DevComponents.DotNetBar.Metro.MetroForm
    {
        private IContainer components = null;
        private LabelX labelMessage;
        private LinkLabel linkUrl;
        private ButtonX buttonOk;
        private TableLayoutPanel tableLayoutMain;
        private TableLayoutPanel tableLayoutButtons;

        public UrlMessageBox2Button(string title, string msg, string url)
        {
            InitializeComponent();
            // The lowercased UI culture name is compared with a looked-up string; every other
            // culture gets the second caption.
            if (Thread.CurrentThread.CurrentUICulture.Name.ToLower().Equals(Codec.ResourceLookup.vqrgv5rPJW(0xf0)))
            {
                this.buttonOk.Text = Codec.ResourceLookup.vqrgv5rPJW(0x1496);
            }
            else
            {
                this.buttonOk.Text = Codec.ResourceLookup.vqrgv5rPJW(0x149e);
            }
            this.Text = title;
            this.labelMessage.Text = msg;
            this.linkUrl.Text = url;
            // A whitespace-only address counts as empty; url must not be null, since Trim is
            // called on it.
            if (url.Trim().Length <= 0)
            {
                this.linkUrl.Visible = false;
            }
        }

        private void LinkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start opens the address with the system's default handler, normally the
            // browser for web links.
            Process.Start(this.linkUrl.Text.Trim());
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main table stacks three rows: the message takes the remaining height, then a
        /// 20-pixel link row and a 36-pixel button row, where the button sits in a fixed 100-pixel
        /// right column.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new LabelX();
            this.linkUrl = new LinkLabel();
            this.buttonOk = new ButtonX();
            this.tableLayoutMain = new TableLayoutPanel();
            this.tableLayoutButtons = new TableLayoutPanel();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutButtons.SuspendLayout();
            base.SuspendLayout();
            this.labelMessage.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.ForeColor = Color.Black;
            this.labelMessage.Location = new Point(3, 3);
            this.labelMessage.Name = Codec.ResourceLookup.vqrgv5rPJW(0x14a6);
            this.labelMessage.Size = new Size(0x1a1, 0x4a);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = Codec.ResourceLookup.vqrgv5rPJW(0x14b4);
            this.linkUrl.AutoSize = true;
            this.linkUrl.BackColor = Color.White;
            this.linkUrl.Dock = DockStyle.Fill;
            this.linkUrl.ForeColor = Color.Black;
            this.linkUrl.Location = new Point(3, 80);
            this.linkUrl.Name = Codec.ResourceLookup.vqrgv5rPJW(0x14c6);
            this.linkUrl.Size = new Size(0x1a1, 20);
            this.linkUrl.TabIndex = 4;
            this.linkUrl.TabStop = true;
            this.linkUrl.Text = Codec.ResourceLookup.vqrgv5rPJW(0x14da);
            this.linkUrl.TextAlign = ContentAlignment.TopCenter;
            this.linkUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkUrl_LinkClicked);
            this.buttonOk.AccessibleRole = AccessibleRole.PushButton;
            this.buttonOk.ColorTable = eButtonColor.Flat;
            this.buttonOk.Dock = DockStyle.Fill;
            this.buttonOk.Location = new Point(320, 3);
            this.buttonOk.Name = Codec.ResourceLookup.vqrgv5rPJW(0x14e6);
            this.buttonOk.Size = new Size(94, 0x18);
            this.buttonOk.Style =  eDotNetBarStyle.Metro;
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = Codec.ResourceLookup.vqrgv5rPJW(0x1496);
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            this.tableLayoutMain.BackColor = Color.Transparent;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutMain.Controls.Add(this.labelMessage, 0, 0);
            this.tableLayoutMain.Controls.Add(this.linkUrl, 0, 1);
            this.tableLayoutMain.Controls.Add(this.tableLayoutButtons, 0, 2);
            this.tableLayoutMain.Dock = DockStyle.Fill;
            this.tableLayoutMain.ForeColor = Color.Black;
            this.tableLayoutMain.Location = new Point(0, 0);
            this.tableLayoutMain.Name = Codec.ResourceLookup.vqrgv5rPJW(0x14f2);
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            this.tableLayoutMain.Size = new Size(0x1a7, 0x88);
            this.tableLayoutMain.TabIndex = 9;
            this.tableLayoutButtons.BackColor = Color.Transparent;
            this.tableLayoutButtons.ColumnCount = 2;
            this.tableLayoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutButtons.Controls.Add(this.buttonOk, 1, 0);
            this.tableLayoutButtons.Dock = DockStyle.Fill;
            this.tableLayoutButtons.ForeColor = Color.Black;
            this.tableLayoutButtons.Location = new Point(3, 103);
            this.tableLayoutButtons.Name = Codec.ResourceLookup.vqrgv5rPJW(0x151e);
            this.tableLayoutButtons.RowCount = 1;
            this.tableLayoutButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutButtons.Size = new Size(0x1a1, 0x1e);
            this.tableLayoutButtons.TabIndex = 9;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1a7, 0x88);
            this.ControlBox = false;
            base.Controls.Add(this.tableLayoutMain);
            this.DoubleBuffered = true;
            this.ForeColor = Color.Black;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximumSize = new Size(0x1b7, 0xaf);
            base.Name = Codec.ResourceLookup.vqrgv5rPJW(0x1544);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Codec.ResourceLookup.vqrgv5rPJW(0x1562);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tableLayoutButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
