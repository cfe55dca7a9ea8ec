using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
 
/// <summary>
/// Only a world camera reference is held here; Start and Update do nothing.
/// </summary>
public class CanvasScale : MonoBehaviour {
 
    public Camera worldCamera;
 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
