using UnityEngine;
using System.Collections.Generic;
using System.Text.Json;
using Facebook;

/// <summary>
/// The script of FaceBookObj: sign-in, scores, share and invitations through Facebook, sent by
/// ButtonUtility by name.
/// </summary>
public class ControlFacebook : MonoBehaviour {

	// Inside PanelScoreFacebook: one line a player.
	public TextMesh textScores;

	// Use this for initialization
	void Start () {
		FB.Init(OnInitComplete, OnHideUnity);
	}

	void OnInitComplete() {
		print("FB.Init, logged in: " + FB.IsLoggedIn);
	}

	void OnHideUnity(bool isGameShown) {
		print("FB shown: " + isGameShown);
	}

	void CallFBLogin() {
		FB.Login("public_profile,publish_actions", LoginCallback);
	}

	void LoginCallback(FBResult result) {
		if(FB.IsLoggedIn) {
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.login, "Facebook");
			// invitayganaButton sets isShareing before it asks for the login.
			if(EstadoJuego.estadoJuego.isShareing) {
				EstadoJuego.estadoJuego.isShareing = false;
				shareWithFriendsFB();
			}
		}
	}

	void CallFBLogOut() {
		FB.Logout();
	}

	// Publishes the total score, then shows the app's scores in PanelScoreFacebook.
	void QueryScores() {
		Dictionary<string, string> datos = new Dictionary<string, string>();
		datos["score"] = string.Empty + EstadoJuego.estadoJuego.calcularPuntuacionTotal();
		FB.API("/me/scores", HttpMethod.POST, (FBResult result) => {
			if(result.Error == null)
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.score_publicado, "Facebook");
			FB.API("/app/scores", HttpMethod.GET, ScoresCallback);
		}, datos);
	}

	void ScoresCallback(FBResult result) {
		if(result.Error != null) {
			Debug.Log(result.Error);
			return;
		}
		List<string> lineas = new List<string>();
		foreach(JsonElement score in JsonDocument.Parse(result.Text).RootElement.GetProperty("data").EnumerateArray())
			lineas.Add(score.GetProperty("user").GetProperty("name").GetString() + "  " + score.GetProperty("score").GetInt32());
		textScores.text = string.Join("\n", lineas);
		GameObject.Find("PanelScoreFacebook").SendMessage("moveInScreen");
	}

	void shareWithFriendsFB() {
		FB.Feed(
			link: "https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabibliaeng",
			linkDescription: MyString.textInvitayGana + " " + EstadoJuego.estadoJuego.calcularPuntuacionTotal());
	}

	void inviteFriends() {
		FB.AppRequest(MyString.textInvitayGana);
	}
}
