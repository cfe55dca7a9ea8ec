/*
 * Drives Facebook login, the score panel, invites, sharing and logout by taps, both from the main
 * menu and from the results screen. Each step is checked through the lines it writes to
 * Motor.registro.
 */
using Xunit;

public class FacebookTests
{
	private const string enlace = "https://play.google.com/store/apps/details?id=com.lorrevo.elmasterdelabibliaeng";

	[Fact]
	public void LoginPuntajesInvitarCompartirYSalir()
	{
		Juego.iniciar();
		Juego.estado.ScoreSalmos = 12;
		// Logged out, this button logs in; the second tap below, once logged in, opens the score
		// panel.
		Juego.ejecutar("tap login_button_f");
		Assert.True(FB.IsLoggedIn);
		Assert.True(Juego.vio("[Analytics] event: Login / Facebook"));

		Juego.ejecutar("tap login_button_f");
		// The panel shows the salmos score of 12 set above.
		Assert.Equal("Player  12", Juego.texto("PanelScoreFacebook/textScores"));
		Assert.Equal("PanelScoreFacebook", Juego.estado.listVentanasAbiertas[^1]);
		Assert.True(Juego.vio("[Analytics] event: Score_Publicado / Facebook"));
		Juego.ejecutar("tap buttonInvitaFB");
		Assert.True(Juego.vio("[Facebook] app request: " + MyString.textInvitayGana));

		Juego.ejecutar("tap btLogOutFB");
		Assert.False(FB.IsLoggedIn);
		// Logged out again, the invite button logs in first and then posts the feed with the score
		// and enlace.
		Juego.ejecutar("tap botonPlay", "tap invitayganaButton");
		Assert.True(FB.IsLoggedIn && !Juego.estado.isShareing);
		Assert.True(Juego.vio("[Facebook] feed: " + MyString.textInvitayGana + " 12 " + enlace));
	}

	[Fact]
	public void EnLosResultadosMuestraLosPuntajesYComparte()
	{
		Juego.iniciar();
		Juego.estado.ScoreMaster = 3;
		// The first tap on ButtonScoreFBREsult logs in, and the second opens the score panel.
		Juego.ejecutar("load ResultadoScene", "tap buttonSeeResult", "tap button_score_resutado", "tap ButtonScoreFBREsult");
		Assert.True(FB.IsLoggedIn);
		Juego.ejecutar("tap ButtonScoreFBREsult");
		Assert.Equal("Player  3", Juego.texto("PanelScoreFacebook/textScores"));
		Juego.ejecutar("tap shareBotonResultado");
		Assert.True(Juego.vio("[Facebook] feed: " + MyString.textInvitayGana + " 3 " + enlace));
	}
}
