/*
 * Activates and stores a license file, and handles related support tasks. ActiveSerialNumber
 * hashes the serial, machine fingerprint and user name with MD5, sends them as query parameters to
 * a license server chosen by rental type, and writes any binary reply of at least 512 bytes to
 * Consts.LicenseFilePathname. ImportLicenseFile overwrites that same file from a local copy, and
 * Reactive hands a code to AppConfigurationForDemo1.CheckSignature. SendLicReq builds a text
 * request, HTML-encodes it and passes it to SendEmail, which sends it over SMTP using the support
 * account's credentials.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using raldevan.LicenseHelper;

namespace raldevan.LicenseHelper
{
    public class SerialsHelper
    {
        /// <summary>
        /// 激活序列号。
        /// </summary>
        /// <param name="isRent">是否租用。</param>
        /// <param name="serial">序列号。</param>
        /// <param name="hid">机器指纹。</param>
        /// <param name="hidOld">老的机器指纹。</param>
        /// <param name="username">客户的用户名字。</param>
        public static void ActiveSerialNumber(bool? isRent, string serial,  string hid, string hidOld, string username)
        {
            string sign;
            // Only an explicit false selects the permanent form; both true and null take the rent
            // form, which adds two "mz" fields and a different suffix.
            if (isRent == false)
                sign = "<SIGN_PREFIX>" + serial + "|" + hid + "|" + username + "<SIGN_SUFFIX>";
            else
                sign = "<SIGN_PREFIX>" + serial + "|" + hid + "|" + username + "|" + "mz" + "|" + "mz" + "<SIGN_SUFFIX_RENT>";
            // The digest is sent as keyGenSignature alongside the same serial, hid and username
            // values it was computed from.
            var keyGenSignature = Crypter.MD5OfStringUTF8(sign);
            
            string urlProtocol;
            // ServerSetting is called with a setting name and a Consts fallback; only isRent ==
            // true selects the timely-serial endpoint.
            if (isRent == true)
                urlProtocol = Consts.ServerSetting("TimelySerialUrl", Consts.TimelySerialUrl);
            else
                urlProtocol = Consts.ServerSetting("PermanentSerialUrl", Consts.PermanentSerialUrl);
            // The query string carries every field the signature covers, plus the old fingerprint
            // and the two fixed "mz" values.
            var url = new StringBuilder();
            url.Append(urlProtocol);
            url.Append(@"?keyGenSignature=");
            url.Append(keyGenSignature);
            url.Append(@"&keyGenLicenseSerial=");
            url.Append(serial);
            url.Append(@"&keyGenHid=");
            url.Append(hid);
            url.Append(@"&keyGenOldHidsUpgrade=");
            url.Append(hidOld);
            url.Append(@"&keyGenUsername=");
            url.Append(username);
            url.Append(@"&keyGenRentFlag=");
            url.Append(@"mz");
            url.Append(@"&keyGenUserToken=");
            url.Append(@"mz");

            Stream responseStream;
            try
            {
                // Any failure here, including an HTTP error status that GetResponse raises as a
                // WebException, is replaced by one connection error, and the original exception is
                // not kept.
                var request = (HttpWebRequest)WebRequest.Create(new Uri(url.ToString()));
                var response = (HttpWebResponse)request.GetResponse();
                responseStream = response.GetResponseStream();
            }catch(Exception)
            {
                throw new Exception("无法连接licence服务器，请检查网络连接。");
            }

            // The whole body is buffered so that its length can be checked before the license file
            // is touched.
            var memoryStream = new MemoryStream();
            CopyStream(responseStream,memoryStream);

            // A reply under 512 bytes is decoded as UTF-8 text and thrown as the server's error.
            // For example, a 40-byte reply throws and a 2048-byte reply is saved. On the error
            // path the existing license file is left unchanged.
            if (memoryStream.Length < 512) //说明不是一个license的二进制文件，应该是一串返回的文本；
            {
               var errorMessage  = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
                throw new Exception("license 服务器上签发失败: " + errorMessage);
            }

            var bytes = memoryStream.ToArray();
            // FileMode.Create creates or truncates the file, so a successful activation replaces
            // any previous license completely.
            var fs = new FileStream(Consts.LicenseFilePathname,FileMode.Create);
            fs.Write(bytes,0,bytes.Length);
            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// 机器码：保护器运行时按所选的部件算出的机器码。
        /// </summary>
        public static string BuildHardwareKey(bool first, bool second, bool third)
        {
            // The three-flag overload always passes false as the fourth flag.
            return BuildHardwareKey(first, second, third, false);
        }

        public static string BuildHardwareKey(bool first, bool second, bool third, bool fourth)
        {
            // The four flags are passed through unchanged, and the string that comes back is
            // returned as is.
            return yeLDpyhnUhFFOWEbuF.SwGSCUvHueCWBLYlfc.wuCUOrO6yPWka2pgKH.Ok0IJ631kV(first, second, third, fourth);
        }

        private static void CopyStream(Stream src,Stream dest)
        {
            // Copies in 4096-byte chunks until Read returns 0, so src is read to its end. Neither
            // stream is closed or rewound.
            byte[] buffer = new byte[4096];
            int count;
            while ((count = src.Read(buffer,0,4096)) > 0)
                dest.Write(buffer, 0, count);
        }

        // 导入license文件。
        public static void ImportLicenseFile(string filename)
        {
            try
            {
                // Overwrite is true, so an existing license is replaced. Any copy error, such as a
                // missing source file, surfaces as one generic import failure.
                File.Copy(filename, Consts.LicenseFilePathname, true);
            }
            catch (Exception)
            {
                throw new Exception("导入序列文件失败。");
            }
        }

        /// <summary>
        /// 激活序列号。
        /// </summary>
        /// <param name="code">激活码。</param>
        public static void Reactive(string code)
        {
            // Returns normally only when CheckSignature returns true; otherwise it throws with a
            // message asking the user to restart.
            var reactiveResult = AppConfigurationForDemo1.CheckSignature(code);
            if (!reactiveResult)
            {
                throw new Exception("重激活失败，请重新启动程序，如仍未成功请联系客服。");
            }
        }

        /// <summary>
        /// 保存文本文件。
        /// </summary>
        /// <param name="filepathname">文件名。</param>
        /// <param name="content">文件内容。</param>
        /// <returns>成功返回true,有错误返回false。</returns>
        public static bool SaveTxtFile(string filepathname, string content)
        {
            try
            {
                //在创建实例的时候，把参数设为false，可以使UTF8编码保存的文本文件不带BOM
                var utf8File = new UTF8Encoding(false);

                // append is false, so any existing file is overwritten, and WriteLine adds a
                // trailing newline after content.
                var sw = new StreamWriter(filepathname, false, utf8File);
                sw.WriteLine(content);
                sw.Close();
            }
            catch (Exception)
            {
                // Errors are shown in a dialog and reported as false rather than thrown, unlike
                // the other methods here.
                MessageBox.Show("保存文件失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 向厂家申请license.
        /// </summary>
        /// <param name="hid">硬件ID.</param>
        /// <param name="computerName">计算机名。</param>
        /// <param name="email">email地址。</param>
        /// <param name="username">用户名。</param>
        /// <param name="orgname">客户单位名称。</param>
        /// <param name="tel">电话。</param>
        /// <param name="orderNo">订单号。</param>
        public static void SendLicReq(string hid, string computerName, string email, 
            string username, string orgname, string tel, string orderNo)
        {
            // If the assembly version is null, the ?. yields null and the concatenation leaves an
            // empty version segment.
            var body = "license申请[ v" + Assembly.GetExecutingAssembly().GetName().Version?.ToString() + " ] - " + hid
                       + "\r\n" + "计算机名: " + computerName
                       + "\r\n" + "Email地址：" + email
                       + "\r\n" + "注册名称：" + username
                       + "\r\n" + "客户单位名称：" + orgname
                       + "\r\n" + "电话：" + tel
                       + "\r\n" + "订单号：" + orderNo;
            // The text is HTML-encoded because SendEmail marks the body as HTML.
            body = WebUtility.HtmlEncode(body);

            // The support address is used as both the From address and the SMTP login, together
            // with the stored support password.
            SendEmail("license@vendor.example", Consts.SupportAgentEmailAddress, username, 
                "申请注册码（序列号）的用户的名字是" + username +  "，他的email地址是" + email, body, null, 
                Consts.SupportAgentEmailAddress, Consts.SupportAgentPwd);
        }

        /// <summary>
        /// 发送邮件。
        /// </summary>
        /// <param name="to">收件人地址。</param>
        /// <param name="from">发件人地址。</param>
        /// <param name="senderName">发件人名字。</param>
        /// <param name="subject">主题。</param>
        /// <param name="body">正文。</param>
        /// <param name="attachmentPathname">附件文件名，没有附件时为null。</param>
        /// <param name="smtpUser">SMTP用户名。</param>
        /// <param name="smtpPwd">SMTP密码。</param>
        private static void SendEmail(string to, string from, string senderName, string subject, string body,
            string attachmentPathname, string smtpUser, string smtpPwd)
        {
            var message = new MailMessage();
            // Both from and to must be non-null, since Trim is called on them before the addresses
            // are parsed.
            message.From = new MailAddress(from.Trim());
            message.To.Add(to.Trim());
            message.Subject = subject;
            message.SubjectEncoding = Encoding.UTF8;
            message.Body = body;
            message.IsBodyHtml = true;
            message.BodyEncoding = Encoding.UTF8;

            // An attachment is added only for a non-null path; it is Base64-encoded and marked
            // inline. SendLicReq passes null, so it never attaches anything.
            if (attachmentPathname != null)
            {
                var attachment = new Attachment(attachmentPathname);
                attachment.Name = Path.GetFileName(attachmentPathname);
                attachment.NameEncoding = Encoding.UTF8;
                attachment.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                attachment.ContentDisposition.Inline = true;
                attachment.ContentDisposition.DispositionType = System.Net.Mime.DispositionTypeNames.Inline;
                message.Attachments.Add(attachment);
            }

            // The host comes from the SMTPServer setting, with a Consts default. Port and SSL are
            // left at the SmtpClient defaults, and any send failure propagates to the caller.
            var client = new SmtpClient();
            client.Host = Consts.ServerSetting("SMTPServer", Consts.SMTPServer);
            client.Credentials = new NetworkCredential(smtpUser.Trim(), smtpPwd.Trim());
            client.Send(message);
        }
    }
}
