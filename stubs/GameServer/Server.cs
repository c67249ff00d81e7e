// A stand-in for the game's server: HTTP on 127.0.0.1, request checks, signed replies, receipts, catalog, images.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace GameServer;

public partial class Server : IDisposable
{
    public static readonly JsonSerializerOptions Json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    readonly string key;
    HttpListener? listener;

    public int Port { get; private set; }
    public string Url => "http://127.0.0.1:" + Port + "/";
    /// <summary>Players by longId. Lock this dictionary to read or change state while the server runs.</summary>
    public Dictionary<string, Player> Players { get; } = new();
    public Story Story { get; }
    /// <summary>Test hook: (action, request fields) → a reply to sign and send instead of the normal one
    /// (null = normal; the normal handler then does not run). A reply holding "checksum" is sent unsigned as is.</summary>
    public Func<string, Dictionary<string, string>, Dictionary<string, string>?>? Override;
    /// <summary>The clock; tests move time by replacing it.</summary>
    public Func<DateTime> Now = () => DateTime.UtcNow;
    public int RequestCount;
    /// <summary>Gateway action names received, in order (bad checksums included), and the receipt callbacks' paths.</summary>
    public List<string> Actions = new();

    // Tunables (tests may change them).
    public string MinVersion = "1.0", VersionUrl = "market://details?id=net.talritor.cartercorp.gabriel";
    public double WelcomePromoHours;   // > 0: a new player is offered the early-bird pack for that long
    public bool FreeBuyForNew;         // a new player may take the free pack once
    public string? News;               // the published news (actu): counted in each new player's pastille until cleared
    public int MaxNrj = 20;                                              // daily energy
    public int[] Paliers = { 5, 20, 60, 130, 280, 750, 1300, 1800 };     // palier0..7: energy of inapp0..7 (palier0 = free buy)
    public int PalierEarly = 150, TimeConsumingEnergy = 10;
    public int ViralGain = 10, VideoGain = 20, DailyVideoGain = 30;
    public int VideosPerDay = 3;
    public TimeSpan VideoInterval = TimeSpan.FromHours(4), WheelDelay = TimeSpan.FromSeconds(60);
    public Random Rng = new(1);

    public Server(int port, string cryptoKey = "YOUR_CRYPTO_KEY")
    {
        Port = port;
        key = cryptoKey;
        var dir = Path.GetDirectoryName(typeof(Server).Assembly.Location);
        Story = Story.Load(Path.Combine(string.IsNullOrEmpty(dir) ? AppContext.BaseDirectory : dir, "story.json"));
    }

    public void Start()
    {
        for (int attempt = 0; ; attempt++)
        {
            int port = Port != 0 ? Port : FreePort();
            var l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try { l.Start(); }
            catch (HttpListenerException) when (Port == 0 && attempt < 5) { l.Close(); continue; }
            listener = l;
            Port = port;
            break;
        }
        var running = listener;
        Task.Run(async () =>
        {
            while (running.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await running.GetContextAsync(); } catch { break; }
                _ = Task.Run(() => Serve(ctx));
            }
        });
    }

    public void Stop()
    {
        try { listener?.Stop(); listener?.Close(); } catch (ObjectDisposedException) { }
        listener = null;
    }

    public void Dispose() => Stop();

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public static string Md5(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));

    /// <summary>Finds or makes the player of a longId (call it under lock (Players)).</summary>
    public Player GetPlayer(string longId)
    {
        if (!Players.TryGetValue(longId, out var p))
            Players[longId] = p = new Player { LongId = longId, ShortId = Md5(longId)[..7], FreeBuyAvailable = FreeBuyForNew,
                PromoEnd = WelcomePromoHours > 0 ? UnixNow + (long)(WelcomePromoHours * 3600) : 0, Pastille = News != null ? 1 : 0 };
        return p;
    }

    public long UnixNow => new DateTimeOffset(Now()).ToUnixTimeSeconds();
    DateTime Today => Now().Date;

    class HttpError(int status, string message) : Exception(message) { public int Status = status; }

    void Serve(HttpListenerContext ctx)
    {
        var res = ctx.Response;
        try
        {
            Interlocked.Increment(ref RequestCount);
            string path = ctx.Request.Url!.AbsolutePath.TrimStart('/');
            string method = ctx.Request.HttpMethod;
            if (method == "POST" && path == "gateway.php") Send(res, 200, "application/json", Gateway(ctx.Request));
            else if (method == "POST" && path is "Banque/callback_android.php" or "Banque/callback_amazon.php")
                Send(res, 200, "text/plain", Receipt(path, ReadForm(ctx.Request)));
            else if (method == "GET" && path == "apps.json") Send(res, 200, "application/json", Catalog());
            else if (method == "GET" && path.StartsWith("img/") && path.EndsWith(".png")) Send(res, 200, "image/png", BlankPng);
            else throw new HttpError(404, "not found: " + method + " " + path);
        }
        catch (Exception e)
        {
            int status = e is HttpError h ? h.Status : 500;
            if (status == 500) Console.Error.WriteLine(e);
            try { Send(res, status, "text/plain", "error: " + e.Message); } catch { }
        }
        finally { try { res.Close(); } catch { } }
    }

    static void Send(HttpListenerResponse res, int status, string type, string body) =>
        Send(res, status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(body));

    static void Send(HttpListenerResponse res, int status, string type, byte[] body)
    {
        res.StatusCode = status;
        res.ContentType = type;
        res.ContentLength64 = body.Length;
        res.OutputStream.Write(body);
    }

    /// <summary>The form body as pairs, in the order sent, duplicates kept.</summary>
    static List<KeyValuePair<string, string>> ReadForm(HttpListenerRequest req)
    {
        using var reader = new StreamReader(req.InputStream, Encoding.UTF8);
        return reader.ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries).Select(part =>
        {
            int eq = part.IndexOf('=');
            string k = eq < 0 ? part : part[..eq], v = eq < 0 ? "" : part[(eq + 1)..];
            return KeyValuePair.Create(WebUtility.UrlDecode(k), WebUtility.UrlDecode(v));
        }).ToList();
    }

    string Gateway(HttpListenerRequest req)
    {
        var fields = ReadForm(req);
        string action = req.QueryString["action"] ?? "";
        lock (Players) Actions.Add(action);

        // The client signs its own fields, which all come before the tail's (last) `apps`, in the order sent.
        int tail = fields.FindLastIndex(f => f.Key == "apps");
        string? checksum = fields.FirstOrDefault(f => f.Key == "checksum").Value;
        string signed = string.Concat(fields.Take(Math.Max(tail, 0)).Select(f => f.Key + "=" + f.Value + "&"));
        if (tail < 0 || checksum == null || Md5(signed + key) != checksum) throw new HttpError(403, "bad checksum");

        var request = new Dictionary<string, string>();   // first value wins: the caller's field over the tail's
        foreach (var f in fields) request.TryAdd(f.Key, f.Value);
        string longId = request.GetValueOrDefault("longId") ?? "";
        if (longId == "") throw new HttpError(400, "no longId");

        lock (Players)
        {
            var p = GetPlayer(longId);
            if (request.TryGetValue("gpid", out var gpid)) p.Gpid = gpid;
            var over = Override?.Invoke(action, request);
            if (over != null && over.ContainsKey("checksum")) return JsonSerializer.Serialize(over, Json);
            var reply = new Reply();
            if (over != null) foreach (var kv in over) reply.Set(kv.Key, kv.Value);
            else Handle(action, req.QueryString, request, p, reply);
            return Sign(reply);
        }
    }

    /// <summary>Flat JSON of string values in document order, then checksum = md5(Σ key=value& + key).</summary>
    string Sign(Reply reply)
    {
        var sb = new StringBuilder("{");
        var text = new StringBuilder();
        foreach (var (k, v) in reply.Pairs)
        {
            sb.Append(JsonSerializer.Serialize(k, Json)).Append(':').Append(JsonSerializer.Serialize(v, Json)).Append(',');
            text.Append(k).Append('=').Append(v).Append('&');
        }
        return sb.Append("\"checksum\":\"").Append(Md5(text + key)).Append("\"}").ToString();
    }

    /// <summary>Ordered reply fields; a value is text, empty or null values are left out (older parsers drop them).</summary>
    public class Reply
    {
        public readonly List<KeyValuePair<string, string>> Pairs = new();

        public Reply Set(string k, object? value)
        {
            string v = value switch { null => "", bool b => b ? "true" : "false", IFormattable f => f.ToString(null, Inv), _ => value.ToString()! };
            int i = Pairs.FindIndex(kv => kv.Key == k);
            if (v == "") { if (i >= 0) Pairs.RemoveAt(i); }
            else if (i >= 0) Pairs[i] = KeyValuePair.Create(k, v);
            else Pairs.Add(KeyValuePair.Create(k, v));
            return this;
        }
    }

    // ---- Receipt callback (Banque.onPurchased) ----------------------------------------------------------
    // The client posts receipt, user_id (= longId), curr, amount, apps and ids, but not the product id.
    // Rule of this stand-in: the receipt text contains the product id (tests send e.g.
    // "receipt-net.example.inapp3b-1"). Checked in order: "secret" → a secret purchase (no energy, unlocks the
    // secret step at the player's position), "earlybird" → PalierEarly, "timeconsuming" → TimeConsumingEnergy,
    // "inapp<N>[b|c]" → Paliers[N]; anything else credits nothing. Answers "1" once per receipt, else "0".
    string Receipt(string path, List<KeyValuePair<string, string>> form)
    {
        string receipt = form.FirstOrDefault(f => f.Key == "receipt").Value ?? "";
        string user = form.FirstOrDefault(f => f.Key == "user_id").Value ?? "";
        lock (Players)
        {
            Actions.Add(path);
            if (receipt == "" || user == "" || Players.Values.Any(pl => pl.Receipts.Contains(receipt))) return "0";
            var p = GetPlayer(user);
            p.Receipts.Add(receipt);
            p.EnergieBonus += ProductEnergy(receipt, p);
            return "1";
        }
    }

    int ProductEnergy(string receipt, Player p)
    {
        if (receipt.Contains("secret")) { p.SecretsUnlocked.Add(Story.Key(p.Chapitre, p.Scene, p.Phrase)); return 0; }
        if (receipt.Contains("earlybird")) { p.EarlybirdBought = true; return PalierEarly; }
        if (receipt.Contains("timeconsuming")) return TimeConsumingEnergy;
        var m = System.Text.RegularExpressions.Regex.Match(receipt, @"inapp(\d+)");
        return m.Success && int.Parse(m.Groups[1].Value) is int n && n < Paliers.Length ? Paliers[n] : 0;
    }

    // ---- Catalog and images ---------------------------------------------------------------------------
    // The studio's apps, each with its bundle id (not shown): apps.json lists them all.
    record App([property: System.Text.Json.Serialization.JsonIgnore] string Bundle, string titre, string url, string icone, string scheme);

    App[] Apps() =>
    [
        new("net.example.otherstory", "Other Story", "https://store.example/apps/other-story", Url + "img/app1.png", "otherstory://"),
        new("net.example.secondstory", "Second Story", "https://store.example/apps/second-story", Url + "img/app2.png", "secondstory://"),
    ];

    string Catalog() => JsonSerializer.Serialize(Apps(), Json);

    static readonly byte[] BlankPng = MakePng(16, 16);

    /// <summary>A white RGBA PNG of w×h.</summary>
    static byte[] MakePng(int w, int h)
    {
        var raw = new byte[h * (1 + w * 4)];
        for (int y = 0; y < h; y++) Array.Fill(raw, (byte)255, y * (1 + w * 4) + 1, w * 4);   // filter byte 0, then pixels
        var idat = new MemoryStream();
        using (var z = new System.IO.Compression.ZLibStream(idat, System.IO.Compression.CompressionLevel.Optimal, true)) z.Write(raw);
        var png = new MemoryStream();
        png.Write([0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A]);
        var ihdr = new byte[13];
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(ihdr, w);
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(ihdr.AsSpan(4), h);
        ihdr[8] = 8; ihdr[9] = 6;   // 8 bits, RGBA
        Chunk(png, "IHDR", ihdr);
        Chunk(png, "IDAT", idat.ToArray());
        Chunk(png, "IEND", []);
        return png.ToArray();
    }

    static void Chunk(Stream s, string type, byte[] data)
    {
        var buf = new byte[4];
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(buf, data.Length);
        s.Write(buf);
        var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        s.Write(body);
        uint crc = 0xFFFFFFFF;
        foreach (byte b in body)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(buf, ~crc);
        s.Write(buf);
    }
}
