/*
 * Sends feedback mail through EMail, either from the FrmSendMail form or by a direct call, and
 * checks what a local SMTP server receives. Deliver starts that server as a python process writing
 * to a new temporary mail folder. It waits until the server's port accepts a connection, runs the
 * send and returns the single stored message, and it kills the server whatever happens. Without
 * Deliver no server listens, which the last test relies on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Welvalix.Tests;
using Xunit;
using ZalmeDor.SendMail;

namespace Services.Tests
{
    /// <summary>
    /// Help > Komentari: the form that EMail.SendMail() opens, sent with its Send button to the
    /// mail server stand-in (python3-aiosmtpd) on 127.0.0.1:25, which mail.feedback.example names.
    /// </summary>
    public class SendMailTests
    {
        private static FrmSendMail SendFromTheForm()
        {
            EMail.SendMail();
            FrmSendMail form = Application.OpenForms.OfType<FrmSendMail>().Single();
            form.Controls.Find("txtForm", true)[0].Text = "tester@welvalix";
            form.Controls.Find("txtSubject", true)[0].Text = "Naslov";
            form.Controls.Find("txtBody", true)[0].Text = "Poraka za test";
            // Pressing Send goes through ProgramFixture.Modal with no handler, and the form is
            // returned for the caller to check and dispose.
            ProgramFixture.Modal<Form>(((Button)form.Controls.Find("btnSend", true)[0]).PerformClick, null);
            return form;
        }

        /// <summary>
        /// Runs send with the mail server up and returns the lines of the one message it got.
        /// </summary>
        private static string[] Deliver(Action send)
        {
            string maildir = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N"));
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            try
            {
                // Up to 100 connection tries 100 ms apart, about 10 s in all, until the port
                // answers; the loop ends either way and send runs.
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", 25).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                send();
                // The server's Mailbox handler writes each message as one file under the new
                // subfolder; Single fails unless exactly one message arrived.
                return File.ReadAllLines(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void Send_DeliversTheMessageToTheMailServer_AndEmptiesTheFields()
        {
            string[] mail = Deliver(() =>
            {
                using (FrmSendMail form = SendFromTheForm())
                    Assert.Equal("", form.Controls.Find("txtForm", true)[0].Text);
            });
            Assert.Contains("Subject: Naslov", mail);
            // The body follows the first blank line and is base64 encoded; its lines are joined
            // and decoded as UTF-8 before the comparison.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(
                string.Concat(mail.SkipWhile(line => line != "").Skip(1))));
            Assert.Equal("Испраќач: tester@welvalix\nПорака: Poraka za test", body);
        }

        [Fact]
        public void SendMail_WithCcAndBcc_SendsToThemToo()
        {
            string[] mail = Deliver(() => Assert.Equal("Mail was send",
                EMail.SendMail("komentari_zabeleski@feedback.example", "kopija@welvalix;", "skrien@welvalix", "Naslov", "Poraka")));
            // X-RcptTo, added by the server's handler, lists the envelope recipients, so the
            // hidden copy address can be checked there, while Cc is also checked as a header.
            string rcpt = mail.Single(line => line.StartsWith("X-RcptTo: "));
            Assert.Contains("kopija@welvalix", rcpt);
            Assert.Contains("skrien@welvalix", rcpt);
            Assert.Contains("Cc: kopija@welvalix", mail);
        }

        [Fact]
        public void Send_WithNoMailServer_KeepsTheFields()
        {
            using (FrmSendMail form = SendFromTheForm())
            {
                // With nothing listening the send fails, IsSendOK stays false and the typed body
                // is kept.
                Assert.False(EMail.IsSendOK);
                Assert.Equal("Poraka za test", form.Controls.Find("txtBody", true)[0].Text);
            }
        }
    }
}
