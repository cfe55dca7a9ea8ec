/*
 * Fills the end-of-round results screen from the shared static EstadoJuego state when the scene
 * starts. Start marks play as stopped, logs the screen, prepares an interstitial and clears the
 * open-window list. It then calls setearDatos, which labels the category and best score and shows
 * the counts and the time used. setearDatos also picks a win or lose sprite, sound and tip, and
 * slides the tip panel in.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class Resultado : MonoBehaviour
{

    /// <summary>
    /// /Definicion de todos las variables
    /// </summary>
	public TextMesh textCategoria;
	public TextMesh textCorrectas;
	public TextMesh textIncorrectas;
	public TextMesh textTiempoUsado;
	public TextMesh textMejorPuntuacion;
	/// <summary>
	/// Its SpriteRenderer sprite is swapped for charaterSad when the round counts as lost.
	/// </summary>
	public GameObject charaterHappy;
	public Sprite charaterSad;
	/// <summary>
	/// Created at runtime in setearDatos instead of being assigned in the Inspector, so each call
	/// adds another AudioSource.
	/// </summary>
	private AudioSource soundResult;
    public Text textconsejo;
    // Use this for initialization
    void Start()
    {
		EstadoJuego.estadoJuego.isPlaying = false;
		EstadoJuego.estadoJuego.googleAnalytics.LogScreen ("Eng Master Resultados ES T3");
		EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial(MyString.InterstitialKey);
		EstadoJuego.estadoJuego.listVentanasAbiertas.Clear ();
        setearDatos();
    }

    // Update is called once per frame
    void Update()
    {

    }

	void setearDatos(){
		EstadoJuego.estadoJuego.calcularPorcentajeAndActivos ();
		// Casual rounds show no best score. Competitive rounds show the stored best for the
		// selected category, and a category not listed in the switch leaves both labels unchanged.
		if (EstadoJuego.estadoJuego.isCompetitivo == false) {
			textCategoria.text = MyString.Casual;
			textMejorPuntuacion.text = string.Empty;
		}  else {
			switch (EstadoJuego.estadoJuego.categoriaSeleccionada) {
			case EstadoJuego.Categoria.principiante:
				textCategoria.text = MyString.Principiante;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScorePrincipiante);
				break;
			case EstadoJuego.Categoria.conocedor:
				textCategoria.text = MyString.Conocedor;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreConocedor);
				break;
			case EstadoJuego.Categoria.salmos:
				textCategoria.text = MyString.Salmos;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreSalmos);
				break;
			case EstadoJuego.Categoria.proverbios:
				textCategoria.text = MyString.Proverbios;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreProverbios);
				break;
			case EstadoJuego.Categoria.quiendijo:
				textCategoria.text = MyString.QuienDijo;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreQuienDijo);
				break;
			case EstadoJuego.Categoria.experto:
				textCategoria.text = MyString.Experto;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreExperto);
				break;
			case EstadoJuego.Categoria.master:
				textCategoria.text = MyString.Master;
				textMejorPuntuacion.text = string.Format (MyString.ScoreBest, EstadoJuego.estadoJuego.ScoreMaster);
				break;
			}
	}

		textCorrectas.text = string.Empty + EstadoJuego.estadoJuego.totalCorrectas;
		textIncorrectas.text = string.Empty + EstadoJuego.estadoJuego.totalIncorrectas;
		// tiempoUsado is split as whole seconds into minutes and zero-padded seconds, so 125 shows
		// as 2:05 and 59 as 0:59.
		int minuto = EstadoJuego.estadoJuego.tiempoUsado / 60;
		int segundo = EstadoJuego.estadoJuego.tiempoUsado % 60;
		textTiempoUsado.text = minuto + ":" + segundo.ToString("00");
		soundResult = gameObject.AddComponent<AudioSource> ();
        AudioClip sonido;
        // A tie counts as a loss: 5 correct and 5 incorrect gets the sad sprite, the fail sound
        // and a losing tip.
        if (EstadoJuego.estadoJuego.totalCorrectas <= EstadoJuego.estadoJuego.totalIncorrectas)
        {
            charaterHappy.GetComponent<SpriteRenderer>().sprite = charaterSad;
            sonido = Resources.Load("sound/fail_resultado", typeof(AudioClip)) as AudioClip;
            // The int overload of Random.Range excludes its upper bound, so only tips 0, 1 and 2
            // can be picked.
            textconsejo.text = MyString.consejosLoser[UnityEngine.Random.Range(0, 3)];
        }
        else {
            sonido = Resources.Load("sound/aplauso", typeof(AudioClip)) as AudioClip;
            textconsejo.text = MyString.consejosWin[UnityEngine.Random.Range(0, 3)];
        }
        // Needs an active object named PanelConsejo. Without one, GameObject.Find returns null and
        // the SendMessage call throws.
        GameObject.Find("PanelConsejo").SendMessage("moveInScreen");

        // The clip is always assigned; only playback depends on soundActive.
        soundResult.clip = sonido;
		if(EstadoJuego.estadoJuego.soundActive)
		soundResult.Play ();
	}
    
}
