// Does Unity's part for the game's scripts, and no more: builds each scene's named objects with the
// project's own scripts and the inspector values that they need (shared/scenes.md), runs frames on
// the engine stand-in, and takes typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene by name for Motor, from small helpers layered on one another: objeto places a
/// bare object, boton, movil, ventana and dialogo add the scripts a tappable, sliding or dialog
/// object needs, and ejecutar turns one typed command into input followed by frames.
/// </summary>
public static class Escenas
{
	// Each object made gets a column of its own, so no two colliders overlap.
	private static float columna;
	/// <summary>
	/// One instance of each sprite is handed to every button that boton makes, so all the buttons
	/// share the same two sprites.
	/// </summary>
	private static Sprite loginNo = new Sprite { name = "botonRankingNoLoginG" };
	private static Sprite loginSi = new Sprite { name = "botonRankingYesLoginG" };

	/// <summary>
	/// The builders are registered before Motor.iniciar because loading a scene looks its name up
	/// in Motor.escenas. A name that is not registered is logged as an error, and nothing is built.
	/// </summary>
	public static void iniciar()
	{
		Motor.escenas["MainMenuScene"] = menuPrincipal;
		Motor.escenas["PreguntaScene"] = escenaPregunta;
		Motor.escenas["ResultadoScene"] = escenaResultado;
		Motor.escenas["TestScene"] = escenaPrueba;
		// The first scene is built during this call, and the ten frames that follow run each new
		// script's Start and first Updates.
		Motor.iniciar("MainMenuScene");
		cuadros(10);
	}

	private static void menuPrincipal()
	{
		// Made first, so that its Start runs before the others read its state.
		GameObject estado = objeto("EstadoJuego");
		// The same object holds both scripts, so EstadoJuego gets the GoogleAnalyticsV3 that sits
		// beside it.
		estado.AddComponent<EstadoJuego>().googleAnalytics = estado.AddComponent<GoogleAnalyticsV3>();

		GameObject camara = camaraPrincipal();
		camara.AddComponent<PortadaInicio>().banner = objeto("banner");
		camara.AddComponent<OnTouchDown>();
		// Each name becomes a tappable button that starts at y -5 and slides up.
		foreach (string nombre in new[] { "botonPlay", "multiplayerBoton", "configBoton", "login_button_f", "login_button_g", "shareBoton",
			"rankButon", "spain", "brasil", "butonBirdClimb", "butonGlotones", "botonX", "invitayganaButton" })
			movil(nombre, true);
		// The sliding holder is not tappable itself; its tappable child takes the holder's y of -5
		// when it is placed.
		boton("buttonPlainCompetitivo", movil("ButonCompetitivo", false));
		boton("buttonPlainCasual", movil("ButonCasual", false));

		GameObject seleccion = ventana("backgroudSeleccion", null);
		GameObject slide = ventana("backGroudSlide", seleccion);
		// The panel's destination is moved 10 to the left of its own x, at y 0, replacing the one
		// that ventana set at the same x.
		slide.GetComponent<MenuSeleccion>().target.position = new Vector3(slide.transform.position.x - 10, 0, 0);
		// Every category but casual gets a group under the slide. The group is named after the
		// enum value, so buscar can reach its button as, for example, principiante/ButonC.
		foreach (EstadoJuego.Categoria categoria in Enum.GetValues<EstadoJuego.Categoria>().Where(c => c != EstadoJuego.Categoria.casual))
		{
			GameObject grupo = objeto(categoria.ToString(), slide);
			GameObject c = boton("ButonC", grupo);
			ButtonCategoria bc = c.AddComponent<ButtonCategoria>();
			bc.categoria = categoria;
			bc.buttonInativo = new Sprite { name = "buttonInativo" };
			// The stars get a SpriteRenderer with no sprite, so mostrar lists them only once a
			// script gives them one.
			objeto("stars", c).AddComponent<SpriteRenderer>();
			texto("textCategoria", c);
			objeto("candado", c);
			texto("rectangulo", grupo);
		}
		boton("botonMoreCategory", seleccion);
		boton("botonLessCategory", slide);
		boton("botonXSC", seleccion);
		boton("shareBotonCategory", seleccion);

		dialogo("DialogCategoriaBloqueada", "buttonContinuarCategoriaBloeada");
		dialogo("DialogInfoMult", "bcontinuarMult");
		dialogo("DialogInfoBrasil", "bcontinuarBrasil");
		dialogo("DialogInfo", "buttonContinuarDiag");
		dialogo("DialogSalirApp", "bSalirAppYes", "bSalirAppNo");
		GameObject configuracion = dialogo("PanelConfiguracion", "botonXconf", "ActivarSonido", "ActivarMusic", "bgButton10", "bgButton15", "bgButton20", "btLogOutFB");
		foreach (string n in new[] { "10", "15", "20" })
			texto("texto", configuracion.transform.FindChild("bgButton" + n).gameObject).text = n;
		facebook();
	}

	private static void escenaPregunta()
	{
		GameObject camara = camaraPrincipal();
		JuegoPregunta juego = camara.AddComponent<JuegoPregunta>();
		camara.AddComponent<OnTouchDown>();
		GameObject cuadro = ventana("cuadroPregunta", null);
		juego.textCategoria = texto("textCategoria", cuadro);
		juego.textPregunta = texto("textPregunta", cuadro);
		juego.textTiempo = texto("textTiempo", cuadro);
		// The three answer buttons are BotonRespuesta1 to 3. A button has no TextMesh of its own,
		// so the child "texto" added below is the one that GetComponentInChildren finds when a
		// question is shown.
		juego.botonesRespuesta = new[] { 1, 2, 3 }.Select(i => boton("BotonRespuesta" + i, cuadro)).ToArray();
		foreach (GameObject respuesta in juego.botonesRespuesta)
			texto("texto", respuesta);
		// dialogo returns the window, so the text is placed inside bgDialogo, together with its
		// continue button.
		juego.textDialogo = texto("textDialogo", dialogo("bgDialogo", "buttonContinuar"));
		boton("butonPista", null);
		juego.textPista = texto("textPista", dialogo("DialogInfoPista", "buttonContinuarDiagPista"));
		boton("buttonExitPlaying", null);
		dialogo("DialogInfoExit", "bgButtonCancelar", "bgButtonSalir");
		boton("butVerRespuetas", null);
		GameObject ver = dialogo("PanelVerRespuestas", "botonXVerRespuestas");
		juego.textVerRespuestas = new[] { 1, 2, 3 }.Select(i => texto("textRespuesta" + i, ver)).ToArray();
	}

	private static void escenaResultado()
	{
		Resultado resultado = camaraPrincipal().AddComponent<Resultado>();
		resultado.textCategoria = texto("textCategoria", null);
		resultado.textCorrectas = texto("textCorrectas", null);
		resultado.textIncorrectas = texto("textIncorrectas", null);
		resultado.textTiempoUsado = texto("textTiempoUsado", null);
		resultado.textMejorPuntuacion = texto("textMejorPuntuacion", null);
		resultado.charaterHappy = objeto("charaterHappy");
		// Only the happy character is an object in the scene; the sad sprite is handed over as a
		// value to be swapped in.
		resultado.charaterHappy.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "charaterHappy" };
		resultado.charaterSad = new Sprite { name = "charaterSad" };
		// This is a UI Text rather than a TextMesh; mostrar prints both kinds.
		resultado.textconsejo = objeto("textconsejo", dialogo("PanelConsejo", "buttonSeeResult")).AddComponent<Text>();
		foreach (string nombre in new[] { "butonTryAgian", "butonMainMenu", "button_score_resutado", "rankButon", "shareBotonResultado" })
			movil(nombre, true);
		dialogo("DialogScore", "ButtonScoreGgREsult", "ButtonScoreFBREsult", "buttonInvitaAmigos", "rankButonResult");
		facebook();
	}

	private static void escenaPrueba()
	{
		objeto("TestGUI").AddComponent<TestGUI>();
		objeto("FactoriaDePreguntas").AddComponent<FactoriaDePreguntas>();
		objeto("CanvasScale").AddComponent<CanvasScale>().worldCamera = camaraPrincipal().GetComponent<Camera>();
	}

	/// <summary>
	/// Used by both the menu and results scenes. The scores text lives inside the panel, and
	/// FaceBookObj is a separate root object that only holds a reference to it.
	/// </summary>
	private static void facebook()
	{
		GameObject panel = dialogo("PanelScoreFacebook", "botonXScoreFacebook", "buttonInvitaFB");
		objeto("FaceBookObj").AddComponent<ControlFacebook>().textScores = texto("textScores", panel);
	}

	private static GameObject objeto(string nombre, GameObject padre = null, float y = 0)
	{
		GameObject o = new GameObject(nombre);
		// columna grows by 2 for each object and is never reset, so objects in later scenes keep
		// moving right. For example, the first three objects sit at x 2, 4 and 6. A child takes
		// its parent's y and ignores the y argument.
		o.transform.position = new Vector3(columna += 2, padre == null ? y : padre.transform.position.y, 0);
		o.transform.parent = padre?.transform;
		return o;
	}

	private static GameObject camaraPrincipal()
	{
		GameObject camara = objeto("Main Camera");
		// This overrides the column that objeto assigned and puts the camera at the origin, 10
		// units back.
		camara.transform.position = new Vector3(0, 0, -10);
		camara.AddComponent<Camera>();
		return camara;
	}

	private static TextMesh texto(string nombre, GameObject padre)
	{
		return objeto(nombre, padre).AddComponent<TextMesh>();
	}

	// A button that can be tapped: a sprite, a collider and ButtonUtility with its two sprites.
	private static GameObject boton(string nombre, GameObject padre, float y = 0)
	{
		GameObject o = objeto(nombre, padre, y);
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<BoxCollider>();
		ButtonUtility b = o.AddComponent<ButtonUtility>();
		b.botonRankingNoLoginG = loginNo;
		b.botonRankingYesLoginG = loginSi;
		return o;
	}

	// Waits below the screen and slides up onto it.
	private static GameObject movil(string nombre, bool tocable)
	{
		// Both kinds start at y -5 and get a BotonMove with speed 20 that moves up.
		GameObject o = tocable ? boton(nombre, null, -5) : objeto(nombre, null, -5);
		BotonMove m = o.AddComponent<BotonMove>();
		m.speed = 20;
		m.direction = BotonMove.DirectionMove.up;
		return o;
	}

	// Waits above the screen and slides down onto it, to its target.
	private static GameObject ventana(string nombre, GameObject padre)
	{
		GameObject o = objeto(nombre, padre, 10);
		MenuSeleccion m = o.AddComponent<MenuSeleccion>();
		// The destination is a separate object made directly rather than through objeto, so it
		// does not use up a column.
		m.target = new GameObject(nombre + "Destino").transform;
		m.target.position = new Vector3(o.transform.position.x, 0, 0);
		m.speed = 40;
		return o;
	}

	private static GameObject dialogo(string nombre, params string[] botones)
	{
		GameObject o = ventana(nombre, null);
		foreach (string b in botones)
			boton(b, o);
		return o;
	}

	/// <summary>
	/// Stops early once the game has quit.
	/// </summary>
	public static void cuadros(int n)
	{
		for (int i = 0; i < n && !Motor.salir; i++)
			Motor.cuadro();
	}

	// One typed command; false once the game has quit.
	public static bool ejecutar(string linea)
	{
		// The limit of 2 keeps everything after the first space as the name, so a name may hold
		// spaces. An empty line leaves the empty string as the command.
		string[] partes = linea.Trim().Split(' ', 2);
		string nombre = partes.Length > 1 ? partes[1].Trim() : "";
		GameObject o = null;
		// Only tap and touch look an object up; for any other command the && skips buscar, and o
		// stays null.
		if ((partes[0] == "tap" || partes[0] == "touch") && (o = buscar(nombre)) == null)
			Console.WriteLine("No active object: " + nombre);
		else if (partes[0] == "tap")
		{
			// Calls the mouse handlers on every script of the object directly, without any hit
			// test against the collider.
			Motor.llamar(o, "OnMouseDown");
			Motor.llamar(o, "OnMouseUp");
			cuadros(10);
		}
		else if (partes[0] == "touch")
		{
			Vector3 punto = Camera.main.WorldToScreenPoint(o.transform.position);
			// Began and Ended fall in consecutive frames because Motor clears the touches at the
			// end of each frame.
			Input.toques.Add(new Touch { phase = TouchPhase.Began, position = punto });
			cuadros(1);
			Input.toques.Add(new Touch { phase = TouchPhase.Ended, position = punto });
			cuadros(10);
		}
		else if (partes[0] == "back")
		{
			Input.teclas.Add(KeyCode.Escape);
			cuadros(10);
		}
		else if (partes[0] == "wait")
			cuadros((int)Math.Round(float.Parse(nombre, CultureInfo.InvariantCulture) / Time.deltaTime));
		else if (partes[0] == "gui")
		{
			// Motor clears pulsado after the first frame's OnGUI, so only that frame sees the
			// label.
			GUI.pulsado = nombre;
			cuadros(10);
		}
		else if (partes[0] == "load")
		{
			Application.LoadLevel(nombre);
			cuadros(10);
		}
		else if (partes[0] == "show")
			mostrar();
		else if (partes[0] == "quit")
			return false;
		else if (partes[0] != "")
			Console.WriteLine("Commands: tap NAME, touch NAME, back, wait SECONDS, gui LABEL, load SCENE, show, quit (NAME may be a path, principiante/ButonC)");
		// Returns false after any command once the game has quit, not only after quit.
		return !Motor.salir;
	}

	// An active object by name, or by a path of names from an active object down its children.
	public static GameObject buscar(string ruta)
	{
		string[] nombres = ruta.Split('/');
		// The first name is looked up among all objects. Each later name is looked up among the
		// previous object's children, and a missing step leaves t null up to the end.
		Transform t = GameObject.Find(nombres[0])?.transform;
		foreach (string nombre in nombres.Skip(1))
			t = t?.FindChild(nombre);
		return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
	}

	private static void mostrar()
	{
		foreach (GameObject o in Motor.objetos.Where(o => o.activeInHierarchy))
		{
			// Only the immediate parent is prefixed, so deeper objects show just two levels of the
			// path.
			string nombre = (o.transform.parent == null ? "" : o.transform.parent.gameObject.name + "/") + o.name;
			TextMesh texto = o.GetComponent<TextMesh>();
			if (texto != null)
				Console.WriteLine(nombre + ": " + texto.text + (texto.color.a > 0 ? " " + texto.color : ""));
			if (o.GetComponent<Text>() != null)
				Console.WriteLine(nombre + ": " + o.GetComponent<Text>().text);
			if (o.GetComponent<SpriteRenderer>()?.sprite != null)
				Console.WriteLine(nombre + " [" + o.GetComponent<SpriteRenderer>().sprite.name + "]");
		}
		Console.WriteLine("Open windows: " + string.Join(", ", EstadoJuego.estadoJuego.listVentanasAbiertas.ToArray()));
	}
}
