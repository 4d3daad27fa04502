// Stand-in for the mail server (Gmail's SMTP) that Share sends invoices through: a small SMTP
// receiver on 127.0.0.1. It speaks what System.Net.Mail.SmtpClient uses (EHLO/HELO, AUTH LOGIN
// or PLAIN, which it accepts, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; no TLS) and stores each
// message it gets as an .eml file in a folder.
// Usage: mono MailReceiver.exe <port> <folder>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MailReceiver
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string folder = Directory.CreateDirectory(args[1]).FullName;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Receiving mail on 127.0.0.1:" + port + " into " + folder);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try { Session(client.GetStream(), folder); }
                    catch (IOException) { }
                }
            }
        }

        static void Session(Stream stream, string folder)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 localhost mail receiver ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                if (verb == "EHLO")
                {
                    writer.WriteLine("250-localhost");
                    // Only AUTH is advertised, with no STARTTLS as Gmail's SMTP offers, so a
                    // STARTTLS command gets 502 here.
                    writer.WriteLine("250 AUTH LOGIN PLAIN");
                }
                else if (verb == "AUTH")
                {
                    string[] parts = line.Split(' ');
                    if (parts[1].ToUpperInvariant() == "LOGIN")
                    {
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        reader.ReadLine();
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        reader.ReadLine();
                    }
                    else if (parts.Length < 3)
                    {
                        writer.WriteLine("334 ");
                        reader.ReadLine();
                    }
                    // Any user name and password pass without a check, unlike Gmail, which rejects
                    // wrong ones.
                    writer.WriteLine("235 Authentication successful");
                }
                else if (verb == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var message = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");
                    // The message is kept as a file and never relayed; the sender and recipients
                    // from MAIL and RCPT are neither checked nor stored.
                    File.WriteAllText(file, message.ToString(), Encoding.ASCII);
                    writer.WriteLine("250 OK stored " + Path.GetFileName(file));
                }
                else if (verb == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                else if (verb == "HELO" || verb == "MAIL" || verb == "RCPT" || verb == "RSET" || verb == "NOOP")
                    writer.WriteLine("250 OK");
                else
                    writer.WriteLine("502 Command not implemented");
            }
        }
    }
}
