/*
 * Slides the object between its Start position and a point distanciaDesplazamiento units away
 * along one axis. Start fixes both points once; moveInScreen and moveOutScreen only flip flags,
 * and Update steps toward the point the raised flag names.
 */
using UnityEngine;

public class BotonMove : MonoBehaviour {

	private Vector3 positionTarget;
	private Vector3 positionInicial;
	public float speed;
	private bool moveIn;
	private bool moveOut;
	public float distanciaDesplazamiento = 5f;
	public DirectionMove direction;

	public enum DirectionMove{
		down,
		up,
		left,
		righ
	}
	
	// Use this for initialization
	void Start () {
		// Each case offsets one axis from the Start position, so with the default 5 a left button
		// at x=2 targets x=-3.
		switch (direction) {
			case DirectionMove.left:
			positionTarget = new Vector3 (transform.position.x - distanciaDesplazamiento, transform.position.y, transform.position.z);	
				break;
			case DirectionMove.righ:
			positionTarget = new Vector3 (transform.position.x + distanciaDesplazamiento, transform.position.y, transform.position.z);		
				break;
			case DirectionMove.down:
			positionTarget = new Vector3 (transform.position.x, transform.position.y - distanciaDesplazamiento, transform.position.z);		
				break;
			case DirectionMove.up:
			positionTarget = new Vector3 (transform.position.x, transform.position.y + distanciaDesplazamiento, transform.position.z);		
				break;
		}

		positionInicial = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Each setter clears the other flag, so at most one branch runs; MoveTowards stops exactly
		// at the point, so speed 10 at 0.02 s per frame moves 0.2 units and covers 5 units in 25
		// frames.
		if (moveIn) {
			float step = speed * Time.deltaTime; 
			transform.position = Vector3.MoveTowards(transform.position, positionTarget, step);
		}
		if (moveOut) {
			float step = speed * Time.deltaTime; 
			transform.position = Vector3.MoveTowards(transform.position, positionInicial, step);
		}
	}

	/// <summary>
	/// Private, so it is reached only by name, for example through SendMessage.
	/// </summary>
	private void moveInScreen(){
		if (moveOut) {
			moveOut = false;
		}
		moveIn = true;
	}

	private void moveOutScreen(){
		if (moveIn) {
			moveIn = false;
		}
		moveOut = true;
	}

	/// <summary>
	/// Moves only the return point; positionTarget keeps the value computed in Start.
	/// </summary>
	private void setearPositionInicial(){
		positionInicial = transform.position;
	}
}
