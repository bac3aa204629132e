using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AhpCtrl
{
	public class FormExportParameters : DevComponents.DotNetBar.Metro.MetroForm
	{
		private int headerPos = 1;

		private int footerPos = 1;

		private bool printHeader = true;

		private bool printFooter = true;

		private string headerText;

		private string author;

		private string subject;

		private string title;

		private IContainer components;

		private GroupBox groupHeaderPos;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox textTitle;

		private TextBox textAuthor;

		private TextBox textSubject;

		private TextBox textHeader;

		private Label label4;

		private CheckBox checkPrintHeader;

		private CheckBox checkPrintFooter;

		private RadioButton radioHeaderRight;

		private RadioButton radioHeaderCenter;

		private RadioButton radioHeaderLeft;

		private GroupBox groupFooterPos;

		private RadioButton radioFooterRight;

		private RadioButton radioFooterCenter;

		private RadioButton radioFooterLeft;

		private Button buttonCancel;

		private Button buttonOK;

		private GroupBox groupDocument;

		private GroupBox groupFooter;

		private GroupBox groupHeader;

		public int HeaderPos
		{
			get
			{
				return headerPos;
			}
			set
			{
				headerPos = value;
			}
		}

		public int FooterPos
		{
			get
			{
				return footerPos;
			}
			set
			{
				footerPos = value;
			}
		}

		public bool PrintHeader
		{
			get
			{
				return printHeader;
			}
			set
			{
				printHeader = value;
			}
		}

		public bool PrintFooter
		{
			get
			{
				return printFooter;
			}
			set
			{
				printFooter = value;
			}
		}

		public string HeaderText
		{
			get
			{
				return headerText;
			}
			set
			{
				headerText = value;
			}
		}

		public string Author
		{
			get
			{
				return author;
			}
			set
			{
				author = value;
			}
		}

		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				subject = value;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public FormExportParameters(int dataType)
		{
			this.InitializeComponent();
			if (dataType != 0 && dataType != 1)
			{
				this.groupHeader.Enabled = false;
				this.groupFooter.Enabled = false;
			}
		}

		private void FormExportParameters_Load(object sender, EventArgs e)
		{
			this.textAuthor.Text = this.author;
			this.textTitle.Text = this.title;
			this.textSubject.Text = this.subject;
			this.textHeader.Text = this.headerText;
			this.radioHeaderLeft.Checked = this.headerPos == 0;
			this.radioHeaderCenter.Checked = this.headerPos == 1;
			this.radioHeaderRight.Checked = this.headerPos == 2;
			this.radioFooterLeft.Checked = this.footerPos == 0;
			this.radioFooterCenter.Checked = this.footerPos == 1;
			this.radioFooterRight.Checked = this.footerPos == 2;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.author = this.textAuthor.Text;
			this.title = this.textTitle.Text;
			this.subject = this.textSubject.Text;
			this.headerText = this.textHeader.Text;
			if (this.checkPrintHeader.Checked)
			{
				this.printHeader = true;
			}
			else
			{
				this.printHeader = false;
			}
			if (this.checkPrintFooter.Checked)
			{
				this.printFooter = true;
			}
			else
			{
				this.printFooter = false;
			}
			if (this.radioHeaderLeft.Checked)
			{
				this.headerPos = 0;
			}
			if (this.radioHeaderCenter.Checked)
			{
				this.headerPos = 1;
			}
			if (this.radioHeaderRight.Checked)
			{
				this.headerPos = 2;
			}
			if (this.radioFooterLeft.Checked)
			{
				this.footerPos = 0;
			}
			if (this.radioFooterCenter.Checked)
			{
				this.footerPos = 1;
			}
			if (this.radioFooterRight.Checked)
			{
				this.footerPos = 2;
			}
		}

		private void checkPrintHeader_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkPrintHeader.Checked)
			{
				this.groupHeaderPos.Enabled = true;
			}
			else
			{
				this.groupHeaderPos.Enabled = false;
			}
		}

		private void checkPrintFooter_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkPrintFooter.Checked)
			{
				this.groupFooterPos.Enabled = true;
			}
			else
			{
				this.groupFooterPos.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExportParameters));
			this.groupHeaderPos = new GroupBox();
			this.radioHeaderRight = new RadioButton();
			this.radioHeaderCenter = new RadioButton();
			this.radioHeaderLeft = new RadioButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.textTitle = new TextBox();
			this.textAuthor = new TextBox();
			this.textSubject = new TextBox();
			this.textHeader = new TextBox();
			this.label4 = new Label();
			this.checkPrintHeader = new CheckBox();
			this.checkPrintFooter = new CheckBox();
			this.groupFooterPos = new GroupBox();
			this.radioFooterRight = new RadioButton();
			this.radioFooterCenter = new RadioButton();
			this.radioFooterLeft = new RadioButton();
			this.buttonCancel = new Button();
			this.buttonOK = new Button();
			this.groupFooter = new GroupBox();
			this.groupHeader = new GroupBox();
			this.groupDocument = new GroupBox();
			this.groupHeaderPos.SuspendLayout();
			this.groupFooterPos.SuspendLayout();
			this.groupFooter.SuspendLayout();
			this.groupHeader.SuspendLayout();
			this.groupDocument.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupHeaderPos
			// 
			this.groupHeaderPos.BackColor = Color.Transparent;
			this.groupHeaderPos.Controls.Add(this.radioHeaderRight);
			this.groupHeaderPos.Controls.Add(this.radioHeaderCenter);
			this.groupHeaderPos.Controls.Add(this.radioHeaderLeft);
			this.groupHeaderPos.ForeColor = Color.Black;
			resources.ApplyResources(this.groupHeaderPos, "groupHeaderPos");
			this.groupHeaderPos.Location = new Point(200, 10);
			this.groupHeaderPos.Size = new Size(164, 48);
			this.groupHeaderPos.Name = "groupHeaderPos";
			this.groupHeaderPos.TabStop = false;
			// 
			// radioHeaderRight
			// 
			resources.ApplyResources(this.radioHeaderRight, "radioHeaderRight");
			this.radioHeaderRight.Location = new Point(110, 20);
			this.radioHeaderRight.Size = new Size(46, 20);
			this.radioHeaderRight.BackColor = Color.Transparent;
			this.radioHeaderRight.ForeColor = Color.Black;
			this.radioHeaderRight.Name = "radioHeaderRight";
			this.radioHeaderRight.TabStop = true;
			this.radioHeaderRight.UseVisualStyleBackColor = false;
			// 
			// radioHeaderCenter
			// 
			resources.ApplyResources(this.radioHeaderCenter, "radioHeaderCenter");
			this.radioHeaderCenter.Location = new Point(58, 20);
			this.radioHeaderCenter.Size = new Size(46, 20);
			this.radioHeaderCenter.BackColor = Color.Transparent;
			this.radioHeaderCenter.Checked = true;
			this.radioHeaderCenter.ForeColor = Color.Black;
			this.radioHeaderCenter.Name = "radioHeaderCenter";
			this.radioHeaderCenter.TabStop = true;
			this.radioHeaderCenter.UseVisualStyleBackColor = false;
			// 
			// radioHeaderLeft
			// 
			resources.ApplyResources(this.radioHeaderLeft, "radioHeaderLeft");
			this.radioHeaderLeft.Location = new Point(6, 20);
			this.radioHeaderLeft.Size = new Size(46, 20);
			this.radioHeaderLeft.BackColor = Color.Transparent;
			this.radioHeaderLeft.ForeColor = Color.Black;
			this.radioHeaderLeft.Name = "radioHeaderLeft";
			this.radioHeaderLeft.TabStop = true;
			this.radioHeaderLeft.UseVisualStyleBackColor = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Location = new Point(12, 24);
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.Black;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Location = new Point(12, 52);
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.ForeColor = Color.Black;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Location = new Point(12, 80);
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.ForeColor = Color.Black;
			this.label3.Name = "label3";
			// 
			// textTitle
			// 
			this.textTitle.BackColor = Color.White;
			this.textTitle.ForeColor = Color.Black;
			resources.ApplyResources(this.textTitle, "textTitle");
			this.textTitle.Location = new Point(70, 20);
			this.textTitle.Size = new Size(294, 21);
			this.textTitle.Name = "textTitle";
			// 
			// textAuthor
			// 
			this.textAuthor.BackColor = Color.White;
			this.textAuthor.ForeColor = Color.Black;
			resources.ApplyResources(this.textAuthor, "textAuthor");
			this.textAuthor.Location = new Point(70, 48);
			this.textAuthor.Size = new Size(294, 21);
			this.textAuthor.Name = "textAuthor";
			// 
			// textSubject
			// 
			this.textSubject.BackColor = Color.White;
			this.textSubject.ForeColor = Color.Black;
			resources.ApplyResources(this.textSubject, "textSubject");
			this.textSubject.Location = new Point(70, 76);
			this.textSubject.Size = new Size(294, 21);
			this.textSubject.Name = "textSubject";
			// 
			// textHeader
			// 
			this.textHeader.BackColor = Color.White;
			this.textHeader.ForeColor = Color.Black;
			resources.ApplyResources(this.textHeader, "textHeader");
			this.textHeader.Location = new Point(70, 64);
			this.textHeader.Size = new Size(294, 21);
			this.textHeader.Name = "textHeader";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Location = new Point(12, 68);
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.ForeColor = Color.Black;
			this.label4.Name = "label4";
			// 
			// checkPrintHeader
			// 
			resources.ApplyResources(this.checkPrintHeader, "checkPrintHeader");
			this.checkPrintHeader.Location = new Point(12, 28);
			this.checkPrintHeader.AutoSize = true;
			this.checkPrintHeader.BackColor = Color.Transparent;
			this.checkPrintHeader.Checked = true;
			this.checkPrintHeader.CheckState = CheckState.Checked;
			this.checkPrintHeader.ForeColor = Color.Black;
			this.checkPrintHeader.Name = "checkPrintHeader";
			this.checkPrintHeader.UseVisualStyleBackColor = false;
			this.checkPrintHeader.CheckedChanged += new EventHandler(this.checkPrintHeader_CheckedChanged);
			// 
			// checkPrintFooter
			// 
			resources.ApplyResources(this.checkPrintFooter, "checkPrintFooter");
			this.checkPrintFooter.Location = new Point(12, 28);
			this.checkPrintFooter.AutoSize = true;
			this.checkPrintFooter.BackColor = Color.Transparent;
			this.checkPrintFooter.Checked = true;
			this.checkPrintFooter.CheckState = CheckState.Checked;
			this.checkPrintFooter.ForeColor = Color.Black;
			this.checkPrintFooter.Name = "checkPrintFooter";
			this.checkPrintFooter.UseVisualStyleBackColor = false;
			this.checkPrintFooter.CheckedChanged += new EventHandler(this.checkPrintFooter_CheckedChanged);
			// 
			// groupFooterPos
			// 
			this.groupFooterPos.BackColor = Color.Transparent;
			this.groupFooterPos.Controls.Add(this.radioFooterRight);
			this.groupFooterPos.Controls.Add(this.radioFooterCenter);
			this.groupFooterPos.Controls.Add(this.radioFooterLeft);
			this.groupFooterPos.ForeColor = Color.Black;
			resources.ApplyResources(this.groupFooterPos, "groupFooterPos");
			this.groupFooterPos.Location = new Point(200, 10);
			this.groupFooterPos.Size = new Size(164, 48);
			this.groupFooterPos.Name = "groupFooterPos";
			this.groupFooterPos.TabStop = false;
			// 
			// radioFooterRight
			// 
			resources.ApplyResources(this.radioFooterRight, "radioFooterRight");
			this.radioFooterRight.Location = new Point(110, 20);
			this.radioFooterRight.Size = new Size(46, 20);
			this.radioFooterRight.BackColor = Color.Transparent;
			this.radioFooterRight.ForeColor = Color.Black;
			this.radioFooterRight.Name = "radioFooterRight";
			this.radioFooterRight.TabStop = true;
			this.radioFooterRight.UseVisualStyleBackColor = false;
			// 
			// radioFooterCenter
			// 
			resources.ApplyResources(this.radioFooterCenter, "radioFooterCenter");
			this.radioFooterCenter.Location = new Point(58, 20);
			this.radioFooterCenter.Size = new Size(46, 20);
			this.radioFooterCenter.BackColor = Color.Transparent;
			this.radioFooterCenter.Checked = true;
			this.radioFooterCenter.ForeColor = Color.Black;
			this.radioFooterCenter.Name = "radioFooterCenter";
			this.radioFooterCenter.TabStop = true;
			this.radioFooterCenter.UseVisualStyleBackColor = false;
			// 
			// radioFooterLeft
			// 
			resources.ApplyResources(this.radioFooterLeft, "radioFooterLeft");
			this.radioFooterLeft.Location = new Point(6, 20);
			this.radioFooterLeft.Size = new Size(46, 20);
			this.radioFooterLeft.BackColor = Color.Transparent;
			this.radioFooterLeft.ForeColor = Color.Black;
			this.radioFooterLeft.Name = "radioFooterLeft";
			this.radioFooterLeft.TabStop = true;
			this.radioFooterLeft.UseVisualStyleBackColor = false;
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = Color.White;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.ForeColor = Color.Black;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Location = new Point(313, 298);
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = Color.White;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.ForeColor = Color.Black;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Location = new Point(232, 298);
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// groupFooter
			// 
			this.groupFooter.BackColor = Color.Transparent;
			this.groupFooter.Controls.Add(this.groupFooterPos);
			this.groupFooter.Controls.Add(this.checkPrintFooter);
			this.groupFooter.ForeColor = Color.Black;
			resources.ApplyResources(this.groupFooter, "groupFooter");
			this.groupFooter.Location = new Point(12, 226);
			this.groupFooter.Size = new Size(376, 64);
			this.groupFooter.Name = "groupFooter";
			this.groupFooter.TabStop = false;
			// 
			// groupHeader
			// 
			this.groupHeader.BackColor = Color.Transparent;
			this.groupHeader.Controls.Add(this.groupHeaderPos);
			this.groupHeader.Controls.Add(this.textHeader);
			this.groupHeader.Controls.Add(this.checkPrintHeader);
			this.groupHeader.Controls.Add(this.label4);
			this.groupHeader.ForeColor = Color.Black;
			resources.ApplyResources(this.groupHeader, "groupHeader");
			this.groupHeader.Location = new Point(12, 124);
			this.groupHeader.Size = new Size(376, 96);
			this.groupHeader.Name = "groupHeader";
			this.groupHeader.TabStop = false;
			// 
			// groupDocument
			// 
			this.groupDocument.BackColor = Color.Transparent;
			this.groupDocument.Controls.Add(this.textSubject);
			this.groupDocument.Controls.Add(this.textTitle);
			this.groupDocument.Controls.Add(this.label2);
			this.groupDocument.Controls.Add(this.label1);
			this.groupDocument.Controls.Add(this.label3);
			this.groupDocument.Controls.Add(this.textAuthor);
			this.groupDocument.ForeColor = Color.Black;
			resources.ApplyResources(this.groupDocument, "groupDocument");
			this.groupDocument.Location = new Point(12, 8);
			this.groupDocument.Size = new Size(376, 110);
			this.groupDocument.Name = "groupDocument";
			this.groupDocument.TabStop = false;
			// 
			// FormExportParameters
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.ClientSize = new Size(400, 330);
			this.StartPosition = FormStartPosition.CenterParent;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupDocument);
			this.Controls.Add(this.groupFooter);
			this.Controls.Add(this.groupHeader);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Name = "FormExportParameters";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.FormExportParameters_Load);
			this.groupHeaderPos.ResumeLayout(false);
			this.groupHeaderPos.PerformLayout();
			this.groupFooterPos.ResumeLayout(false);
			this.groupFooterPos.PerformLayout();
			this.groupFooter.ResumeLayout(false);
			this.groupFooter.PerformLayout();
			this.groupHeader.ResumeLayout(false);
			this.groupHeader.PerformLayout();
			this.groupDocument.ResumeLayout(false);
			this.groupDocument.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
