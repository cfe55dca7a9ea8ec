/*
 * Sets up a category button from the shared EstadoJuego.estadoJuego state. Start picks the fields
 * for this button's categoria, shows the inactive sprite or removes the "candado" child, writes
 * the category name and score line, and picks a star sprite from the completion percentage.
 * goToPlay either records the category and loads PreguntaScene or asks DialogCategoriaBloqueada to
 * slide in. Start has to run before goToPlay, because isActive is only set there.
 */
using UnityEngine;

public class ButtonCategoria : MonoBehaviour {
	public Sprite buttonInativo;
	/// <summary>
	/// Stays false unless Start finds the category unlocked, which makes goToPlay show the locked
	/// dialog.
	/// </summary>
	private bool isActive;
	public EstadoJuego.Categoria categoria;
	// Use this for initialization
	void Start () {
		// Expects a "stars" child with a SpriteRenderer, a TextMesh in this object's children, and
		// a sibling "rectangulo" under the parent holding the score TextMesh.
		SpriteRenderer wins = gameObject.transform.FindChild("stars").GetComponent<SpriteRenderer>();
		TextMesh textCategoria = gameObject.GetComponentInChildren<TextMesh>();
		TextMesh textCategoriaScore = gameObject.transform.parent.transform.FindChild("rectangulo").GetComponentInChildren<TextMesh>();
		float porcentajeActual = 0;
		// Every branch follows the same pattern with its own category's unlock flag, name, score,
		// t value and percentage. A categoria matching no branch keeps isActive false, leaves both
		// texts unchanged and ends with star0.
		if(categoria == EstadoJuego.Categoria.principiante){
			if(!EstadoJuego.estadoJuego.isActivePrincipiante)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				// The lock child is removed only when the category is unlocked; a locked button
				// keeps it and gets the buttonInativo sprite.
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}
				
			textCategoria.text = MyString.Principiante; 
			// Passes the score, the category's t value and its percentage to ScoreButton, in that
			// order.
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScorePrincipiante, EstadoJuego.tPrincipiante, EstadoJuego.estadoJuego.pPrincipiante);
			porcentajeActual = EstadoJuego.estadoJuego.pPrincipiante;
		}else if(categoria == EstadoJuego.Categoria.conocedor){
			if(!EstadoJuego.estadoJuego.isActiveConocedor)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}

			textCategoria.text = MyString.Conocedor;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreConocedor, EstadoJuego.tConocedor, EstadoJuego.estadoJuego.pConocedor);
			porcentajeActual = EstadoJuego.estadoJuego.pConocedor;
		}else if(categoria == EstadoJuego.Categoria.experto){
			if(!EstadoJuego.estadoJuego.isActiveExperto)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}

			textCategoria.text = MyString.Experto;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreExperto, EstadoJuego.tExperto, EstadoJuego.estadoJuego.pExperto);
			porcentajeActual = EstadoJuego.estadoJuego.pExperto;
		}else if(categoria == EstadoJuego.Categoria.master){
			if(!EstadoJuego.estadoJuego.isActiveMaster)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}

			textCategoria.text = MyString.Master;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreMaster, EstadoJuego.tMaster, EstadoJuego.estadoJuego.pMaster);
			porcentajeActual = EstadoJuego.estadoJuego.pMaster;
		}else if(categoria == EstadoJuego.Categoria.salmos){
			if(!EstadoJuego.estadoJuego.isActiveSalmos)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}

			textCategoria.text = MyString.Salmos;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreSalmos, EstadoJuego.tSalmos, EstadoJuego.estadoJuego.pSalmos);
			porcentajeActual = EstadoJuego.estadoJuego.pSalmos;
		}else if(categoria == EstadoJuego.Categoria.proverbios){
			if(!EstadoJuego.estadoJuego.isActiveProverbios)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}

			textCategoria.text = MyString.Proverbios;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreProverbios, EstadoJuego.tProverbios, EstadoJuego.estadoJuego.pProverbios);
			porcentajeActual = EstadoJuego.estadoJuego.pProverbios;
		}else if(categoria == EstadoJuego.Categoria.quiendijo){
			if(!EstadoJuego.estadoJuego.isActiveQuienDijo)
				gameObject.GetComponent<SpriteRenderer>().sprite = buttonInativo;
			else{
				Destroy(gameObject.transform.FindChild("candado").gameObject);
				isActive = true;
			}
			
			textCategoria.text = MyString.QuienDijo;
			textCategoriaScore.text = string.Format(MyString.ScoreButton, EstadoJuego.estadoJuego.ScoreQuienDijo, EstadoJuego.tQuienDijo, EstadoJuego.estadoJuego.pQuienDijo);
			porcentajeActual = EstadoJuego.estadoJuego.pQuienDijo;
		}
		
		// The thresholds are inclusive, checked from the highest down: 80 gives star3, exactly 25
		// gives star1 and 24.9 gives star0. Resources.Load with the as cast yields null if no
		// Sprite by that name exists.
		if(porcentajeActual >= 100)
			wins.sprite = Resources.Load("star4", typeof(Sprite)) as Sprite;
		else if(porcentajeActual >= 75)
			wins.sprite = Resources.Load("star3", typeof(Sprite)) as Sprite;
		else if(porcentajeActual >= 50)
			wins.sprite = Resources.Load("star2", typeof(Sprite)) as Sprite;
		else if(porcentajeActual >= 25)
			wins.sprite = Resources.Load("star1", typeof(Sprite)) as Sprite;
		else
			wins.sprite = Resources.Load("star0", typeof(Sprite)) as Sprite;

	}
	

	void goToPlay(){

		// The chosen category goes into the shared state before the scene load, so the next scene
		// can read it.
		if (isActive) {
			EstadoJuego.estadoJuego.categoriaSeleccionada = categoria;
			Application.LoadLevel ("PreguntaScene");
		} else {
			// Calls moveInScreen by name on the object found as DialogCategoriaBloqueada.
			GameObject.Find("DialogCategoriaBloqueada").SendMessage("moveInScreen");
		}
	}
}
