/*
 * Sends mail over SMTP. SendMailToSupport reads the MailSoporte and SmtpServer app settings. It
 * sends from and to that same address and logs problems instead of throwing them. SendMail builds
 * a message from a MailConfig and hands it to the overload that creates the SmtpClient. That
 * overload sends synchronously or asynchronously and reports the outcome through
 * AsyncMailSendCompleted.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using MileLio.Commons.Utils;

namespace MileLio.Common.Utils
{
    /// <summary>
    /// Envío de mails. Los avisos a soporte van a la dirección de la setting "MailSoporte"
    /// por el servidor de la setting "SmtpServer"; sin ellas el aviso sólo queda en el log.
    /// </summary>
    public static class MailUtils
    {
        public static void SendMailToSupport(string message, string subject, bool async = false)
        {
            string to = ConfigurationManager.AppSettings["MailSoporte"];
            string smtpServer = ConfigurationManager.AppSettings["SmtpServer"];
            // If either setting is blank, the mail is only written to the log and nothing is sent.
            if (to.IsNullOrWhiteSpace() || smtpServer.IsNullOrWhiteSpace())
            {
                LogHelper.LogMessage("Mail a soporte no enviado (sin MailSoporte/SmtpServer): " + subject + Environment.NewLine + message);
                return;
            }

            // Errors are only logged. In async mode this catch sees only errors raised while
            // starting the send.
            try
            {
                var mail = new MailMessage(to, to, subject, message);
                var client = new SmtpClient(smtpServer);
                if (async)
                    client.SendAsync(mail, null);
                else
                    client.Send(mail);
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage("Error al enviar mail a soporte: " + ex.Message);
            }
        }

        public delegate void AsyncMailSendCompleted(MailMessage message, Exception error);

        public static void SendMail(MailConfig config, string to, string subject, string body, bool async = false,
            string attachmentPath = null, AsyncMailSendCompleted completed = null, bool isBodyHtml = false)
        {
            // MailAddress throws on a malformed or empty address, before any client is created.
            var message = new MailMessage(new MailAddress(config.Address, config.FromDisplayName), new MailAddress(to))
            {
                Subject = subject,
                Body = body,
                IsBodyHtml = isBodyHtml
            };
            if (!attachmentPath.IsNullOrWhiteSpace())
                message.Attachments.Add(new Attachment(attachmentPath));

            SendMail(config, message, async, completed);
        }

        public static void SendMail(MailConfig config, MailMessage message, bool async, AsyncMailSendCompleted completed)
        {
            var client = new SmtpClient(config.SmtpServer, config.Port) { EnableSsl = config.EnableSsl };
            // Credentials are set only when User is not blank. Otherwise the client sends without
            // setting them.
            if (!config.User.IsNullOrWhiteSpace())
                client.Credentials = new NetworkCredential(config.User, config.Password);

            // In synchronous mode, completed is called with a null error after Send returns. If
            // Send throws, completed is skipped and the exception reaches the caller.
            if (!async)
            {
                client.Send(message);
                if (completed != null) completed(message, null);
                return;
            }

            // The handler is attached before SendAsync so the completion is not missed. It passes
            // the send error to completed and then disposes the client.
            client.SendCompleted += (sender, e) =>
            {
                if (completed != null) completed(message, e.Error);
                client.Dispose();
            };
            client.SendAsync(message, null);
        }
    }
}
