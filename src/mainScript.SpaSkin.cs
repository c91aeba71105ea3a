/*
 * Runs a chain of face-care steps through shared flags: each step turns off its own button flag
 * and that button's scale animation, and its last action turns on the next one (button6, then 7,
 * 8, 9 and 10). Spot treatment counts five bor*Done flags and tweezers count two sobra*Done flags,
 * and the step after each runs only once all its flags are set. Objects are found by tag on every
 * use, so each tag must exist in the scene when its line runs. Layer 2 is Unity's built-in Ignore
 * Raycast layer and layer 0 is Default, so swapping layers decides which objects raycasts can hit.
 */
using UnityEngine;
using System.Collections;

public partial class mainScript : MonoBehaviour {
	
	/// <summary>
	/// Starts the third stage: button6 becomes usable and pulses, and all eight buttons tween over
	/// one second to local positions.
	/// </summary>
	public virtual void  SetScene3 (){
		canButton6 = true;
		GameObject.FindGameObjectWithTag("button6").GetComponent<scriptAnimation>().isScaleAnimated = true;
		// Buttons 1 to 5 go to x -430 (button1 and button4 share y 310, button2 and button5 share
		// y 155), while buttons 6 to 8 form a column at x -230.
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button1"), (new Hashtable(){{"x", -430}, {"y", 310}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button2"), (new Hashtable(){{"x", -430}, {"y", 155}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button3"), (new Hashtable(){{"x", -430}, {"y", 0}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button4"), (new Hashtable(){{"x", -430}, {"y", 310}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button5"), (new Hashtable(){{"x", -430}, {"y", 155}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button6"), (new Hashtable(){{"x", -230}, {"y", 310}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button7"), (new Hashtable(){{"x", -230}, {"y", 155}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button8"), (new Hashtable(){{"x", -230}, {"y", 0}, {"time", 1}, {"isLocal", true}}));
	}
	
	public virtual void  SetBorbulhaButton (){
		// Face objects go to Ignore Raycast and the five acne spots go to Default, so raycasts hit
		// the spots instead of the face.
		GameObject.FindGameObjectWithTag("face1").layer = 2;
		GameObject.FindGameObjectWithTag("face2").layer = 2;
		GameObject.FindGameObjectWithTag("face3").layer = 2;
		GameObject.FindGameObjectWithTag("face4").layer = 2;
		GameObject.FindGameObjectWithTag("face5").layer = 2;
		
		GameObject.FindGameObjectWithTag("acne1").layer = 0;
		GameObject.FindGameObjectWithTag("acne2").layer = 0;
		GameObject.FindGameObjectWithTag("acne3").layer = 0;
		GameObject.FindGameObjectWithTag("acne4").layer = 0;
		GameObject.FindGameObjectWithTag("acne5").layer = 0;
		
		// Button6 is used up here; isBorbulhaMode is the state that SetBorbulha toggles and clears
		// at the end.
		canButton6 = false;
		isBorbulhaMode = true;
		GameObject.FindGameObjectWithTag("button6").GetComponent<scriptAnimation>().isScaleAnimated = false;
		GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = true;
	}
	
	/// <summary>
	/// Treats one spot (1 to 5), then checks whether all five are done; any other number skips the
	/// switch but still runs that check.
	/// </summary>
	public virtual IEnumerator  SetBorbulha ( int number_borbulha  ){
		switch(number_borbulha){
			case 1:
				soundShampo.Play();
				// isBorbulhaMode is false for one frame only, until the yield below returns, and
				// is then set back to true.
				isBorbulhaMode = false;
				iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor1"), 1, .5f);
				// Puts the sponge up and to the left of the spot: with acne1 at (-40, -80) it goes
				// to (-104, -36, -3).
				GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3((GameObject.FindGameObjectWithTag("acne1").transform.localPosition.x - 64), GameObject.FindGameObjectWithTag("acne1").transform.localPosition.y + 44, -3);
				// Started as its own coroutine, so the sponge wobble runs alongside this method,
				// not before its next line.
				StartCoroutine(SetPastaDentes());
				// The flag stays set for the rest of the session, so treating the same spot twice
				// does not count twice.
				bor1Done = true;
				yield return null;
				isBorbulhaMode = true;
				break;
			
			case 2:
				soundShampo.Play();
				isBorbulhaMode = false;
				iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor2"), 1, .5f);
				GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3((GameObject.FindGameObjectWithTag("acne2").transform.localPosition.x - 64), GameObject.FindGameObjectWithTag("acne2").transform.localPosition.y + 44, -3);
				StartCoroutine(SetPastaDentes());
				bor2Done = true;
				yield return null;
				isBorbulhaMode = true;
				break;
			
			case 3:
				soundShampo.Play();
				isBorbulhaMode = false;
				iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor3"), 1, .5f);
				GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3((GameObject.FindGameObjectWithTag("acne3").transform.localPosition.x - 64), GameObject.FindGameObjectWithTag("acne3").transform.localPosition.y + 44, -3);
				StartCoroutine(SetPastaDentes());
				bor3Done = true;
				yield return null;
				isBorbulhaMode = true;
				break;
			
			case 4:
				soundShampo.Play();
				isBorbulhaMode = false;
				iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor4"), 1, .5f);
				GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3((GameObject.FindGameObjectWithTag("acne4").transform.localPosition.x - 64), GameObject.FindGameObjectWithTag("acne4").transform.localPosition.y + 44, -3);
				StartCoroutine(SetPastaDentes());
				bor4Done = true;
				yield return null;
				isBorbulhaMode = true;
				break;
			
			case 5:
				soundShampo.Play();
				isBorbulhaMode = false;
				iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor5"), 1, .5f);
				GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3((GameObject.FindGameObjectWithTag("acne5").transform.localPosition.x - 64), GameObject.FindGameObjectWithTag("acne5").transform.localPosition.y + 44, -3);
				StartCoroutine(SetPastaDentes());
				bor5Done = true;
				yield return null;
				isBorbulhaMode = true;
				break;
		}
		
		// Only a call that finds all five flags set runs this block, and it runs again on any
		// later call while they stay set.
		if (bor1Done && bor2Done && bor3Done && bor4Done && bor5Done )
		{
			// The one-second wait lets the last sponge wobble (0.9 s) and cream fade (0.5 s) play
			// out before cleanup.
			yield return new WaitForSeconds(1);
			
			GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = false;
			// Puts the sponge back at its rest position so a later reveal does not start at the
			// last spot.
			GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3(230, -160, -3);
			GameObject.FindGameObjectWithTag("bor1").GetComponent<Renderer>().enabled = false;
			GameObject.FindGameObjectWithTag("bor2").GetComponent<Renderer>().enabled = false;
			GameObject.FindGameObjectWithTag("bor3").GetComponent<Renderer>().enabled = false;
			GameObject.FindGameObjectWithTag("bor4").GetComponent<Renderer>().enabled = false;
			GameObject.FindGameObjectWithTag("bor5").GetComponent<Renderer>().enabled = false;
			
			iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor1"), 0, .5f);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor2"), 0, .5f);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor3"), 0, .5f);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor4"), 0, .5f);
			iTween.FadeTo(GameObject.FindGameObjectWithTag("cremebor5"), 0, .5f);
			
			// The spots go back to Ignore Raycast so they stop taking hits once treated.
			GameObject.FindGameObjectWithTag("acne1").layer = 2;
			GameObject.FindGameObjectWithTag("acne2").layer = 2;
			GameObject.FindGameObjectWithTag("acne3").layer = 2;
			GameObject.FindGameObjectWithTag("acne4").layer = 2;
			GameObject.FindGameObjectWithTag("acne5").layer = 2;
			
			// isBorbulhaMode is cleared after the last spot's one-frame toggle has already set it
			// back to true.
			canButton7 = true;
			isBorbulhaMode = false;
			GameObject.FindGameObjectWithTag("button7").GetComponent<scriptAnimation>().isScaleAnimated = true;
		}
	}
	
	/// <summary>
	/// Shows the sponge and rocks it to z -10, 10 and back to 0, three 0.3 s tweens queued by
	/// delays 0 / 0.3 / 0.6, then hides it after 0.9 s, when the last tween ends.
	/// </summary>
	public virtual IEnumerator  SetPastaDentes (){
		GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = true;
		iTween.RotateTo(GameObject.FindGameObjectWithTag("esponja3"), new Hashtable(){{"z", -10}, {"time", .3f}});
		iTween.RotateTo(GameObject.FindGameObjectWithTag("esponja3"), new Hashtable(){{"z", 10}, {"time", .3f}, {"delay", .3f}});
		iTween.RotateTo(GameObject.FindGameObjectWithTag("esponja3"), new Hashtable(){{"z", 0}, {"time", .3f}, {"delay", .6f}});
		yield return new WaitForSeconds(0.9f);
		GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = false;
	}
	
	/// <summary>
	/// Scatters the five spots within fixed boxes in local space, at z -2.
	/// </summary>
	public virtual void  RandomBorbulhaPlace (){
		// Both arguments are ints, so the int overload runs and the upper bound is excluded: x is
		// a whole number from -65 to -33, y from -100 to -66.
		float number_x = Random.Range(-65, -32);
		float number_y = Random.Range(-100, -65);
		GameObject.FindGameObjectWithTag("acne1").transform.localPosition = new Vector3(number_x, number_y, -2);
		
		number_x = Random.Range(32, 64);
		number_y = Random.Range(-100, -70);
		GameObject.FindGameObjectWithTag("acne2").transform.localPosition = new Vector3(number_x, number_y, -2);
		
		number_x = Random.Range(-6, 5);
		number_y = Random.Range(-200, -155);
		GameObject.FindGameObjectWithTag("acne3").transform.localPosition = new Vector3(number_x, number_y, -2);
		
		number_x = Random.Range(-90, -60);
		number_y = Random.Range(-260, -211);
		GameObject.FindGameObjectWithTag("acne4").transform.localPosition = new Vector3(number_x, number_y, -2);
		
		number_x = Random.Range(55, 100);
		number_y = Random.Range(-245, -210);
		GameObject.FindGameObjectWithTag("acne5").transform.localPosition = new Vector3(number_x, number_y, -2);
	}
	
	/// <summary>
	/// Runs one wax strip pass and opens button8 when it ends.
	/// </summary>
	public virtual IEnumerator  SetTirarNegros (){
		canButton7 = false;
		GameObject.FindGameObjectWithTag("button7").GetComponent<scriptAnimation>().isScaleAnimated = false;
		
		// Hands MoveObject the strip's transform, a start of (420, -210), an end of (0, -210) and
		// 1; this method does not wait for it.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("negrosTirar").transform, new Vector3(420, -210, -3), new Vector3(0, -210, -3), 1));
		
		// After a two-second wait the wax sound plays and the pontos renderer is hidden.
		yield return new WaitForSeconds(2);
		soundWax.Play();
		GameObject.FindGameObjectWithTag("pontos").GetComponent<Renderer>().enabled = false;
		
		// Same move in reverse, from (0, -210) back to (420, -210); button8 opens after a 0.5 s
		// wait, not after this move.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("negrosTirar").transform, new Vector3(0, -210, -3), new Vector3(420, -210, -3), 1));
		
		yield return new WaitForSeconds(0.5f);
		canButton8 = true;
		GameObject.FindGameObjectWithTag("button8").GetComponent<scriptAnimation>().isScaleAnimated = true;
		
		// Both leftover objects go onto Default so raycasts can reach them in the tweezers step.
		GameObject.FindGameObjectWithTag("sobra1").layer = 0;
		GameObject.FindGameObjectWithTag("sobra2").layer = 0;
	}
	
	public virtual void  SetPinca (){
		canButton8 = false;
		GameObject.FindGameObjectWithTag("button8").GetComponent<scriptAnimation>().isScaleAnimated = false;
		
		// Rest position of the tweezers; SetPincaTirar returns them here after one leftover if the
		// other is still there.
		GameObject.FindGameObjectWithTag("pinca").transform.localPosition = new Vector3(235, -185, -3);
		GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = true;
		isPincaMode = true;
	}
	
	/// <summary>
	/// Pulls leftover 1 or 2 with the tweezers; the flag is set before the one-second wait, so the
	/// checks that follow already count this leftover.
	/// </summary>
	public virtual IEnumerator  SetPincaTirar ( int numero  ){
		switch(numero){
			case 1:
				sobra1Done = true;
				// useOneFrame is false while the tweezers move and true again after each pull.
				GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = false;
				StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("pinca").transform, new Vector3(-50, -145, -3), new Vector3(25, -170, -3), 1));
				
				yield return new WaitForSeconds(1);
				GameObject.FindGameObjectWithTag("sobra1").GetComponent<Renderer>().enabled = false;
				
				// Last leftover: the tweezers are hidden; otherwise they go back to their rest
				// spot for the next pull.
				if (sobra1Done && sobra2Done)
				{
					GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = true;
					GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = false;
				}
				else
				{
					GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = true;
					GameObject.FindGameObjectWithTag("pinca").transform.localPosition = new Vector3(235, -185, -3);
				}
				break;
			
			case 2:
				sobra2Done = true;
				GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = false;
				StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("pinca").transform, new Vector3(85, -170, -3), new Vector3(160, -140, -3), 1));
				
				yield return new WaitForSeconds(1);
				GameObject.FindGameObjectWithTag("sobra2").GetComponent<Renderer>().enabled = false;
				
				if (sobra1Done && sobra2Done)
				{
					GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = true;
					GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = false;
				}
				else
				{
					GameObject.FindGameObjectWithTag("pinca").GetComponent<scriptAnimation>().useOneFrame = true;
					GameObject.FindGameObjectWithTag("pinca").transform.localPosition = new Vector3(235, -185, -3);
				}
				break;
		}
		
		// Once both flags are set, tweezers mode ends, the leftovers go back to Ignore Raycast,
		// and after one second the fourth stage starts.
		if (sobra1Done && sobra2Done)
		{
			isPincaMode = false;
			GameObject.FindGameObjectWithTag("sobra1").layer = 2;
			GameObject.FindGameObjectWithTag("sobra2").layer = 2;
			yield return new WaitForSeconds(1);
			SetScene4();
		}
	}
	
	/// <summary>
	/// Buttons 6 to 8 tween to the x -430 column at y 310, 155 and 0, and buttons 9 and 10 tween to
	/// the x -230 column.
	/// </summary>
	public virtual void  SetScene4 (){
		canButton9 = true;
		GameObject.FindGameObjectWithTag("button9").GetComponent<scriptAnimation>().isScaleAnimated = true;
		
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button6"), (new Hashtable(){{"x", -430}, {"y", 310}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button7"), (new Hashtable(){{"x", -430}, {"y", 155}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button8"), (new Hashtable(){{"x", -430}, {"y", 0}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button9"), (new Hashtable(){{"x", -230}, {"y", 310}, {"time", 1}, {"isLocal", true}}));
		iTween.MoveTo(GameObject.FindGameObjectWithTag("button10"), (new Hashtable(){{"x", -230}, {"y", 155}, {"time", 1}, {"isLocal", true}}));
	}
	
	/// <summary>
	/// Plays the toner step on a fixed timeline of waits and tweens, then opens button10 about 6.6
	/// s after the call.
	/// </summary>
	public virtual IEnumerator  SetTonico (){
		canButton9 = false;
		GameObject.FindGameObjectWithTag("button9").GetComponent<scriptAnimation>().isScaleAnimated = false;
		
		// The cotton goes to its start near the bottle before both renderers are shown.
		GameObject.FindGameObjectWithTag("tonico_algodao").transform.localPosition = new Vector3(-257, -358, -3);
		GameObject.FindGameObjectWithTag("tonico_garrafa").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent<Renderer>().enabled = true;
		
		yield return new WaitForSeconds(0.3f);
		// Over 0.8 s the bottle tips to z 130; the drop's alpha jumps to 1 (time 0) after the same
		// 0.8 s delay, at the end of the tip.
		iTween.RotateTo(GameObject.FindGameObjectWithTag("tonico_garrafa"), new Vector3(0, 0, 130), 0.8f);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("tonico_gota"), new Hashtable(){{"a", 1}, {"time", 0}, {"delay", 0.8f}});
		
		yield return new WaitForSeconds(0.8f);
		// The wait above lines up with the tip, so the drip sound plays as the drop appears.
		soundGota.Play();
		
		// The drop goes from y -339 to y -350 at z -4, one unit in front of the bottle and cotton
		// at -3, while fading out over 0.5 s after a 0.8 s delay.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_gota").transform, new Vector3(-244, -339, -4), new Vector3(-244, -350, -4), 0.8f));
		iTween.FadeTo(GameObject.FindGameObjectWithTag("tonico_gota"), new Hashtable(){{"a", 0}, {"time", 0.5f}, {"delay", 0.8f}});
		
		// Turn-back starts 1.2 s from here, after the drop has faded (0.8 + 0.5 = 1.3 s); the 1.5
		// s wait below hides the bottle while it is still turning.
		iTween.RotateTo(GameObject.FindGameObjectWithTag("tonico_garrafa"), new Hashtable(){{"z", 0}, {"time", 0.8f}, {"delay", 1.2f}});
		
		yield return new WaitForSeconds(1.5f);
		GameObject.FindGameObjectWithTag("tonico_garrafa").GetComponent<Renderer>().enabled = false;
		// Frame 1 of the cotton's scriptAnimation is set just before the cotton starts its wiping
		// strokes.
		GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent<scriptAnimation>().SetFrame(1);
		
		// Five 0.4 s strokes each waited out in turn: x swaps between -80 and 70 and y drops 40
		// each time, from -95 down to -295.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_algodao").transform, new Vector3(-80, -95, -3), new Vector3(70, -135, -3), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_algodao").transform, new Vector3(70, -135, -3), new Vector3(-80, -175, -3), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_algodao").transform, new Vector3(-80, -175, -3), new Vector3(70, -215, -3), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		soundTonico.Play();
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_algodao").transform, new Vector3(70, -215, -3), new Vector3(-80, -255, -3), 0.4f));
		// The sparkle shows from the fourth stroke and is hidden 0.6 s after the cotton.
		GameObject.FindGameObjectWithTag("tonico_sparkle").GetComponent<Renderer>().enabled = true;
		
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("tonico_algodao").transform, new Vector3(-80, -255, -3), new Vector3(70, -295, -3), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent<Renderer>().enabled = false;
		
		yield return new WaitForSeconds(0.6f);
		GameObject.FindGameObjectWithTag("tonico_sparkle").GetComponent<Renderer>().enabled = false;
		
		canButton10 = true;
		GameObject.FindGameObjectWithTag("button10").GetComponent<scriptAnimation>().isScaleAnimated = true;
	}
}
