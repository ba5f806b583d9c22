// Stand-in for the Facebook SDK for Unity (FB, FBResult, delegates): a local sign-in that answers the Graph queries
// the game makes from a stand-in profile and keeps what was posted. Callbacks run in the next frame, as answers from
// outside would (each on its own, so one that throws does not stop the others).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);
	public delegate void HideUnityDelegate(bool hideUnity);
	public delegate void InitDelegate();
	public enum HttpMethod { GET, POST }
}

public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB
{
	// One Graph call with a body (POST), as the stand-in received it.
	public class Post
	{
		public string query;
		public Dictionary<string, string> fields = new Dictionary<string, string>();
		public byte[] image;	// the binary field of a WWWForm (a photo), if any
	}

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string scope = string.Empty;	// permissions asked at the last login
	// The signed-in user's profile, answered for "me?fields=..." (tests may change it).
	public static Dictionary<string, object> profile;
	// Ids of the pages the user likes, answered for "me?fields=likes": those in $FB_LIKES (comma-separated; none by
	// default; tests may add some).
	public static readonly List<string> likes = new List<string>();
	public static readonly List<Post> posts = new List<Post>();
	static int nextId;

	static FB()
	{
		Reset();
	}

	// Back to a fresh install: not initialized, logged out, the stand-in profile, the likes of $FB_LIKES, no posts, no pending answer.
	public static void Reset()
	{
		IsInitialized = false;
		IsLoggedIn = false;
		scope = string.Empty;
		likes.Clear();
		likes.AddRange((Environment.GetEnvironmentVariable("FB_LIKES") ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
		posts.Clear();
		if (carrier != null)
			carrier.queue.Clear();
		nextId = 1000;
		profile = new Dictionary<string, object>();
		profile["id"] = "100000000000001";
		profile["first_name"] = "Test";
		profile["last_name"] = "Player";
		profile["name"] = "Test Player";
		profile["gender"] = "male";
		profile["link"] = "https://www.facebook.com/100000000000001";
		profile["age_range"] = new Dictionary<string, object> { { "min", 21L } };
	}

	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		IsInitialized = true;
		Debug.Log("FB.Init");
		if (onInitComplete != null)
			Later(() => onInitComplete());
	}

	public static void Login(string scope = "", Facebook.FacebookDelegate callback = null)
	{
		if (!IsInitialized)
		{
			Answer(callback, null, "FB.Init has not been called");
			return;
		}
		IsLoggedIn = true;
		FB.scope = scope ?? string.Empty;
		Debug.Log("FB.Login " + scope);
		Answer(callback, Json.Serialize(new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", profile["id"] }, { "access_token", "stand-in-token" } }), null);
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		Post post = new Post();
		if (formData != null)
			post.fields = new Dictionary<string, string>(formData);
		Graph(query, method, callback, post);
	}

	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, WWWForm formData)
	{
		Post post = new Post();
		if (formData != null)
		{
			// Read the form back from the body the engine stand-in would send.
			HttpContent body = formData.Content();
			if (body is MultipartFormDataContent)
				foreach (HttpContent part in (MultipartFormDataContent)body)
				{
					if (part.Headers.ContentDisposition.FileName != null)
						post.image = part.ReadAsByteArrayAsync().Result;
					else
						post.fields[part.Headers.ContentDisposition.Name.Trim('"')] = part.ReadAsStringAsync().Result;
				}
			else
				foreach (string pair in body.ReadAsStringAsync().Result.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = pair.IndexOf('=');
					post.fields[WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
				}
		}
		Graph(query, method, callback, post);
	}

	static void Graph(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, Post post)
	{
		Debug.Log("FB.API " + method + " " + query);
		if (!IsLoggedIn)
		{
			Answer(callback, null, GraphError("An active access token must be used to query information about the current user.", "OAuthException"));
			return;
		}
		string path = query.TrimStart('/');
		string fields = string.Empty;
		int q = path.IndexOf('?');
		if (q >= 0)
		{
			foreach (string pair in path.Substring(q + 1).Split('&'))
				if (pair.StartsWith("fields="))
					fields = Uri.UnescapeDataString(pair.Substring(7));
			path = path.Substring(0, q);
		}
		string[] parts = path.Split('/');

		if (method == Facebook.HttpMethod.GET && parts.Length == 1 && parts[0] == "me")
		{
			Dictionary<string, object> answer = new Dictionary<string, object>();
			answer["id"] = profile["id"];
			foreach (string f in (fields.Length > 0 ? fields : "id,name").Split(','))
			{
				string field = f.Trim();
				if (field == "likes")
				{
					// Graph leaves the edge out when it is empty.
					List<object> data = new List<object>();
					foreach (string page in likes)
						data.Add(new Dictionary<string, object> { { "id", page }, { "name", "Page " + page } });
					if (data.Count > 0)
						answer["likes"] = new Dictionary<string, object> { { "data", data } };
				}
				else if (profile.ContainsKey(field))
					answer[field] = profile[field];
			}
			Answer(callback, Json.Serialize(answer), null);
		}
		else if (method == Facebook.HttpMethod.POST && parts.Length == 2 && parts[1] == "scores")
		{
			post.query = query;
			posts.Add(post);
			Answer(callback, "true", null);
		}
		else if (method == Facebook.HttpMethod.POST && parts.Length == 2 && (parts[1] == "photos" || parts[1] == "feed"))
		{
			post.query = query;
			posts.Add(post);
			string id = (nextId++).ToString();
			Answer(callback, Json.Serialize(new Dictionary<string, object> { { "id", id }, { "post_id", profile["id"] + "_" + id } }), null);
		}
		else
			Answer(callback, null, GraphError("Unsupported " + method + " request: " + query, "GraphMethodException"));
	}

	static string GraphError(string message, string type)
	{
		return Json.Serialize(new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "message", message }, { "type", type } } } });
	}

	static void Answer(Facebook.FacebookDelegate callback, string text, string error)
	{
		if (error != null)
			Debug.Log("FB error: " + error);
		if (callback != null)
			Later(() => callback(new FBResult(text, error)));
	}

	static Carrier carrier;

	static void Later(Action action)
	{
		if (carrier == null)
		{
			GameObject go = new GameObject("FB callbacks");
			UnityEngine.Object.DontDestroyOnLoad(go);
			carrier = go.AddComponent<Carrier>();
		}
		carrier.queue.Add(action);
	}

	// Runs the answers queued before this frame.
	class Carrier : MonoBehaviour
	{
		public List<Action> queue = new List<Action>();

		void Update()
		{
			List<Action> now = queue;
			queue = new List<Action>();
			foreach (Action action in now)
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Debug.LogError(e.ToString());
				}
			}
		}
	}
}
