// Stand-in for the game server: plays the server's part for login.php and dataSave.php, records kept in a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;

public sealed class GameServer : IDisposable
{
    const string StartTime = "2015/07/01 12:00:00 AM";
    static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    class Record
    {
        public string Uid, Device, Username;
        public Dictionary<string, string> Data;
    }

    readonly int heroes;
    readonly int items;
    readonly string startCurrency;
    readonly string file;
    readonly List<Record> records = new List<Record>();
    HttpListener listener;
    Thread thread;

    public string AppId = "2882303761517000000";
    public string AppKey = "5751700000000";

    /// <summary>The records are loaded from the file when the server starts and written to it at each change.</summary>
    public GameServer(int heroes, int items, string startCurrency, string file)
    {
        this.heroes = heroes;
        this.items = items;
        this.startCurrency = startCurrency;
        this.file = file;
    }

    public string Url { get; private set; }

    public void Start()
    {
        if (File.Exists(file))
            records.AddRange(JsonSerializer.Deserialize<List<Record>>(File.ReadAllText(file), jsonOptions));

        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Url = "http://127.0.0.1:" + port + "/game/";

        thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
        thread.Start();
    }

    public void Dispose()
    {
        if (listener == null)
            return;
        listener.Close();
        listener = null;
    }

    void Serve()
    {
        HttpListener own = listener;
        while (own.IsListening)
        {
            HttpListenerContext context;
            try { context = own.GetContext(); }
            catch (Exception) { return; }

            try
            {
                string body = Answer(context.Request.Url.AbsolutePath, ParseQuery(context.Request.Url.Query));
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = 200;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { } // the client went away; go on with the next request
        }
    }

    // The client URL-encodes only the username, so split by hand: '&' between pairs, the first '=' in each.
    static Dictionary<string, string> ParseQuery(string query)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
            result[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
        return result;
    }

    static string Now()
    {
        return DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture);
    }

    string Answer(string path, Dictionary<string, string> q)
    {
        lock (records)
        {
            if (path.EndsWith("login.php"))
            {
                if (q.TryGetValue("currentTime", out string time) && time == "now")
                    return q.ContainsKey("appInfo_Xiaomi") ? Now() + "*" + AppId + "*" + AppKey : Now();

                if (q.TryGetValue("deviceId", out string device) && q.TryGetValue("uid", out string uid))
                {
                    string username = q.TryGetValue("username", out string name) ? name : "";
                    if (uid == "")
                    {
                        Record guest = Find("to_" + device, device);
                        if (guest != null)
                            return "200" + Json(guest);
                        return "100" + Json(Create("to_" + device, device, username));
                    }
                    Record known = Find(uid, null);
                    if (known != null)
                        return "202" + Json(known);
                    return "101" + Json(Create(uid, device, username));
                }
            }
            else if (path.EndsWith("dataSave.php"))
            {
                if (q.TryGetValue("deviceId", out string device))
                {
                    if (!q.TryGetValue("uid", out string uid) || uid == "")
                        return "001";
                    string username = q.TryGetValue("username", out string name) ? name : "";
                    if (Find(uid, null) != null)
                        return "003";
                    Record guest = Find("to_" + device, device);
                    if (guest == null)
                        return "300" + Json(Create(uid, device, username));
                    guest.Uid = uid;
                    guest.Username = username;
                    Keep();
                    return "300" + Json(guest);
                }

                if (q.Count == 2 && q.TryGetValue("uid", out string saveUid))
                {
                    Record record = Find(saveUid, null);
                    if (record == null)
                        return "004";
                    foreach (KeyValuePair<string, string> pair in q)
                    {
                        if (pair.Key != "uid")
                            record.Data[pair.Key] = pair.Value == "now" ? Now() : pair.Value;
                    }
                    Keep();
                    return "000";
                }
            }
            return "001";
        }
    }

    Record Find(string uid, string device)
    {
        foreach (Record record in records)
        {
            if (record.Uid == uid && (device == null || record.Device == device))
                return record;
        }
        return null;
    }

    Record Create(string uid, string device, string username)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        data["crrtCurrency"] = startCurrency;
        foreach (string key in new[] { "deathTime", "cannonTime", "parkourTime", "signupTime", "lastDateForcePlayCannon", "lastDateForcePlayParkour" })
            data[key] = StartTime;
        data["signedDays"] = "0";
        data["HeroStatus"] = string.Join(",", Enumerable.Range(0, heroes).Select(i => i == 0 ? "1" : "0"));
        data["SkillStatus"] = Repeat("0,0,0", heroes, "*");
        data["ItemStatus"] = Repeat("0", items, ",");
        data["unlocklevelnormal"] = "0,0,0";
        foreach (string key in new[] { "unlocklevelhiddeneasy", "unlocklevelhiddenhard", "unlocklevelhiddenhell" })
            data[key] = Repeat("0", 5, ",");
        foreach (string mode in new[] { "Easy", "Hard", "Hell" })
        {
            data["StarStatus" + mode + "Normal"] = Repeat(Repeat("0", 26, ","), 3, "*");
            data["StarStatus" + mode + "Hidden"] = Repeat(Repeat("0", 5, ","), 3, "*");
        }

        Record record = new Record { Uid = uid, Device = device, Username = username, Data = data };
        records.Add(record);
        Keep();
        return record;
    }

    void Keep()
    {
        File.WriteAllText(file, JsonSerializer.Serialize(records, jsonOptions));
    }

    static string Repeat(string value, int count, string separator)
    {
        return string.Join(separator, Enumerable.Repeat(value, count));
    }

    static string Json(Record record)
    {
        return JsonSerializer.Serialize(record.Data, jsonOptions);
    }
}
