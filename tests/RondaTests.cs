/*
 * Plays whole and partial rounds through Juego's helpers and checks scores, saves, the results
 * screen, the timer, hints and the windows that stop answers. guardado tells whether datos.dat
 * exists in the current save folder. ventanaDeArriba reads the last entry of listVentanasAbiertas,
 * which is the window on top.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RondaTests
{
	private static bool guardado()
	{
		return File.Exists(Path.Combine(Application.persistentDataPath, "datos.dat"));
	}

	private static string ventanaDeArriba()
	{
		// null when no window is open, so asserts can compare it with a name without indexing an
		// empty list.
		return Juego.estado.listVentanasAbiertas.Count == 0 ? null : (string)Juego.estado.listVentanasAbiertas[^1];
	}

	[Fact]
	public void UnaRondaCompetitivaSumaYGuardaElPuntaje()
	{
		Juego.iniciar();
		string carpeta = Application.persistentDataPath;
		Juego.jugarCategoria("principiante");
		Assert.Equal("Beginner", Juego.texto("cuadroPregunta/textCategoria"));
		// Seven right then three wrong, the default round of ten questions, each answered after
		// two seconds.
		Juego.jugarRonda(7);

		Assert.Equal("ResultadoScene", Motor.escenaActual);
		Assert.Equal(new[] { "Beginner", "7", "3", "0:25", "Best Score: 7" },
			new[] { "textCategoria", "textCorrectas", "textIncorrectas", "textTiempoUsado", "textMejorPuntuacion" }.Select(Juego.texto));
		Assert.Equal("PanelConsejo", ventanaDeArriba());

		Juego.ejecutar("tap buttonSeeResult", "tap butonMainMenu");
		// 7 of 105 is 6.67 percent, shown rounded as %7.
		Assert.Equal("Score: 7/105 - %7", Juego.texto("principiante/rectangulo"));
		// Reloading from the same folder proves that the round saved its score.
		Juego.iniciar(carpeta);
		Assert.Equal(7, Juego.estado.ScorePrincipiante);
	}

	[Fact]
	public void UnaRondaCasualNoGuardaNada()
	{
		Juego.iniciar();
		// The casual button starts a round at once, headed Master, with no category choice.
		Juego.ejecutar("tap botonPlay", "tap buttonPlainCasual");
		Assert.Equal("Master", Juego.texto("cuadroPregunta/textCategoria"));
		Juego.jugarRonda(5);

		// Casual shows no best score, and 5 of 10 right shows the sad character.
		Assert.Equal(new[] { "Casual", "5", "5", "" }, new[] { "textCategoria", "textCorrectas", "textIncorrectas", "textMejorPuntuacion" }.Select(Juego.texto));
		Assert.Equal("charaterSad", Escenas.buscar("charaterHappy").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(guardado());
		Juego.ejecutar("tap buttonSeeResult");
		Assert.True(Juego.vio("[Ads] interstitial shown: " + MyString.InterstitialKey));
	}

	[Fact]
	public void ElPuntajeNoPasaDelTotalYAbreLaSiguienteCategoria()
	{
		Juego.iniciar();
		// 100 plus ten right answers would be 110, but the score is held at tPrincipiante.
		Juego.estado.ScorePrincipiante = 100;
		Juego.jugarCategoria("principiante");
		Juego.jugarRonda(10);
		Assert.Equal(EstadoJuego.tPrincipiante, Juego.estado.ScorePrincipiante);

		Juego.ejecutar("tap buttonSeeResult", "tap butonMainMenu");
		// The full score shows four stars and opens conocedor, whose round now starts.
		Assert.Equal("star4", Escenas.buscar("principiante/ButonC/stars").GetComponent<SpriteRenderer>().sprite.name);
		Juego.jugarCategoria("conocedor");
		Assert.Equal("Connoisseur", Juego.texto("cuadroPregunta/textCategoria"));
	}

	[Fact]
	public void LaRondaTerminaCuandoElArchivoNoTieneMas()
	{
		Juego.iniciar();
		// bgButton20 asks for more questions than principiante's file holds, so the round must end
		// when the file runs out.
		Juego.ejecutar("tap configBoton", "tap bgButton20", "tap botonXconf");
		Juego.jugarCategoria("principiante");
		// Every answer is right, so totalCorrectas counts the questions actually asked.
		Juego.jugarRonda(20);
		Assert.Equal(PreguntaContainer.Load("preguntaone").preguntas.Count, Juego.estado.totalCorrectas);
		Assert.Equal("ResultadoScene", Motor.escenaActual);
		Assert.Empty(Juego.errores);
	}

	[Fact]
	public void ElTiempoAgotadoCuentaComoIncorrecta()
	{
		Juego.iniciar();
		Juego.jugarCategoria("principiante");
		// Twenty seconds with no answer time the question out, and tiempoUsado counts all 20.
		Juego.ejecutar("wait 20");

		Assert.Equal(1, Juego.estado.totalIncorrectas);
		Assert.Equal(20, Juego.estado.tiempoUsado);
		Assert.Equal("bgDialogo", ventanaDeArriba());
		Assert.StartsWith(MyString.Incorrecto, Juego.texto("bgDialogo/textDialogo"));
	}

	[Fact]
	public void LaPistaMuestraLaCitaYDetieneLasRespuestasHastaContinuar()
	{
		Juego.iniciar();
		Juego.jugarCategoria("principiante");
		Pregunta pregunta = Juego.pregunta();
		// One hint takes the count from three to two and opens the dialog with the question's
		// quote.
		Juego.ejecutar("tap butonPista");
		Assert.Equal(2, Juego.estado.pistasDisponibles);
		Assert.Equal(MyString.Pista + pregunta.c, Juego.texto("DialogInfoPista/textPista"));
		// While the hint dialog is open, a right answer is not counted.
		Juego.responder(true);
		Assert.Equal(0, Juego.estado.totalCorrectas);

		Juego.ejecutar("tap buttonContinuarDiagPista");
		Juego.responder(true);
		Assert.Equal(1, Juego.estado.totalCorrectas);

		// Two more hints use up the stock; the last tap, with none left, opens no dialog.
		Juego.ejecutar("tap buttonContinuar", "tap butonPista", "tap buttonContinuarDiagPista", "tap butonPista", "tap buttonContinuarDiagPista", "tap butonPista");
		Assert.Equal(0, Juego.estado.pistasDisponibles);
		Assert.DoesNotContain("DialogInfoPista", Juego.estado.listVentanasAbiertas.Cast<string>());
	}

	[Fact]
	public void AtrasYLasVentanasDeLaRondaDetienenLasRespuestas()
	{
		Juego.iniciar();
		Juego.jugarCategoria("principiante");
		// back during a round opens the exit dialog, which stops answers.
		Juego.ejecutar("back");
		Assert.Equal("DialogInfoExit", ventanaDeArriba());
		Juego.responder(true);
		Juego.ejecutar("back", "tap butVerRespuetas");
		// The answers panel lists the same answers as the buttons.
		Assert.Equal(Juego.texto("BotonRespuesta2/texto"), Juego.texto("PanelVerRespuestas/textRespuesta2"));
		Juego.responder(true);
		Assert.Equal(0, Juego.estado.totalCorrectas);

		Juego.ejecutar("tap botonXVerRespuestas");
		Juego.responder(true);
		Assert.Equal(1, Juego.estado.totalCorrectas);
		// back closes the window above the question box.
		Juego.ejecutar("back");
		Assert.Equal("cuadroPregunta", ventanaDeArriba());

		Juego.ejecutar("tap buttonExitPlaying", "tap bgButtonSalir");
		Assert.Equal("MainMenuScene", Motor.escenaActual);
		// Leaving in the middle of a round saves nothing.
		Assert.False(guardado());
	}
}
