// Stand-in for the game's HTTP server, which is not here: it listens on 127.0.0.1, on the port of
// the setting GAME_SERVER_URL that the game reaches it by, and keeps each game's skins with their
// piece counts (num) and piece costs (curPro).
//   /skin/getByGame  {"list":[gameId...]}        each asked game's skins; "2001" for an unknown game;
//                                                no list asks for none
//   /skin/exchange   {"skinNo":n}                spends the skin's cost in pieces; "2002" when short
//   /skin/exchange   {"skinNo":n,"count":c}      grants c pieces; answers the new num
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class GameServer : IDisposable
{
    public class Skin
    {
        public int skinNo, num, curPro;
    }

    public readonly Dictionary<int, List<Skin>> games = new Dictionary<int, List<Skin>>();
    private readonly HttpListener listener = new HttpListener();

    public GameServer()
    {
        int port = new Uri(Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:5085").Port;
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        listener.BeginGetContext(OnRequest, null);
    }

    private void OnRequest(IAsyncResult ar)
    {
        HttpListenerContext context;
        try { context = listener.EndGetContext(ar); listener.BeginGetContext(OnRequest, null); }
        catch (Exception) { return; }
        var body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
        object answer;
        lock (games) answer = Answer(context.Request.Url.AbsolutePath, body);
        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
        context.Response.ContentType = "application/json";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    private object Answer(string path, JObject body)
    {
        if (path == "/skin/getByGame")
        {
            var ids = body["list"]?.ToObject<List<int>>() ?? new List<int>();
            if (ids.Any(id => !games.ContainsKey(id))) return new { code = "2001" };
            return new { code = "0000", data = new { list = ids.Select(id => new { gameId = id, skinArr = games[id] }) } };
        }
        if (path == "/skin/exchange")
        {
            var skin = games.Values.SelectMany(s => s).FirstOrDefault(s => s.skinNo == (int)body["skinNo"]);
            if (skin == null) return new { code = "2003" };
            if (body["count"] != null) skin.num += (int)body["count"];
            else if (skin.num >= skin.curPro) skin.num -= skin.curPro;
            else return new { code = "2002" };
            return new { code = "0000", data = new { num = skin.num } };
        }
        return new { code = "4004" };
    }

    public void Dispose() => listener.Close();
}
