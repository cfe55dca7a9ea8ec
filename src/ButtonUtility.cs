/*
 * Turns sprite objects into clickable buttons and routes every click by the GameObject's name.
 * Update keeps toggle sprites and question-count label colours in sync with the shared
 * EstadoJuego.estadoJuego state each frame. OnMouseDown enlarges the button slightly and OnMouseUp
 * shrinks it back. OnMouseUp then plays the click sound and runs the one branch whose name
 * matches: changing shared state, sending messages to other named objects, opening store pages,
 * loading scenes or starting login and share flows. Scene loads are delayed by the click clip's
 * length, and sharing without Facebook login goes through an Android share intent.
 */
using UnityEngine;

using GooglePlayGames; 
using UnityEngine.SocialPlatforms;

/// <summary>
/// One component type serves many buttons, so each behaviour depends on the GameObject's exact
/// name; renaming an object in the scene silently changes or removes what its click does.
/// </summary>
public class ButtonUtility : MonoBehaviour {


	#region	vars
	/// <summary>
	/// Amount added to the x and y scale on press and removed on release, for example 1 to 1.01 and
	/// back to 1; z is never changed.
	/// </summary>
	public float desiredScale=0.01f;
	/// <summary>
	/// Sprite shown when the tracked state is false: not logged in, sound off or music off.
	/// </summary>
	public Sprite botonRankingNoLoginG;
	/// <summary>
	/// Sprite shown when the tracked state is true; despite the name it is also used for the sound
	/// and music toggles.
	/// </summary>
	public Sprite botonRankingYesLoginG;
	/// <summary>
	/// Created in Start and used both for the click sound and, through its clip length, for the
	/// scene-load delay.
	/// </summary>
	AudioSource srcClickButton;
	/// <summary>
	/// Holds the scene name between loadLevel and the Invoke callback loadLevelDelay, because
	/// Invoke cannot pass arguments.
	/// </summary>
	string loadLevelString;

	#endregion

	void Start () {

		// The AudioSource is added at run time, so the button prefab needs none of its own.
		srcClickButton = gameObject.AddComponent<AudioSource>();

		// The as-cast yields null if nothing of type AudioClip is found at that Resources path;
		// loadLevel reads this clip's length later.
		AudioClip myAudioClip = Resources.Load("sound/click", typeof(AudioClip))as AudioClip;

		srcClickButton.clip=myAudioClip;//load

	}
	
	/// <summary>
	/// Runs every frame, so the sprite follows login or setting changes made anywhere, including by
	/// another button's click.
	/// </summary>
	void Update () {

		// Google Play Games login is read from Social.localUser.authenticated, the platform the
		// PlayGamesPlatform casts below rely on.
		if(gameObject.name=="login_button_g"){

			SpriteRenderer myRenderr= GetComponent<SpriteRenderer>();

			if(Social.localUser.authenticated){

				myRenderr.sprite=botonRankingYesLoginG;
				
			}else{
				
				myRenderr.sprite=botonRankingNoLoginG;
			}
		}
		if(gameObject.name=="login_button_f"){

			SpriteRenderer myRenderr= GetComponent<SpriteRenderer>();
			
			// Facebook login state comes from the static FB.IsLoggedIn, with the same two sprites
			// as the Google button.
			if(FB.IsLoggedIn){
				
				myRenderr.sprite=botonRankingYesLoginG;
				
			}else{
				
				myRenderr.sprite=botonRankingNoLoginG;
			}
		}

		// Sound and music toggles reuse the login sprites, so the second sprite reads as "on" and
		// the first as "off".
		if(gameObject.name=="ActivarSonido"){

			SpriteRenderer myRenderr= GetComponent<SpriteRenderer>();
			
			if(EstadoJuego.estadoJuego.soundActive){
				
				myRenderr.sprite=botonRankingYesLoginG;
				
			}else{
				
				myRenderr.sprite=botonRankingNoLoginG;
			}

		}
		if(gameObject.name=="ActivarMusic"){
			
			SpriteRenderer myRenderr= GetComponent<SpriteRenderer>();
			
			if(EstadoJuego.estadoJuego.musicActive){
				
				myRenderr.sprite=botonRankingYesLoginG;
				
			}else{
				
				myRenderr.sprite=botonRankingNoLoginG;
			}
		
		}

		// Only the button matching the current question count gets a black label and the others
		// gray; with maxPreguntas at 15, bgButton15 is black while bgButton10 and bgButton20 are
		// gray. Any other count leaves all three gray.
		if(gameObject.name=="bgButton10"){

			if(EstadoJuego.estadoJuego.maxPreguntas==10){

				gameObject.GetComponentInChildren<TextMesh>().color=Color.black;
				
			}else{

				gameObject.GetComponentInChildren<TextMesh>().color=Color.gray;
			}

		}else if(gameObject.name=="bgButton15"){

			if(EstadoJuego.estadoJuego.maxPreguntas==15){
				
				gameObject.GetComponentInChildren<TextMesh>().color=Color.black;

			}else{
				
				gameObject.GetComponentInChildren<TextMesh>().color=Color.gray;
			}		 
				


		}else if(gameObject.name=="bgButton20"){

			if(EstadoJuego.estadoJuego.maxPreguntas==20){
				
				gameObject.GetComponentInChildren<TextMesh>().color=Color.black;
				
			}else{
				
				gameObject.GetComponentInChildren<TextMesh>().color=Color.gray;
			}		 
		

		}

} 
	/// <summary>
	/// Unity calls OnMouseDown and OnMouseUp only for objects with a collider; these forward to the
	/// Other methods, which hold the actual work.
	/// </summary>
	void OnMouseDown(){

		
		OnMouseDownOther();



	}
	void OnMouseUp(){

		OnMouseUpOther();


	
	}
	void OnMouseDownOther(){
	
		
		// Press and release must stay paired, since the release subtracts exactly what this adds;
		// a press without a matching release leaves the button enlarged.
		transform.localScale+=new Vector3(desiredScale,desiredScale,0);
		 

	}
	/// <summary>
	/// The click sound plays first, then the scale is restored, then exactly one name branch runs,
	/// because the chain below is a single if/else.
	/// </summary>
	void OnMouseUpOther(){
		
		// Sound is checked before any branch runs, so on ActivarSonido the click follows the old
		// setting: turning sound on is silent and turning it off still clicks.
		if(EstadoJuego.estadoJuego.soundActive){

			srcClickButton.Play();
		}
		
		transform.localScale+=new Vector3(-desiredScale,-desiredScale,0);//vuelve al tamaño original

		// GameObject.Find returns only active objects, so every named target must exist and be
		// active when the click happens, or the SendMessage call throws.
		if(gameObject.name=="buttonContinuar"){

			GameObject.Find("bgDialogo").SendMessage("moveOutScreen");
			
			GameObject.Find("Main Camera").SendMessage("setNextPregunta");

		}

		else if(gameObject.name.StartsWith("BotonRespuesta")){

			// StartsWith matches every answer button whose name has this prefix, and the button
			// passes itself so the receiver can tell which answer was chosen.
			GameObject.Find("Main Camera").SendMessage("responder", gameObject);

		}

		else if (gameObject.name=="ButonC"){

			gameObject.SendMessage("goToPlay");


		}else if(gameObject.name=="buttonPlainCompetitivo"){//seleccion de modo de juego

			// Competitive mode stops here and opens the category selection panel; the scene is
			// loaded from there, not by this button.
			EstadoJuego.estadoJuego.isCompetitivo=true;

			GameObject.Find("backgroudSeleccion").SendMessage("moveInScreen");


#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Seleccion Categoria ES T3");
			
#endregion
			GameObject.Find("Main Camera").SendMessage("offBanner");
			
		}else if(gameObject.name=="buttonPlainCasual"){//seleccion de modo de juego
			
			EstadoJuego.estadoJuego.isCompetitivo=false;


			// Casual mode skips category choice by setting the master category before the question
			// scene loads.
			EstadoJuego.estadoJuego.categoriaSeleccionada=EstadoJuego.Categoria.master;//en modo casual cargar pregutnas de todo el testamento


			// Goes through loadLevel, so the scene changes only after the click clip has finished
			// its length.
			loadLevel("PreguntaScene");

		} else if(gameObject.name=="butonTryAgian"){
		

			loadLevel("PreguntaScene");

		}else if(gameObject.name=="butonMainMenu"){
			
			loadLevel("MainMenuScene");

		}else if (gameObject.name == "shareBotonResultado") {// share de juego 
			
			// When logged in to Facebook the share goes through the Facebook object; otherwise the
			// score is shared as plain text through Android.
			if (FB.IsLoggedIn) {
				
				GameObject.Find ("FaceBookObj").SendMessage ("shareWithFriendsFB");
				
			} else {
				
				shareApp (EstadoJuego.estadoJuego.calcularPuntuacionTotal ());
				
				
			}

		}else if(gameObject.name=="buttonSeeResult"){
			
			
			GameObject.Find("PanelConsejo").SendMessage("moveOutScreen");
			
			GameObject.Find("butonTryAgian").SendMessage("moveInScreen");
			
			GameObject.Find("butonMainMenu").SendMessage("moveInScreen");
			
			GameObject.Find("button_score_resutado").SendMessage("moveInScreen");

			GameObject.Find("rankButon").SendMessage("moveInScreen");

			GameObject.Find("shareBotonResultado").SendMessage("moveInScreen");

			// The interstitial ad is shown on the result screen only in casual mode.
			if(!EstadoJuego.estadoJuego.isCompetitivo){
				
				EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
			}

			
		} else if (gameObject.name == "button_score_resutado") {// ventana emergente score
			
			GameObject.Find ("DialogScore").SendMessage ("moveInScreen");
		
		} else if (gameObject.name == "ButtonScoreGgREsult") {// ventana emergente score, score googlelus
			
			// When signed in, the result screen opens one named leaderboard, while login_button_g
			// opens the full list; the cast requires PlayGamesPlatform to be the active social
			// platform.
			if (Social.localUser.authenticated) {
				
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(MyString.leadBoardTerceraTemporada);
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.pantalla, "ScoreGoogle");
				
				GameObject.Find("DialogScore").SendMessage("moveOutScreen");
				
			} else {
				
				// When not signed in, a click starts sign-in instead, so the user must click again
				// afterwards to see the leaderboard.
				EstadoJuego.estadoJuego.InicioSesionGooglePlay (false);
			}
		
		}else if(gameObject.name=="ButtonScoreFBREsult") {// ventana emergente score, score facebook
			
			if(FB.IsLoggedIn){
				
				GameObject.Find("FaceBookObj").SendMessage("QueryScores");
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.pantalla, "ScoreFaceBook");
				
				GameObject.Find("DialogScore").SendMessage("moveOutScreen");
				
			}else{
				
				GameObject.Find("FaceBookObj").SendMessage("CallFBLogin");
			}
			
			
		}else if(gameObject.name=="buttonInvitaAmigos") {
			
			if(FB.IsLoggedIn){
				
				GameObject.Find("FaceBookObj").SendMessage("inviteFriends");
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button, "Invita Amigos result FaceBook");
				
				GameObject.Find("DialogScore").SendMessage("moveOutScreen");
				
				
			}else{
				
				GameObject.Find("FaceBookObj").SendMessage("CallFBLogin");
			}
			
		}else if(gameObject.name=="rankButonResult"){
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabibliaeng");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Rank ME");
			
			GameObject.Find("DialogScore").SendMessage("moveOutScreen");
		}
		else if(gameObject.name=="login_button_g"){
			
			// Unlike the result-screen button, this one also logs a login event when it has to
			// start sign-in.
			if(Social.localUser.authenticated){
				
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.pantalla,"ScoreGoogle");
				
			}else{
				
				EstadoJuego.estadoJuego.InicioSesionGooglePlay (false);
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.login,"Google");
			}
			
		}else if(gameObject.name=="login_button_f"){

			if(FB.IsLoggedIn){

				GameObject.Find("FaceBookObj").SendMessage("QueryScores");

				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.pantalla,"ScoreFaceBook");
				
			}else{
				
				GameObject.Find("FaceBookObj").SendMessage("CallFBLogin");
			}
			
			
		}else if(gameObject.name=="botonPlay"){// seleccion de modo de juego

			// Main menu buttons leave and mode buttons arrive together; botonX reverses both
			// calls.
			moverBotonesMenuMainOut ();

			moverBotonesMenuCategoriaGralIn ();

			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Seleccion Modo Juego ES T3");
			
			#endregion

			GameObject.Find("Main Camera").SendMessage("onBanner");


		} else if(gameObject.name=="shareBoton"){// share de juego 
		
			// This share button invites Facebook friends when logged in, unlike
			// shareBotonResultado, which calls shareWithFriendsFB.
			if (FB.IsLoggedIn) {
				
				GameObject.Find("FaceBookObj").SendMessage("inviteFriends");
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button, "Share FaceBook");
				
			} else {

				shareApp(EstadoJuego.estadoJuego.calcularPuntuacionTotal());

				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button, "Share");
			}


		} else if (gameObject.name == "rankButon") {
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabibliaeng");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button, "Rank ME");
			
		} else if (gameObject.name == "botonX") {// salir de seleccion dde juego
			
			moverBotonesMenuMainIn();

			moverBotonesMenuCategoriaGralOut();

			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Portada ES T3");
			
			#endregion

			GameObject.Find("Main Camera").SendMessage("offBanner");


		}else if (gameObject.name == "invitayganaButton") {
			
			
			if(FB.IsLoggedIn){
				
				GameObject.Find("FaceBookObj").SendMessage("shareWithFriendsFB");
			}else{
				
				// The flag is set on the shared state before login is requested, so it is already
				// true when the login flow runs.
				EstadoJuego.estadoJuego.isShareing=true;
				
				GameObject.Find("FaceBookObj").SendMessage("CallFBLogin");
			}
			
		}else if(gameObject.name=="buttonContinuarDiag"){

			GameObject.Find("DialogInfo").SendMessage("moveOutScreen");

		}else if(gameObject.name=="botonXScoreFacebook"){

			GameObject.Find("PanelScoreFacebook").SendMessage("moveOutScreen");

			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Portada ES T3");
			
			#endregion
		}
		else if(gameObject.name=="buttonInvitaFB"){
			
			GameObject.Find("FaceBookObj").SendMessage("inviteFriends");
			
		}else if (gameObject.name == "shareBotonCategory") {
			
			shareApp (EstadoJuego.estadoJuego.calcularPuntuacionTotal ());
			
		}else if(gameObject.name=="brasil"){

			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.omestredabiblia");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Brasil");


		}else if(gameObject.name=="spain"){
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabiblia");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Usa Master");
			
		}else if(gameObject.name=="butonBirdClimb"){
		
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.birdsmoveclimb");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Bird Climb");
			
		
		}else if(gameObject.name=="butonGlotones"){
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorrevo.glotones");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Glotones");
			
			
		}else if(gameObject.name=="bcontinuarBrasil") {

			
			GameObject.Find("DialogInfoBrasil").SendMessage("moveOutScreen");

			GameObject.Find("Main Camera").SendMessage("offBanner");

		}
		else if(gameObject.name=="multiplayerBoton") {
			
			GameObject.Find("DialogInfoMult").SendMessage("moveInScreen");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"multiplayerBoton");

			GameObject.Find("Main Camera").SendMessage("onBanner");

		}
		else if(gameObject.name=="bcontinuarMult") {
			
			GameObject.Find("DialogInfoMult").SendMessage("moveOutScreen");

			GameObject.Find("Main Camera").SendMessage("offBanner");
		
						
		}else if(gameObject.name=="bSalirAppYes"){

			Application.Quit();
			
		}else if(gameObject.name=="bSalirAppNo"){
			
			GameObject.Find("DialogSalirApp").SendMessage("moveOutScreen");
			
		}else if(gameObject.name=="botonMoreCategory"){
			
			GameObject.Find("backGroudSlide").SendMessage("setearPositionInicial");

			GameObject.Find("backGroudSlide").SendMessage("moveInScreen");

			
		}else if(gameObject.name=="botonLessCategory"){
			
			GameObject.Find("backGroudSlide").SendMessage("moveOutScreen");
			
		}else if(gameObject.name=="botonXSC"){
			
			GameObject.Find("backGroudSlide").SendMessage("setearMovimiento");

			GameObject.Find("backgroudSeleccion").SendMessage("moveOutScreen");
			
			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Seleccion Modo Juego ES T3");
			
			#endregion

			GameObject.Find("Main Camera").SendMessage("onBanner");
		}
		else if(gameObject.name=="buttonContinuarCategoriaBloeada"){
			
			GameObject.Find("DialogCategoriaBloqueada").SendMessage("moveOutScreen");
			
		}
		else if(gameObject.name=="butonPista"){

			// The hint dialog opens only while pistasDisponibles is above zero; at zero or below
			// the click does nothing beyond sound and scale.
			if(EstadoJuego.estadoJuego.pistasDisponibles>0){

			GameObject.Find("DialogInfoPista").SendMessage("moveInScreen");

			GameObject.Find("Main Camera").SendMessage("seeingPista");

			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Pista");

			}

		} else if(gameObject.name=="buttonContinuarDiagPista"){

			GameObject.Find("DialogInfoPista").SendMessage("moveOutScreen");

			GameObject.Find("Main Camera").SendMessage("habilitarBotones");
			
		} else if(gameObject.name=="buttonExitPlaying"){

			// Answer buttons are disabled while the exit dialog is open; both bgButtonCancelar and
			// the hint dialog's continue button re-enable them through habilitarBotones.
			GameObject.Find("DialogInfoExit").SendMessage("moveInScreen");

			GameObject.Find("Main Camera").SendMessage("inhabilitarBotonesRespuesta");

		} else if(gameObject.name=="bgButtonCancelar"){

			GameObject.Find("DialogInfoExit").SendMessage("moveOutScreen");
			
			GameObject.Find("Main Camera").SendMessage("habilitarBotones");


		} else if(gameObject.name=="bgButtonSalir"){
			
			GameObject.Find("Main Camera").SendMessage("salirDePartida");

		
		}else if(gameObject.name=="butVerRespuetas"){

			// Enlarges the answers and disables the answer buttons; botonXVerRespuestas closes the
			// panel and re-enables them.
			GameObject.Find("Main Camera").SendMessage("setRespuetasBig");

			GameObject.Find("Main Camera").SendMessage("inhabilitarBotonesRespuesta");


			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"Ampliar Respuetas");

		}
		else if(gameObject.name=="botonXVerRespuestas"){
			
			GameObject.Find("PanelVerRespuestas").SendMessage("moveOutScreen");
			GameObject.Find("Main Camera").SendMessage("habilitarBotones");
			
		}
		else if(gameObject.name=="configBoton"){
			
			GameObject.Find("PanelConfiguracion").SendMessage("moveInScreen");
			
			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Configuracion ES T3");
			
			#endregion

			EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();

		}
		else if(gameObject.name=="botonXconf"){
			
			GameObject.Find("PanelConfiguracion").SendMessage("moveOutScreen");
			
			#region google analytic
			EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Portada ES T3");
			
			#endregion
		}
		else if(gameObject.name=="ActivarSonido"){
			
			// Toggles the shared flag; the click guard above and Update's sprite both read it, and
			// only turning sound off logs an event.
			if(EstadoJuego.estadoJuego.soundActive){
				
				
				EstadoJuego.estadoJuego.soundActive=false;
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"stop Sound");
				
				
			}else{
				
				EstadoJuego.estadoJuego.soundActive=true;
			}
			
		}else if(gameObject.name=="ActivarMusic"){
			
			// Unlike sound, music also needs the camera told to stop or start playback, since the
			// flag alone only affects later checks.
			if(EstadoJuego.estadoJuego.musicActive){
				
				EstadoJuego.estadoJuego.musicActive=false;

				GameObject.Find("Main Camera").SendMessage("stopMusic");
				
				EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"stop Music");
				
			}else{
				
				EstadoJuego.estadoJuego.musicActive=true;

				GameObject.Find("Main Camera").SendMessage("playpMusic");
			}
			
		}else if(gameObject.name=="bgButton10"){
			
			// Sets the question count shown by Update's colour logic; each of the three buttons
			// writes a fixed value of 10, 15 or 20.
			EstadoJuego.estadoJuego.maxPreguntas=10;
			
		}
		else if(gameObject.name=="bgButton15"){
			
			EstadoJuego.estadoJuego.maxPreguntas=15;
			
		}
		else if(gameObject.name=="bgButton20"){
			
			EstadoJuego.estadoJuego.maxPreguntas=20;
			
		}else if(gameObject.name=="btLogOutFB"){
			
			GameObject.Find("FaceBookObj").SendMessage("CallFBLogOut");
			
			EstadoJuego.estadoJuego.evento(EstadoJuego.Event.button,"logout FaceBook");
		}

	}



	/// <summary>
	/// Stores the scene name, then schedules loadLevelDelay after the click clip's length, for
	/// example 0.2 seconds for a 0.2-second clip.
	/// </summary>
	void loadLevel(string level){

		loadLevelString= level;

		Invoke ("loadLevelDelay", srcClickButton.clip.length);

	}

	/// <summary>
	/// Reads the name saved by loadLevel; a second loadLevel before this fires would overwrite it.
	/// </summary>
	void loadLevelDelay(){
		
		Application.LoadLevel (loadLevelString);
	}
	
	/// <summary>
	/// Sets isModoGame back to false and brings the same eleven main-menu objects on screen that
	/// moverBotonesMenuMainOut removes; both lists must stay in step.
	/// </summary>
	void moverBotonesMenuMainIn(){

		EstadoJuego.estadoJuego.isModoGame=false;
		
		GameObject.Find("botonPlay").SendMessage("moveInScreen");
		
		GameObject.Find("multiplayerBoton").SendMessage("moveInScreen");
		
		GameObject.Find("configBoton").SendMessage("moveInScreen");
		
		GameObject.Find("login_button_f").SendMessage("moveInScreen");
		
		GameObject.Find("login_button_g").SendMessage("moveInScreen");
		
		GameObject.Find("shareBoton").SendMessage("moveInScreen");
		
		GameObject.Find("rankButon").SendMessage("moveInScreen");

		GameObject.Find("brasil").SendMessage("moveInScreen");

		GameObject.Find("spain").SendMessage("moveInScreen");

		GameObject.Find("butonBirdClimb").SendMessage("moveInScreen");
		
		GameObject.Find("butonGlotones").SendMessage("moveInScreen");




	}
	
	/// <summary>
	/// Sets isModoGame to true while the mode-selection buttons are showing.
	/// </summary>
	void moverBotonesMenuMainOut(){
		
		EstadoJuego.estadoJuego.isModoGame=true;
		
		GameObject.Find("botonPlay").SendMessage("moveOutScreen");
		
		GameObject.Find("multiplayerBoton").SendMessage("moveOutScreen");
		
		GameObject.Find("configBoton").SendMessage("moveOutScreen");
		
		GameObject.Find("login_button_f").SendMessage("moveOutScreen");
		
		GameObject.Find("login_button_g").SendMessage("moveOutScreen");
		
		GameObject.Find("shareBoton").SendMessage("moveOutScreen");
		
		GameObject.Find("rankButon").SendMessage("moveOutScreen");

		GameObject.Find("brasil").SendMessage("moveOutScreen");
		
		GameObject.Find("spain").SendMessage("moveOutScreen");

		GameObject.Find("butonBirdClimb").SendMessage("moveOutScreen");
		
		GameObject.Find("butonGlotones").SendMessage("moveOutScreen");
		



	}


	
	/// <summary>
	/// Shows the four mode-selection objects; moverBotonesMenuCategoriaGralOut hides the same four.
	/// </summary>
	void moverBotonesMenuCategoriaGralIn(){
		
		GameObject.Find("ButonCompetitivo").SendMessage("moveInScreen");
		
		GameObject.Find("ButonCasual").SendMessage("moveInScreen");
		
		GameObject.Find("botonX").SendMessage("moveInScreen");
		
		GameObject.Find("invitayganaButton").SendMessage("moveInScreen");


		
	}

	void moverBotonesMenuCategoriaGralOut(){
		
		GameObject.Find("ButonCompetitivo").SendMessage("moveOutScreen");
		
		GameObject.Find("ButonCasual").SendMessage("moveOutScreen");
		
		GameObject.Find("botonX").SendMessage("moveOutScreen");
		
		GameObject.Find("invitayganaButton").SendMessage("moveOutScreen");

		
		
	}
	/// <summary>
	/// Builds an Android ACTION_SEND intent through JNI and starts it from Unity's current
	/// activity, so it works only on Android. The using declarations release the Java references
	/// when the method returns.
	/// </summary>
	void shareApp(int puntuacion){

		using AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

		using AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

		// Each builder call returns a Java reference to the intent, which is disposed at once
		// because intentObject already holds it.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")).Dispose();
		intentObject.Call<AndroidJavaObject>("setType", "text/plain").Dispose();

		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "The Master of the Bible!").Dispose();

		// The score is added to the message as text; a score of 120 gives "my score is: 120"
		// followed by the challenge and store link.
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "This Game is Amazing, my score is: "+puntuacion +"  ,  try to get more score than me, if you can. https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabibliaeng").Dispose();

		using AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

		using AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		
		// Starting the intent opens the system's share targets for plain text.
		currentActivity.Call("startActivity", intentObject);





	}

}
