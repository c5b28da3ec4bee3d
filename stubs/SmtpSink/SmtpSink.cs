// Stand-in for the mail server that ConfigParameter MailHost/MailPort name: an SMTP receiver on
// 127.0.0.1 that writes each message it takes into a folder as an .eml file, the envelope sender and
// recipients in X-Envelope-From/X-Envelope-To (the code sends its To recipients as Bcc). The code's
// SmtpClient sets EnableSsl as MailIsEnableSSL says (always, for Recruitment's mails), so STARTTLS is offered with a self-signed certificate for
// localhost/127.0.0.1, and AUTH LOGIN/PLAIN accept any credentials. The certificate stands where .NET on Linux
// takes trusted roots from, the current user's Root store (~/.dotnet/corefx/cryptography/x509stores/root):
// made on the first start, taken from there at the next ones, so the programs run by the same user trust it.
// Start: dotnet run --project stubs/SmtpSink -- <port> <folder>; in-process: new SmtpSink(port, folder).Start().
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SmtpSink
{
    public class SmtpSink
    {
        private readonly TcpListener _listener;
        private readonly string _folder;
        private readonly X509Certificate2 _certificate = TrustedCertificate();

        public SmtpSink(int port, string folder)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _folder = folder;
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            var sink = new SmtpSink(int.Parse(args[0]), args[1]);
            sink.Start();
            Console.WriteLine($"SmtpSink listening on 127.0.0.1:{sink.Port}, writing to {Path.GetFullPath(args[1])}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Directory.CreateDirectory(_folder);
            _listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = await _listener.AcceptTcpClientAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Serve(client));
                }
            });
        }

        public void Stop() => _listener.Stop();

        private void Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.Latin1);
                var writer = new StreamWriter(stream, Encoding.Latin1) { AutoFlush = true, NewLine = "\r\n" };
                string from = null;
                var recipients = new List<string>();
                writer.WriteLine("220 localhost SmtpSink");
                try
                {
                    for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        var verb = line.Split(' ')[0].ToUpperInvariant();
                        var argument = line.Length > verb.Length ? line[(verb.Length + 1)..] : "";
                        switch (verb)
                        {
                            case "EHLO":
                                writer.WriteLine("250-localhost");
                                if (stream is not SslStream)
                                    writer.WriteLine("250-STARTTLS");
                                writer.WriteLine("250 AUTH LOGIN PLAIN");
                                break;
                            // After STARTTLS a standard SMTP server forgets all it has been told
                            // and waits for a new EHLO; this sink keeps the sender and recipients
                            // and answers any command at once.
                            case "STARTTLS":
                                writer.WriteLine("220 Ready to start TLS");
                                var ssl = new SslStream(stream);
                                ssl.AuthenticateAsServer(_certificate);
                                stream = ssl;
                                reader = new StreamReader(stream, Encoding.Latin1);
                                writer = new StreamWriter(stream, Encoding.Latin1) { AutoFlush = true, NewLine = "\r\n" };
                                break;
                            case "AUTH":
                                var parts = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                                var mechanism = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
                                if (mechanism == "LOGIN")
                                {
                                    if (parts.Length < 2)
                                    {
                                        writer.WriteLine("334 VXNlcm5hbWU6");
                                        reader.ReadLine();
                                    }
                                    writer.WriteLine("334 UGFzc3dvcmQ6");
                                    reader.ReadLine();
                                }
                                else if (mechanism == "PLAIN" && parts.Length < 2)
                                {
                                    writer.WriteLine("334 ");
                                    reader.ReadLine();
                                }
                                writer.WriteLine(mechanism is "LOGIN" or "PLAIN" ? "235 Authenticated" : "504 Unrecognized authentication type");
                                break;
                            case "MAIL":
                                from = Address(argument);
                                recipients.Clear();
                                writer.WriteLine("250 OK");
                                break;
                            // A standard SMTP server answers RCPT before MAIL with 503 (bad
                            // sequence); this sink accepts the recipient anyway.
                            case "RCPT":
                                recipients.Add(Address(argument));
                                writer.WriteLine("250 OK");
                                break;
                            // Without MAIL or RCPT the message is still stored, with empty
                            // envelope headers, where a standard server would refuse the DATA.
                            case "DATA":
                                writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                                var message = new StringBuilder();
                                message.Append($"X-Envelope-From: {from}\r\nX-Envelope-To: {string.Join(", ", recipients)}\r\n");
                                for (var data = reader.ReadLine(); data != null && data != "."; data = reader.ReadLine())
                                    message.Append(data.StartsWith("..") ? data[1..] : data).Append("\r\n");
                                File.WriteAllText(Path.Combine(_folder, $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.eml"), message.ToString(), Encoding.Latin1);
                                from = null;
                                recipients.Clear();
                                writer.WriteLine("250 OK: message stored");
                                break;
                            case "RSET":
                                from = null;
                                recipients.Clear();
                                writer.WriteLine("250 OK");
                                break;
                            case "HELO":
                            case "NOOP":
                                writer.WriteLine("250 OK");
                                break;
                            case "QUIT":
                                writer.WriteLine("221 Bye");
                                return;
                            default:
                                writer.WriteLine("502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (IOException) { }
            }
        }

        private static string Address(string argument)
        {
            var start = argument.IndexOf('<');
            var end = argument.IndexOf('>');
            return start >= 0 && end > start ? argument[(start + 1)..end] : argument[(argument.IndexOf(':') + 1)..].Trim();
        }

        // The sink's certificate in the Root store; a new one only when there is none or it expires within a day.
        private static X509Certificate2 TrustedCertificate()
        {
            using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            root.Open(OpenFlags.ReadWrite);
            var kept = root.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, Subject, false);
            var certificate = kept.FirstOrDefault(c => c.HasPrivateKey && c.NotAfter > DateTime.Now.AddDays(1));
            if (certificate != null)
                return certificate;
            root.RemoveRange(kept);
            certificate = CreateCertificate();
            root.Add(certificate);
            return certificate;
        }

        private const string Subject = "CN=SmtpSink";

        private static X509Certificate2 CreateCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest(Subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10));
            return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
        }
    }
}
