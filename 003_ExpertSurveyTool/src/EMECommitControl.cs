/*
 * A slide panel where an expert enters a name and a mail body and then either emails the judgment
 * data or saves it to a chosen file. The recipient and subject come from ahpctrl when the panel
 * loads. Both buttons validate the fields, call ahpctrl.Save with the trimmed name, and then zip
 * the file at filePathName. The OK button zips to the temp folder, mails the zip and deletes it.
 * The save button zips straight to the file the user picks. The Commands property binds the OK and
 * Cancel buttons to externally supplied commands.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.IO;

namespace ExpertSurveyTool
{
    public class EMECommitControl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        AhpCtrl.AhpCtrl ahpctrl;
        /// <summary>
        /// InitializeComponent runs first so the controls exist before Load fills them. filepn is
        /// stored unchecked and is only read later, when a zip is built.
        /// </summary>
        public EMECommitControl(AhpCtrl.AhpCtrl ahpctrl, string filepn)
        {
            InitializeComponent();
            this.ahpctrl = ahpctrl;
            filePathName = filepn;
        }

        private string filePathName;

        /// <summary>
        /// The recipient and subject are labels, so the user cannot edit them. An empty
        /// EMESendToEmail therefore makes both buttons stop at the recipient check.
        /// </summary>
        private void EMECommitControl_Load(object sender, EventArgs e)
        {
            lbNotice.Text = "数据将通过电子邮件发送至发布者邮箱 ( From: " + Consts.EWEmailAddress.Trim() + "  To: " + ahpctrl.MainDoc.EMESendToEmail.Trim() + " )";
            lbNotice.ForeColor = Color.Blue;
            lbSubject.Text = "yaahp专家数据 —— " + ahpctrl.GetFirstTopShapeText();
            lbSendtoEmail.Text = ahpctrl.MainDoc.EMESendToEmail.Trim();
            tbMailBody.Text = "\r\n附件文件为\"" + ahpctrl.GetFirstTopShapeText() + "\"专家判断矩阵数据。\r\n\r\n请勿回复此邮件！";
            tbMailBody.Focus();
            lbSendtoEmail.ForeColor = Color.Blue;
            lbSubject.ForeColor = Color.Blue;
        }

        private EMECommand _Commands = null;

        /// <summary>
        /// The setter rebinds the buttons only when a different instance is assigned. Assigning the
        /// current value again does nothing.
        /// </summary>
        public EMECommand Commands
        {
            get { return _Commands; }
            set
            {
                if (value != _Commands)
                {
                    EMECommand oldValue = _Commands;
                    _Commands = value;
                    OnCommandsChanged(oldValue, value);
                }
            }
        }

        /// <summary>
        /// A null value clears both button commands. Otherwise the buttons take OK and Cancel from
        /// newValue.CreateCommands.
        /// </summary>
        protected virtual void OnCommandsChanged(EMECommand oldValue, EMECommand newValue)
        {
            if (newValue != null)
            {
                bnOK.Command = newValue.CreateCommands.OK;
                bnCancel.Command = newValue.CreateCommands.Cancel;
            }
            else
            {
                bnOK.Command = null;
                bnCancel.Command = null;
            }
        }


        bool isOK = false;
        /// <summary>
        /// Becomes true only after a send in bnOK_Click that raises no exception. Every failure
        /// path resets it to false. bnSave_Click never sets it true, so a successful save leaves
        /// the previous value in place.
        /// </summary>
        public bool IsOK
        {
            get
            {
                return isOK;
            }
        }

        /// <summary>
        /// The steps run in a fixed order: four field checks, Save, zip, send, delete. Any failure
        /// before the send returns early, so no temp zip is left behind and no mail goes out.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "专家姓名不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }

            if (lbSendtoEmail.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "数据接受者电子邮件不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }

            if (lbSubject.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "电子邮件主题不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }
            if (tbMailBody.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "电子邮件正文不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }

            // Example: the name Wang gives the temp path plus ES_Wang.es. The untrimmed text is
            // used here, while Save and the mail receive the trimmed name.
            string zipFilePathName = Path.GetTempPath() + "ES_" + tbName.Text + ".es";
            // Save has to succeed before zipping, because the zip reads filePathName from disk.
            if (!ahpctrl.Save(tbName.Text.Trim(), "", ""))
            {
                MessageBoxEx.Show(this, "数据提交失败！\n由于文件系统错误，保存数据失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOK = false;
                return;
            }
            try
            {
                Common.Zip.CreateZipFile(new string[] { filePathName }, zipFilePathName);
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this, "数据提交失败！\n由于文件系统错误，保存数据失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOK = false;
                return;
            }


            try
            {
                // The mail subject becomes the subject label followed by " (from Wang)". isOK is
                // set true only if SendMail returns without throwing.
                SendMail(lbSendtoEmail.Text.Trim(), Consts.EWEmailAddress, tbName.Text.Trim(), lbSubject.Text.Trim(), tbMailBody.Text.Trim(), zipFilePathName, Consts.EWLogin, Consts.EWPwd);
                MessageBoxEx.Show(this, "数据已发送！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = true;
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this, "数据发送失败！\n请检查Internet连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOK = false;
            }
            // This line is reached after both a successful and a failed send. By then SendMail has
            // disposed the attachment, which releases the zip so it can be deleted.
            File.Delete(zipFilePathName);
        }

        /// <summary>
        /// Exceptions from building or sending the mail are not caught here; they reach
        /// bnOK_Click's catch. Host, port and SSL come from Consts. An unset password setting gives
        /// an empty credential password.
        /// </summary>
        private void SendMail(string mailto, string mailfrom, string name, string subject, string body, string attachmentFilePathName, string loginname, string pwd)
        {
            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
            mail.From = new System.Net.Mail.MailAddress(mailfrom.Trim());
            mail.To.Add(mailto.Trim());   //收件人地址  
            mail.Subject = subject + " (from " + name.Trim() + ")";  //邮件标题  
            mail.SubjectEncoding = System.Text.Encoding.UTF8;  //邮件标题编码  
            mail.Body = body;   //邮件内容  
            mail.IsBodyHtml = true;
            mail.BodyEncoding = System.Text.Encoding.UTF8;  //邮件内容编码  

            // The attachment is marked inline, Base64-encoded and named after the zip file, with a
            // UTF-8 name so non-ASCII names survive.
            System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(attachmentFilePathName);//添加附件
            attachment.Name = Path.GetFileName(attachmentFilePathName);
            attachment.NameEncoding = System.Text.Encoding.UTF8;
            attachment.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
            attachment.ContentDisposition.Inline = true;
            attachment.ContentDisposition.DispositionType = "inline";
            mail.Attachments.Add(attachment);

            System.Net.Mail.SmtpClient smtpclient = new System.Net.Mail.SmtpClient();

            smtpclient.Host = Consts.SMTPServer;
            smtpclient.Port = Consts.SMTPPort;
            smtpclient.Credentials = new System.Net.NetworkCredential(loginname.Trim(), pwd.Trim());
            smtpclient.EnableSsl = Consts.SMTPEnableSsl;
            // The using blocks dispose in reverse order (client, attachment, mail) once Send
            // returns or throws.
            using (mail)
            using (attachment)  // releases the zip file
            using (smtpclient)
            {
                smtpclient.Send(mail);
            }
        }

        /// <summary>
        /// Only the name and recipient are checked here, not the subject or body. Cancelling the
        /// dialog returns without changing isOK or writing anything. The zip is written straight to
        /// the chosen file and is never deleted.
        /// </summary>
        private void bnSave_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "专家姓名不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }

            if (lbSendtoEmail.Text.Trim().Length <= 0)
            {
                MessageBoxEx.Show(this, "数据接受者电子邮件不能为空！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                isOK = false;
                return;
            }

            // The dialog's filter limits choices to .es files, so the suggested name ES_ plus the
            // trimmed name is shown with that extension.
            saveFileDialog.FileName = "ES_" + this.tbName.Text.Trim();
            if (DialogResult.OK != saveFileDialog.ShowDialog(this))
            {
                return;
            }

            if (!ahpctrl.Save(tbName.Text.Trim(), "", ""))
            {
                MessageBoxEx.Show(this, "由于文件系统错误，保存数据失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOK = false;
                return;
            }

            try
            {
                Common.Zip.CreateZipFile(new string[] { filePathName }, saveFileDialog.FileName);
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this, "由于文件系统错误，保存数据失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isOK = false;
                return;
            }

            MessageBoxEx.Show(this, "保存成功！(" + saveFileDialog.FileName + ")\n请发送该文件到" + this.lbSendtoEmail.Text.Trim() + "完成数据提交。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires Click handlers only for bnOK and bnSave; bnCancel acts solely
        /// through the command assigned via Commands.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnOK = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tbName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.tbMailBody = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbNotice = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lbSendtoEmail = new DevComponents.DotNetBar.LabelX();
            this.lbSubject = new DevComponents.DotNetBar.LabelX();
            this.bnSave = new DevComponents.DotNetBar.ButtonX();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.Location = new System.Drawing.Point(648, 489);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(85, 23);
            this.bnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnCancel.TabIndex = 4;
            this.bnCancel.Text = "取消";
            // 
            // bnOK
            // 
            this.bnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOK.Location = new System.Drawing.Point(557, 489);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(85, 23);
            this.bnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOK.TabIndex = 3;
            this.bnOK.Text = "提交";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(53, 422);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(92, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 99;
            this.labelX1.Text = "专家姓名：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(53, 61);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(92, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 99;
            this.labelX2.Text = "数据发送至：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(648, 422);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(58, 23);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX5.TabIndex = 99;
            this.labelX5.Text = "此项必填";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.BackColor = System.Drawing.Color.White;
            this.tbName.Border.Class = "TextBoxBorder";
            this.tbName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbName.ForeColor = System.Drawing.Color.Black;
            this.tbName.Location = new System.Drawing.Point(151, 422);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(491, 21);
            this.tbName.TabIndex = 2;
            this.tbName.WatermarkText = "填写专家姓名";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(53, 90);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(92, 23);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX7.TabIndex = 99;
            this.labelX7.Text = "Email主题：";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(53, 119);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(92, 23);
            this.labelX8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX8.TabIndex = 99;
            this.labelX8.Text = "Email正文：";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbMailBody
            // 
            this.tbMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMailBody.BackColor = System.Drawing.Color.White;
            this.tbMailBody.Border.Class = "TextBoxBorder";
            this.tbMailBody.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMailBody.ForeColor = System.Drawing.Color.Black;
            this.tbMailBody.Location = new System.Drawing.Point(151, 121);
            this.tbMailBody.Multiline = true;
            this.tbMailBody.Name = "tbMailBody";
            this.tbMailBody.Size = new System.Drawing.Size(491, 295);
            this.tbMailBody.TabIndex = 1;
            this.tbMailBody.WatermarkText = "填写邮件正文";
            // 
            // lbNotice
            // 
            this.lbNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNotice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbNotice.Location = new System.Drawing.Point(53, 455);
            this.lbNotice.Name = "lbNotice";
            this.lbNotice.Size = new System.Drawing.Size(676, 23);
            this.lbNotice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbNotice.TabIndex = 99;
            this.lbNotice.Text = "数据将通过电子邮件发送至调查者电子邮箱！";
            this.lbNotice.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX10
            // 
            this.labelX10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(648, 119);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(58, 23);
            this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX10.TabIndex = 99;
            this.labelX10.Text = "此项必填";
            // 
            // lbSendtoEmail
            // 
            this.lbSendtoEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSendtoEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSendtoEmail.Location = new System.Drawing.Point(151, 61);
            this.lbSendtoEmail.Name = "lbSendtoEmail";
            this.lbSendtoEmail.Size = new System.Drawing.Size(491, 23);
            this.lbSendtoEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbSendtoEmail.TabIndex = 99;
            this.lbSendtoEmail.Text = "此项自动填写";
            // 
            // lbSubject
            // 
            this.lbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSubject.Location = new System.Drawing.Point(151, 92);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(491, 23);
            this.lbSubject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbSubject.TabIndex = 99;
            this.lbSubject.Text = "此项自动填写";
            // 
            // bnSave
            // 
            this.bnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSave.Location = new System.Drawing.Point(53, 489);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(107, 23);
            this.bnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnSave.TabIndex = 100;
            this.bnSave.Text = "数据保存为...";
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "eme";
            this.saveFileDialog.FileName = "matrix";
            this.saveFileDialog.Filter = "yaahp专家数据文件|*.es";
            this.saveFileDialog.Title = "数据另存为";
            // 
            // EMECommitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnSave);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.lbSendtoEmail);
            this.Controls.Add(this.labelX10);
            this.Controls.Add(this.lbNotice);
            this.Controls.Add(this.tbMailBody);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Name = "EMECommitControl";
            this.Size = new System.Drawing.Size(790, 538);
            this.Load += new System.EventHandler(this.EMECommitControl_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.ButtonX bnOK;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX tbName;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMailBody;
        private DevComponents.DotNetBar.LabelX lbNotice;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX lbSendtoEmail;
        private DevComponents.DotNetBar.LabelX lbSubject;
        private DevComponents.DotNetBar.ButtonX bnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
