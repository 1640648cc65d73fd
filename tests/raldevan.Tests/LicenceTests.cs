using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using raldevan.LicenseHelper;
using Xunit;

namespace raldevan.Tests
{
    // The licence file lives under the user's application data folder, which these tests point
    // at a temporary folder (XDG_CONFIG_HOME here), so they run one after another in this class.
    [Collection("UserFolder")]
    public class LicenceTests : IDisposable
    {
        private readonly string home = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Environment variables are process-wide, so the old value is restored in Dispose.
        /// </summary>
        private readonly string oldHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// SerialsHelper takes its server URLs from this file next to the test binaries. It is
        /// removed after every test.
        /// </summary>
        private readonly string servers = Path.Combine(AppContext.BaseDirectory, "servers.xml");

        public LicenceTests()
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldHome);
            Directory.Delete(home, true);
            File.Delete(servers);
        }

        private static void WriteLicenceFile(byte[] data)
        {
            // The folder doesn't exist yet in a fresh temporary home.
            Directory.CreateDirectory(Path.GetDirectoryName(Consts.LicenseFilePathname));
            File.WriteAllBytes(Consts.LicenseFilePathname, data);
        }

        [Fact]
        public void NoLicenceFileIsNotLicensedWithItsReason()
        {
            Assert.False(LicenseOperator.IsLicenseValidate(out string reason));
            Assert.Equal(Consts.License_Invalidate_NotExist, reason);
        }

        [Fact]
        public void FileThatIsNoLicenceIsNotLicensed()
        {
            // The fixed seed gives the same 2048 bytes on every run, so a failure repeats.
            var data = new byte[2048];
            new Random(7).NextBytes(data);
            WriteLicenceFile(data);

            Assert.False(LicenseOperator.IsLicenseValidate(out _));
            // An unreadable file gives this fallback expiry date and no licence variables.
            Assert.Equal(new DateTime(1999, 9, 9), LicenseOperator.GetExpireDate());
            Assert.Null(LicenseOperator.GetLicenseVarByName("ClientName"));
        }

        [Fact]
        public void LicenceReadWithoutItsSignatureCheckIsNotVerified()
        {
            WriteLicenceFile(Encoding.UTF8.GetBytes("[licence]\nname=x\n"));
            // The runtime's licence reader is internal. It is set up as if it held a verified licence, which
            // the read without a signature check must not leave standing.
            Type reader = typeof(LicenseOperator).Assembly.GetType("yeLDpyhnUhFFOWEbuF.SwGSCUvHueCWBLYlfc+iMT0BdzLolYtbX7LuA");
            object licence = Activator.CreateInstance(reader);
            reader.GetField("verified", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(licence, true);

            reader.GetMethod("c1YUnkRQVL").Invoke(licence, new object[] { Consts.LicenseFilePathname, false, Activator.CreateInstance(reader) });

            Assert.False((bool)reader.GetProperty("IsVerified", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(licence));
        }

        [Fact]
        public void ActivationCodeWithoutValidSignatureIsRefused()
        {
            // 600 bytes of 'x' make a code of plausible length without a valid signature. Refusal
            // must leave no licence file behind.
            string code = Convert.ToBase64String(Encoding.UTF8.GetBytes(new string('x', 600)));

            Exception error = Assert.ThrowsAny<Exception>(() => SerialsHelper.Reactive(code));

            Assert.Equal("重激活失败，请重新启动程序，如仍未成功请联系客服。", error.Message);
            Assert.False(File.Exists(Consts.LicenseFilePathname));
        }

        [Fact]
        public void FreeModeLimitsComeFromModeParametersWhenNotLicensed()
        {
            // With no licence, Raldevan mode gets the free limits 10 and 3, and the licence
            // doesn't count as expired.
            Assert.Equal(new long[] { 10, 3 }, LicenseOperator.GetModeParameters(EvaMode.Raldevan));
            Assert.False(LicenseOperator.IsExpired());
        }

        [Fact]
        public async Task ActivationRefusedByTheServerEndsInTheWizardsError()
        {
            int port;
            // HttpListener can't choose a port itself, so a TcpListener on port 0 finds a free one
            // and releases it first.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string requested = null;
            // The server answers exactly one request with plain text, which the client puts into
            // its error message.
            Task server = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                requested = context.Request.Url.PathAndQuery;
                byte[] body = Encoding.UTF8.GetBytes("serial refused");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            File.WriteAllText(servers, "<Settings><PermanentSerialUrl>http://127.0.0.1:" + port + "/egfy.aspx</PermanentSerialUrl></Settings>");

            Exception error = Assert.ThrowsAny<Exception>(() =>
                SerialsHelper.ActiveSerialNumber(false, "AAAA-BBBB", "1111-2222-3333-4444-5555", "1111-2222-3333-4444-6666", "user"));
            // The wait is bounded, so a request that never arrives fails the test instead of
            // hanging it.
            await server.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal("license 服务器上签发失败: serial refused", error.Message);
            Assert.StartsWith("/egfy.aspx?keyGenSignature=", requested);
            // The first argument false selects PermanentSerialUrl, and true selects
            // TimelySerialUrl. The query carries the serial and the second hardware argument,
            // after the signature.
            Assert.Contains("&keyGenLicenseSerial=AAAA-BBBB&keyGenHid=1111-2222-3333-4444-5555&", requested);
            Assert.False(File.Exists(Consts.LicenseFilePathname));
        }

        [Fact]
        public void ActivationWithoutServerCannotConnect()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Nothing listens on this port, so the connection fails with the message below.
            File.WriteAllText(servers, "<Settings><TimelySerialUrl>http://127.0.0.1:" + port + "/egty.aspx</TimelySerialUrl></Settings>");

            Exception error = Assert.ThrowsAny<Exception>(() =>
                SerialsHelper.ActiveSerialNumber(true, "AAAA-BBBB", "hid", "old", "user"));

            Assert.Equal("无法连接licence服务器，请检查网络连接。", error.Message);
        }
    }
}
