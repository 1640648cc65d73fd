using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Common.Net;
using Xunit;

namespace raldevan.Tests
{
    /// <summary>
    /// What the dialogs rest on without WPF: the exception report mail and the custom-weight file lines.
    /// </summary>
    public class DialogTests
    {
        /// <summary>A one-message SMTP server on 127.0.0.1 that records the session.</summary>
        sealed class MailSink
        {
            /// <summary>
            /// Port 0 lets the system pick a free port. Port reads it back after Start.
            /// </summary>
            readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly Task<string> Session;
            public readonly StringBuilder Message = new StringBuilder();
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public MailSink()
            {
                _listener.Start();
                // The listener is started before Serve runs, so a client can connect as soon as
                // the constructor returns.
                Session = Task.Run(Serve);
            }

            async Task<string> Serve()
            {
                try
                {
                    // Only one client is accepted, and the listener stops in finally, so a second
                    // mail would find no server.
                    using var client = await _listener.AcceptTcpClientAsync();
                    using var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    var log = new StringBuilder();
                    // The greeting has to come first, because the client waits for it. After that,
                    // every command but DATA and QUIT just gets 250.
                    writer.WriteLine("220 sink");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        log.Append(line).Append("\r\n");
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            // Lines up to the lone "." go into Message, not the log, so the
                            // session string holds only commands.
                            while ((line = reader.ReadLine()) != ".")
                                Message.Append(line).Append("\r\n");
                            writer.WriteLine("250 queued");
                        }
                        else if (line.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                            writer.WriteLine("250 ok");
                    }
                    return log.ToString();
                }
                finally
                {
                    _listener.Stop();
                }
            }
        }

        static void WithMailServer(int port, Action action)
        {
            // Email's server and port are static, so they are restored in finally even when the
            // action throws.
            var (server, p) = (Email.SmtpServer, Email.SmtpPort);
            Email.SmtpServer = "127.0.0.1";
            Email.SmtpPort = port;
            try { action(); }
            finally { (Email.SmtpServer, Email.SmtpPort) = (server, p); }
        }

        [Fact]
        public async Task ExceptionReportIsMailedToSupport()
        {
            var sink = new MailSink();
            Exception error;
            // The exception is thrown and caught so that it carries a stack trace naming this
            // method, which the body must contain.
            try { throw new InvalidOperationException("Division by zero in sheet 2"); }
            catch (Exception ex) { error = ex; }

            WithMailServer(sink.Port, () => Email.SendExceptionMail("user@example.org", error));

            var session = await sink.Session.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Contains("MAIL FROM:<" + Email.FromAddress + ">", session);
            Assert.Contains("RCPT TO:<" + Email.SupportAddress + ">", session);
            // The headers end at the first blank line.
            var parts = sink.Message.ToString().Split("\r\n\r\n", 2);
            Assert.Contains("Reply-To: user@example.org", parts[0]);
            // The body follows the headers, base64-encoded when the mail client chose so.
            var body = parts[0].Contains("base64")
                ? Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(parts[1].Split("\r\n").Where(l => l.Length > 0))))
                : parts[1];
            Assert.Contains("Division by zero in sheet 2", body);
            Assert.Contains(nameof(ExceptionReportIsMailedToSupport), body);
        }

        [Fact]
        public void ExceptionReportFailsWhenTheMailServerIsUnreachable()
        {
            // The port was just released, so nothing listens there and the connection is expected
            // to be refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();

            // The report window catches this and tells the user the report was not sent.
            WithMailServer(port, () =>
                Assert.ThrowsAny<Exception>(() => Email.SendExceptionMail("", new Exception("x"))));
        }

        [Fact]
        public void CustomWeightExportIsReadBackByItsImport()
        {
            // The spaces around the name don't survive. A ';' separator is rejected with a null
            // name. A bad weight is rejected after the name was already read.
            string line = raldevan.Common.TextDoublePair.FormatWeightLine(" Cost ", 0.25);

            Assert.True(raldevan.Common.TextDoublePair.TryParseWeightLine(line, out string name, out double weight));
            Assert.Equal(("Cost", 0.25), (name, weight));
            Assert.False(raldevan.Common.TextDoublePair.TryParseWeightLine("Cost;0.25", out name, out weight));
            Assert.Null(name);
            Assert.False(raldevan.Common.TextDoublePair.TryParseWeightLine(line + "x", out name, out weight));
            Assert.Equal("Cost", name);
        }
    }
}
