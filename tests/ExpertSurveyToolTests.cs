using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ExpertSurveyTool;
using Xunit;

namespace Tests
{
    public class ExpertSurveyToolTests
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // a local SMTP server on 127.0.0.1 that takes one mail and keeps its DATA
        private sealed class LocalSmtp
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread thread;
            public string Data;
            public string Recipient;

            public LocalSmtp()
            {
                this.listener.Start();
                this.thread = new Thread(this.Serve) { IsBackground = true };
                this.thread.Start();
            }

            public int Port
            {
                get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
            }

            private void Serve()
            {
                using (TcpClient client = this.listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 localhost");
                    StringBuilder data = new StringBuilder();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("EHLO") || cmd.StartsWith("HELO"))
                            writer.WriteLine("250 localhost");
                        else if (cmd.StartsWith("RCPT TO:"))
                        {
                            this.Recipient = line.Substring(8).Trim(' ', '<', '>');
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go ahead");
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line);
                            this.Data = data.ToString();
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd.StartsWith("STARTTLS"))
                            writer.WriteLine("454 TLS not available");
                        else if (cmd.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                            writer.WriteLine("250 OK");
                    }
                }
                this.listener.Stop();
            }
        }

        [Fact]
        public void CommitSavesZipsAndMailsTheModelAndSaveAsWritesTheZip()
        {
            string model = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ahpml");
            string zip = Path.Combine(Path.GetTempPath(), "ES_expert A.es");
            LocalSmtp plain = new LocalSmtp();
            LocalSmtp smtp = new LocalSmtp();
            string server = Consts.SMTPServer;
            int port = Consts.SMTPPort;
            Consts.SMTPServer = "localhost";
            Consts.SMTPPort = plain.Port;
            try
            {
                using (global::AhpCtrl.AhpCtrl ctrl = AhpScreensTests.Model())
                {
                    ctrl.MainDoc.SaveFileV2(model, ctrl.ModelGraphic);
                    ctrl.Open(model);
                    // the recipient comes with the survey model (an EME model); the built Doc reads none, so set it
                    typeof(AhpCtrl.Document.Doc).GetField("sendToEmail", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(ctrl.MainDoc, "publisher@survey.example");
                    File.Delete(model);

                    using (Form host = new Form())
                    {
                        EMECommitControl commit = new EMECommitControl(ctrl, model);
                        commit.Commands = new EMECommand();
                        host.Controls.Add(commit);
                        host.Show();
                        Assert.Equal("publisher@survey.example", ((Control)Field(commit, "lbSendtoEmail")).Text);
                        Assert.Equal("yaahp专家数据 —— goal", ((Control)Field(commit, "lbSubject")).Text);
                        ((Control)Field(commit, "tbName")).Text = "expert A";
                        // SSL by default: a server that offers no secure connection gets no mail
                        using (AhpScreensTests.MessageBoxes boxes = new AhpScreensTests.MessageBoxes())
                        {
                            ((Button)Field(commit, "bnOK")).PerformClick();
                            Assert.Equal(new[] { "数据发送失败！\n请检查Internet连接！" }, boxes.Texts);
                        }
                        Assert.False(commit.IsOK);
                        Assert.Null(plain.Data);

                        // this local server speaks plain SMTP: the setting turns SSL off for it
                        Consts.SMTPEnableSsl = false;
                        Consts.SMTPPort = smtp.Port;
                        using (AhpScreensTests.MessageBoxes boxes = new AhpScreensTests.MessageBoxes())
                        {
                            ((Button)Field(commit, "bnOK")).PerformClick();
                            Assert.Equal(new[] { "数据已发送！" }, boxes.Texts);
                        }
                        Assert.True(commit.IsOK);
                        Assert.True(File.Exists(model));     // saved again through the host control
                        Assert.Equal("publisher@survey.example", smtp.Recipient);
                        Assert.False(File.Exists(zip));      // the temporary zip is removed once sent
                        // the zip (PK\x03\x04) attached in base64
                        string attached = string.Concat(smtp.Data.Substring(smtp.Data.IndexOf("UEsDB")).Split('\n').Select(l => l.Trim()).TakeWhile(l => l.Length > 0 && !l.StartsWith("--")));
                        using (ZipArchive archive = new ZipArchive(new MemoryStream(Convert.FromBase64String(attached))))
                            Assert.Equal(Path.GetFileName(model), archive.Entries[0].Name);

                        // "save as": the zip goes where the save dialog points
                        string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".es");
                        System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                        answer.Tick += delegate
                        {
                            foreach (Form f in Application.OpenForms)
                            {
                                if (f.Modal && f.GetType().Name == "DialogForm")   // the save dialog's window (Mono)
                                {
                                    // type the path into the file name box and press Save
                                    foreach (Control c in f.Controls)
                                        if (c is ComboBox && c.Text == "ES_expert A")
                                            c.Text = saved;
                                    foreach (Control c in f.Controls)
                                        if (c is Button && c.Text == "Save")
                                            ((Button)c).PerformClick();
                                    return;
                                }
                            }
                        };
                        answer.Start();
                        using (AhpScreensTests.MessageBoxes boxes = new AhpScreensTests.MessageBoxes())
                        {
                            ((Button)Field(commit, "bnSave")).PerformClick();
                            answer.Dispose();
                            Assert.Single(boxes.Texts);
                        }
                        using (ZipArchive archive = new ZipArchive(File.OpenRead(saved)))
                            Assert.Equal(Path.GetFileName(model), archive.Entries[0].Name);
                        File.Delete(saved);
                    }
                }
            }
            finally
            {
                Consts.SMTPServer = server;
                Consts.SMTPPort = port;
                Consts.SMTPEnableSsl = true;
                File.Delete(model);
                File.Delete(zip);
            }
        }

        [Fact]
        public void AboutShowsTheModel()
        {
            using (FormAbout about = new FormAbout("goal"))
            {
                about.Show();
                Assert.Equal("模型：goal", ((Control)Field(about, "lbGoalText")).Text);
            }
        }
    }
}
