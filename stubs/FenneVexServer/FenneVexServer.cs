// Stand-in for the maker's cloud back-end, which can't be had: a small HTTP server on this
// machine (loopback only) that serves the operations the program's repositories call. Its state
// lives in memory, seeded at start from the JSON files in its Seed folder (every top-level
// member of every file), and each operation reads and changes that state: a refund changes the
// order, a redemption uses up the voucher, a status change sticks until the server stops.
// Operations are methods marked [Route] in the partial class files under Operations/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>Marks an operation: its path, and whether it takes unsigned requests.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
        public bool Anonymous { get; set; }
    }

    /// <summary>An operation's refusal: the status and message the reply carries.</summary>
    public class ApiException : Exception
    {
        public ApiException(int status, string message) : base(message)
        {
            Status = status;
        }

        public int Status { get; private set; }
    }

    /// <summary>A reply sent as it is, without the status envelope (a file download).</summary>
    public class RawReply
    {
        public string ContentType { get; set; }
        public byte[] Body { get; set; }
    }

    public partial class FenneVexServer
    {
        public const int Success = 10000;
        public const int BadSign = 40001;
        public const int BadRequest = 40002;
        public const int NotFound = 40004;

        private readonly Dictionary<string, MethodInfo> _routes = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private HttpListener _listener;
        private Thread _thread;

        /// <summary>The whole state; take Sync before reading or changing it.</summary>
        public JObject State { get; private set; }
        public object Sync { get; } = new object();
        public int Port { get; private set; }

        public FenneVexServer(string dataDir)
        {
            State = new JObject();
            foreach (string file in Directory.GetFiles(dataDir, "*.json").OrderBy(f => f, StringComparer.Ordinal))
            {
                foreach (JProperty member in JObject.Parse(File.ReadAllText(file, Encoding.UTF8)).Properties())
                {
                    State[member.Name] = member.Value;
                }
            }
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                RouteAttribute route = method.GetCustomAttribute<RouteAttribute>();
                if (route != null)
                {
                    _routes.Add(route.Path, method);
                }
            }
        }

        public void Start(int port)
        {
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "FenneVexServer" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
        }

        /// <summary>A loopback port nobody listens on.</summary>
        public static int FindFreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Listen()
        {
            HttpListener listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            object reply;
            try
            {
                reply = Dispatch(context.Request.Url.AbsolutePath, ReadParameters(context.Request));
            }
            catch (Exception ex)
            {
                ApiException api = (ex as TargetInvocationException)?.InnerException as ApiException ?? ex as ApiException;
                reply = api != null
                    ? new JObject { ["status"] = api.Status, ["message"] = api.Message }
                    : new JObject { ["status"] = 50000, ["message"] = "服务器错误：" + (ex.InnerException ?? ex).Message };
            }
            try
            {
                RawReply raw = reply as RawReply;
                byte[] body = raw != null ? raw.Body : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                context.Response.ContentType = raw != null ? raw.ContentType : "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the operation at the path with the request's parameters. Unsigned or wrongly
        /// signed requests are refused unless the operation is anonymous.
        /// </summary>
        public object Dispatch(string path, Dictionary<string, string> p)
        {
            MethodInfo method;
            if (!_routes.TryGetValue(path.TrimEnd('/'), out method))
            {
                throw new ApiException(NotFound, "接口不存在：" + path);
            }
            if (!method.GetCustomAttribute<RouteAttribute>().Anonymous)
            {
                CheckSign(p);
            }
            object data = method.Invoke(this, new object[] { p });
            if (data is RawReply)
            {
                return data;
            }
            return new JObject { ["status"] = Success, ["message"] = "SUCCESS", ["data"] = data == null ? JValue.CreateNull() : JToken.FromObject(data) };
        }

        /// <summary>sign must be md5(appkey + timestamp + secret) of a known merchant.</summary>
        private void CheckSign(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject merchant = State["merchants"]?.Children<JObject>().FirstOrDefault(m => (string)m["key"] == Param(p, "appkey"));
                if (merchant == null || Md5(Param(p, "appkey") + Param(p, "timestamp") + (string)merchant["secret"]) != Param(p, "sign"))
                {
                    throw new ApiException(BadSign, "商户密钥验证失败");
                }
            }
        }

        private static Dictionary<string, string> ReadParameters(HttpListenerRequest request)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            Action<string> add = text =>
            {
                var values = HttpUtility.ParseQueryString(text, Encoding.UTF8);
                foreach (string key in values.AllKeys.Where(k => k != null))
                {
                    p[key] = values[key];
                }
            };
            add(request.Url.Query.TrimStart('?'));
            if (request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    add(reader.ReadToEnd());
                }
            }
            return p;
        }

        /// <summary>The parameter's value, or "" when it was not sent.</summary>
        public static string Param(Dictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value ?? string.Empty : string.Empty;
        }

        /// <summary>The parameter as a number; refuses the request when it is missing or not one.</summary>
        public static int IntParam(Dictionary<string, string> p, string name, int? fallback = null)
        {
            int value;
            if (int.TryParse(Param(p, name), out value))
            {
                return value;
            }
            if (fallback.HasValue)
            {
                return fallback.Value;
            }
            throw new ApiException(BadRequest, "参数错误：" + name);
        }

        /// <summary>The array under the state's member name (created empty when missing).</summary>
        public JArray Table(string name)
        {
            JArray table = State[name] as JArray;
            if (table == null)
            {
                table = new JArray();
                State[name] = table;
            }
            return table;
        }

        /// <summary>One page of a list with its total: {"total":n,"list":[...]}.</summary>
        public static JObject PageOf(IEnumerable<JToken> items, int pageNo, int pageSize)
        {
            List<JToken> all = items.ToList();
            pageNo = Math.Max(1, pageNo);
            pageSize = Math.Max(1, pageSize);
            return new JObject { ["total"] = all.Count, ["list"] = new JArray(all.Skip((pageNo - 1) * pageSize).Take(pageSize).Select(i => i.DeepClone())) };
        }

        private readonly HashSet<string> _anchoredTables = new HashSet<string>();

        /// <summary>
        /// Seed times under the limit in the tables count in seconds from the first call for
        /// them (a seed order that arrives 90 s later): they become absolute times then, once.
        /// </summary>
        private void AnchorSeedTimes(string[] tables, string[] fields, int limit)
        {
            if (!_anchoredTables.Add(string.Join(",", tables)))
            {
                return;
            }
            int start = Now();
            foreach (JObject item in tables.SelectMany(Table).OfType<JObject>())
            {
                foreach (string field in fields)
                {
                    if (item[field] != null && item[field].Type == JTokenType.Integer && Math.Abs((int)item[field]) < limit)
                    {
                        item[field] = start + (int)item[field];
                    }
                }
            }
        }

        public static int Now()
        {
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)).Select(b => b.ToString("x2")));
            }
        }
    }
}
