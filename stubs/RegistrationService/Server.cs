// Stand-in for the registration web service, which can't be had: a SOAP 1.1 endpoint on localhost
// (HttpListener) answering CheckForNewVersion(version, editionCode, activationCode) by comparing
// the version sent with the newest version it is given. A newer one gets a priority (1 for a new
// major version, 2 for a new minor version, 3 otherwise) and the address to get it from; an unknown
// edition code or an unreadable version gets an ErrorMessage.
//   mono RegistrationService.exe --port 8731 --newest 5.4.0.0 [--update-url URL]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace RegistrationService
{
    public class Server : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://tempuri.org/";
        private static readonly string[] EditionCodes = { "T", "E", "S", "N" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly Version _newest;
        private readonly string _updateUrl;
        private int _requests;

        /// <summary>Listens on http://localhost:port/ until disposed. updateUrl null offers the newest version at /Update/version here.</summary>
        public Server(int port, Version newest, string updateUrl)
        {
            _newest = newest;
            _updateUrl = updateUrl ?? "http://localhost:" + port + "/Update/" + newest;
            Url = "http://localhost:" + port + "/RegistrationService.asmx";
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public string Url { get; private set; }

        /// <summary>The number of CheckForNewVersion calls answered.</summary>
        public int Requests
        {
            get { return _requests; }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed.
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath.StartsWith("/Update/"))
            {
                Write(response, 200, "text/plain", "Version " + _newest + " of the program.");
                return;
            }
            XmlDocument request = new XmlDocument();
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", SoapNamespace);
            names.AddNamespace("s", ServiceNamespace);
            XmlNode call = null;
            if (context.Request.HttpMethod == "POST")
            {
                try
                {
                    request.Load(context.Request.InputStream);
                    call = request.SelectSingleNode("/soap:Envelope/soap:Body/s:CheckForNewVersion", names);
                }
                catch (XmlException)
                {
                }
            }
            if (call == null)
            {
                Write(response, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>soap:Client</faultcode>"
                    + "<faultstring>Only CheckForNewVersion is served here.</faultstring></soap:Fault>"));
                return;
            }
            Interlocked.Increment(ref _requests);

            string version = Text(call, "s:version", names);
            string editionCode = Text(call, "s:editionCode", names);
            int priority = 0;
            string updateUrl = null;
            string errorMessage = null;
            Version sent;
            if (Array.IndexOf(EditionCodes, editionCode) < 0)
                errorMessage = "Unknown edition code: " + editionCode;
            else if (!Version.TryParse(version, out sent))
                errorMessage = "Unknown version: " + version;
            else if (_newest > sent)
            {
                priority = _newest.Major > sent.Major ? 1 : _newest.Minor > sent.Minor ? 2 : 3;
                updateUrl = _updateUrl;
            }

            StringBuilder result = new StringBuilder();
            result.Append("<CheckForNewVersionResponse xmlns=\"" + ServiceNamespace + "\"><CheckForNewVersionResult>");
            result.Append("<Priority>" + priority + "</Priority>");
            if (updateUrl != null) result.Append("<UpdateURL>" + Escape(updateUrl) + "</UpdateURL>");
            if (errorMessage != null) result.Append("<ErrorMessage>" + Escape(errorMessage) + "</ErrorMessage>");
            result.Append("</CheckForNewVersionResult></CheckForNewVersionResponse>");
            Write(response, 200, "text/xml; charset=utf-8", Envelope(result.ToString()));
        }

        private static string Text(XmlNode call, string name, XmlNamespaceManager names)
        {
            XmlNode node = call.SelectSingleNode(name, names);
            return node == null ? null : node.InnerText;
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        private static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>";
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public static int Main(string[] args)
        {
            int port = 8731;
            Version newest = null;
            string updateUrl = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--newest") newest = Version.Parse(args[i + 1]);
                else if (args[i] == "--update-url") updateUrl = args[i + 1];
            }
            if (newest == null)
            {
                Console.Error.WriteLine("usage: RegistrationService.exe --port 8731 --newest 5.4.0.0 [--update-url URL]");
                return 1;
            }
            using (Server server = new Server(port, newest, updateUrl))
            {
                Console.WriteLine("Listening at " + server.Url + ", newest version " + newest + "; Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
