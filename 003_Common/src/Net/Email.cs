using System;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;

namespace Common.Net
{
    /// <summary>
    /// 异常报告邮件：把程序的异常发给技术支持。
    /// </summary>
    public static class Email
    {
        /// <summary>
        /// 邮件服务器（默认为程序所用的 SMTP 服务器）。
        /// </summary>
        public static string SmtpServer { get; set; } = "smtp.mail-vendor.example";

        public static int SmtpPort { get; set; } = 25;

        /// <summary>
        /// 发件地址（技术支持代理）。
        /// </summary>
        public static string FromAddress { get; set; } = "support@mail-vendor.example";

        /// <summary>
        /// 收件地址（技术支持）。
        /// </summary>
        public static string SupportAddress { get; set; } = "support@licensing.example";

        /// <summary>
        /// SMTP 登录凭据，为 null 时不登录。
        /// </summary>
        public static ICredentialsByHost Credentials { get; set; }

        /// <summary>
        /// 发送异常报告；userEmail 为用户留下的回复地址，可为空。发送失败时抛出异常。
        /// </summary>
        public static void SendExceptionMail(string userEmail, Exception ex)
        {
            var body = new StringBuilder();
            // GetEntryAssembly can be null, for example when called from unmanaged code; the
            // version is then left blank instead of throwing.
            body.AppendLine("Version: " + Assembly.GetEntryAssembly()?.GetName().Version);
            body.AppendLine("OS: " + Consts.GetOSVersion() + " (" + Environment.OSVersion + ")");
            body.AppendLine("User email: " + userEmail);
            body.AppendLine();
            body.AppendLine(ex.ToString());

            using (var message = new MailMessage(FromAddress, SupportAddress))
            using (var client = new SmtpClient(SmtpServer, SmtpPort))
            {
                message.Subject = "Exception report: " + ex.GetType().Name + ": " + ex.Message;
                message.SubjectEncoding = Encoding.UTF8;
                message.Body = body.ToString();
                message.BodyEncoding = Encoding.UTF8;
                // Adding an empty string would throw, so a report without a reply address still
                // goes out.
                if (!string.IsNullOrEmpty(userEmail))
                    message.ReplyToList.Add(userEmail);
                // When this is left null, the client keeps its default and does not log in.
                if (Credentials != null)
                    client.Credentials = Credentials;
                // Any send failure reaches the caller, and the using blocks still dispose the
                // message and the client.
                client.Send(message);
            }
        }
    }
}
