using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the README's start does, with a save folder of its own, and types commands.
public static class Juego
{
	public static EstadoJuego estado
	{
		get { return EstadoJuego.estadoJuego; }
	}

	public static void iniciar(string carpeta = null)
	{
		Application.persistentDataPath = carpeta ?? Path.Combine(Path.GetTempPath(), "pruebas-" + Guid.NewGuid());
		EstadoJuego.estadoJuego = null;
		FB.Logout();
		Escenas.iniciar();
	}

	public static void ejecutar(params string[] comandos)
	{
		foreach (string comando in comandos)
			Escenas.ejecutar(comando);
	}

	public static string texto(string ruta)
	{
		return Escenas.buscar(ruta).GetComponent<TextMesh>().text;
	}

	public static bool vio(string linea)
	{
		return Motor.registro.Contains(linea);
	}

	public static string[] errores
	{
		get { return Motor.registro.Where(l => l.StartsWith("Error")).ToArray(); }
	}

	// The question on screen, found in its file.
	public static Pregunta pregunta()
	{
		return PreguntaContainer.Load(estado.fileXml()).preguntas.First(q => q.p == texto("cuadroPregunta/textPregunta"));
	}

	// The answer button that shows the right answer, or a wrong one.
	public static string boton(bool correcta)
	{
		string r = pregunta().r;
		return new[] { 1, 2, 3 }.Select(i => "BotonRespuesta" + i).First(b => (texto(b + "/texto") == r) == correcta);
	}

	public static void responder(bool correcta)
	{
		ejecutar("tap " + boton(correcta));
	}

	// From the main menu into a competitive round of that category.
	public static void jugarCategoria(string categoria)
	{
		ejecutar("tap botonPlay", "tap buttonPlainCompetitivo", "tap " + categoria + "/ButonC");
	}

	// Answers each question until the round ends, right ones first, each after two seconds.
	public static void jugarRonda(int correctas)
	{
		for (int i = 0; Motor.escenaActual == "PreguntaScene"; i++)
		{
			ejecutar("wait 2");
			responder(i < correctas);
			ejecutar("tap buttonContinuar");
		}
	}
}
