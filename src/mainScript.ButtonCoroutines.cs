/*
 * Coroutines that change screens: each one covers the view by sliding the object tagged "loading"
 * to x 0 over 1 s, waits 1.1 s so that slide has finished, sets currentScene, moves the main
 * camera's local y to that scene's band (1200 for scene 1, 2400 for 2, 3600 for 3), waits 0.1 s,
 * then slides the cover out to x 700. Most start by calling one of the Reset methods. Some also
 * set the pause flags so only the flag for the new scene is true. Objects are found by tag on
 * every use, so each tag must exist in the scene when the step runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class mainScript : MonoBehaviour
{
	/// <summary>
	/// Clears canButton10 and stops the button's scale pulse, then plays a sweep of six
	/// back-to-back legs before handing over to scene 2 with the same cover sequence as
	/// canButton23CO.
	/// </summary>
	IEnumerator canButton10CO ()
	{
		canButton10 = false;
		((scriptAnimation) GameObject.FindGameObjectWithTag("button10").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("hidratante_espatula").GetComponent<Renderer>().enabled = true;
		// Each leg is a 0.4 s move followed by a 0.4 s wait, so the next leg starts where this one
		// ends; x alternates between -160 and -10 while y drops 30 per leg, from -125 down to
		// -305.
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160, -125, -3), new Vector3(-10, -155, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10, -155, -3), new Vector3(-160, -185, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160, -185, -3), new Vector3(-10, -215, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		// Starts a 0.8 s fade to full opacity at the start of the fourth leg, so it runs over the
		// last three legs.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("hidratante"), 1, 0.8f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10, -215, -3), new Vector3(-160, -245, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-160, -245, -3), new Vector3(-10, -275, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("hidratante_espatula").transform, new Vector3(-10, -275, -3), new Vector3(-160, -305, -3), 0.4f));
		yield return new WaitForSeconds(0.4f);
		GameObject.FindGameObjectWithTag("hidratante_espatula").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(0.4f);
		// Fades back out over 1 s; the 1.3 s wait lets the fade finish before the cover starts to
		// slide in.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("hidratante"), 0, 1);
		yield return new WaitForSeconds(1.3f);
		GameObject gameObject10 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args10 = new Hashtable();
		args10.Add("x", 0);
		args10.Add("time", 1);
		iTween.MoveTo(gameObject10, args10);
		// Called right after the cover's 1 s slide starts, not after it finishes.
		ResetMaquiPart();
		yield return new WaitForSeconds(1.1f);
		currentScene = 2;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 2400;
		Camera.main.transform.localPosition = cameraPosition;
		// Scene 2's pause flag is the only one left true.
		pause1 = false;
		pause2 = true;
		pause3 = false;
		yield return new WaitForSeconds(0.1f);
		GameObject gameObject11 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args11 = new Hashtable();
		args11.Add("x", 700);
		args11.Add("time", 1);
		iTween.MoveTo(gameObject11, args11);
		yield break;
	}

	/// <summary>
	/// Switches to scene 3; after the camera moves it copies visibility from six renderers onto
	/// their counterparts.
	/// </summary>
	IEnumerator canButton14CO ()
	{
		ResetRoupaPart();
		GameObject gameObject20 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args20 = new Hashtable();
		args20.Add("x", 0);
		args20.Add("time", 1);
		iTween.MoveTo(gameObject20, args20);
		yield return new WaitForSeconds(1.1f);
		currentScene = 3;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 3600;
		Camera.main.transform.localPosition = cameraPosition;
		// Only turns counterparts on when the source renderer is enabled; a disabled source leaves
		// the counterpart as it was, so nothing is hidden here.
		if (GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("labios").GetComponent<Renderer>().enabled = true;
		if (GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("lapis").GetComponent<Renderer>().enabled = true;
		if (GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("olho").GetComponent<Renderer>().enabled = true;
		if (GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("rimel").GetComponent<Renderer>().enabled = true;
		if (GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("sobrancelha").GetComponent<Renderer>().enabled = true;
		if (GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled == true) GameObject.FindGameObjectWithTag("sombra").GetComponent<Renderer>().enabled = true;
		// Scene 3's pause flag is the only one left true.
		pause1 = false;
		pause2 = false;
		pause3 = true;
		yield return new WaitForSeconds(0.1f);
		GameObject gameObject21 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args21 = new Hashtable();
		args21.Add("x", 700);
		args21.Add("time", 1);
		iTween.MoveTo(gameObject21, args21);
		yield break;
	}

	/// <summary>
	/// Switches to scene 1 at y 1200; unlike canButton10CO and canButton14CO it leaves the pause
	/// flags unchanged.
	/// </summary>
	IEnumerator canButton22CO ()
	{
		ResetSpaPart();
		GameObject gameObject30 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args30 = new Hashtable();
		args30.Add("x", 0);
		args30.Add("time", 1);
		iTween.MoveTo(gameObject30, args30);
		yield return new WaitForSeconds(1.1f);
		currentScene = 1;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 1200;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject gameObject31 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args31 = new Hashtable();
		args31.Add("x", 700);
		args31.Add("time", 1);
		iTween.MoveTo(gameObject31, args31);
		yield break;
	}

	/// <summary>
	/// Same cover, reset and camera steps that end canButton10CO, but with no sweep and no change
	/// to the pause flags.
	/// </summary>
	IEnumerator canButton23CO ()
	{
		ResetMaquiPart();
		GameObject gameObject32 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args32 = new Hashtable();
		args32.Add("x", 0);
		args32.Add("time", 1);
		iTween.MoveTo(gameObject32, args32);
		yield return new WaitForSeconds(1.1f);
		currentScene = 2;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 2400;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject gameObject15 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args15 = new Hashtable();
		args15.Add("x", 700);
		args15.Add("time", 1);
		iTween.MoveTo(gameObject15, args15);
		yield break;
	}

	/// <summary>
	/// Same scene 3 switch as canButton14CO but without copying renderer visibility or setting
	/// pause flags.
	/// </summary>
	IEnumerator canButton24CO ()
	{
		ResetRoupaPart();
		GameObject gameObject33 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args33 = new Hashtable();
		args33.Add("x", 0);
		args33.Add("time", 1);
		iTween.MoveTo(gameObject33, args33);
		yield return new WaitForSeconds(1.1f);
		currentScene = 3;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 3600;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject gameObject16 = GameObject.FindGameObjectWithTag("loading");
		Hashtable args16 = new Hashtable();
		args16.Add("x", 700);
		args16.Add("time", 1);
		iTween.MoveTo(gameObject16, args16);
		yield break;
	}

	/// <summary>
	/// Jumps straight to scene 6 at camera y -2400 with no cover slide, and places a tagged object
	/// at a fixed position.
	/// </summary>
	IEnumerator canButton25CO ()
	{
		currentScene = 6;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = -2400;
		Camera.main.transform.localPosition = cameraPosition;
		GameObject.FindGameObjectWithTag("jessica").transform.localPosition = new Vector3(170, -222, -1);
		yield return new WaitForSeconds(0.5f);
		// GetInt returns 0 when "rated" was never saved, so the button slides in from x -600 to 0
		// over 0.5 s until a nonzero value is stored.
		if (PlayerPrefs.GetInt("rated", 0) == 0) StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("buttonRATE").transform, new Vector3(-600, 70, -2), new Vector3(0, 70, -2), 0.5f));
		yield break;
	}
}
