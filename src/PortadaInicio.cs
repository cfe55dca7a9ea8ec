/*
 * Sets up the title screen. At start it resets the shared game state and slides the main menu
 * buttons in. It then starts looping background music if music is enabled, logs the screen,
 * prepares an interstitial ad and hides the banner. Public methods show or hide the banner later.
 */
using UnityEngine;




public class PortadaInicio : MonoBehaviour {
	
	AudioSource srcSound;
	
	public GameObject banner;
	
	public void onBanner() {
		banner.SetActive(true);
	}
	
	public void offBanner() {
		banner.SetActive(false);
	}
	
	// Use this for initialization
	void Start () {
		// The open-windows list is cleared before the buttons are moved in. The names that
		// `moveInScreen` adds then start from an empty list.
		EstadoJuego.estadoJuego.isPlaying = false;
		EstadoJuego.estadoJuego.listVentanasAbiertas.Clear();
		EstadoJuego.estadoJuego.calcularPorcentajeAndActivos();
		moverBotonesMenuMainIn();
		
		// A new `AudioSource` is added each time `Start` runs. `stopMusic` and `playpMusic` depend
		// on it and fail if they are called before `Start`.
		srcSound = this.gameObject.AddComponent<AudioSource>();
		AudioClip track =  Resources.Load("sound/SientoLaPresenciaDelSeor", typeof(AudioClip)) as AudioClip;
		srcSound.clip = track;
		srcSound.volume = 0.4f;
		srcSound.loop = true;
		// The clip is always loaded and set to loop. It only starts playing when music is enabled.
		if(EstadoJuego.estadoJuego.musicActive) {
			srcSound.Play();
		}
		
		EstadoJuego.estadoJuego.googleAnalytics.LogScreen("Eng Master Portada ES T3");
		
		EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial(MyString.InterstitialKey);
		
		// The banner is always hidden at the end of start-up, whatever state it had in the scene.
		banner.SetActive(false);
	}
	
	void stopMusic() {
		srcSound.Stop();
	}
	
	void playpMusic() {
		srcSound.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void moverBotonesMenuMainIn() {
		// `GameObject.Find` returns null for missing or inactive objects. If any of these names is
		// absent or disabled, this call throws and the rest of the list is skipped.
		GameObject.Find("botonPlay").SendMessage("moveInScreen");
		GameObject.Find("multiplayerBoton").SendMessage("moveInScreen");
		GameObject.Find("configBoton").SendMessage("moveInScreen");
		GameObject.Find("login_button_f").SendMessage("moveInScreen");
		GameObject.Find("login_button_g").SendMessage("moveInScreen");
		GameObject.Find("shareBoton").SendMessage("moveInScreen");
		GameObject.Find("rankButon").SendMessage("moveInScreen");
		
		GameObject.Find("spain").SendMessage("moveInScreen");
		GameObject.Find("brasil").SendMessage("moveInScreen");
		
		GameObject.Find("butonBirdClimb").SendMessage("moveInScreen");
		GameObject.Find("butonGlotones").SendMessage("moveInScreen");
	}
}
