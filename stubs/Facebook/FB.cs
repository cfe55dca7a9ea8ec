// Stand-in for the Facebook SDK, not the SDK: a sign-in service that can't be had here. A login
// succeeds as if the player accepted; Feed and AppRequest log what would be posted; API keeps the
// scores published to it and answers the scores query with them as JSON text.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Facebook;
using UnityEngine;

public static class FB
{
	// The one player who signs in here.
	private const string jugador = "Player";
	private static Dictionary<string, int> scores = new Dictionary<string, int>();

	public static bool IsLoggedIn { get; private set; }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
	{
		onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		IsLoggedIn = true;
		Motor.escribir("[Facebook] logged in as " + jugador + " (" + scope + ")");
		callback(new FBResult(""));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
		Motor.escribir("[Facebook] logged out");
	}

	// "/me/scores" by POST keeps the player's score; "/app/scores" by GET answers every kept score.
	public static void API(string query, HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData = null)
	{
		if (!IsLoggedIn)
			callback(new FBResult(null, "An active access token must be used"));
		else if (query == "/me/scores" && method == HttpMethod.POST)
		{
			scores[jugador] = int.Parse(formData["score"]);
			Motor.escribir("[Facebook] score published: " + formData["score"]);
			callback(new FBResult("{\"success\":true}"));
		}
		else if (query == "/app/scores" && method == HttpMethod.GET)
		{
			var data = scores.OrderByDescending(s => s.Value).Select(s => new { user = new { name = s.Key }, score = s.Value });
			callback(new FBResult(JsonSerializer.Serialize(new { data })));
		}
		else
			callback(new FBResult(null, "Unknown path: " + query));
	}

	public static void Feed(string link = "", string linkDescription = "")
	{
		Motor.escribir("[Facebook] feed: " + linkDescription + " " + link);
	}

	public static void AppRequest(string message)
	{
		Motor.escribir("[Facebook] app request: " + message);
	}
}

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }

	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}
}

namespace Facebook
{
	public enum HttpMethod
	{
		GET,
		POST
	}
}
