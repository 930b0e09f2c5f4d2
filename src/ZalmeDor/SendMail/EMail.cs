/*
 * Sends plain-text mail through a fixed SMTP host on port 25, always from one fixed sender
 * address, and can open the feedback form. The four-argument overload records its outcome in the
 * static m_isOK flag, which IsSendOK exposes. FrmSendMail reads that flag straight after calling
 * it, so the flag only describes the most recent call of that overload.
 */
using System;
using System.Net.Mail;
using System.Security.Permissions;
using System.Web;

namespace ZalmeDor.SendMail
{
    public static class EMail
    {
        private static bool m_isOK;

        /// <summary>
        /// cc and bcc are semicolon-separated lists with empty entries dropped, so "a@x;;b@x;" adds
        /// two addresses. Both are split before the try block, so a null list throws there.
        /// </summary>
        public static string SendMail(string to, string cc, string bcc, string subj, string msg)
        {
                   
            SmtpClient client = new SmtpClient();
            MailMessage message = new MailMessage();
            string[] CCId = cc.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] bccid = bcc.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            // Only SmtpException is caught. A malformed address makes MailAddress throw
            // FormatException, which reaches the caller; the finally block still disposes the
            // message and client.
            try
            {
                  message.To.Add(new MailAddress(to));
                  foreach (string id in CCId)
                      message.CC.Add(new MailAddress(id));
                  foreach (string id in bccid)
                      message.Bcc.Add(new MailAddress(id));
                  message.Subject = subj;
                  message.Body = msg;
                  client.Host = "mail.feedback.example";
                  client.Port = 25;
                  message.From = new MailAddress("komentari_zabeleski@feedback.example");

                  client.Send(message);
            }
            catch (SmtpException ex)
            {
                return "Mail send failed with message: " + ex.Message;
            }
            finally
            {
                message.Dispose();
                client.Dispose();
            }
            // This is reached only after Send returned without throwing.
            return "Mail was send";
        }
        /// <summary>
        /// The from argument is only written into the body text; the envelope sender stays the
        /// fixed address set below.
        /// </summary>
        public static string SendMail(string to, string from, string subject, string message)
        {
            // The flag is reset first, so a send that throws leaves it false instead of keeping
            // the previous result.
            m_isOK = false;
            SmtpClient client = new SmtpClient();
            MailMessage objMessage = new MailMessage();

            try
            {
                string body = string.Format("Испраќач: {0}\nПорака: {1}",from ,message);

                objMessage.To.Add(new MailAddress(to));
                objMessage.Subject = subject;
                objMessage.Body = body;
                client.Host = "mail.feedback.example";
                client.Port = 25;
                objMessage.From = new MailAddress("komentari_zabeleski@feedback.example");
                
                client.Send(objMessage);
                m_isOK = true;
            }
            catch (SmtpException ex)
            {
                return "Пораката не е испратена!" + ex.Message;
            }
            finally
            {
                objMessage.Dispose();
                client.Dispose();
            }
            return "Пораката е успешно испратена!";

        }


        /// <summary>
        /// The form is shown modelessly and is not disposed here; a failure while creating it is
        /// reported in a message box.
        /// </summary>
        public static void SendMail()
        {
            try
            {
                FrmSendMail frmSendmail = new FrmSendMail();
                frmSendmail.Show();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public static bool IsSendOK
        {
            get { return m_isOK; }
            set { m_isOK = value; }
        }
    }

}
