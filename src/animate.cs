/*
 * Swaps this object's UI Image sprite every 1.5 seconds and opens a store page through PressMe.
 */
using UnityEngine;
using System.Collections;

public class animate : MonoBehaviour {

	public Sprite[] mySprites;
	private int currentSprite;
	
	// Use this for initialization
	void Start () {
		
		StartCoroutine("Animation");
		
	}
	
	IEnumerator Animation(){
	
		yield return new WaitForSeconds(1.5f);
		
		currentSprite++;
		
		// The index wraps after 2, so the sprites show in the order 1, 2, 0, 1, and mySprites
		// needs at least three entries.
		if(currentSprite > 2){
			
			currentSprite = 0;
			this.GetComponent<UnityEngine.UI.Image>().sprite = mySprites[currentSprite];
		
		}else{
			this.GetComponent<UnityEngine.UI.Image>().sprite = mySprites[currentSprite];
			
		}
		
		StartCoroutine("Animation");
	
	
	}
	
	public void PressMe(){
	
		Application.OpenURL ("market://details?id=com.pelrorex.spasalon2");
		
	}
}
