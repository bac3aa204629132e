/*
 * A modal password dialog: the caller constructs it, shows it and, after OK, reads CancelPwd,
 * OldPwd and NewPwd. The OK handler either records a request to remove the password or checks that
 * the new and confirm boxes match and the new password has at least six characters. Passing true
 * to the constructor hides the old-password row and the removal checkbox.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
	public class FormModifyPwd : Office2007Form
	{
		private bool cancelPwd;

		private string oldPwd;

		private string newPwd;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.TextBox textBoxOldPwd;

		private System.Windows.Forms.TextBox textBoxConfirmPwd;

		private System.Windows.Forms.TextBox textBoxNewPwd;

		private System.Windows.Forms.CheckBox checkBoxCancelPwd;

		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.Button buttononOk;

		private PanelEx panelEx1;

		public bool CancelPwd => cancelPwd;

		public string OldPwd => oldPwd;

		public string NewPwd => newPwd;

		/// <summary>
		/// Inside this constructor, newPwd means the bool parameter and not the string field of the
		/// same name.
		/// </summary>
		public FormModifyPwd(bool newPwd)
		{
			InitializeComponent();
			// 布局（其资源文件不在）：旧密码、新密码、确认密码，取消密码，确定/取消
			panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			// These bounds are set after InitializeComponent, so they replace any positions the
			// resource manager applied.
			groupBox1.SetBounds(12, 8, 306, 112);
			label1.SetBounds(10, 22, 90, 20);
			textBoxOldPwd.SetBounds(105, 20, 185, 21);
			label2.SetBounds(10, 50, 90, 20);
			textBoxNewPwd.SetBounds(105, 48, 185, 21);
			label3.SetBounds(10, 78, 90, 20);
			textBoxConfirmPwd.SetBounds(105, 76, 185, 21);
			checkBoxCancelPwd.SetBounds(14, 126, 300, 22);
			buttononOk.SetBounds(156, 156, 75, 25);
			buttonCancel.SetBounds(243, 156, 75, 25);
			ClientSize = new System.Drawing.Size(330, 192);
			MissingResourceTexts.ShowNames(this);
			if (newPwd)
			{
				string text = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
				// Only the exact culture "en-us" (compared lowercased) gets English titles; any
				// other culture, even "en-GB", gets the Chinese ones.
				if (!(text == "en-us"))
				{
					groupBox1.Text = "设置密码";
					Text = "设置密码";
				}
				else
				{
					groupBox1.Text = "Set Password";
					Text = "Set Password";
				}
				textBoxOldPwd.Visible = false;
				label1.Visible = false;
				checkBoxCancelPwd.Visible = false;
			}
		}

		private void buttononOk_Click(object sender, EventArgs e)
		{
			// The removal branch skips both checks, and newPwd keeps its earlier value, which is
			// null on first use.
			if (checkBoxCancelPwd.Checked)
			{
				oldPwd = textBoxOldPwd.Text;
				cancelPwd = true;
				DialogResult = DialogResult.OK;
				return;
			}
			// Mismatch is tested first, so a short, mismatched entry shows only the mismatch
			// message.
			if (textBoxConfirmPwd.Text != textBoxNewPwd.Text)
			{
				string pwdNotEqual = PasswordOperator.NewPwdNotEqual;
				string error = MessageBoxCaption.Error;
				MessageBoxEx.Show(pwdNotEqual, error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// For example, "abc12" (5 characters) is rejected and "abc123" is accepted; two empty
			// boxes match but fail here.
			if (textBoxNewPwd.Text.Length >= 6)
			{
				cancelPwd = false;
				oldPwd = textBoxOldPwd.Text;
				newPwd = textBoxNewPwd.Text;
				DialogResult = DialogResult.OK;
				return;
			}
			string pwdTooShort = PasswordOperator.NewPwdTooShort;
			string error2 = MessageBoxCaption.Error;
			MessageBoxEx.Show(pwdTooShort, error2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void checkBoxCancelPwd_CheckedChanged(object sender, EventArgs e)
		{
			// This runs on every toggle, so CancelPwd can be true even when the dialog is closed
			// with Cancel.
			cancelPwd = checkBoxCancelPwd.Checked;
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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormModifyPwd));
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			textBoxOldPwd = new System.Windows.Forms.TextBox();
			textBoxNewPwd = new System.Windows.Forms.TextBox();
			textBoxConfirmPwd = new System.Windows.Forms.TextBox();
			checkBoxCancelPwd = new System.Windows.Forms.CheckBox();
			toolTip = new System.Windows.Forms.ToolTip(components);
			groupBox1 = new System.Windows.Forms.GroupBox();
			buttononOk = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			panelEx1 = new DevComponents.DotNetBar.PanelEx();
			groupBox1.SuspendLayout();
			panelEx1.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			componentResourceManager.ApplyResources(textBoxOldPwd, "textBoxOldPwd");
			textBoxOldPwd.Name = "textBoxOldPwd";
			toolTip.SetToolTip(textBoxOldPwd, componentResourceManager.GetString("textBoxOldPwd.ToolTip"));
			textBoxOldPwd.UseSystemPasswordChar = true;
			componentResourceManager.ApplyResources(textBoxNewPwd, "textBoxNewPwd");
			textBoxNewPwd.Name = "textBoxNewPwd";
			toolTip.SetToolTip(textBoxNewPwd, componentResourceManager.GetString("textBoxNewPwd.ToolTip"));
			textBoxNewPwd.UseSystemPasswordChar = true;
			componentResourceManager.ApplyResources(textBoxConfirmPwd, "textBoxConfirmPwd");
			textBoxConfirmPwd.Name = "textBoxConfirmPwd";
			toolTip.SetToolTip(textBoxConfirmPwd, componentResourceManager.GetString("textBoxConfirmPwd.ToolTip"));
			textBoxConfirmPwd.UseSystemPasswordChar = true;
			componentResourceManager.ApplyResources(checkBoxCancelPwd, "checkBoxCancelPwd");
			checkBoxCancelPwd.Name = "checkBoxCancelPwd";
			toolTip.SetToolTip(checkBoxCancelPwd, componentResourceManager.GetString("checkBoxCancelPwd.ToolTip"));
			checkBoxCancelPwd.UseVisualStyleBackColor = true;
			checkBoxCancelPwd.CheckedChanged += new System.EventHandler(checkBoxCancelPwd_CheckedChanged);
			groupBox1.Controls.Add(textBoxNewPwd);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(textBoxConfirmPwd);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(textBoxOldPwd);
			componentResourceManager.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(buttononOk, "buttononOk");
			buttononOk.Name = "buttononOk";
			buttononOk.UseVisualStyleBackColor = true;
			buttononOk.Click += new System.EventHandler(buttononOk_Click);
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			componentResourceManager.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			panelEx1.Controls.Add(buttonCancel);
			panelEx1.Controls.Add(groupBox1);
			panelEx1.Controls.Add(buttononOk);
			panelEx1.Controls.Add(checkBoxCancelPwd);
			componentResourceManager.ApplyResources(panelEx1, "panelEx1");
			panelEx1.Name = "panelEx1";
			panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			panelEx1.Style.GradientAngle = 90;
			AcceptButton = buttononOk;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ControlBox = false;
			Controls.Add(panelEx1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "FormModifyPwd";
			ShowInTaskbar = false;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			panelEx1.ResumeLayout(false);
			panelEx1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
