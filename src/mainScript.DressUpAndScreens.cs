/*
 * Runs the screen changes and dress-up controls of the main script. Each screen change is a
 * coroutine that slides the object tagged "loading" to x 0 over one second, waits 1.1 seconds so
 * the slide has finished, sets currentScene, moves the main camera to that screen's height (1200,
 * 2400, 3600, 4800, or -2400 for retry), waits 0.1 seconds and slides the cover back out to x 700.
 * The reset methods run before a screen is covered and set the pause flags, panel positions and
 * renderers that screen starts with. The face and frame methods look up their objects by tag on
 * every call and work through the frame index of scriptAnimation.
 */
using UnityEngine;
using System.Collections;

public partial class mainScript : MonoBehaviour {
	
	/// <summary>
	/// Toggles the eyebrow layer: choosing the frame already shown while it is visible hides it;
	/// any other choice shows it at that frame. Example: with frame 3 visible, SetSobran(3) hides
	/// it, and a second SetSobran(3) shows frame 3 again.
	/// </summary>
	public virtual void SetSobran(int numero) {
		if (((scriptAnimation) GameObject.FindGameObjectWithTag("sobran_face").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse == numero && GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled = false;
		} else {
			GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled = true;
			((scriptAnimation) GameObject.FindGameObjectWithTag("sobran_face").GetComponent(typeof(scriptAnimation))).SetFrame(numero);
		}
	}
	
	/// <summary>
	/// Works like SetSobran, with the lip layer on the make-up screen.
	/// </summary>
	public virtual void SetLabios(int labio_number) {
		if (((scriptAnimation) GameObject.FindGameObjectWithTag("labio_face").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse == labio_number && GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled = false;
		} else {
			GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled = true;
			((scriptAnimation) GameObject.FindGameObjectWithTag("labio_face").GetComponent(typeof(scriptAnimation))).SetFrame(labio_number);
		}
	}
	
	public virtual IEnumerator SetNext() {
		// The reset runs at once, before the cover slides in, so the dress screen has its default
		// hair, clothes and hidden make-up layers before the camera reaches it.
		ResetRoupaPart();
		GameObject coverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable coverArgs = new Hashtable();
		coverArgs.Add("x", 0);
		coverArgs.Add("time", 1);
		iTween.MoveTo(coverPanel, coverArgs);
		yield return new WaitForSeconds(1.1f);
		currentScene = 3;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 3600;
		Camera.main.transform.localPosition = cameraPosition;
		// Carries the make-up choices over: each dress-screen layer is turned on when its
		// make-up-screen counterpart is visible. Layers are only turned on here, never off,
		// because ResetRoupaPart has just hidden all of them.
		if (GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("labios").GetComponent<Renderer>().enabled = true;
		}
		
		if (GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("lapis").GetComponent<Renderer>().enabled = true;
		}
		
		if (GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("olho").GetComponent<Renderer>().enabled = true;
		}
		
		if (GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("rimel").GetComponent<Renderer>().enabled = true;
		}
		
		if (GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("sobrancelha").GetComponent<Renderer>().enabled = true;
		}
		
		if (GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled) {
			GameObject.FindGameObjectWithTag("sombra").GetComponent<Renderer>().enabled = true;
		}
		
		// These are the same pause flags that ResetRoupaPart sets.
		pause1 = false;
		// The 0.1 second wait below lets the camera move land before the cover slides out.
		pause2 = false;
		pause3 = true;
		yield return new WaitForSeconds(0.1f);
		GameObject uncoverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable uncoverArgs = new Hashtable();
		uncoverArgs.Add("x", 700);
		uncoverArgs.Add("time", 1);
		iTween.MoveTo(uncoverPanel, uncoverArgs);
	}
	
	/// <summary>
	/// Swaps which of the two clothing panels is on screen. 1 brings painel9 to x -100 and sends
	/// painel10 to -550, and 2 does the reverse with painel10 at -110. -550 is the hidden position
	/// ResetRoupaPart also uses. Any other value changes nothing.
	/// </summary>
	public virtual void SetRoupasPanel(int numero) {
		if (numero == 1) {
			GameObject panel9 = GameObject.FindGameObjectWithTag("painel9");
			Hashtable panel9Args = new Hashtable();
			panel9Args.Add("x", -100);
			panel9Args.Add("time", 1);
			iTween.MoveTo(panel9, panel9Args);
			GameObject panel10 = GameObject.FindGameObjectWithTag("painel10");
			Hashtable panel10Args = new Hashtable();
			panel10Args.Add("x", -550);
			panel10Args.Add("time", 1);
			iTween.MoveTo(panel10, panel10Args);
		} else if (numero == 2) {
			GameObject panel9 = GameObject.FindGameObjectWithTag("painel9");
			Hashtable panel9Args = new Hashtable();
			panel9Args.Add("x", -550);
			panel9Args.Add("time", 1);
			iTween.MoveTo(panel9, panel9Args);
			GameObject panel10 = GameObject.FindGameObjectWithTag("painel10");
			Hashtable panel10Args = new Hashtable();
			panel10Args.Add("x", -110);
			panel10Args.Add("time", 1);
			iTween.MoveTo(panel10, panel10Args);
		}
	}
	
	public virtual void SetFrente1() {
		// The hair has 18 frames, 0 to 17; stepping past 17 wraps to 0. Example: index 17 gives
		// 18, which is at least 18, so frame 0 is set.
		int frame = ((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse + 1;
		if (frame >= 18) {
			((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).SetFrame(0);
		} else {
			((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).SetFrame(frame);
		}
	}
	
	public virtual void SetTras1() {
		// Steps backwards through the same 18 hair frames, so index 0 gives -1 and wraps to 17.
		int frame = ((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse - 1;
		if (frame <= -1) {
			((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).SetFrame(17);
		} else {
			((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).SetFrame(frame);
		}
	}
	
	public virtual void SetFrente2() {
		// The clothes have 15 frames, 0 to 14; index 14 gives 15 and wraps to 0.
		int frame = ((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse + 1;
		if (frame >= 15) {
			((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).SetFrame(0);
		} else {
			((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).SetFrame(frame);
		}
	}
	
	public virtual void SetTras2() {
		// Steps backwards through the 15 clothes frames, so index 0 wraps to 14.
		int frame = ((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).indexOfFrameToUse - 1;
		if (frame <= -1) {
			((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).SetFrame(14);
		} else {
			((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).SetFrame(frame);
		}
	}
	
	/// <summary>
	/// Unlike the other screen changes, this one calls no reset method. It clears all three pause
	/// flags and stores the first-play flag before the cover slides out.
	/// </summary>
	public virtual IEnumerator SetFinal() {
		GameObject coverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable coverArgs = new Hashtable();
		coverArgs.Add("x", 0);
		coverArgs.Add("time", 1);
		iTween.MoveTo(coverPanel, coverArgs);
		yield return new WaitForSeconds(1.1f);
		currentScene = 4;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 4800;
		Camera.main.transform.localPosition = cameraPosition;
		PlayerPrefs.SetInt("firstPlay", 0);
		// Save writes the preference to disk at once instead of waiting for the application to
		// quit.
		PlayerPrefs.Save();
		pause1 = false;
		pause2 = false;
		pause3 = false;
		// Places the character at a fixed position on the final screen, 1150 up, matching the
		// camera height of that screen.
		GameObject.FindGameObjectWithTag("jessica").transform.localPosition = new Vector3(4, 1150, -1);
		yield return new WaitForSeconds(0.1f);
		GameObject uncoverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable uncoverArgs = new Hashtable();
		uncoverArgs.Add("x", 700);
		uncoverArgs.Add("time", 1);
		iTween.MoveTo(uncoverPanel, uncoverArgs);
	}
	
	public virtual IEnumerator PlaySpa() {
		// ResetSpaPart runs before the cover slides in, as the other Play methods call their own
		// reset first.
		ResetSpaPart();
		GameObject coverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable coverArgs = new Hashtable();
		coverArgs.Add("x", 0);
		coverArgs.Add("time", 1);
		iTween.MoveTo(coverPanel, coverArgs);
		yield return new WaitForSeconds(1.1f);
		currentScene = 1;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 1200;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject uncoverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable uncoverArgs = new Hashtable();
		uncoverArgs.Add("x", 700);
		uncoverArgs.Add("time", 1);
		iTween.MoveTo(uncoverPanel, uncoverArgs);
	}
	
	public virtual IEnumerator PlayMaqui() {		
		ResetMaquiPart();
		GameObject coverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable coverArgs = new Hashtable();
		coverArgs.Add("x", 0);
		coverArgs.Add("time", 1);
		iTween.MoveTo(coverPanel, coverArgs);
		yield return new WaitForSeconds(1.1f);
		currentScene = 2;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 2400;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject uncoverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable uncoverArgs = new Hashtable();
		uncoverArgs.Add("x", 700);
		uncoverArgs.Add("time", 1);
		iTween.MoveTo(uncoverPanel, uncoverArgs);
	}
	
	/// <summary>
	/// Same sequence as SetNext, but no make-up layers are copied, so the dress screen opens with
	/// every layer hidden.
	/// </summary>
	public virtual IEnumerator PlayRoupa() {
		ResetRoupaPart();
		GameObject coverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable coverArgs = new Hashtable();
		coverArgs.Add("x", 0);
		coverArgs.Add("time", 1);
		iTween.MoveTo(coverPanel, coverArgs);
		yield return new WaitForSeconds(1.1f);
		currentScene = 3;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = 3600;
		Camera.main.transform.localPosition = cameraPosition;
		yield return new WaitForSeconds(0.1f);
		GameObject uncoverPanel = GameObject.FindGameObjectWithTag("loading");
		Hashtable uncoverArgs = new Hashtable();
		uncoverArgs.Add("x", 700);
		uncoverArgs.Add("time", 1);
		iTween.MoveTo(uncoverPanel, uncoverArgs);
	}
	
	/// <summary>
	/// Prepares the make-up screen: only pause2 is set, the eight tool panels are put back at x
	/// 530, and every face layer is hidden, so the first tap on a SetSobran or SetLabios button
	/// shows its layer.
	/// </summary>
	public virtual void ResetMaquiPart() {
		pause1 = false;
		pause2 = true;
		pause3 = false;
		// Vector3 is a value type, so x is changed on a copy and the copy is written back; setting
		// localPosition.x directly would not compile.
		Vector3 panel1Position = GameObject.FindGameObjectWithTag("panel1").transform.localPosition;
		panel1Position.x = 530;
		GameObject.FindGameObjectWithTag("panel1").transform.localPosition = panel1Position;
		Vector3 panel2Position = GameObject.FindGameObjectWithTag("panel2").transform.localPosition;
		panel2Position.x = 530;
		GameObject.FindGameObjectWithTag("panel2").transform.localPosition = panel2Position;
		Vector3 panel3Position = GameObject.FindGameObjectWithTag("panel3").transform.localPosition;
		panel3Position.x = 530;
		GameObject.FindGameObjectWithTag("panel3").transform.localPosition = panel3Position;
		Vector3 panel4Position = GameObject.FindGameObjectWithTag("panel4").transform.localPosition;
		panel4Position.x = 530;
		GameObject.FindGameObjectWithTag("panel4").transform.localPosition = panel4Position;
		Vector3 panel5Position = GameObject.FindGameObjectWithTag("panel5").transform.localPosition;
		panel5Position.x = 530;
		GameObject.FindGameObjectWithTag("panel5").transform.localPosition = panel5Position;
		Vector3 panel6Position = GameObject.FindGameObjectWithTag("panel6").transform.localPosition;
		panel6Position.x = 530;
		GameObject.FindGameObjectWithTag("panel6").transform.localPosition = panel6Position;
		Vector3 panel7Position = GameObject.FindGameObjectWithTag("panel7").transform.localPosition;
		panel7Position.x = 530;
		GameObject.FindGameObjectWithTag("panel7").transform.localPosition = panel7Position;
		Vector3 panel8Position = GameObject.FindGameObjectWithTag("panel8").transform.localPosition;
		panel8Position.x = 530;
		GameObject.FindGameObjectWithTag("panel8").transform.localPosition = panel8Position;
		GameObject.FindGameObjectWithTag("blush_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("facebase1").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("facebase2").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("labio_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("lapis_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("olho_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("rimel_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("sobran_face").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("sombra_face").GetComponent<Renderer>().enabled = false;
	}
	
	/// <summary>
	/// Prepares the dress screen: only pause3 is set, both clothing panels go to x -550, the
	/// dress-screen make-up layers are hidden, the hair is set to frame 12 and the clothes to frame
	/// 0.
	/// </summary>
	public virtual void ResetRoupaPart() {
		pause1 = false;
		pause2 = false;
		pause3 = true;
		Vector3 painel9Position = GameObject.FindGameObjectWithTag("painel9").transform.localPosition;
		painel9Position.x = -550;
		GameObject.FindGameObjectWithTag("painel9").transform.localPosition = painel9Position;
		Vector3 painel10Position = GameObject.FindGameObjectWithTag("painel10").transform.localPosition;
		painel10Position.x = -550;
		GameObject.FindGameObjectWithTag("painel10").transform.localPosition = painel10Position;
		GameObject.FindGameObjectWithTag("labios").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("lapis").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("olho").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("rimel").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("sobrancelha").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("sombra").GetComponent<Renderer>().enabled = false;
		((scriptAnimation) GameObject.FindGameObjectWithTag("cabelos").GetComponent(typeof(scriptAnimation))).SetFrame(12);
		((scriptAnimation) GameObject.FindGameObjectWithTag("roupas").GetComponent(typeof(scriptAnimation))).SetFrame(0);
	}
	
	public virtual IEnumerator SetRetry() {
		// The retry screen is shown without the loading cover, so the camera jump is immediate.
		currentScene = 6;
		Vector3 cameraPosition = Camera.main.transform.localPosition;
		cameraPosition.y = -2400;
		Camera.main.transform.localPosition = cameraPosition;
		GameObject.FindGameObjectWithTag("jessica").transform.localPosition = new Vector3(170, -222, -1);
		yield return new WaitForSeconds(0.5f);
		// GetInt returns 0 when "rated" was never stored, so the rate button slides in from x -600
		// to 0 over half a second until the flag is set to a non-zero value.
		if (PlayerPrefs.GetInt("rated", 0) == 0) {
			StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("buttonRATE").transform, new Vector3(-600f, 70f, -2), new Vector3(0f, 70f, -2), 0.5f));
		}
	}
	
	public virtual void SetExit() {
		// isExitShow records whether the exit panel is on screen; this call slides it to x 0 over
		// one second.
		isExitShow = true;
		iTween.MoveTo(GameObject.FindGameObjectWithTag("exit"), new Vector3(0, 10, -4), 1);
	}
	
	public virtual void SetOutExit() {
		// Slides the exit panel back off screen to x -650 and clears isExitShow.
		isExitShow = false;
		iTween.MoveTo(GameObject.FindGameObjectWithTag("exit"), new Vector3(-650, 10, -4), 1);
	}
	
	public virtual IEnumerator TakePhoto() {
		// Unity takes the screenshot at the end of the frame, so hiding the photo button in this
		// same frame keeps it out of the picture.
		GameObject.FindGameObjectWithTag("photo").GetComponent<Renderer>().enabled = false;
		soundFoto.Play();
		// Time.time in the name makes each file name different as long as shots are taken at
		// different times.
		Application.CaptureScreenshot("../../../../screenshot" + Time.time + ".jpg");
		// After half a second the confirmation toast is shown for two seconds, then it is hidden
		// and the photo button comes back.
		yield return new WaitForSeconds(0.5f);
		GameObject.FindGameObjectWithTag("toast").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("toast1").GetComponent<Renderer>().enabled = true;
		yield return new WaitForSeconds(2.0f);
		GameObject.FindGameObjectWithTag("toast").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("toast1").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("photo").GetComponent<Renderer>().enabled = true;
	}
	
	public virtual IEnumerator ReadScreenshot(string screenshotPath) {
		// The screenshot is written at the end of the frame or later, so it is read once it is there.
		do {
			// The check runs once per frame. If the file never appears, the coroutine keeps
			// waiting and never reaches the read.
			yield return null;
		} while (!System.IO.File.Exists(screenshotPath));
		byte[] screenshotBytes = System.IO.File.ReadAllBytes(screenshotPath);
	}
	
	public virtual IEnumerator MoveObject(Transform thisTransform , Vector3 startPos , Vector3 endPos , float time) {
		// i is the fraction of the move completed. rate turns the duration into progress per
		// second. Example: time 0.5 gives rate 2, so at 60 frames per second i grows by about
		// 0.033 per frame and the move takes about 30 frames.
		var i = 0.0f;
		var rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			// Vector3.Lerp clamps i to 1, so the last step overshooting 1 still lands exactly on
			// endPos.
			thisTransform.localPosition = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
	public virtual IEnumerator RotateObject(Transform thisTransform , float startPos , float endPos , float time) {
		var i = 0.0f;
		// Same timing as MoveObject: i rises from 0 to 1 over time seconds.
		var rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			// Each frame turns the object by i * 4 degrees about the "relogio" object's position,
			// around the -z axis, so the turn speeds up as it goes. Example: time 1 at 60 frames
			// per second sums to about 4 * 30.5 = 122 degrees.
			thisTransform.RotateAround(GameObject.FindGameObjectWithTag("relogio").transform.position, new Vector3(0f, 0f, -1), i * 4);
			yield return null;
		}
	}
	
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol) {
		// Every call adds another AudioSource to this object and returns it, so the caller keeps
		// the reference to play it.
		AudioSource newAudio = ((AudioSource) gameObject.AddComponent(typeof(AudioSource)));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	public virtual void Main() {
	}
}
