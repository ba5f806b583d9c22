// Stand-in for the game portal, a game server (top scores, score upload, the premium-SMS purchase lookup):
// a small local HTTP server that keeps the scores sent to it. Started and stopped by code (host, tests).
// Paths (see /work/brief/PORTAL_PATHS.md); every answer is XML <string>text</string> as the callers parse it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using Facebook.MiniJSON;

public static class GamePortal
{
	public const int DEFAULT_PORT = 8787;
	public const string TOP_SCORES_PATH = "Service/UserService/GetTop5Scores/";	// + game id; answers the top ten as a JSON array
	public const string SEND_SCORE_PATH = "Service/UserService/SendScore?data=";	// + URL-escaped JSON of the score; answers the rank
	public const string SMS_PAID_PRODUCTS_PATH = "Service/SmsService/PaidProducts?udid=";	// + device id; answers {} (nothing paid)
	public const string SMS_PAID_OUT_PATH = "Service/SmsService/PaidOut?udid=";	// + device id &productId=..; answers false

	// Every score received, oldest first, with the fields the game sends (name, surname, link, id, gender, ageRange,
	// userid, score, UDID). Lock it while reading from a test: the server answers on its own thread.
	public static readonly List<Dictionary<string, string>> scores = new List<Dictionary<string, string>>();
	public static readonly List<string> requests = new List<string>();	// raw paths asked, in order
	static HttpListener listener;

	public static bool running { get { return listener != null; } }
	public static string url { get; private set; }

	public static void Start(int port = DEFAULT_PORT)
	{
		Stop();
		HttpListener l = new HttpListener();
		url = "http://127.0.0.1:" + port + "/";
		l.Prefixes.Add(url);
		l.Start();
		listener = l;
		new Thread(() => Serve(l)) { IsBackground = true, Name = "GamePortal" }.Start();
	}

	public static void Stop()
	{
		if (listener == null)
			return;
		listener.Close();
		listener = null;
	}

	public static void Clear()
	{
		lock (scores)
		{
			scores.Clear();
			requests.Clear();
		}
	}

	static void Serve(HttpListener l)
	{
		while (l.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = l.GetContext();
			}
			catch (Exception)
			{
				return;
			}
			string text;
			lock (scores)
			{
				requests.Add(context.Request.RawUrl);
				text = Answer(context.Request.RawUrl.TrimStart('/'));
			}
			byte[] body = Encoding.UTF8.GetBytes(text == null ? "Not found" : "<string>" + text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</string>");
			try
			{
				context.Response.StatusCode = text == null ? 404 : 200;
				context.Response.ContentType = "application/xml; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
			}
		}
	}

	// The answer's text for a request path, null when the path is unknown.
	static string Answer(string path)
	{
		if (path.StartsWith(TOP_SCORES_PATH))
		{
			List<object> top = new List<object>();
			foreach (Dictionary<string, string> s in Board())
			{
				if (top.Count == 10)
					break;
				top.Add(new Dictionary<string, object> { { "FbUserName", Field(s, "name") }, { "FbSureName", Field(s, "surname") },
					{ "Score", Field(s, "score") }, { "FbLink", Field(s, "link") } });
			}
			return Json.Serialize(top);
		}
		if (path.StartsWith(SEND_SCORE_PATH))
		{
			Dictionary<string, object> sent = Json.Deserialize(WebUtility.UrlDecode(path.Substring(SEND_SCORE_PATH.Length))) as Dictionary<string, object>;
			if (sent == null)
				return "error";
			Dictionary<string, string> score = new Dictionary<string, string>();
			foreach (KeyValuePair<string, object> p in sent)
				score[p.Key] = p.Value == null ? string.Empty : p.Value.ToString();
			scores.Add(score);
			List<Dictionary<string, string>> board = Board();
			return (board.FindIndex(s => Player(s) == Player(score)) + 1).ToString();
		}
		if (path.StartsWith(SMS_PAID_PRODUCTS_PATH))
			return "{}";
		if (path.StartsWith(SMS_PAID_OUT_PATH))
			return "false";
		return null;
	}

	// The leaderboard: each player's best score, best first.
	static List<Dictionary<string, string>> Board()
	{
		Dictionary<string, Dictionary<string, string>> best = new Dictionary<string, Dictionary<string, string>>();
		foreach (Dictionary<string, string> s in scores)
		{
			Dictionary<string, string> old;
			if (!best.TryGetValue(Player(s), out old) || Points(s) > Points(old))
				best[Player(s)] = s;
		}
		List<Dictionary<string, string>> board = new List<Dictionary<string, string>>(best.Values);
		board.Sort((a, b) => Points(b).CompareTo(Points(a)));
		return board;
	}

	static string Field(Dictionary<string, string> s, string key)
	{
		string value;
		return s.TryGetValue(key, out value) ? value : string.Empty;
	}

	static string Player(Dictionary<string, string> s)
	{
		return Field(s, "id") != string.Empty ? Field(s, "id") : Field(s, "UDID");
	}

	static long Points(Dictionary<string, string> s)
	{
		long points;
		return long.TryParse(Field(s, "score"), out points) ? points : 0;
	}
}
