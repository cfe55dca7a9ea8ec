// Stand-in for the Google Play Games plugin, not the plugin: a sign-in service that can't be had
// here. A silent sign-in answers false; one that the player starts answers true. Scores are
// accepted from a signed-in player and kept per leaderboard for this run of the game.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		private IPlayGamesClient cliente;
		private Dictionary<string, List<long>> marcadores = new Dictionary<string, List<long>>();

		// A new platform for each start of the game, made the active one.
		public static PlayGamesPlatform Activate()
		{
			PlayGamesPlatform plataforma = new PlayGamesPlatform();
			Social.Active = plataforma;
			return plataforma;
		}

		public ILocalUser localUser
		{
			get { return this; }
		}

		public bool authenticated
		{
			get { return cliente != null && cliente.IsAuthenticated(); }
		}

		public void Authenticate(Action<bool> callback, bool silent)
		{
			if (cliente == null)
				cliente = PlayGamesClientFactory.GetPlatformPlayGamesClient();
			cliente.Authenticate(callback, silent);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				if (!marcadores.ContainsKey(board))
					marcadores[board] = new List<long>();
				marcadores[board].Add(score);
				Motor.escribir("[Play Games] score " + score + " reported to " + board);
			}
			callback(authenticated);
		}

		public void ShowLeaderboardUI()
		{
			Motor.escribir("[Play Games] leaderboards: " + marcadores.Count);
			foreach (string board in marcadores.Keys)
				ShowLeaderboardUI(board);
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			List<long> scores = marcadores.ContainsKey(leaderboardId) ? marcadores[leaderboardId] : new List<long>();
			Motor.escribir("[Play Games] leaderboard " + leaderboardId + ": " + string.Join(", ", scores.OrderByDescending(s => s)));
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	internal interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback, bool silent);

		bool IsAuthenticated();
	}

	// The editor's client: no sign-in there.
	internal class DummyClient : IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback, bool silent)
		{
			Motor.escribir("[Play Games] no sign-in in the editor");
			callback(false);
		}

		public bool IsAuthenticated()
		{
			return false;
		}
	}
}

namespace GooglePlayGames.Android
{
	internal class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient
	{
		private bool autenticado;

		public void Authenticate(Action<bool> callback, bool silent)
		{
			autenticado |= !silent;
			Motor.escribir("[Play Games] " + (silent ? "silent " : "") + "sign-in: " + (autenticado ? "signed in" : "not signed in"));
			callback(autenticado);
		}

		public bool IsAuthenticated()
		{
			return autenticado;
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
