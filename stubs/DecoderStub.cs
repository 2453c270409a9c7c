// Stand-in for the network video decoder, a device that is not rebuilt here. It answers the two
// requests that SocketCom sends, from the sample settings file VN-D5.xml, so that the tool's jobs
// can run on this machine. It listens on 127.0.0.1 only.
// Usage: mono DecoderStub.exe <port> <user> <password> [settings file]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace DecoderStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string file = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VN-D5.xml");
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("decoder stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                // As an HTTP/1.1 server, a connection stays open for further requests until the
                // client asks to close it or closes it.
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (client)
                    {
                        while (Answer(client.GetStream(), args[1], args[2], file))
                        {
                        }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>Answers one request; false when the connection is to be closed.</summary>
        private static bool Answer(NetworkStream stream, string user, string password, string file)
        {
            string nl = Environment.NewLine;
            string request = string.Empty;
            byte[] buffer = new byte[4096];
            while (request.IndexOf(nl + nl) < 0)
            {
                int length = stream.Read(buffer, 0, buffer.Length);
                if (length == 0)
                {
                    return false;
                }
                request += Encoding.UTF8.GetString(buffer, 0, length);
            }

            string[] lines = request.Split(new string[] { nl }, StringSplitOptions.None);
            string path = lines[0].Split(' ')[1];
            string auth = "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            string status = "200 OK";
            string body = string.Empty;
            if (Array.IndexOf(lines, auth) < 0)
            {
                status = "401 Unauthorized";
            }
            else if (path == "/newlang1/VN-D5.xml")
            {
                body = File.ReadAllText(file) + nl + nl;
            }
            else if (path.StartsWith("/api/param?video.output.layout="))
            {
                string code = path.Substring(path.IndexOf('=') + 1);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                if (Registered(doc, code))
                {
                    Console.WriteLine("switched to " + code);
                    body = "video.output.layout&200" + nl;
                }
                else
                {
                    body = "video.output.layout&404" + nl;
                }
            }
            else
            {
                status = "404 Not Found";
            }

            bool close = Array.IndexOf(lines, "Connection: close") >= 0;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            string header = "HTTP/1.1 " + status + nl + "Content-Type: text/plain; charset=utf-8" + nl + "Content-Length: " + bytes.Length + nl + (close ? "Connection: close" + nl : string.Empty) + nl;
            byte[] response = Encoding.UTF8.GetBytes(header);
            stream.Write(response, 0, response.Length);
            stream.Write(bytes, 0, bytes.Length);
            return !close;
        }

        /// <summary>
        /// A camera number, "v" and a view number, or "s" and a sequence number, as the tool sends
        /// them: registered ones from the settings file, default views (4000 + group, ...) and
        /// default sequences (101, 104, 106, 109, 112, 116).
        /// </summary>
        private static bool Registered(XmlDocument doc, string code)
        {
            int no;
            if (int.TryParse(code, out no))
            {
                return Text(doc, "//Camera[@ID=" + no + "]/Hostname") != string.Empty;
            }
            if (code.Length < 2 || !int.TryParse(code.Substring(1), out no) || no < 0)
            {
                return false;
            }
            if (code[0] == 'v')
            {
                int div = no / 1000;
                bool defView = (div == 4 || div == 6 || div == 9 || div == 12 || div == 16) && div * (no % 1000) < 256;
                return defView || (no < 64 && Text(doc, "//RegView[@ID=" + no + "]/splitPattern") != "0");
            }
            if (code[0] == 's')
            {
                bool defSeq = Array.IndexOf(new int[] { 101, 104, 106, 109, 112, 116 }, no) >= 0;
                return defSeq || (no < 16 && Text(doc, "//RegSeq[@ID=" + no + "]/splitPattern") != "0");
            }
            return false;
        }

        private static string Text(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText;
        }
    }
}
