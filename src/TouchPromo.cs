/*
 * Pulses this object's scale up and back without end, and opens a store page when the object is
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;


public class TouchPromo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		LeanTween.scale(this.gameObject, new Vector2(1.05f, 1.08f), 1.5f).setLoopPingPong();

	}
	
	void OnMouseDown(){
		Application.OpenURL ("market://details?id=com.pelrorex.spasalon2");
	}
	
}
