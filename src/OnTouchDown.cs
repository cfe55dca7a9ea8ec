/*
 * Turns screen touches into button presses by raycasting from the main camera. A touch that begins
 * sends a down message to the object it hits, and a touch that ends sends an up message. Objects
 * are picked by name, not by component.
 */
using UnityEngine;

public class OnTouchDown : MonoBehaviour {
	
	public GameObject particle;
	
	// Update is called once per frame
	void Update () {
		
		
		print(this.gameObject.name);
	    for(int i = 0 ; i < Input.touchCount ; i++)
		{
	        // Each touch is handled on its own, so several fingers can press different buttons in
	        // the same frame.
	        if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray rayo = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
	            RaycastHit destBoton = new RaycastHit();
	            // `Physics.Raycast` only hits 3D colliders. A target needs a collider to be found
	            // at all.
	            if(Physics.Raycast(rayo,out destBoton)) {
					if(destBoton.transform.gameObject.name.Contains("Boton")) {
						// `SendMessage` requires a receiver by default. A hit object whose name
						// contains "Boton" but has no `OnMouseDownOther` method logs an error.
						destBoton.transform.gameObject.SendMessage("OnMouseDownOther");
					}
	                
				}
				
	        }
			else if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				Ray rayo = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
	            RaycastHit destBoton = new RaycastHit();
	            if(Physics.Raycast(rayo,out destBoton)) {
					// On release, objects whose name contains "Gloton" are accepted too, but only
					// for the up message.
					if(destBoton.transform.gameObject.name.Contains("Boton") || destBoton.transform.gameObject.name.Contains("Gloton") ) {
						destBoton.transform.gameObject.SendMessage("OnMouseUpOther");
					}
					// This runs whenever the ray hits anything, even an object that is not a
					// button.
					Destroy(GameObject.Find("BotonGo"));
				}
			}
	    }
	}
}
