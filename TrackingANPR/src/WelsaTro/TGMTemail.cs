/*
 * Keeps one SmtpClient and one sender address in a lazily created shared instance that GetInstance
 * returns. Init must run before sending; it sets the sender, server, port, credentials and SSL.
 * SendMail then builds, sends and disposes one message per call and reports the outcome as a bool.
 * SendMailAsync runs the same send on a pool thread. Init and the async send report their failures
 * to the user through a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace WelsaTro
{
    class TGMTemail
    {
        /// <summary>
        /// Sender of every message; it stays null until Init succeeds.
        /// </summary>
        MailAddress m_fromEmail;
        SmtpClient m_client;
        static TGMTemail m_instance;

        /// <summary>
        /// Can be called again to replace the client and sender. A malformed fromEmail, rejected by
        /// MailAddress, is shown in a message box and leaves the client unset.
        /// </summary>
        public void Init(string fromEmail, string password, string server = "smtp.gmail.com", int port = 587)
        {
            try
            {
                m_fromEmail = new MailAddress(fromEmail);
                m_client = new SmtpClient();
                m_client.Port = port;
                m_client.Host = server;
                m_client.Credentials = new NetworkCredential(fromEmail, password); ;
                m_client.EnableSsl = true;
                m_client.DeliveryMethod = SmtpDeliveryMethod.Network;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi khi khởi tạo email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static TGMTemail GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTemail();
            }
            return m_instance;
        }

        // Latest: allow inline chart
        public void SendMailAsync(string toEmail, string subject, string content, string attachmentPath = "", byte[] chartPng = null)
        {
            // Run on a thread to avoid blocking UI thread. No caller gets the result, so a failure
            // is shown here.
            System.Threading.Tasks.Task.Run(() =>
            {
                if (!SendMail(toEmail, subject, content, attachmentPath, chartPng))
                    MessageBox.Show("Không gửi được email đến " + toEmail, "Lỗi khi gửi email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
        }

        /// <summary>
        /// Returns true once Send completes and false on any exception: a bad address, a missing
        /// attachment file or an SMTP failure. If Init has not run, the null sender makes the
        /// MailMessage constructor throw, which also yields false.
        /// </summary>
        public bool SendMail(string toEmail, string subject, string content, string attachmentPath = "", byte[] chartPng = null)
        {
            MailMessage msg = null;
            try
            {
                MailAddress toAddress = new MailAddress(toEmail);
                msg = new MailMessage(m_fromEmail, toAddress);

                // Default: plain text
                msg.IsBodyHtml = false;
                msg.Subject = subject;
                msg.Body = content;
                msg.SubjectEncoding = Encoding.UTF8;
                msg.BodyEncoding = Encoding.UTF8;

                // File đính kèm nếu có
                if (attachmentPath != "")
                {
                    Attachment attachment = new Attachment(attachmentPath);
                    msg.Attachments.Add(attachment);
                }

                // If a chart PNG is provided we send an HTML email
                if (chartPng != null && chartPng.Length > 0)
                {
                    // The image tag points at cid:reportChart, which mail clients resolve to the
                    // linked resource with the matching ContentId. The plain body becomes a short
                    // fallback for text-only clients, and content is inserted into the HTML as is.
                    string html = content + "<p><img src=\"cid:reportChart\" style=\"max-width:100%;height:auto;\" alt=\"Biểu đồ thống kê\" /></p>";
                    msg.Body = "Báo cáo thống kê.";
                    msg.IsBodyHtml = false;

                    var htmlView = AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, "text/html");

                    // Create linked resource (image) with content id - keep MemoryStream open until send
                    var ms = new MemoryStream(chartPng);
                    var linked = new LinkedResource(ms, "image/png")
                    {
                        ContentId = "reportChart",
                        TransferEncoding = System.Net.Mime.TransferEncoding.Base64
                    };
                    htmlView.LinkedResources.Add(linked);
                    msg.AlternateViews.Add(htmlView);
                }
                else
                {
                    // Without a chart the content is sent as the HTML body
                    msg.IsBodyHtml = true;
                    // A null content becomes an empty body.
                    msg.Body = content == null ? "" : content;
                }

                // Send blocks until the SMTP exchange ends, which is why SendMailAsync wraps this
                // call in a task.
                m_client.Send(msg);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Releases the attached file and the chart stream.
                msg?.Attachments.Dispose();
                // The null check covers failures that happen before the message exists, such as a
                // malformed toEmail.
                msg?.Dispose();
            }
        }
    }
}
