using System.Configuration;

namespace MileLio.Common.Utils
{
    /// <summary>
    /// Datos de la cuenta y del servidor SMTP con los que se envía un mail.
    /// </summary>
    public class MailConfig
    {
        public string Address { get; set; }
        public string FromDisplayName { get; set; }
        public string SmtpServer { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool EnableSsl { get; set; }

        /// <summary>
        /// Cuenta de las notificaciones de MileLio, tomada de las settings "MailNotificaciones",
        /// "MailNotificacionesPassword", "SmtpServer", "SmtpPort" y "SmtpEnableSsl".
        /// </summary>
        public static MailConfig CreateMileLioNotificationsConfig()
        {
            var settings = ConfigurationManager.AppSettings;
            int port;
            bool ssl;
            // A missing setting leaves Address, User or SmtpServer null. Port falls back to 25
            // when SmtpPort is missing or is not an integer. EnableSsl is true only when
            // SmtpEnableSsl parses as true, for example "True" or "true". User is the same value
            // as the address.
            return new MailConfig
            {
                Address = settings["MailNotificaciones"],
                FromDisplayName = "MileLio",
                SmtpServer = settings["SmtpServer"],
                Port = int.TryParse(settings["SmtpPort"], out port) ? port : 25,
                User = settings["MailNotificaciones"],
                Password = settings["MailNotificacionesPassword"],
                EnableSsl = bool.TryParse(settings["SmtpEnableSsl"], out ssl) && ssl
            };
        }
    }
}
