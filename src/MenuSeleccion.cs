/*
 * Slides a UI element between the spot where it started and a target's position at a constant
 * speed. Two flags, set by the move-in and move-out methods, choose the destination each frame.
 * These methods also add or remove the object's name in the shared list of open windows kept in
 * `EstadoJuego`.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSeleccion : MonoBehaviour {
		
	public Transform target;
	private Vector3 positionTarget;
	private Vector3 positionInicial;
	private Vector3 positionInicialMenu;
	public float speed;
	
	private bool moveIn;
	private bool moveOut;
	
	// Use this for initialization
	void Start () {
		// The target's position is copied once here, so moving the target later does not change
		// where this element slides to.
		positionTarget = new Vector3(target.position.x,target.position.y,target.position.z);
		
		positionInicial = this.transform.position;
		positionInicialMenu = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(moveIn) {
			float step = speed * Time.deltaTime;
			// `MoveTowards` never overshoots: with speed 5 and a 0.02 s frame, the element moves
			// 0.1 units and then stops exactly on the target. The flag stays set after it arrives.
			this.transform.position = Vector3.MoveTowards(this.transform.position, positionTarget, step);
		}
		if(moveOut) {
			float step = speed * Time.deltaTime;
			this.transform.position = Vector3.MoveTowards(this.transform.position, positionInicial, step);
		}
		
	}
	
	void moveInScreen() {
		EstadoJuego.estadoJuego.listVentanasAbiertas.Add(this.gameObject.name);
		// Clearing the opposite flag stops both branches of `Update` from fighting over the
		// position in the same frame.
		if(moveOut) {
			moveOut = false;
		}
		moveIn = true;
	}
	
	void moveOutScreen() {
		EstadoJuego.estadoJuego.listVentanasAbiertas.Remove(this.gameObject.name);
		if(moveIn) {
			moveIn = false;
		}
		moveOut = true;
	}
	
	void setearPositionInicial() {
		// The element will now return to wherever it is at this moment instead of its start
		// position. `setearPositionInicialMenu` restores the original start position.
		positionInicial = this.transform.position;
	}
	
	void setearPositionInicialMenu() {
		positionInicial = this.positionInicialMenu;
	}
	
	void setearMovimiento() {
		// Stops all movement without touching the open-windows list.
		moveIn = false; moveOut = false;
	}
}
