using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class RandomGameAd : MonoBehaviour {

	public GameObject thisTextObject;
	private int currentGame;
	
	public GameObject AdImage;
	public Sprite[] differentAdSprites;
	
	
	//Anything but the current game
	private List<string> links = new List<string>();
	
	public float TimeAvailable = 10.0f;
	
	// Use this for initialization
	void Awake () {
		
		// This is a 1-based index into both links and differentAdSprites, counting down from the
		// sprite count, so links needs at least that many entries.
		currentGame = differentAdSprites.Length;
		
		/////MUST BE IN SAME ORDER AS ASSET STORE PROMOS (not cherry picked or anything)
		
		///Transform: nails2
		links.Add("market://details?id=com.pelrorex.nailsalon2");
		
		///Transform: feet
		links.Add("market://details?id=com.pelrorex.feetdoll");
	
		///Transform: removal
		links.Add("market://details?id=com.pelrorex.spasalon2");
		
		
		////Shuffle
		Shuffle(links);
	
	}
	
	/// <summary>
	/// k runs from 0 to count inclusive, so each element stays or swaps with an earlier one and every
	/// order can come. The sprite array gets the same swaps, so link i and sprite i stay paired.
	/// differentAdSprites must be at least as long as the list.
	/// </summary>
	void Shuffle(List<string> Lista)  {
		var count = Lista.Count;
		while (count > 1) {

			count--;
			var k = Random.Range(0, count + 1);
			var value = Lista[k];


			Lista[k] = Lista[count];

			Lista[count] = value;
			
			///////Same shuffle for images so that they match
			
			Sprite im = differentAdSprites[k];
			
			
			differentAdSprites[k] = differentAdSprites[count];
			
			differentAdSprites[count] = im;
			
			
		}
	}
	
	void Start () {
	
		Translate ();

	}
	
	void OnEnable(){
	
		// Once every promo has been opened, the pop-up turns itself off a frame after it is enabled:
		// an object can't be turned off while it is being turned on.
		if(currentGame > 0){
	
			gameObject.SetActive(true);
		
			this.AdImage.GetComponent<Image>().sprite = differentAdSprites[currentGame - 1];
		
			StartCoroutine("DisableMe");
		}else{
			StartCoroutine("DisableNextFrame");
		}
	}
	
	IEnumerator DisableNextFrame(){
	
		yield return null;
		
		gameObject.SetActive(false);
	
	}
	
	IEnumerator DisableMe(){
	
		// The pop-up hides itself after TimeAvailable seconds.
		yield return new WaitForSeconds(TimeAvailable);
		
		gameObject.SetActive(false);
		
	
	}
	
	
	/// <summary>
	/// For any other language, the caption keeps the text set in the editor.
	/// </summary>
	void Translate(){
		switch(Application.systemLanguage){
        case SystemLanguage.English:
			thisTextObject.GetComponent<Text>().text = "New game!\nTry now!";
            break;

        case SystemLanguage.Portuguese:
			thisTextObject.GetComponent<Text>().text = "Novo jogo!\nExperimente!";
            break;

       

        case SystemLanguage.Spanish:
			thisTextObject.GetComponent<Text>().text = "Nuevo juego!\nExperimente!";
            break;

        case SystemLanguage.German:
			thisTextObject.GetComponent<Text>().text = "Neues Spiel!\nVersuch es!";
            break;

        case SystemLanguage.Italian:
			thisTextObject.GetComponent<Text>().text = "Nuovo gioco!\nProvalo!";
            break;

        case SystemLanguage.French:
			thisTextObject.GetComponent<Text>().text = "Nouveau jeu!\nEssayez-le!";
            break;

        case SystemLanguage.Chinese:
			thisTextObject.GetComponent<Text>().text = "新游戏！\n尝试一下！";
            break;
        }
	}
	
	
	/// <summary>
	/// The current entry is opened and then the index is lowered, so each promo opens at most once,
	/// starting from the last index.
	/// </summary>
	public void OpenLink(){
		//Go to link at this current marker num
		Application.OpenURL(links[currentGame - 1]);
		
		//Decrement, so that next time back button is pressed theres a new ad
		currentGame--;
		
		//Disable ad
		gameObject.SetActive(false);
		
	}
	
}
