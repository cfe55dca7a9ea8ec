using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	internal class PlayGamesClientFactory
	{
		/// <summary>
		/// Returns DummyClient inside the Unity editor and AndroidClient in every other build,
		/// based only on Application.isEditor.
		/// </summary>
		internal static IPlayGamesClient GetPlatformPlayGamesClient()
		{
			if (Application.isEditor) {
				return new GooglePlayGames.BasicApi.DummyClient();
			} else {
				return new GooglePlayGames.Android.AndroidClient();
			}
		}
	}
}
