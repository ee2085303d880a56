// Stand-in for the game's save-game server (not rebuilt): a plain HTTP program on 127.0.0.1 that takes the game's
// command wrapper JSON {cmdVersion, cmdName, jsonContents} and answers the raw response header
// {responseId, originalCmdId, originalCmdName, status, reason, contentsJSON}. It knows the game's JSON only by its shape.
// Newer-save rule: the kept save for a device wins over the received one when its dataVersion is higher, or, with
// the same dataVersion, when it has more progress = sum over stores of (currentDay + hasStore + nonzero entries of
// acquisitionItems and updateItems). Coins do not count (spending is progress too). On a tie the received save is kept.
// Saves are kept per deviceId in memory and in saves.json under $SAVE_SERVER_DATA (default: <temp>/SaveServer).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public static class SaveServer
{
    static JsonObject saves = new JsonObject();
    static string savesFile;
    static int responseId;
    static HttpListener listener;
    static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "http://127.0.0.1:47315/", Environment.GetEnvironmentVariable("SAVE_SERVER_DATA"));
        new System.Threading.ManualResetEvent(false).WaitOne();
    }

    /// <summary>Starts listening on url, with the saves kept under folder (null: the default), and serves in the background.</summary>
    public static void Start(string url, string folder)
    {
        if (!url.EndsWith("/")) url += "/";
        if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "SaveServer");
        Directory.CreateDirectory(folder);
        savesFile = Path.Combine(folder, "saves.json");
        saves = File.Exists(savesFile) ? JsonNode.Parse(File.ReadAllText(savesFile)).AsObject() : new JsonObject();
        responseId = 0;
        lock (Log) Log.Clear();
        listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        HttpListener serving = listener;
        new System.Threading.Thread(() => Serve(serving)) { IsBackground = true }.Start();
        Console.WriteLine("SaveServer listening on " + url);
    }

    /// <summary>Each command taken, as printed, for a caller in the same process.</summary>
    public static readonly System.Collections.Generic.List<string> Log = new System.Collections.Generic.List<string>();

    static void Say(string line)
    {
        lock (Log) Log.Add(line);
        Console.WriteLine(line);
    }

    /// <summary>Stops listening.</summary>
    public static void Stop()
    {
        listener?.Close();
        listener = null;
    }

    static void Serve(HttpListener serving)
    {
        while (serving.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = serving.GetContext(); } catch (Exception) { return; }
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            byte[] answer = Encoding.UTF8.GetBytes(Handle(body).ToJsonString(Plain));
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = answer.Length;
            ctx.Response.OutputStream.Write(answer, 0, answer.Length);
            ctx.Response.Close();
        }
    }

    static JsonObject Handle(string body)
    {
        string cmdName = null;
        try
        {
            JsonObject wrapper = JsonNode.Parse(body).AsObject();
            cmdName = (string)wrapper["cmdName"];
            JsonObject contents = JsonNode.Parse((string)wrapper["jsonContents"] ?? "").AsObject();
            switch (cmdName)
            {
                case "SEND_SAVE_DATA": return SendSaveData(contents);
                case "SEND_MATCH_SCORE":
                    Say($"SEND_MATCH_SCORE store={Int(contents["storeId"])} day={Int(contents["storeDay"])} score={Int(contents["score"])}");
                    return Answer(cmdName, "OK", "", "");
                default: return Error(cmdName, "unknown command");
            }
        }
        catch (Exception e)
        {
            return Error(cmdName, "bad request: " + e.Message);
        }
    }

    static JsonObject SendSaveData(JsonObject contents)
    {
        string deviceId = (string)contents["deviceId"];
        JsonObject received = contents["gameData"]?.AsObject();
        if (string.IsNullOrEmpty(deviceId) || received == null) return Error("SEND_SAVE_DATA", "deviceId and gameData are required");
        JsonObject kept = saves[deviceId]?.AsObject();
        bool keptIsNewer = kept != null && (Int(kept["dataVersion"]) > Int(received["dataVersion"])
            || Int(kept["dataVersion"]) == Int(received["dataVersion"]) && Progress(kept) > Progress(received));
        JsonObject answer = (keptIsNewer ? kept : received).DeepClone().AsObject();
        answer["hasChanged"] = keptIsNewer ? 1 : 0;
        Say($"SEND_SAVE_DATA device={deviceId} coins={Int(received["coins"])} days={Days(received)}"
            + (keptIsNewer ? $" -> kept newer save coins={Int(kept["coins"])} days={Days(kept)} (hasChanged 1)" : " -> saved (hasChanged 0)"));
        if (!keptIsNewer)
        {
            saves[deviceId] = answer.DeepClone();
            File.WriteAllText(savesFile, saves.ToJsonString(Plain));
        }
        return Answer("SEND_SAVE_DATA", "OK", "", new JsonObject { ["gameData"] = answer }.ToJsonString(Plain));
    }

    static JsonArray Stores(JsonObject save) => save["stores"] as JsonArray ?? new JsonArray();

    static int Days(JsonObject save) => Stores(save).Sum(s => Int(s?["currentDay"]));

    static int Progress(JsonObject save) => Stores(save).Sum(s => Int(s?["currentDay"]) + Int(s?["hasStore"])
        + Items(s?["acquisitionItems"]) + Items(s?["updateItems"]));

    static int Items(JsonNode items) => items is JsonArray a ? a.Count(i => Int(i) != 0) : 0;

    static int Int(JsonNode node) => node == null ? 0 : node.GetValue<int>();

    static JsonObject Error(string cmdName, string reason)
    {
        Say($"ERROR cmd={cmdName ?? "-"} reason={reason}");
        return Answer(cmdName, "ERROR", reason, "");
    }

    static JsonObject Answer(string cmdName, string status, string reason, string contentsJSON) => new JsonObject
    {
        ["responseId"] = ++responseId, ["originalCmdId"] = 0, ["originalCmdName"] = cmdName,
        ["status"] = status, ["reason"] = reason, ["contentsJSON"] = contentsJSON
    };
}
