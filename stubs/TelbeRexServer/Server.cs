// Stand-in for the online account and file service that TelbeRex (TelbeRex) calls, written from
// TelbeRex's requests. It keeps users, their address and info, step sessions, levels and registered
// Omnis in memory, reads leaderboards from FILES_DIR/leaderboard.json and serves the folders
// FILES_DIR/files, files_v2 and files_v3 under /files/, /files_v2/ and /files_v3/.
// Start: mono TelbeRexServer.exe PORT FILES_DIR, then point TelbeRex at it with TELBEREX_URL=http://127.0.0.1:PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using Rec = System.Collections.Generic.Dictionary<string, object>;

namespace TelbeRexServer
{
    public class Server
    {
        /// <summary>An HTTP error reply; its text is the body (the reason phrase unless given).</summary>
        class Fail : Exception
        {
            public readonly int Code;
            public readonly string Text;
            public Fail(int code, string text = null) { Code = code; Text = text; }
        }

        /// <summary>Password reset keys by user name; the service mails them, this one prints them and keeps them here.</summary>
        public readonly Dictionary<string, string> ResetKeys = new Dictionary<string, string>();

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly string filesDir;
        private readonly List<Rec> users = new List<Rec>(), sessions = new List<Rec>(), levels = new List<Rec>(), omnis = new List<Rec>();
        private readonly Dictionary<string, Rec> records = new Dictionary<string, Rec>(); // "userId/address", "userId/info"
        private int lastId;

        public Server(string filesDir) { this.filesDir = filesDir; }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // A reply the client no longer waits for (a cancelled request) fails to send; that is let go.
            new Thread(() => { while (listener.IsListening) try { Handle(listener.GetContext()); } catch { } }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        static void Main(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("usage: mono TelbeRexServer.exe PORT FILES_DIR"); return; }
            new Server(args[1]).Start(int.Parse(args[0]));
            Console.WriteLine("TelbeRex stand-in on http://127.0.0.1:" + args[0] + "/ (set TELBEREX_URL to it)");
            Thread.Sleep(Timeout.Infinite);
        }

        private void Handle(HttpListenerContext ctx)
        {
            HttpListenerResponse res = ctx.Response;
            object reply;
            try { reply = Route(ctx.Request); }
            catch (Exception e)
            {
                Fail f = e as Fail;
                if (f == null) Console.WriteLine(e);
                res.StatusCode = f?.Code ?? 500;
                reply = f?.Text ?? res.StatusDescription;
            }
            byte[] data = reply as byte[];
            if (reply is string) { res.ContentType = "text/plain"; data = Encoding.UTF8.GetBytes((string)reply); }
            else if (data != null) res.ContentType = "application/octet-stream";
            else { res.ContentType = "application/json"; data = Encoding.UTF8.GetBytes(json.Serialize(reply)); }
            res.OutputStream.Write(data, 0, data.Length);
            res.Close();
        }

        private object Route(HttpListenerRequest req)
        {
            string route = req.HttpMethod + " " + Uri.UnescapeDataString(req.Url.AbsolutePath).TrimEnd('/');
            Rec body = req.HasEntityBody ? (Rec)json.DeserializeObject(new StreamReader(req.InputStream).ReadToEnd()) : null;
            Match m = null;
            Func<string, bool> Is = pattern => (m = Regex.Match(route, "^" + pattern + "$")).Success;

            if (Is("POST /user"))
            {
                if (users.Exists(u => Equals(u["username"], body["username"]))) throw new Fail(500);
                body["id"] = (++lastId).ToString();
                users.Add(body);
                Mail(req, body["id"].ToString());
                return Public(body);
            }
            if (Is("GET /user")) return Public(Auth(req));
            if (Is("PUT /user/([^/]+)"))
            {
                Rec user = Owner(req, m.Groups[1].Value);
                // Verification is the service's own state: a client's change leaves the status as it is.
                foreach (var field in body.Where(f => f.Key != "id" && f.Key != "status")) user[field.Key] = field.Value;
                return Public(user);
            }
            if (Is("(GET|POST|PUT) /user/([^/]+)/(address|info)"))
            {
                string userId = Owner(req, m.Groups[2].Value)["id"].ToString(), key = userId + "/" + m.Groups[3].Value;
                bool exists = records.ContainsKey(key);
                if (!exists && m.Groups[1].Value != "POST") throw new Fail(404);
                if (m.Groups[1].Value == "GET") return records[key];
                body["id"] = exists ? records[key]["id"] : (++lastId).ToString();
                body["userId"] = userId;
                return records[key] = body;
            }
            if (Is("GET /user/([^/]+)/stats"))
            {
                string userId = Owner(req, m.Groups[1].Value)["id"].ToString();
                List<Rec> mine = sessions.FindAll(s => Equals(s["userId"], userId));
                return new[] { new Rec {
                    { "totalSteps", mine.Sum(s => Convert.ToInt64(s["steps"])) },
                    { "totalDistance", mine.Sum(s => Convert.ToDouble(s["distance"])) },
                    { "totalCalories", mine.Sum(s => Convert.ToDouble(s["calories"])) } } };
            }
            if (Is("POST /user/([^/]+)/session"))
            {
                body["userId"] = Owner(req, m.Groups[1].Value)["id"];
                sessions.Add(body);
                return body;
            }
            if (Is("GET /register/user/([^/]+)/resend"))
            {
                Owner(req, m.Groups[1].Value);
                Mail(req, m.Groups[1].Value);
                return "OK";
            }
            if (Is("GET /register/user/([^/]+)/verify"))
            {
                Rec user = users.Find(u => Equals(u["id"], m.Groups[1].Value));
                if (user == null) throw new Fail(404);
                user["status"] = 1;
                return "OK";
            }
            if (Is("(GET|POST) /register/user/([^/]+)/forgot"))
            {
                string name = m.Groups[2].Value, key;
                Rec user = users.Find(u => Equals(u["username"], name));
                if (user == null) throw new Fail(404);
                if (m.Groups[1].Value == "GET")
                {
                    ResetKeys[name] = key = Guid.NewGuid().ToString("N").Substring(0, 8);
                    Console.WriteLine("reset key for " + name + ": " + key);
                    return "OK";
                }
                if (!ResetKeys.TryGetValue(name, out key) || !Equals(body["key"], key)) throw new Fail(401);
                ResetKeys.Remove(name);
                user["password"] = body["newPass"];
                return "OK";
            }
            if (Is("POST /register/omni")) { Auth(req); omnis.Add(body); return body; }
            if (Is("POST /level")) { Auth(req); levels.Add(body); return body; }
            if (Is("GET /leaderboard"))
            {
                string file = Path.Combine(filesDir, "leaderboard.json");
                return File.Exists(file) ? json.DeserializeObject(File.ReadAllText(file)) : new object[0];
            }
            if (Is("GET /(files|files_v2|files_v3)"))
                return new DirectoryInfo(Path.Combine(filesDir, m.Groups[1].Value)).GetFiles().Select(f => new Rec {
                    { "name", f.Name }, { "type", "file" }, { "mtime", f.LastWriteTimeUtc.ToString("o") }, { "size", f.Length } }).ToArray();
            if (Is("GET /(files|files_v2|files_v3)/([^/]+)"))
            {
                string file = Path.Combine(filesDir, m.Groups[1].Value, m.Groups[2].Value);
                if (!File.Exists(file)) throw new Fail(404, ""); // an empty body is how TelbeRex's Download sees a miss
                return File.ReadAllBytes(file);
            }
            if (Is("GET /freegeoip/json")) return new Rec { { "ip", req.RemoteEndPoint.Address.ToString() }, { "country_code", "" } };
            throw new Fail(404);
        }

        /// <summary>Prints the verification mail: the link that verifies the account.</summary>
        private static void Mail(HttpListenerRequest req, string userId)
        {
            Console.WriteLine("verification mail for user " + userId + ": " + req.Url.GetLeftPart(UriPartial.Authority) + "/register/user/" + userId + "/verify");
        }

        /// <summary>The user named by the request's Basic credentials; 401 when they match none.</summary>
        private Rec Auth(HttpListenerRequest req)
        {
            string header = req.Headers["Authorization"] ?? "";
            string[] pair = header.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2) : new string[2];
            Rec user = users.Find(u => Equals(u["username"], pair[0]) && Equals(u["password"], pair[1]));
            if (user == null) throw new Fail(401);
            return user;
        }

        /// <summary>The authenticated user, who must be the one the route names.</summary>
        private Rec Owner(HttpListenerRequest req, string userId)
        {
            Rec user = Auth(req);
            if (!Equals(user["id"], userId)) throw new Fail(401);
            return user;
        }

        private static Rec Public(Rec user)
        {
            return user.Where(f => f.Key != "password").ToDictionary(f => f.Key, f => f.Value);
        }
    }
}
