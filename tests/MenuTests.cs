/*
 * Taps through menus, dialogs and scenes and checks that nothing logs an error. It also checks
 * that back closes the window on top before it asks to quit, that a locked category shows its
 * dialog, and that settings, sharing, Google sign-in, touches and the test scene work. Commands
 * such as tap, touch, back, load and gui are passed as text to Juego.ejecutar. The results are
 * read from the scene's objects, from the game state and from Motor.registro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Each button must exist in the current scene before it is tapped, and after the batch every
	/// AudioSource must have a clip loaded.
	/// </summary>
	private static void tocarTodos(params string[] botones)
	{
		foreach (string boton in botones)
		{
			// The button's name is the assert message, so a failure says which button was missing.
			Assert.True(Escenas.buscar(boton) != null, boton);
			Juego.ejecutar("tap " + boton);
		}
		Assert.All(Motor.objetos.Select(o => o.GetComponent<AudioSource>()).Where(a => a != null), a => Assert.NotNull(a.clip));
	}

	[Fact]
	public void CadaBotonSeTocaEnSuEscenaSinErrores()
	{
		Juego.iniciar();
		// Order matters, since a tap can change the scene or the open windows; each toggle is
		// tapped twice so that the setting ends as it began, and ButonC last starts a round.
		tocarTodos("shareBoton", "rankButon", "brasil", "spain", "butonBirdClimb", "butonGlotones", "multiplayerBoton", "bcontinuarMult",
			"bcontinuarBrasil", "buttonContinuarDiag", "configBoton", "ActivarSonido", "ActivarSonido", "ActivarMusic", "ActivarMusic",
			"bgButton15", "bgButton10", "botonXconf", "login_button_g", "login_button_g", "botonPlay", "botonX", "botonPlay",
			"invitayganaButton", "login_button_f", "botonXScoreFacebook", "buttonInvitaFB", "btLogOutFB", "buttonPlainCompetitivo",
			"botonMoreCategory", "botonLessCategory", "shareBotonCategory", "buttonContinuarCategoriaBloeada", "botonXSC", "bSalirAppNo",
			"buttonPlainCompetitivo", "ButonC");
		// The question scene's buttons; bgButtonSalir leaves the round for the main menu, where
		// buttonPlainCasual is tapped.
		tocarTodos("BotonRespuesta1", "buttonContinuar", "butonPista", "buttonContinuarDiagPista", "butVerRespuetas", "botonXVerRespuestas",
			"buttonExitPlaying", "bgButtonCancelar", "bgButtonSalir", "buttonPlainCasual");
		// load opens the results scene directly, with no round played.
		Juego.ejecutar("load ResultadoScene");
		tocarTodos("buttonSeeResult", "button_score_resutado", "ButtonScoreGgREsult", "ButtonScoreFBREsult", "buttonInvitaAmigos",
			"rankButonResult", "rankButon", "shareBotonResultado", "butonMainMenu", "bSalirAppYes");

		Assert.Empty(Juego.errores);
		// bSalirAppYes, tapped last, calls Application.Quit, which sets Motor.salir.
		Assert.True(Motor.salir);
	}

	[Fact]
	public void AtrasCierraLaVentanaDeArribaYLuegoPideSalir()
	{
		Juego.iniciar();
		// back from the play panel returns to the menu, so isModoGame ends false.
		Juego.ejecutar("tap botonPlay", "back");
		Assert.False(Juego.estado.isModoGame);
		Juego.ejecutar("tap configBoton", "back");
		Assert.Empty(Juego.estado.listVentanasAbiertas);
		Juego.ejecutar("tap botonPlay", "tap buttonPlainCompetitivo", "tap botonMoreCategory", "back");
		Assert.Empty(Juego.estado.listVentanasAbiertas);

		// With no window open, back opens the quit dialog as the only window.
		Juego.ejecutar("tap botonX", "back");
		Assert.Equal(new object[] { "DialogSalirApp" }, Juego.estado.listVentanasAbiertas.ToArray());
		Juego.ejecutar("tap bSalirAppYes");
		Assert.True(Juego.vio("[Application.Quit]"));
	}

	[Fact]
	public void UnaCategoriaCerradaMuestraSuDialogo()
	{
		Juego.iniciar();
		// Only an open category's button lacks the candado child.
		Assert.NotNull(Escenas.buscar("conocedor/ButonC/candado"));
		Assert.Null(Escenas.buscar("principiante/ButonC/candado"));
		// Conocedor is locked with no scores, so the tap stays in the main menu and shows the
		// dialog on top.
		Juego.jugarCategoria("conocedor");
		Assert.Equal("MainMenuScene", Motor.escenaActual);
		Assert.Equal("DialogCategoriaBloqueada", Juego.estado.listVentanasAbiertas[^1]);
	}

	[Fact]
	public void LaConfiguracionCambiaSonidoMusicaYCantidadDePreguntas()
	{
		Juego.iniciar();
		// Sound and music each start on and are turned off; bgButton15 sets the round length.
		Juego.ejecutar("tap configBoton", "tap ActivarSonido", "tap ActivarMusic", "tap bgButton15");

		Assert.True(Juego.vio("[Ads] interstitial shown: " + MyString.InterstitialKey));
		Assert.False(Juego.estado.soundActive || Juego.estado.musicActive);
		// The off state shows the sprite named botonRankingNoLoginG.
		Assert.Equal("botonRankingNoLoginG", Escenas.buscar("ActivarSonido").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(15, Juego.estado.maxPreguntas);
		// The chosen length's label turns black and the others' labels turn grey.
		Assert.Equal(Color.black, Escenas.buscar("bgButton15/texto").GetComponent<TextMesh>().color);
		Assert.Equal(Color.gray, Escenas.buscar("bgButton10/texto").GetComponent<TextMesh>().color);
		Assert.True(Juego.vio("[Analytics] event: Button / stop Music"));
	}

	[Fact]
	public void SinFacebookSeCompartePorAndroidConElPuntaje()
	{
		Juego.iniciar();
		Juego.estado.ScoreSalmos = 12;
		Juego.ejecutar("tap shareBoton");
		// Not logged in to Facebook, share goes to an Android intent whose text carries the best
		// score, 12 here.
		Assert.Contains(Motor.registro, l => l.StartsWith("[Android] android.content.Intent.putExtra(\"android.content.Intent.EXTRA_TEXT\", \"This Game is Amazing, my score is: 12 "));
		Assert.True(Juego.vio("[Android] com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)"));
	}

	[Fact]
	public void ConGoogleElTotalGuardadoVaAlMarcador()
	{
		Juego.iniciar();
		// Startup tries a silent Google sign-in, which fails until the button is tapped.
		Assert.True(Juego.vio("[Play Games] silent sign-in: not signed in"));
		Juego.ejecutar("tap login_button_g");
		Assert.Equal("botonRankingYesLoginG", Escenas.buscar("login_button_g").GetComponent<SpriteRenderer>().sprite.name);

		Juego.jugarCategoria("principiante");
		// Finishing a round while signed in to Google publishes the score.
		Juego.jugarRonda(5);
		Assert.True(Juego.vio("[Analytics] event: Score_Publicado / Google"));
		Juego.ejecutar("tap buttonSeeResult", "tap button_score_resutado", "tap ButtonScoreGgREsult");
		// Five right answers save a principiante score of 5, which the leaderboard receives.
		Assert.True(Juego.vio("[Play Games] leaderboard " + MyString.leadBoardTerceraTemporada + ": 5"));
	}

	[Fact]
	public void UnToqueLlegaALosBotonesQueLoEsperan()
	{
		Juego.iniciar();
		// touch goes through Input's touch list instead of a tap, for the buttons that read
		// touches.
		Juego.ejecutar("touch butonGlotones");
		Assert.True(Juego.vio("[URL] https://play.google.com/store/apps/details?id=com.lorrevo.glotones"));

		Juego.jugarCategoria("principiante");
		Juego.ejecutar("touch " + Juego.boton(true));
		Assert.Equal(1, Juego.estado.totalCorrectas);
	}

	[Fact]
	public void LaEscenaDePruebaLeePreguntasYEnviaLaNotificacion()
	{
		Juego.iniciar();
		Juego.ejecutar("load TestScene", "gui Send Notification in 5 seconds");
		// The test scene logs lines read from its question file.
		Assert.True(Juego.vio("11") && Juego.vio("Noah"));
		Assert.True(Juego.vio("[Android] com.zeljkosassets.notifications.Notifier.sendNotification(\"Test Name\", \"Test Title\", \"Test Label\", 5)"));
	}
}
