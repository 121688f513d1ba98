// Stand-in for the event's servers, which can't be had here: the config service, the XML feed
// and the nativeapps login and scheduler service, all on 127.0.0.1 and serving the made-up files
// in Data/. Start: ConferenceServer <port> [--primary-down]; --primary-down takes the
// priority-"0" addresses down so that the backups are used.
namespace ConferenceServer
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    public class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";
        const string Api = "http://schemas.datacontract.org/2004/07/IXVIDEX_Api";
        const int EventId = 699;

        readonly string root;
        readonly bool primaryDown;
        readonly string dataFolder = Path.Combine(AppContext.BaseDirectory, "Data");

        Program(int port, bool primaryDown)
        {
            root = "http://127.0.0.1:" + port + "/";
            this.primaryDown = primaryDown;
        }

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Contains("--primary-down"));
            Console.WriteLine("Conference server stand-in on 127.0.0.1:{0}{1}", args[0], args.Contains("--primary-down") ? ", primary addresses down" : "");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens in the background and returns the listener; Stop ends it.
        /// </summary>
        public static HttpListener Start(int port, bool primaryDown = false)
        {
            var server = new Program(port, primaryDown);
            var listener = new HttpListener();
            listener.Prefixes.Add(server.root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => server.Answer(context));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        void Answer(HttpListenerContext context)
        {
            var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            int status = 200;
            string body;
            try
            {
                if (parts[0] == "ConfigService.asmx")
                    body = Config(ReadCall(context.Request));
                else if (parts.Length != 2 || (parts[0] != "primary" && parts[0] != "backup"))
                    throw new FileNotFoundException();
                else if (parts[0] == "primary" && primaryDown)
                    (status, body) = (503, "Service unavailable");
                else if (parts[1] == "NativeApps.svc")
                    body = NativeApps(ReadCall(context.Request));
                else
                    body = File.ReadAllText(Path.Combine(dataFolder, Path.GetFileName(parts[1])));
            }
            catch (FileNotFoundException)
            {
                (status, body) = (404, "Not found");
            }
            catch (Exception e)
            {
                (status, body) = (500, Envelope(new XElement(XName.Get("Fault", Soap),
                    new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message))));
            }

            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = body.StartsWith("<") ? "text/xml; charset=utf-8" : "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static XElement ReadCall(HttpListenerRequest request)
        {
            var envelope = XDocument.Load(request.InputStream);
            return envelope.Root.Element(XName.Get("Body", Soap)).Elements().First();
        }

        static string Arg(XElement call, string name)
        {
            return call.Elements().First(e => e.Name.LocalName == name).Value;
        }

        static string Envelope(XElement content)
        {
            return new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(XName.Get("Body", Soap), content)).ToString(SaveOptions.DisableFormatting);
        }

        static string Reply(string operation, params object[] result)
        {
            return Envelope(new XElement(XName.Get(operation + "Response", Tempuri),
                new XElement(XName.Get(operation + "Result", Tempuri), result)));
        }

        /// <summary>
        /// GetKPADApiURLs: the feed's and the nativeapps service's addresses, primary and backup.
        /// </summary>
        string Config(XElement call)
        {
            if (call.Name.LocalName != "GetKPADApiURLs" || int.Parse(Arg(call, "eventId")) != EventId)
                throw new InvalidOperationException("Unknown event");

            var urls = new XElement("urls");
            foreach (var tier in new[] { "primary", "backup" })
            {
                var priority = tier == "primary" ? "0" : "1";
                urls.Add(Url("nativexml", priority, tier + "/conference.xml"),
                         Url("nativexmlexhibitors", priority, tier + "/exhibitors.xml"),
                         Url("nativeapps", priority, tier + "/NativeApps.svc"));
            }

            return Reply("GetKPADApiURLs", urls);
        }

        XElement Url(string name, string priority, string path)
        {
            return new XElement("url", new XAttribute("name", name), new XAttribute("priority", priority), new XAttribute("url", root + path));
        }

        /// <summary>
        /// LogIn gives the user's token, or none for wrong credentials; GetScheduler gives the
        /// user's items, and a fault for wrong credentials.
        /// </summary>
        string NativeApps(XElement call)
        {
            var users = XDocument.Load(Path.Combine(dataFolder, "users.xml")).Root.Elements("user");
            var user = users.FirstOrDefault(u => (string)u.Attribute("name") == Arg(call, "username")
                                              && (string)u.Attribute("password") == Arg(call, "password"));
            var nil = new XAttribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance"), "true");

            if (call.Name.LocalName == "LogIn")
                return Reply("LogIn", user == null ? (object)nil : (string)user.Attribute("token"));

            if (call.Name.LocalName != "GetScheduler" || user == null)
                throw new InvalidOperationException("Invalid username or password");

            return Reply("GetScheduler", user.Elements("item").Select(item => new XElement(XName.Get("SchedulerItem", Tempuri),
                new[] { "Description", "EndDate", "Id", "ParentDescription", "StandardType", "StartDate", "Type" }
                    .Where(name => item.Attribute(name) != null)
                    .Select(name => new XElement(XName.Get(name, Api), (string)item.Attribute(name))))));
        }
    }
}
