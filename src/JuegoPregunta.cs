using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The question round, on PreguntaScene's Main Camera: shows each question with its answers in
/// random order, times it, counts right and wrong answers, and at the end keeps the score and loads
/// the results scene.
/// </summary>
public class JuegoPregunta : MonoBehaviour {

	public TextMesh textCategoria;
	public TextMesh textPregunta;
	public TextMesh textTiempo;
	// Their names hold "Boton", so that OnTouchDown reaches them too; ButtonUtility sends responder.
	public GameObject[] botonesRespuesta;
	public TextMesh textDialogo;
	public TextMesh textPista;
	public TextMesh[] textVerRespuestas;

	private List<Pregunta> preguntas;
	private Pregunta preguntaActual;
	private int indicePregunta = -1;
	private bool habilitado;
	private float tiempoPregunta;
	private float tiempoPartida;

	// Use this for initialization
	void Start () {
		EstadoJuego.estadoJuego.isPlaying = true;
		EstadoJuego.estadoJuego.totalCorrectas = 0;
		EstadoJuego.estadoJuego.totalIncorrectas = 0;
		EstadoJuego.estadoJuego.tiempoUsado = 0;
		EstadoJuego.estadoJuego.pistasDisponibles = 3;

		preguntas = PreguntaContainer.Load(EstadoJuego.estadoJuego.fileXml()).getPreguntasList();
		desordenar(preguntas);

		textCategoria.text = MyString.getNameCategory();
		GameObject.Find("cuadroPregunta").SendMessage("moveInScreen");
		setNextPregunta();
	}

	// Update is called once per frame
	void Update () {
		// The countdown runs only while the answers are enabled; at 0 the question counts as wrong.
		if(habilitado) {
			tiempoPregunta += Time.deltaTime;
			textTiempo.text = string.Empty + (int)Mathf.Round(EstadoJuego.estadoJuego.tiempoMaximo - tiempoPregunta);
			if(tiempoPregunta >= EstadoJuego.estadoJuego.tiempoMaximo)
				responder(null);
		}
	}

	void setNextPregunta() {
		indicePregunta++;
		if(indicePregunta >= EstadoJuego.estadoJuego.maxPreguntas || indicePregunta >= preguntas.Count) {
			terminarPartida();
			return;
		}
		preguntaActual = preguntas[indicePregunta];
		textPregunta.text = preguntaActual.p;

		List<string> respuestas = new List<string> {preguntaActual.r, preguntaActual.r1, preguntaActual.r2};
		desordenar(respuestas);
		for(int i = 0; i < botonesRespuesta.Length; i++) {
			botonesRespuesta[i].GetComponentInChildren<TextMesh>().text = respuestas[i];
			textVerRespuestas[i].text = respuestas[i];
		}
		tiempoPregunta = 0;
		habilitarBotones();
	}

	// boton is the answer button tapped, or null when the time ran out.
	void responder(GameObject boton) {
		if(!habilitado)
			return;
		inhabilitarBotonesRespuesta();

		bool correcta = boton != null && boton.GetComponentInChildren<TextMesh>().text == preguntaActual.r;
		if(correcta)
			EstadoJuego.estadoJuego.totalCorrectas++;
		else
			EstadoJuego.estadoJuego.totalIncorrectas++;

		tiempoPartida += tiempoPregunta;
		EstadoJuego.estadoJuego.tiempoUsado = (int)Mathf.Round(tiempoPartida);

		textDialogo.text = (correcta ? MyString.Correcto : MyString.Incorrecto) + " " + preguntaActual.c;
		GameObject.Find("bgDialogo").SendMessage("moveInScreen");
	}

	void seeingPista() {
		EstadoJuego.estadoJuego.pistasDisponibles--;
		textPista.text = MyString.Pista + preguntaActual.c;
		inhabilitarBotonesRespuesta();
	}

	void habilitarBotones() {
		habilitado = true;
	}

	void inhabilitarBotonesRespuesta() {
		habilitado = false;
	}

	void setRespuetasBig() {
		GameObject.Find("PanelVerRespuestas").SendMessage("moveInScreen");
	}

	void salirDePartida() {
		Application.LoadLevel("MainMenuScene");
	}

	// In competitive mode the category's score grows by the right answers, never past its total; a
	// casual round saves nothing.
	void terminarPartida() {
		EstadoJuego estado = EstadoJuego.estadoJuego;
		if(estado.isCompetitivo) {
			switch(estado.categoriaSeleccionada) {
				case EstadoJuego.Categoria.principiante:
					estado.ScorePrincipiante = Mathf.Min(estado.ScorePrincipiante + estado.totalCorrectas, EstadoJuego.tPrincipiante);	break;
				case EstadoJuego.Categoria.conocedor:
					estado.ScoreConocedor = Mathf.Min(estado.ScoreConocedor + estado.totalCorrectas, EstadoJuego.tConocedor);	break;
				case EstadoJuego.Categoria.salmos:
					estado.ScoreSalmos = Mathf.Min(estado.ScoreSalmos + estado.totalCorrectas, EstadoJuego.tSalmos);	break;
				case EstadoJuego.Categoria.proverbios:
					estado.ScoreProverbios = Mathf.Min(estado.ScoreProverbios + estado.totalCorrectas, EstadoJuego.tProverbios);	break;
				case EstadoJuego.Categoria.quiendijo:
					estado.ScoreQuienDijo = Mathf.Min(estado.ScoreQuienDijo + estado.totalCorrectas, EstadoJuego.tQuienDijo);	break;
				case EstadoJuego.Categoria.experto:
					estado.ScoreExperto = Mathf.Min(estado.ScoreExperto + estado.totalCorrectas, EstadoJuego.tExperto);	break;
				case EstadoJuego.Categoria.master:
					estado.ScoreMaster = Mathf.Min(estado.ScoreMaster + estado.totalCorrectas, EstadoJuego.tMaster);	break;
			}
			estado.calcularPorcentajeAndActivos();
			estado.Guardar(true);
		}
		Application.LoadLevel("ResultadoScene");
	}

	void desordenar<T>(List<T> lista) {
		for(int i = lista.Count - 1; i > 0; i--) {
			int j = Random.Range(0, i + 1);
			T t = lista[i];
			lista[i] = lista[j];
			lista[j] = t;
		}
	}
}
