// Stand-in for the remote archive REST service: an HttpListener on 127.0.0.1 that serves the calls the
// add-in makes (token, simple search, message details, attachment download) from archive-data.json.
// Run: mono ArchiveService.exe PORT TOKEN_LIFETIME_SECONDS [DATA_FILE]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ArchiveService
{
    public class ArchiveServer : IDisposable
    {
        // What each SearchField (by its number) looks in: Sender, Recipients, Subject, Body, Attachments.
        private static readonly Func<JToken, IEnumerable<JToken>>[] FieldTexts =
        {
            m => m["from"],
            m => m["to"].Concat(m["cc"]).Concat(m["bcc"]),
            m => new[] {m["subject"]},
            m => new[] {m["body"]},
            m => m["attachments"].Select(a => a["name"])
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly int _tokenLifetime;
        private readonly JArray _accounts;
        private readonly JArray _mails;
        private readonly Dictionary<string, Tuple<string, DateTime>> _accessTokens = new Dictionary<string, Tuple<string, DateTime>>();
        private readonly Dictionary<string, string> _refreshTokens = new Dictionary<string, string>();

        public ArchiveServer(int port, int tokenLifetimeSeconds, string dataFile = null)
        {
            var data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "archive-data.json")));
            _accounts = (JArray) data["accounts"];
            _mails = (JArray) data["mails"];
            _tokenLifetime = tokenLifetimeSeconds;
            BaseUrl = $"http://127.0.0.1:{port}/api";
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            new Thread(Serve) {IsBackground = true}.Start();
        }

        public string BaseUrl { get; }

        public static void Main(string[] args)
        {
            using (var server = new ArchiveServer(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? args[2] : null))
            {
                Console.WriteLine("Archive service stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose() => _listener.Close();

        private void Serve()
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
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Respond(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var body = new StreamReader(request.InputStream).ReadToEnd();
            var path = request.Url.AbsolutePath.Substring("/api/".Length).Split('/');

            if (request.HttpMethod == "POST" && string.Join("/", path) == "clients/oauth/token")
            {
                IssueToken(context, HttpUtility.ParseQueryString(body));
                return;
            }

            var account = Authorize(request.Headers["Authorization"]);
            var mails = _mails.Where(m => (string) m["account"] == account).ToList();

            if (account == null)
                Respond(context, 401, "text/plain", new byte[0]);
            else if (request.HttpMethod == "POST" && string.Join("/", path) == "search/simple")
                Search(context, mails, JObject.Parse(body), int.Parse(request.QueryString["page"]), int.Parse(request.QueryString["size"]));
            else if (request.HttpMethod == "POST" && path.Length == 4 && string.Join("/", path.Take(3)) == "search/simple/details")
                SendDetails(context, mails.FirstOrDefault(m => (string) m["id"] == path[3]));
            else if (request.HttpMethod == "GET" && path.Length == 4 && path[0] == "media" && path[2] == "account" && path[3] == account)
                SendAttachment(context, mails.SelectMany(m => m["attachments"]).FirstOrDefault(a => (string) a["id"] == path[1]));
            else
                Respond(context, 404, "text/plain", new byte[0]);
        }

        private void IssueToken(HttpListenerContext context, System.Collections.Specialized.NameValueCollection form)
        {
            string accountId = null;
            if (form["grant_type"] == "password")
                accountId = (string) _accounts.FirstOrDefault(a => (string) a["email"] == form["username"] && (string) a["password"] == form["password"])?["id"];
            else if (form["grant_type"] == "refresh_token" && form["refresh_token"] != null)
                _refreshTokens.TryGetValue(form["refresh_token"], out accountId);

            if (accountId == null)
            {
                Respond(context, 401, "text/plain", new byte[0]);
                return;
            }

            var accessToken = Guid.NewGuid().ToString("N");
            var refreshToken = form["refresh_token"] ?? Guid.NewGuid().ToString("N");
            _accessTokens[accessToken] = Tuple.Create(accountId, DateTime.UtcNow.AddSeconds(_tokenLifetime));
            _refreshTokens[refreshToken] = accountId;

            SendJson(context, new JObject
            {
                ["access_token"] = accessToken, ["refresh_token"] = refreshToken, ["expires_in"] = _tokenLifetime, ["account"] = accountId
            });
        }

        /// <summary>The account of a valid, unexpired bearer token, else null.</summary>
        private string Authorize(string header)
        {
            const string bearer = "Bearer ";
            if (header == null || !header.StartsWith(bearer) ||
                !_accessTokens.TryGetValue(header.Substring(bearer.Length), out var token) || token.Item2 < DateTime.UtcNow)
                return null;
            return token.Item1;
        }

        private void Search(HttpListenerContext context, List<JToken> mails, JObject query, int page, int size)
        {
            var watch = Stopwatch.StartNew();
            var term = ((string) query["searchTerm"]).ToLowerInvariant();
            var fields = query["simpleSearchFields"].Select(f => (int) f).ToList();
            var from = (DateTime?) query["dateRange"]?["from"];
            var to = (DateTime?) query["dateRange"]?["to"];

            var found = mails
                .Where(m => fields.Any(f => FieldTexts[f](m).Any(t => ((string) t).ToLowerInvariant().Contains(term))))
                .Where(m => (from == null || (DateTime) m["sent_date"] >= from) && (to == null || (DateTime) m["sent_date"] <= to))
                .OrderByDescending(m => (DateTime) m["sent_date"])
                .ToList();

            SendJson(context, new JObject
            {
                ["total"] = found.Count,
                ["items"] = new JArray(found.Skip(page * size).Take(size).Select(Header)),
                ["durationMillis"] = watch.ElapsedMilliseconds
            });
        }

        private static JObject Header(JToken mail) => new JObject
        {
            ["id"] = mail["id"], ["archive"] = mail["archive"], ["subject"] = mail["subject"], ["from"] = mail["from"],
            ["sent_date"] = mail["sent_date"], ["attachment_count"] = mail["attachments"].Count(),
            ["size"] = ((string) mail["body"]).Length + mail["attachments"].Sum(a => ((string) a["content"]).Length)
        };

        private void SendDetails(HttpListenerContext context, JToken mail)
        {
            if (mail == null)
            {
                Respond(context, 404, "text/plain", new byte[0]);
                return;
            }

            var details = Header(mail);
            details["to"] = mail["to"];
            details["cc"] = mail["cc"];
            details["bcc"] = mail["bcc"];
            details["body_text"] = mail["body"];
            details["attachments"] = new JArray(mail["attachments"].Select(a => new JObject
            {
                ["id"] = a["id"], ["name"] = a["name"], ["type"] = a["type"], ["size"] = ((string) a["content"]).Length
            }));
            SendJson(context, details);
        }

        private void SendAttachment(HttpListenerContext context, JToken attachment)
        {
            if (attachment == null)
                Respond(context, 404, "text/plain", new byte[0]);
            else
                Respond(context, 200, (string) attachment["type"], Encoding.UTF8.GetBytes((string) attachment["content"]));
        }

        private static void SendJson(HttpListenerContext context, JObject json) =>
            Respond(context, 200, "application/json", Encoding.UTF8.GetBytes(json.ToString()));

        private static void Respond(HttpListenerContext context, int status, string contentType, byte[] content)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = content.Length;
            context.Response.OutputStream.Write(content, 0, content.Length);
            context.Response.Close();
        }
    }
}
