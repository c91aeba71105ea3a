/*
 * Runs the end of the spa stage and the pause, resume and main-menu navigation, moving a single
 * camera between fixed vertical heights. SetHidratanter is a timed coroutine: it animates a
 * spatula, fades an overlay in and out, slides a loading panel over the view, calls
 * ResetMaquiPart, then jumps the camera to scene 2. ResetSpaPart returns the spa objects, flags
 * and buttons to their starting state. The pause1/pause2/pause3 flags link these methods: the
 * stage code sets them, SetPause leaves them alone, and SetResume reads them to choose the height
 * to return to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class mainScript : MonoBehaviour {

	/// <summary>
	/// Must be started with StartCoroutine, since it yields WaitForSeconds. Adding up the waits
	/// gives 0.4 × 6 + 0.4 + 1.3 + 1.1 + 0.1 = 5.3 seconds from start to the final loading slide.
	/// </summary>
	public IEnumerator SetHidratanter () {
		
		
		
		// Clears button10's enabled flag and stops its scale pulse at the start, so the button
		// stops inviting a tap while the sequence runs.
		canButton10 = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button10").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		
		
		// The eyes and the spatula stay visible for the six strokes and are hidden again after the
		// last one.
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("hidratante_espatula").GetComponent<Renderer>().enabled = true;
		
		// Each stroke lasts 0.4 s and is followed by a 0.4 s wait, so strokes run one after
		// another. Each one starts where the previous one ended. The x alternates between -160 and
		// -10 while y drops by 30 per stroke: -125, -155, -185 … -305.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160f, -125f, -3f), new Vector3(-10f, -155f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10f, -155f, -3f), new Vector3(-160f, -185f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160f, -185f, -3f), new Vector3(-10f, -215f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		// The fade-in starts after the third stroke. It runs for 0.8 s, so it overlaps the next
		// two strokes instead of pausing the animation.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("hidratante"), 1, 0.8f);
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10f, -215f, -3f), new Vector3(-160f, -245f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160f, -245f, -3f), new Vector3(-10f, -275f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10f, -275f, -3f), new Vector3(-160f, -305f, -3f), 0.4f));
		
		yield return new WaitForSeconds(0.4f);
		
		// The renderers are switched off only after the sixth stroke's wait, so the spatula
		// disappears at its final position (-160, -305).
		GameObject.FindGameObjectWithTag("hidratante_espatula").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
		
		yield return new WaitForSeconds(0.4f);
		
		// The fade-out lasts 1 s and the following wait is 1.3 s, which leaves 0.3 s before the
		// loading panel starts moving.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("hidratante"), 0, 1f);
		
		yield return new WaitForSeconds(1.3f);
		
		// The loading panel slides to x 0 over 1 s, and the 1.1 s wait lets it finish before the
		// camera jump. ResetMaquiPart is called right after the slide starts, with no wait in
		// between.
		iTween.MoveTo(GameObject.FindGameObjectWithTag("loading"), new Hashtable(){{"x",0},{"time", 1}});
		
		ResetMaquiPart ();
		
		yield return new WaitForSeconds(1.1f);
		
		// Scene 2 and camera height 2400 go together. SetResume uses the same height when pause2
		// is set, so both places must change together.
		currentScene = 2;
		
			
		Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,2400,Camera.main.transform.localPosition.z);
		
		// Exactly one pause flag is true, so a later SetResume brings the player back to this
		// scene.
		pause1 = false;
		pause2 = true;
		pause3 = false;
			
		yield return new WaitForSeconds(0.1f);
		
		// Slides the loading panel back out to x 700 once the camera is already in place.
		iTween.MoveTo(GameObject.FindGameObjectWithTag("loading"), new Hashtable(){{"x",700},{"time", 1}});
		
	}



	/// <summary>
	/// Restores the spa scene to its starting state. It sets pause1, so resuming after a pause goes
	/// to camera height 1200.
	/// </summary>
	public void ResetSpaPart() {

		pause1 = true;
		pause2 = false;
		pause3 = false;

		// The face objects go back to layer 0. The acne and leftover objects go to layer 2, which
		// in Unity is the built-in Ignore Raycast layer, so raycasts skip them until their layer
		// is changed again.
		GameObject.FindGameObjectWithTag("face1").layer = 0;
		GameObject.FindGameObjectWithTag("face2").layer = 0;
		GameObject.FindGameObjectWithTag("face3").layer = 0;
		GameObject.FindGameObjectWithTag("face4").layer = 0;
		GameObject.FindGameObjectWithTag("face5").layer = 0;
		GameObject.FindGameObjectWithTag("acne1").layer = 2;
		GameObject.FindGameObjectWithTag("acne2").layer = 2;
		GameObject.FindGameObjectWithTag("acne3").layer = 2;
		GameObject.FindGameObjectWithTag("acne4").layer = 2;
		GameObject.FindGameObjectWithTag("acne5").layer = 2;
		GameObject.FindGameObjectWithTag("sobra1").layer = 2;
		GameObject.FindGameObjectWithTag("sobra2").layer = 2;

		// Only button1 is enabled. Further down, only button1 also gets its scale pulse, which
		// keeps the first step as the single available action.
		canButton1 = true;
		canButton2 = false;
		canButton3 = false;
		canButton4 = false;
		canButton5 = false;
		canButton6 = false;
		canButton7 = false;
		canButton8 = false;
		canButton9 = false;
		canButton10 = false;

		// Every tool mode and every per-spot progress flag is cleared, so no step counts as done
		// after a reset.
		isSabaoMode = false;
		isChuveiroMode = false;
		comingFromPepino = false;
		isBorbulhaMode = false;
		isPincaMode = false;

		sabao1Show = false;
		sabao2Show = false;
		sabao3Show = false;
		sabao4Show = false;
		sabao5Show = false;

		bor1Done = false;
		bor2Done = false;
		bor3Done = false;
		bor4Done = false;
		bor5Done = false;

		sobra1Done = false;
		sobra2Done = false;

		RandomBorbulhaPlace();
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("bor1").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("bor2").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("bor3").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("bor4").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("bor5").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = false;
		// esponja3 is hidden and also moved back to its resting position, so it does not appear
		// where the last use left it.
		GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new Vector3(230, -160f, -3f);


		// Color is a struct, so the value is copied, its alpha is changed, and the copy is written
		// back. Setting the alpha on the material's color directly would not compile. The same
		// three-step pattern repeats for every soap and cream overlay below.
		Color mascara = GameObject.FindGameObjectWithTag("mascara").GetComponent<Renderer>().material.color;
		mascara.a = 0;
		GameObject.FindGameObjectWithTag("mascara").GetComponent<Renderer>().material.color = mascara;

		// These renderers are switched back on, while pinca is hidden.
		GameObject.FindGameObjectWithTag("mugridade").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("olheira").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("pontos").GetComponent<Renderer>().enabled = true;

		Color sabao1 = GameObject.FindGameObjectWithTag("sabao1").GetComponent<Renderer>().material.color;
		sabao1.a = 0;
		GameObject.FindGameObjectWithTag("sabao1").GetComponent<Renderer>().material.color = sabao1;

		Color sabao2 = GameObject.FindGameObjectWithTag("sabao2").GetComponent<Renderer>().material.color;
		sabao2.a = 0;
		GameObject.FindGameObjectWithTag("sabao2").GetComponent<Renderer>().material.color = sabao2;

		Color sabao3 = GameObject.FindGameObjectWithTag("sabao3").GetComponent<Renderer>().material.color;
		sabao3.a = 0;
		GameObject.FindGameObjectWithTag("sabao3").GetComponent<Renderer>().material.color = sabao3;

		Color sabao4 = GameObject.FindGameObjectWithTag("sabao4").GetComponent<Renderer>().material.color;
		sabao4.a = 0;
		GameObject.FindGameObjectWithTag("sabao4").GetComponent<Renderer>().material.color = sabao4;

		Color sabao5 = GameObject.FindGameObjectWithTag("sabao5").GetComponent<Renderer>().material.color;
		sabao5.a = 0;
		GameObject.FindGameObjectWithTag("sabao5").GetComponent<Renderer>().material.color = sabao5;

		// A cream alpha of 0 makes each cream overlay invisible while leaving its renderer
		// enabled.
		Color cremebor1 = GameObject.FindGameObjectWithTag("cremebor1").GetComponent<Renderer>().material.color;
		cremebor1.a = 0;
		GameObject.FindGameObjectWithTag("cremebor1").GetComponent<Renderer>().material.color = cremebor1;

		Color cremebor2 = GameObject.FindGameObjectWithTag("cremebor2").GetComponent<Renderer>().material.color;
		cremebor2.a = 0;
		GameObject.FindGameObjectWithTag("cremebor2").GetComponent<Renderer>().material.color = cremebor2;

		Color cremebor3 = GameObject.FindGameObjectWithTag("cremebor3").GetComponent<Renderer>().material.color;
		cremebor3.a = 0;
		GameObject.FindGameObjectWithTag("cremebor3").GetComponent<Renderer>().material.color = cremebor3;

		Color cremebor4 = GameObject.FindGameObjectWithTag("cremebor4").GetComponent<Renderer>().material.color;
		cremebor4.a = 0;
		GameObject.FindGameObjectWithTag("cremebor4").GetComponent<Renderer>().material.color = cremebor4;

		Color cremebor5 = GameObject.FindGameObjectWithTag("cremebor5").GetComponent<Renderer>().material.color;
		cremebor5.a = 0;
		GameObject.FindGameObjectWithTag("cremebor5").GetComponent<Renderer>().material.color = cremebor5;

		// Switches the sobra1 and sobra2 renderers back on.
		GameObject.FindGameObjectWithTag("sobra1").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("sobra2").GetComponent<Renderer>().enabled = true;

		((scriptAnimation)GameObject.FindGameObjectWithTag ("tonico_algodao").GetComponent(typeof(scriptAnimation))).SetFrame(0);

		// Buttons 1–3 sit in a column at x -230. All the others are placed at x -430, where 4, 6
		// and 9 share y 310, 5, 7 and 10 share y 155, and 8 sits at y 0, so several buttons
		// overlap at the same spot.
		GameObject.FindGameObjectWithTag("button1").transform.localPosition = new Vector3(-230, 310f, -4f);
		GameObject.FindGameObjectWithTag("button2").transform.localPosition = new Vector3(-230, 155f, -4f);
		GameObject.FindGameObjectWithTag("button3").transform.localPosition = new Vector3(-230, 0, -4f);
		GameObject.FindGameObjectWithTag("button4").transform.localPosition = new Vector3(-430, 310f, -4f);
		GameObject.FindGameObjectWithTag("button5").transform.localPosition = new Vector3(-430, 155f, -4f);
		GameObject.FindGameObjectWithTag("button6").transform.localPosition = new Vector3(-430, 310f, -4f);
		GameObject.FindGameObjectWithTag("button7").transform.localPosition = new Vector3(-430, 155f, -4f);
		GameObject.FindGameObjectWithTag("button8").transform.localPosition = new Vector3(-430, 0, -4f);
		GameObject.FindGameObjectWithTag("button9").transform.localPosition = new Vector3(-430, 310f, -4f);
		GameObject.FindGameObjectWithTag("button10").transform.localPosition = new Vector3(-430, 155f, -4f);

		((scriptAnimation)GameObject.FindGameObjectWithTag ("button1").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button2").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button3").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button4").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button5").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button6").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button7").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button8").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button9").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		((scriptAnimation)GameObject.FindGameObjectWithTag ("button10").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;

	}



	/// <summary>
	/// Moves the camera to height -1200 and the options panel to y -1555, and sets scene 5. The
	/// pause flags are left unchanged so that SetResume can tell which scene to return to.
	/// </summary>
	public void SetPause () {

		currentScene = 5;

		Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,-1200,Camera.main.transform.localPosition.z);
		GameObject.FindGameObjectWithTag ("options").transform.localPosition = new Vector3(GameObject.FindGameObjectWithTag ("options").transform.localPosition.x,-1555,GameObject.FindGameObjectWithTag ("options").transform.localPosition.z);

	}


	/// <summary>
	/// Each flag is tested with a separate if, not else-if. If more than one were true, the last
	/// match would win. If none is true, nothing changes and the camera stays at the pause height.
	/// </summary>
	public void SetResume () {

		// pause1 returns to scene 1 at height 1200, pause2 to scene 2 at 2400, and pause3 to scene
		// 3 at 3600. Each step is 1200 units.
		if (pause1) {
			currentScene = 1;
			Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,1200,Camera.main.transform.localPosition.z);
		}

		if (pause2) {
			currentScene = 2;
			Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,2400,Camera.main.transform.localPosition.z);
		}

		if (pause3) {
			currentScene = 3;
			Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,3600,Camera.main.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Clears all three pause flags, so a SetResume call made before a stage sets one again leaves
	/// the view unchanged.
	/// </summary>
	public void SetMainMenu () {

		currentScene = 0;
		pause1 = false;
		pause2 = false;
		pause3 = false;

		// Puts the options panel back at y -225 and the camera at height 0, reversing the moves
		// SetPause made.
		GameObject.FindGameObjectWithTag ("options").transform.localPosition = new Vector3(GameObject.FindGameObjectWithTag ("options").transform.localPosition.x,-225,GameObject.FindGameObjectWithTag ("options").transform.localPosition.z);
		Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x,0,Camera.main.transform.localPosition.z);
	}

}
