/*
 * Coroutines here play a fixed sequence of timed face-treatment animations by moving, fading,
 * showing and hiding tagged scene objects. Most steps hand off by clearing their own canButton
 * flag and the isScaleAnimated of their button object, then setting them on the next one.
 * SetFaceAction animates one of five tapped areas at a time and, once all five sabaoNShow flags
 * are true, calls ActivateButton2; SetChuveiro then leads to button3 and SetToalha. On the first
 * pass SetToalha ends in SetScene2, which enables button4 for SetMascara, and SetMascara enables
 * button5 for SetPepino. SetPepino sets comingFromPepino and turns button2 and isChuveiroMode back
 * on, so the second SetChuveiro fades the mascara object instead of the five areas and the second
 * SetToalha ends in SetScene3.
 */
using UnityEngine;
using System.Collections;

public partial class mainScript : MonoBehaviour {
	
	/// <summary>
	/// Does nothing unless isSabaoMode is set. number_face picks one of five areas, and an area
	/// whose sabaoNShow flag is already true is skipped, so repeated taps never replay it. Each
	/// stroke passes a 0.3 s duration to MoveObject and then waits 0.3 s, so strokes run back to
	/// back. After the last stroke the sponge is parked at (215, -215, -2) and stays visible until
	/// all areas are done.
	/// </summary>
	public IEnumerator SetFaceAction(int number_face) {
		if (isSabaoMode) {
			switch (number_face) {
			case 1:
				if (sabao1Show == false) {
					soundEsponja.Play();
					
					// Clearing isSabaoMode first makes any tap during this stroke animation fall
					// through the outer check, so only one area animates at a time. The final check turns
					// it back on unless all five areas are done.
					isSabaoMode = false;
					GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
					
					// Case 1 trace: strokes start at 0, 0.3, 0.6 and 0.9 s, each beginning where
					// the previous one ended. The 0.7 s fade starts at 0.6 s, so it finishes at
					// 1.3 s, just after the sponge is parked at 1.2 s.
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-80, -80, -2), new Vector3(-40, -100, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-40, -100, -2), new Vector3(0, -80, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(0, -80, -2), new Vector3(40, -100, -2), 0.3f));
					
					// Alpha 1 reveals this area's overlay; SetChuveiro fades it back to 0 on the
					// first pass.
					iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao1"), 1, 0.7f);
					
					sabao1Show = true;
					
					yield return new WaitForSeconds(0.3f);

					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(40, -100, -2), new Vector3(80, -80, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, -215, -2);
				}
				break;
			case 4:
				if (sabao4Show == false) {
					soundEsponja.Play();

					isSabaoMode = false;
					GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
					
					// This area gets a zigzag between x = -105 and -45 that drops 15 units per
					// stroke, from y = -200 to -260. Case 5 uses the same shape between x = 50 and
					// 100.
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-105, -200, -2), new Vector3(-45, -215, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-45, -215, -2), new Vector3(-105, -230, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-105, -230, -2), new Vector3(-45, -245, -2), 0.3f));
					
					iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao4"), 1, 0.7f);
					
					sabao4Show = true;
					
					yield return new WaitForSeconds(0.3f);
					
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-45, -245, -2), new Vector3(-105, -260, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, -215, -2);
				}
				break;
			case 5:
				if (sabao5Show == false) {
					soundEsponja.Play();
					
					isSabaoMode = false;
					GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
					
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(50, -200, -2), new Vector3(100, -215, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(100, -215, -2), new Vector3(50, -230, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(50, -230, -2), new Vector3(100, -245, -2), 0.3f));
					
					iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao5"), 1, 0.7f);
					
					sabao5Show = true;
					yield return new WaitForSeconds(0.3f);
					
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(100, -245, -2), new Vector3(50, -260, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, -215, -2);
				}
				break;
			case 2:
				if (sabao2Show == false) {
					soundEsponja.Play();
					
					isSabaoMode = false;
					GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
					
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-60, -295, -2), new Vector3(-30, -320, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(-30, -320, -2), new Vector3(0, -295, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(0, -295, -2), new Vector3(30, -320, -2), 0.3f));
					
					iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao2"), 1, 0.7f);
					
					sabao2Show = true;
					yield return new WaitForSeconds(0.3f);

					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(30, -320, -2), new Vector3(60, -295, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, -215, -2);
				}
				break;
			case 3:
				if (sabao3Show == false) {
					soundEsponja.Play();
										
					isSabaoMode = false;
					GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
					
					// Only two strokes here, straight down from y = -130 to -215 and back up, so
					// this area finishes in 0.6 s instead of 1.2 s.
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(0, -130, -2), new Vector3(0, -215, -2), 0.3f));
					
					iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao3"), 1, 0.7f);
					
					sabao3Show = true;
					yield return new WaitForSeconds(0.3f);
					StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja1").transform, new Vector3(0, -215, -2), new Vector3(0, -130, -2), 0.3f));
					yield return new WaitForSeconds(0.3f);
					GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215, -215, -2);
				}
				break;
			// Numbers outside 1 to 5 skip every case but still reach the check below, which then
			// just leaves isSabaoMode on.
			default:
				break;
			}
			
			// When all five are done, the sponge is hidden and isSabaoMode stays off, so further
			// taps do nothing here.
			if (sabao1Show && sabao2Show && sabao3Show && sabao4Show && sabao5Show) {
				ActivateButton2();
				GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = false;
			}
			else
				isSabaoMode = true;
		}
	}
	
	/// <summary>
	/// Shows three renderers and moves the chuveiro and chuveiro_espuma objects each 240 units down
	/// over 1.5 s. After the 1.5 s wait it hides them again and snaps both back to their start
	/// height.
	/// </summary>
	public IEnumerator SetChuveiro() {
		canButton2 = false;
		//diminuiu o button 2
		((scriptAnimation) GameObject.FindGameObjectWithTag("button2").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		
		isChuveiroMode = false;
		GameObject.FindGameObjectWithTag("chuveiro").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("chuveiro_espuma").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("agua").GetComponent<Renderer>().enabled = true;
		
		soundWash.Play();
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("chuveiro").transform, new Vector3(0, 220, -3), new Vector3(0, -20, -3), 1.5f));
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("chuveiro_espuma").transform, new Vector3(15, -40, -3), new Vector3(15, -280, -3), 1.5f));
		
		// comingFromPepino picks what gets rinsed. After SetPepino only the mascara object is
		// faded out. Otherwise the five areas fade out and their flags are cleared, so
		// SetFaceAction can redo them.
		if (comingFromPepino)
			iTween.FadeTo(GameObject.FindGameObjectWithTag("mascara"), 0, 1);
		else {
			// Each fade waits 0.7 s and lasts 0.7 s, ending at 1.4 s, inside the 1.5 s shower
			// move.
			iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao1"), new Hashtable{{"a",0},{"time",0.7f},{"delay",0.7f}});
			iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao2"), new Hashtable{{"a",0},{"time",0.7f},{"delay",0.7f}});
			iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao3"), new Hashtable{{"a",0},{"time",0.7f},{"delay",0.7f}});
			iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao4"), new Hashtable{{"a",0},{"time",0.7f},{"delay",0.7f}});
			iTween.FadeTo (GameObject.FindGameObjectWithTag("sabao5"), new Hashtable{{"a",0},{"time",0.7f},{"delay",0.7f}});
			
			sabao1Show = false;
			sabao2Show = false;
			sabao3Show = false;
			sabao4Show = false;
			sabao5Show = false;
		}
		
		yield return new WaitForSeconds(1.5f);
		GameObject.FindGameObjectWithTag("mugridade").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("chuveiro").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("chuveiro_espuma").GetComponent<Renderer>().enabled = false;
		GameObject.FindGameObjectWithTag("agua").GetComponent<Renderer>().enabled = false;
		
		// Only y is reset, to the start values 220 and -40 used by the moves above. The next call
		// therefore starts from where these objects already sit, while x and z keep whatever the
		// moves left.
		Vector3 chuveiroPosition = GameObject.FindGameObjectWithTag("chuveiro").transform.localPosition;
		chuveiroPosition.y = 220;
		GameObject.FindGameObjectWithTag("chuveiro").transform.localPosition = chuveiroPosition;
		Vector3 espumaPosition = GameObject.FindGameObjectWithTag("chuveiro_espuma").transform.localPosition;
		espumaPosition.y = -40;
		GameObject.FindGameObjectWithTag("chuveiro_espuma").transform.localPosition = espumaPosition;
		
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
		
		// Fades in over 1 s while sliding 15 units down; SetToalha fades it back out.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("gotinhas"), 1, 1);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("gotinhas").transform, new Vector3(0, -200, -1.5f), new Vector3(0, -215, -1.5f), 1));
		
		canButton3 = true;
		//aumenta o button 3
		((scriptAnimation) GameObject.FindGameObjectWithTag("button3").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
	}
	
	/// <summary>
	/// Sweeps the toalha object in five 0.5 s strokes that alternate between x = -70 and 70 while
	/// dropping 60 units each, from y = -180 to -480, over 2.5 s.
	/// </summary>
	public IEnumerator SetToalha() {
		canButton3 = false;
		//diminuiu o button 3
		((scriptAnimation) GameObject.FindGameObjectWithTag("button3").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("toalha").GetComponent<Renderer>().enabled = true;
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(-70, -180, -3), new Vector3(70, -240, -3), 0.5f));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(70, -240, -3), new Vector3(-70, -300, -3), 0.5f));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(-70, -300, -3), new Vector3(70, -360, -3), 0.5f));
		
		yield return new WaitForSeconds(0.5f);
		// Started at 1.5 s, the 1 s fade-out of gotinhas ends at 2.5 s, together with the last
		// stroke.
		iTween.FadeTo(GameObject.FindGameObjectWithTag("gotinhas"), 0, 1);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(70, -360, -3), new Vector3(-70, -420, -3), 0.5f));
		
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("toalha").transform, new Vector3(-70, -420, -3), new Vector3(70, -480, -3), 0.5f));
		
		yield return new WaitForSeconds(0.5f);
		GameObject.FindGameObjectWithTag("toalha").GetComponent<Renderer>().enabled = false;
		
		yield return new WaitForSeconds(0.5f);
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = false;
		
		// The girleyes object stays shown 0.5 s after the towel is hidden, 3.0 s in total. Then
		// comingFromPepino sends the second pass to SetScene3 instead of repeating SetScene2.
		if (comingFromPepino)
			SetScene3();
		else 
			SetScene2();
	}
	
	/// <summary>
	/// Activates PROMOAD, enables button4 and moves every button in local space over 1 s, giving
	/// only x and y. Four buttons line up at x = -230 in steps of 155: button4 at 310, button5 at
	/// 155, button2 at 0 and button3 at -155. button1 goes to (-430, 310).
	/// </summary>
	public void SetScene2() {
		

		// PROMOAD
		PROMOAD.SetActive(true);
		
		canButton4 = true;
		//aumenta o button 4
		((scriptAnimation) GameObject.FindGameObjectWithTag("button4").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
		
		iTween.MoveTo (GameObject.FindGameObjectWithTag("button1"),new Hashtable{
			{"x",-430},
			{"y",310 },
			{"time",1},
			{"isLocal",true}});
		
		iTween.MoveTo (GameObject.FindGameObjectWithTag("button2"),new Hashtable{
			{"x",-230},
			{"y",0 },
			{"time",1},
			{"isLocal",true}});
		
		iTween.MoveTo (GameObject.FindGameObjectWithTag("button3"),new Hashtable{
			{"x",-230},
			{"y",-155 },
			{"time",1},
			{"isLocal",true}});
		
		iTween.MoveTo (GameObject.FindGameObjectWithTag("button4"),new Hashtable{
			{"x",-230},
			{"y",310 },
			{"time",1},
			{"isLocal",true}});
		
		iTween.MoveTo (GameObject.FindGameObjectWithTag("button5"),new Hashtable{
			{"x",-230},
			{"y",155 },
			{"time",1},
			{"isLocal",true}});
	}
	
	/// <summary>
	/// Rubs esponja2 in four 0.5 s strokes zigzagging between x = 0 and -160, each 40 units lower.
	/// The mascara object fades to full alpha over 1 s starting at 1.0 s. The sponge is hidden at
	/// 2.0 s and button5 is enabled at 2.5 s.
	/// </summary>
	public IEnumerator SetMascara() {
		canButton4 = false;
		//diminuiu o button 4
		((scriptAnimation) GameObject.FindGameObjectWithTag("button4").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("esponja2").GetComponent<Renderer>().enabled = true;
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(0, -80, -3), new Vector3(-160, -120, -3), 0.5f));
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(-160, -120, -3), new Vector3(0, -160, -3), 0.5f));
		
		yield return new WaitForSeconds(0.5f);
		iTween.FadeTo(GameObject.FindGameObjectWithTag("mascara"), 1, 1);
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(0, -160, -3), new Vector3(-160, -200, -3), 0.5f));
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("esponja2").transform, new Vector3(-160, -200, -3), new Vector3(0, -240, -3), 0.5f));
		yield return new WaitForSeconds(0.5f);
		
		GameObject.FindGameObjectWithTag("esponja2").GetComponent<Renderer>().enabled = false;
		yield return new WaitForSeconds(0.5f);
		
		canButton5 = true;
		//aumenta o button 5
		((scriptAnimation) GameObject.FindGameObjectWithTag("button5").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
	}
	
	public IEnumerator SetPepino() {
		// Set first, because this flag makes the next SetChuveiro and SetToalha take their
		// second-pass branches.
		comingFromPepino = true;
		canButton5 = false;
		//diminuiu o button 5
		((scriptAnimation) GameObject.FindGameObjectWithTag("button5").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("pepinos").transform, new Vector3(500, -170, -3), new Vector3(0, -170, -3), 0.5f));
		yield return new WaitForSeconds(0.75f);
		// PutClock is started, not awaited, so its timeline runs alongside this one. Measured from
		// SetPepino's start, the clock is in place at 1.5 s, and the hand turns until 4.58 s.
		StartCoroutine(PutClock());
		
		// 0.75 + 3.85 = 4.6 s, just after the hand's turn ends at 4.58 s, so the clock and pepinos
		// slide out only once the rotation is done.
		yield return new WaitForSeconds(3.85f);
		GameObject.FindGameObjectWithTag("olheira").GetComponent<Renderer>().enabled = false;
		
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("relogio").transform, new Vector3(160, 310, -4), new Vector3(460, 310, -4), 0.75f));
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("pepinos").transform, new Vector3(0, -170, -3), new Vector3(500, -170, -3), 0.75f));
		canButton2 = true;
		//aumenta o button 2
		((scriptAnimation) GameObject.FindGameObjectWithTag("button2").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
		
		// SetChuveiro clears this again at its start.
		isChuveiroMode = true;
	}
	
	/// <summary>
	/// Slides relogio in from x = 460 to 160 over 0.75 s, then spins relogio_ponteiro a full 360
	/// degrees over 3.08 s. The sound plays 2.5 s into that turn, 0.58 s before it ends.
	/// </summary>
	public IEnumerator PutClock() {
		StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("relogio").transform, new Vector3(460, 310, -4), new Vector3(160, 310, -4), 0.75f));
		yield return new WaitForSeconds(0.75f);

		StartCoroutine(RotateObject(GameObject.FindGameObjectWithTag("relogio_ponteiro").transform, 0, 360, 3.08f));
		yield return new WaitForSeconds(2.5f);
		soundRelogio.Play();
	}
}
