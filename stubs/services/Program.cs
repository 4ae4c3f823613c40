// Stand-in for the maker's web services, which can't be had here: the product update service
// (GetLatestVersion, GetLatestDownload), the user registration service (Register) and the crash report
// service (Send). It answers their SOAP requests over HTTP on 127.0.0.1. The program reaches it through
// http_proxy, so it takes requests in proxy form for any host.
//
//   mono TechWriterServices.exe PORT DATAFOLDER
//
// DATAFOLDER/products.txt lists "code version file" lines; the files named there are served as downloads.
// Registrations are appended to DATAFOLDER/registrations.txt, crash reports to DATAFOLDER/crashreports.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace TechWriterServices
{
    /// <summary>
    /// Accepts one connection at a time on the loopback port and serves a single request on each. A
    /// GET under /Downloads/ returns a file from the data folder, looked up by its bare file name;
    /// any other request is read as a SOAP envelope, and the first element inside its Body names
    /// the operation. Answer turns that element's child values into rows of name and text. Serve
    /// writes those rows back as one response element in the namespace of the request's operation.
    /// An exception is printed, and the loop goes on to the next connection.
    /// </summary>
    class Program
    {
        private static string mData;
        private static int mPort;

        static void Main(string[] args)
        {
            mPort = int.Parse(args[0]);
            mData = args[1];
            TcpListener listener = new TcpListener(IPAddress.Loopback, mPort);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + mPort);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream());
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e.Message);
                    }
                }
            }
        }

        // One request a connection: request line, headers, Content-Length body.
        private static void Serve(NetworkStream stream)
        {
            string requestLine = ReadLine(stream);
            int length = 0;
            string header;
            while ((header = ReadLine(stream)).Length > 0)
            {
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                {
                    length = int.Parse(header.Substring(15).Trim());
                }
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length; )
            {
                read += stream.Read(body, read, length - read);
            }

            string[] parts = requestLine.Split(' ');
            string path = new Uri(new Uri("http://localhost/"), parts[1]).AbsolutePath;
            if (parts[0] == "GET")
            {
                string file = Path.Combine(mData, Path.GetFileName(path));
                if (path.StartsWith("/Downloads/") && File.Exists(file))
                {
                    Respond(stream, "200 OK", "application/octet-stream", File.ReadAllBytes(file));
                }
                else
                {
                    Respond(stream, "404 Not Found", "text/plain", Encoding.UTF8.GetBytes("Not found"));
                }
                return;
            }
            XmlDocument request = new XmlDocument();
            request.LoadXml(Encoding.UTF8.GetString(body));
            XmlElement operation = null;
            foreach (XmlNode node in request.DocumentElement.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes)
            {
                if (node is XmlElement)
                {
                    operation = (XmlElement)node;
                    break;
                }
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (XmlNode node in operation.ChildNodes)
            {
                values[node.LocalName] = node.InnerText;
            }
            string[][] answer = Answer(operation.LocalName, values, request.OuterXml);

            MemoryStream text = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement(answer[0][0], operation.NamespaceURI);
                for (int i = 1; i < answer.Length; i++)
                {
                    writer.WriteElementString(answer[i][0], operation.NamespaceURI, answer[i][1]);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            Respond(stream, "200 OK", "text/xml; charset=utf-8", text.ToArray());
        }

        // The response element's name and its child elements, for each operation of the three services.
        private static string[][] Answer(string operation, Dictionary<string, string> values, string request)
        {
            switch (operation)
            {
                case "GetLatestVersionRequest":
                {
                    string[] product = FindProduct(values["GetLatestVersionProductCode"]);
                    if (product == null)
                    {
                        return new string[][] { new string[] { "GetLatestVersionResponse" },
                            new string[] { "GetLatestVersionSuccessful", "false" },
                            new string[] { "GetLatestVersionStatus", "Unknown product code" } };
                    }
                    Version version = new Version(product[1]);
                    return new string[][] { new string[] { "GetLatestVersionResponse" },
                        new string[] { "GetLatestVersionSuccessful", "true" },
                        new string[] { "GetLatestVersionStatus", "OK" },
                        new string[] { "GetLatestVersionMajor", version.Major.ToString() },
                        new string[] { "GetLatestVersionMinor", version.Minor.ToString() },
                        new string[] { "GetLatestVersionBuild", version.Build.ToString() },
                        new string[] { "GetLatestVersionRevision", version.Revision.ToString() } };
                }
                case "GetLatestDownloadRequest":
                {
                    string[] product = FindProduct(values["GetLatestDownloadProductCode"]);
                    return new string[][] { new string[] { "GetLatestDownloadResponse" },
                        new string[] { "GetLatestDownloadSuccessful", product == null ? "false" : "true" },
                        new string[] { "GetLatestDownloadStatus", product == null ? "Unknown product code" : "OK" },
                        new string[] { "GetLatestDownloadUrl", product == null ? "" : "http://127.0.0.1:" + mPort + "/Downloads/" + product[2] } };
                }
                case "RegisterRequest":
                    File.AppendAllText(Path.Combine(mData, "registrations.txt"), string.Join("\t", new string[] {
                        values["RegisterFirstName"], values["RegisterLastName"], values["RegisterEmail"], values["RegisterProductCode"] }) + "\n");
                    // the registration proxy reads its reply under the element name SendResponse
                    return new string[][] { new string[] { "SendResponse" },
                        new string[] { "RegisterSuccessful", "true" },
                        new string[] { "RegisterStatus", "Registered" } };
                case "SendRequest":
                    File.AppendAllText(Path.Combine(mData, "crashreports.txt"), request + "\n");
                    return new string[][] { new string[] { "SendResponse" },
                        new string[] { "SendSuccessful", "true" },
                        new string[] { "SendStatus", "Report received" },
                        new string[] { "SendAction", "None" } };
            }
            throw new InvalidOperationException("Unknown operation " + operation);
        }

        private static string[] FindProduct(string code)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(mData, "products.txt")))
            {
                string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 3 && fields[0] == code)
                {
                    return fields;
                }
            }
            return null;
        }

        private static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return line.ToString();
        }

        private static void Respond(NetworkStream stream, string status, string type, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type +
                "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
