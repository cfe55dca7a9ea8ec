/*
 * Holds the game's state in one instance that survives scene loads: per-category scores, their
 * percentages and unlock flags, sound settings, and a stack of open window names. Awake makes the
 * first instance the singleton and activates Play Games; Start creates the window list, loads
 * scores from a binary file under the persistent data path, recomputes percentages and unlocks,
 * then signs in silently. Guardar writes the scores back and can also report their sum to a
 * leaderboard. Each frame, Update handles the Escape key by reading the topmost window name and
 * sending messages to scene objects found by name.
 */
using UnityEngine;
using System.Collections;
using System;

using UnityEngine.SocialPlatforms;
using System.Reflection;
using GooglePlayGames;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class EstadoJuego : MonoBehaviour {
	/// <summary>
	/// casual has no case in fileXml, so selecting it loads the default question resource.
	/// </summary>
	public enum Categoria
	{
		principiante,
		conocedor,
		salmos,
		proverbios,
		quiendijo,
		experto,
		master,
		casual
	}

	public enum Event
	{
		pantalla,
		score_publicado,
		desbloqueo,
		login,
		categoria_seleccionada,	
		button
	}

	public int maxPreguntas = 10;
	public int tiempoMaximo = 20;
	/// <summary>
	/// Threshold compared against the rounded percentages in calcularPorcentajeAndActivos; a value
	/// equal to it counts as reached.
	/// </summary>
	private int porcentajeNecesario = 90;

	public int cantPreguntasParaInsterticial = 10;
	
	public int 		ScorePrincipiante;
	public int 		ScoreConocedor;
	public int	 	ScoreExperto;
	public int 		ScoreMaster;
	public int 		ScoreProverbios;
	public int 		ScoreSalmos;
	public int 		ScoreQuienDijo;

	public float 	pPrincipiante;
	public float 	pConocedor;
	public float	pExperto;
	public float 	pMaster;
	public float 	pProverbios;
	public float 	pSalmos;
	public float 	pQuienDijo;

	public bool 	isActivePrincipiante;
	public bool 	isActiveConocedor;
	public bool		isActiveExperto;
	public bool 	isActiveMaster;
	public bool 	isActiveProverbios;
	public bool 	isActiveSalmos;
	public bool 	isActiveQuienDijo;
	
	public bool 	isCompetitivo;
	
	public int pistasDisponibles;
	public int totalIncorrectas;
	public int totalCorrectas;//se usa 
	public int tiempoUsado; //se usa para calcular si la pregunta es rapido o lento

	/// <summary>
	/// Divisors for the percentage of each category; being static they are shared by every instance
	/// and are not written by Guardar.
	/// </summary>
	public static int tPrincipiante = 105;
	public static int tConocedor 	= 90;
	public static int tExperto 		= 53;
	public static int tMaster 		= 60;
	public static int tProverbios 	= 51;
	public static int tSalmos 		= 56;
	public static int tQuienDijo 	= 50;


	//singlenton
	public static EstadoJuego	estadoJuego;

	/// <summary>
	/// Assigned in Awake, so Guardar and Cargar depend on Awake having run first.
	/// </summary>
	private string rutaArchivo;
	public Categoria categoriaSeleccionada;

	public bool callLoginFirstTime = true;

	public bool isShareing = false;

	public bool soundActive;
	public bool musicActive;

	public GoogleAnalyticsV3 googleAnalytics;

	/// <summary>
	/// Used as a stack: Update reads only the last entry, and each entry's ToString must equal a
	/// GameObject name because it is passed to GameObject.Find.
	/// </summary>
	public ArrayList listVentanasAbiertas;

	/// <summary>
	/// Chooses which Escape branch Update takes: in-game windows or menu windows.
	/// </summary>
	public bool isPlaying = false;
	public bool isModoGame = false;

	/// <summary>
	/// Each Event value maps to one fixed analytics category, and accion is sent as the event
	/// action. googleAnalytics must be assigned before this is called.
	/// </summary>
	public void evento(Event evento, string accion)
	{
		switch(evento)
		{
			case Event.score_publicado:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Score_Publicado")
				                         .SetEventAction(accion));
				break;
			case Event.pantalla:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Pantalla")
				                         .SetEventAction(accion));
				break;
			case Event.desbloqueo:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Desbloqueo_Categoria")
				                         .SetEventAction(accion));
				break;
			case Event.login:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Login")
				                         .SetEventAction(accion));
				break;
			case Event.categoria_seleccionada:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Categoria_Seleccionada")
				                         .SetEventAction(accion));
				break;
			case Event.button:
				googleAnalytics.LogEvent(new EventHitBuilder().
				                         SetEventCategory("Button")
				                         .SetEventAction(accion));
				break;



		}
	}

	void Awake()
	{
		// Set before the singleton check, so even an instance about to be destroyed computes it.
		rutaArchivo = Application.persistentDataPath + "/datos.dat";

		if(estadoJuego == null) 
		{
			//si estadoJuego no existe entonces el presente objeto se convierte en singleton
			estadoJuego = this; 
			DontDestroyOnLoad(gameObject); //este objeto se mantendra entre escenas
			PlayGamesPlatform.DebugLogEnabled = false;
			// Makes PlayGamesPlatform the Social.Active platform, which InicioSesionGooglePlay
			// casts to.
			PlayGamesPlatform.Activate();
        }
		else if(estadoJuego !=this)
		{ 	
			//si estadoJuego existe pero no this entoncess destruye la presente instancia.
			Destroy (gameObject);
        }
		// Reset on every Awake and not restored from the save file.
		soundActive = true;
		musicActive = true;
	}

	// Use this for initialization
	void Start () 
	{
		listVentanasAbiertas = new ArrayList();

		// Loads scores before signing in, so the unlock flags are ready whatever the sign-in
		// result.
		Cargar();

		//para activar autom
		InicioSesionGooglePlay(true);
	}

	/// <summary>
	/// Each listed category maps to one question resource name; any other value, such as casual,
	/// prints a message and falls back to the principiante file.
	/// </summary>
	public string fileXml()
	{
		if(categoriaSeleccionada == Categoria.principiante)
		{
			return "preguntaone";
		}
		if(categoriaSeleccionada == Categoria.conocedor)
		{
			print("conocedor");
			return "preguntasdouble";
		}
		if(categoriaSeleccionada == Categoria.salmos)
		{
			return "preguntasalmos";
		}
		if(categoriaSeleccionada == Categoria.proverbios)
		{
			return "preguntaproverbios";
		}
		if(categoriaSeleccionada == Categoria.quiendijo)
		{
			return "preguntas_quiendijo";
		}
		if(categoriaSeleccionada == Categoria.experto)
		{
			return "preguntastriples";
		}
		if(categoriaSeleccionada == Categoria.master)
		{
			return "preguntascuatro";
		}

		print("no seleecion");
		return "preguntaone";

	}

	/// <summary>
	/// Start passes true so sign-in is attempted silently; the cast needs Activate from Awake to
	/// have run.
	/// </summary>
	public void InicioSesionGooglePlay(bool silencioso)
	{
		((PlayGamesPlatform)Social.Active).Authenticate((bool success) =>{
			
			if(success){
			}
			
		}, silencioso);
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			print("Esc");
			// Index nVentanas-1 is the most recently opened window in every branch below.
			int nVentanas = listVentanasAbiertas.Count;

			if(isPlaying)//estoy en juego
			{
				//si hay ventanas abiertas  verificamos cual es para cerrarla, y poner jugando o pausa 
				if(nVentanas != 0)
				{
					// While playing, Escape over the question box does not close it but asks
					// whether to exit and disables the answer buttons.
					if(listVentanasAbiertas[nVentanas-1].ToString() == "cuadroPregunta")
					{
						GameObject.Find("DialogInfoExit").SendMessage("moveInScreen");
						GameObject.Find("Main Camera").SendMessage("inhabilitarBotonesRespuesta");//inhabilitar peguntas
					}
					else if(listVentanasAbiertas[nVentanas-1].ToString() == "bgDialogo")
					{
						// Closing the answer dialog also moves on to the next question.
						GameObject.Find("bgDialogo").SendMessage("moveOutScreen");
						GameObject.Find("Main Camera").SendMessage("setNextPregunta");
					}
					else
					{
						// Any other in-game window is closed and the buttons are enabled again.
						GameObject.Find(listVentanasAbiertas[nVentanas-1].ToString()).SendMessage("moveOutScreen");
						GameObject.Find("Main Camera").SendMessage("habilitarBotones");//habilitar peguntas
					}
				}
				else //muestro ventan o dialog de preguntas deseas salir?
				{
					GameObject.Find("Main Camera").SendMessage("inhabilitarBotonesRespuesta");
					GameObject.Find("DialogInfoExit").SendMessage("moveInScreen");//imagen preguntar para salir
				}
			}
			else
			{
				//si no hay ninguna ventana abierta abro la del menu de salir "Deseas s
				if(nVentanas == 0)
				{

					print("Size 0");
					//ver si estoy en game mode
					if(estadoJuego.isModoGame)
					{
						GameObject.Find("botonX").SendMessage("moverBotonesMenuMainIn");
						GameObject.Find("botonX").SendMessage("moverBotonesMenuCategoriaGralOut");
						
						estadoJuego.googleAnalytics.LogScreen("Eng Master Portada ES T3");
						GameObject.Find("Main Camera").SendMessage("offBanner");
					}
					else if(GameObject.Find("DialogSalirApp") != null)
					{
						GameObject.Find("DialogSalirApp").SendMessage("moveInScreen");	

					}
				}
				else
				{
					if(listVentanasAbiertas[nVentanas-1].ToString() == "backgroudSeleccion")
					{
						GameObject.Find("backGroudSlide").SendMessage("setearMovimiento");
						GameObject.Find("backgroudSeleccion").SendMessage("moveOutScreen");
						estadoJuego.googleAnalytics.LogScreen("Eng Master Seleccion Modo Juego ES T3");
						GameObject.Find("Main Camera").SendMessage("onBanner");
					}
					else if(listVentanasAbiertas[nVentanas-1].ToString() == "DialogInfoMult")
					{
						GameObject.Find("DialogInfoMult").SendMessage("moveOutScreen");
						GameObject.Find("Main Camera").SendMessage("offBanner");

					}
					else if(listVentanasAbiertas[nVentanas-1].ToString() == "DialogInfoBrasil")
					{
						GameObject.Find("DialogInfoBrasil").SendMessage("moveOutScreen");
						GameObject.Find("Main Camera").SendMessage("offBanner");
					}
					else if(listVentanasAbiertas[nVentanas-1].ToString() == "PanelConsejo")
					{
						// Closing the advice panel brings back the result screen buttons; an
						// interstitial is shown only outside competitive mode.
						GameObject.Find("PanelConsejo").SendMessage("moveOutScreen");
						GameObject.Find("butonTryAgian").SendMessage("moveInScreen");
						GameObject.Find("butonMainMenu").SendMessage("moveInScreen");
						GameObject.Find("button_score_resutado").SendMessage("moveInScreen");
						GameObject.Find("rankButon").SendMessage("moveInScreen");
						GameObject.Find("shareBotonResultado").SendMessage("moveInScreen");
						if(!estadoJuego.isCompetitivo)
						{
							EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
						}
					}
					else if(listVentanasAbiertas[nVentanas-1].ToString() == "backGroudSlide")
					{
						GameObject.Find("backGroudSlide").SendMessage("setearMovimiento");
						// This branch removes its own entry from the list before closing the
						// selection background.
						listVentanasAbiertas.RemoveAt(nVentanas-1);
						GameObject.Find("backgroudSeleccion").SendMessage("moveOutScreen");
						estadoJuego.googleAnalytics.LogScreen("Eng Master Seleccion Modo Juego ES T3");
						GameObject.Find("Main Camera").SendMessage("onBanner");
					}

					else    //Quito ultima Ventana abierta
					{
						print( listVentanasAbiertas[nVentanas-1].ToString());
						// Fallback: the top window is told to move out of screen with no other
						// side effect.
						GameObject.Find(listVentanasAbiertas[nVentanas-1].ToString()).SendMessage("moveOutScreen");
					}
				}
			}
		}

	}

	//guardar en archivo binario, (tipo para guarda puntajes)
	public void Guardar(bool guardarEnLaNube)
	{
		// File.Create replaces any existing save, and only the seven scores are written, not
		// settings or unlock flags.
		BinaryFormatter formatter = new BinaryFormatter ();
		FileStream archivo = File.Create (rutaArchivo);



		DatosAGuardar datos = new DatosAGuardar ();
		datos.ScorePrincipiante = ScorePrincipiante;
		datos.ScoreConocedor = ScoreConocedor;
		datos.ScoreProverbios = ScoreProverbios;
		datos.ScoreSalmos = ScoreSalmos;	
		datos.ScoreQuienDijo = ScoreQuienDijo;
		datos.ScoreExperto =  ScoreExperto;
		datos.ScoreMaster =  ScoreMaster;
		
		formatter.Serialize (archivo, datos);
		archivo.Close ();
		
		if(guardarEnLaNube){
			// The leaderboard receives the sum from calcularPuntuacionTotal; an analytics event is
			// logged only when the report succeeds.
			Social.ReportScore(calcularPuntuacionTotal(), MyString.leadBoardTerceraTemporada, (bool success) => {
				if(success){
					evento(Event.score_publicado, "Google");
				}
			});
		}
	}

	//cargar desde archivo binario 
	void Cargar()
	{
		if (File.Exists (rutaArchivo)) {
			BinaryFormatter formatter = new BinaryFormatter ();
			// The binder rejects any type other than DatosAGuardar with a SerializationException,
			// which is caught below with that of a corrupt or older file: the scores stay at zero.
			formatter.Binder = new DatosAGuardarBinder ();
			FileStream archivo = File.Open (rutaArchivo, FileMode.Open);
			try {
			// A file holding another type makes the binder throw before this cast is reached.
			DatosAGuardar datos = (DatosAGuardar)formatter.Deserialize (archivo); 

			ScorePrincipiante = datos.ScorePrincipiante;
			ScoreConocedor 	  = datos.ScoreConocedor;
			ScoreProverbios   = datos.ScoreProverbios;
			ScoreSalmos       = datos.ScoreSalmos;
			ScoreQuienDijo    = datos.ScoreQuienDijo;
			ScoreExperto      = datos.ScoreExperto;
			ScoreMaster       = datos.ScoreMaster;
			} catch (SerializationException) {
			} finally {
			// Closes the stream whether deserialization succeeded or threw.
			archivo.Close();
			}
		}
		else
		{
			// Without a save file every score starts at zero, so only principiante is unlocked.
			ScorePrincipiante = 0;
			ScoreConocedor 	  = 0; 
			ScoreProverbios   = 0;
			ScoreSalmos       = 0;
			ScoreQuienDijo    = 0;
			ScoreExperto      = 0;
			ScoreMaster       = 0;
		}

		// Runs on every load path, including after a caught failure, so flags always match the
		// current scores.
		calcularPorcentajeAndActivos ();
		
	}

	public void calcularPorcentajeAndActivos()
	{
		// Example: ScorePrincipiante 95 gives 95/105*100 = 90.48, rounded to 90, which reaches the
		// threshold of 90 and unlocks conocedor; 94 gives 89.52, rounded to 90 as well, while 93
		// gives 88.57, rounded to 89, which does not.
		pPrincipiante 	 = Mathf.Round (( (float)ScorePrincipiante / (float)tPrincipiante) * 100);
		pConocedor 		 = Mathf.Round (( (float)ScoreConocedor / (float)tConocedor) * 100);
		pProverbios 	 = Mathf.Round (( (float)ScoreProverbios / (float)tProverbios) * 100);
		pSalmos 		 = Mathf.Round (( (float)ScoreSalmos / (float)tSalmos) * 100);
		pQuienDijo 		 = Mathf.Round (( (float)ScoreQuienDijo / (float)tQuienDijo) * 100);
		pExperto 		 = Mathf.Round (( (float)ScoreExperto / (float)tExperto) * 100);
		pMaster 		 = Mathf.Round (( (float)ScoreMaster / (float)tMaster) * 100);
		
		
		// Unlock chain as coded: conocedor needs principiante, proverbios and experto both need
		// conocedor, salmos needs proverbios, quiendijo needs salmos, master needs experto.
		isActivePrincipiante = true; //siempre esta activo
		isActiveConocedor    = pPrincipiante>=porcentajeNecesario? true:false;
		isActiveProverbios   = pConocedor>=porcentajeNecesario? true:false;
		isActiveSalmos       = pProverbios>=porcentajeNecesario? true:false;
		isActiveQuienDijo    = pSalmos>=porcentajeNecesario? true:false;
		isActiveExperto      = pConocedor>=porcentajeNecesario? true:false;
		isActiveMaster       = pExperto>=porcentajeNecesario? true:false;
	}

	//estos datos son los que se guaran en el serviodor de google tal y como estan
	public int calcularPuntuacionTotal()
	{
		// Plain int sum of all seven category scores.
		return ScorePrincipiante+ScoreConocedor+ScoreSalmos +ScoreProverbios+ScoreQuienDijo+ScoreExperto+ScoreMaster;
		 
	}
}

//archivo para guarda y ser accecedidos  puntos  se usa  para guarda localmente
[Serializable]
class DatosAGuardar
{
	/// <summary>
	/// BinaryFormatter stores these by field name, so renaming or removing one changes what
	/// existing save files must match when they are read back.
	/// </summary>
	public int ScorePrincipiante;
	public int ScoreConocedor;
	public int ScoreExperto;
	public int ScoreMaster;
	public int ScoreProverbios;
	public int ScoreSalmos;
	public int ScoreQuienDijo;
	
}

//solo permite leer el tipo DatosAGuardar desde el archivo
class DatosAGuardarBinder : SerializationBinder
{
	/// <summary>
	/// Only the type's full name is compared; assemblyName is ignored.
	/// </summary>
	public override Type BindToType(string assemblyName, string typeName)
	{
		if(typeName == typeof(DatosAGuardar).FullName)
		{
			return typeof(DatosAGuardar);
		}
		// Cargar catches this exception, so a rejected file leaves the scores as they were before
		// loading.
		throw new SerializationException("Tipo no permitido: " + typeName);
	}
}
