/*
 * Runs timed step sequences for a scene, each as a Boo generator whose nested Enumerator moves
 * through a switch on _state each time MoveNext is called. Each Yield stores the next state and
 * hands back a WaitForSeconds, which a Unity coroutine waits out before calling MoveNext again.
 * The sequences share state only through the mainScript they hold: canButtonN flags and the
 * matching button's scriptAnimation.isScaleAnimated are cleared when a step starts and set for the
 * next button when it ends. Movement goes through MoveObject and RotateObject, started as separate
 * coroutines and never awaited, so the waits here are sized against their durations. In every
 * enumerator, state 1 is terminal and MoveNext returns false there.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;

public partial class mainScript : MonoBehaviour
{
	/// <summary>
	/// Holds only the mainScript; each GetEnumerator call builds a fresh Enumerator, so every
	/// enumeration starts again from the default case.
	/// </summary>
	internal sealed class SetPepinoGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal mainScript script;
		public SetPepinoGenerator(mainScript self_) { script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetPepinoGenerator.Enumerator(script); }
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal mainScript script;
			public Enumerator(mainScript self_) { script = self_; }

			public override bool MoveNext()
			{
				// _state starts outside the listed cases, so the first MoveNext runs the default
				// branch.
				switch (_state)
				{
				default:
					this.script.comingFromPepino = true;
					// canButton5 and button5's scale animation are turned off together; the same
					// pair is turned on for button2 at the end, passing control from one button to
					// the next.
					this.script.canButton5 = false;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button5").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
					// Slides pepinos from x 500 to 0 in 0.5 s; the 0.75 s wait lets the slide
					// finish before the clock starts.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("pepinos").transform, new UnityEngine.Vector3(500f, -170f, -3f), new UnityEngine.Vector3(0f, -170f, -3f), 0.5f));
					return Yield(2, new WaitForSeconds(0.75f));
				case 2:
					// PutClock runs on its own: its needle turn starts 0.75 s in and lasts 3.08 s,
					// ending at 3.83 s, so the 3.85 s wait lets both clock motions finish before
					// the clock is sent away.
					this.script.StartCoroutine(this.script.PutClock());
					return Yield(3, new WaitForSeconds(3.85f));
				case 3:
					UnityEngine.GameObject.FindGameObjectWithTag("olheira").GetComponent<Renderer>().enabled = false;
					// Reverses the PutClock slide (160 back to 460) and the pepinos slide (0 back
					// to 500), both over 0.75 s; neither is awaited, so the enumerator ends at
					// once.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("relogio").transform, new UnityEngine.Vector3(160f, 310f, -4f), new UnityEngine.Vector3(460f, 310f, -4f), 0.75f));
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("pepinos").transform, new UnityEngine.Vector3(0f, -170f, -3f), new UnityEngine.Vector3(500f, -170f, -3f), 0.75f));
					this.script.canButton2 = true;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button2").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
					this.script.isChuveiroMode = true;
					// Parks the state at 1 so any later MoveNext also returns false through case
					// 1.
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Slides the clock in, spins its needle once and plays the clock sound partway through the
	/// spin.
	/// </summary>
	[Serializable]
	internal sealed class PutClockGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal mainScript script;
		public PutClockGenerator(mainScript self_) { script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.PutClockGenerator.Enumerator(script); }
		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal mainScript script;
			public Enumerator(mainScript self_) { script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					// Moves relogio from x 460 to 160 over 0.75 s, the same length as the wait
					// that follows.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("relogio").transform, new UnityEngine.Vector3(460f, 310f, -4f), new UnityEngine.Vector3(160f, 310f, -4f), 0.75f));
					return Yield(2, new WaitForSeconds(0.75f));
				case 2:
					// The needle turns 0 to 360 degrees over 3.08 s but the wait is 2.5 s, so the
					// sound plays while about 0.58 s of the turn remains.
					this.script.StartCoroutine(this.script.RotateObject(UnityEngine.GameObject.FindGameObjectWithTag("relogio_ponteiro").transform, 0f, 360f, 3.08f));
					return Yield(3, new WaitForSeconds(2.5f));
				case 3:
					this.script.soundRelogio.Play();
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Handles one numbered item, 1 to 5, and once all five borNDone flags on mainScript are set,
	/// runs a cleanup step.
	/// </summary>
	[Serializable]
	internal sealed class SetBorbulhaGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Copied into each Enumerator, so every enumeration uses the number the generator was
		/// built with.
		/// </summary>
		internal int numberBorbulha;

		internal mainScript script;

		public SetBorbulhaGenerator(int number_borbulha, mainScript self_) { numberBorbulha = number_borbulha; script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetBorbulhaGenerator.Enumerator(numberBorbulha, script); }

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal int borbulha;
			internal int numberBorbulha;
			internal mainScript script;
			public Enumerator(int number_borbulha, mainScript self_) { numberBorbulha = number_borbulha; script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					this.borbulha = this.numberBorbulha;
					// Numbers 1 to 5 run the same steps on their own cremeborN and acneN tags and
					// set their own borNDone flag; any other number reaches the break with no
					// effect.
					if (this.borbulha == 1)
					{
						this.script.soundShampo.Play();
						// isBorbulhaMode stays off only for the frame between this step and the
						// matching case 2 to 6.
						this.script.isBorbulhaMode = false;
						// Fades cremebor1 to full alpha over 0.5 s; case 7 fades it back to 0.
						iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor1"), 1f, 0.5f);
						// Places esponja3 64 units left of and 44 above acne1's local position at
						// z -3; with acne1 at (100, 20) it lands at (36, 64, -3).
						UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(UnityEngine.GameObject.FindGameObjectWithTag("acne1").transform.localPosition.x - 64f, UnityEngine.GameObject.FindGameObjectWithTag("acne1").transform.localPosition.y + 44f, -3f);
						// SetPastaDentes is started and not awaited.
						this.script.StartCoroutine(this.script.SetPastaDentes());
						this.script.bor1Done = true;
						// YieldDefault hands back a null value, so the coroutine resumes on the
						// next frame in case 2, which turns isBorbulhaMode back on.
						return YieldDefault(2);
					}
					else
					{
						if (this.borbulha == 2)
						{
							this.script.soundShampo.Play();
							this.script.isBorbulhaMode = false;
							iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor2"), 1f, 0.5f);
							UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(UnityEngine.GameObject.FindGameObjectWithTag("acne2").transform.localPosition.x - 64f, UnityEngine.GameObject.FindGameObjectWithTag("acne2").transform.localPosition.y + 44f, -3f);
							this.script.StartCoroutine(this.script.SetPastaDentes());
							this.script.bor2Done = true;
							return YieldDefault(3);
						}
						else
						{
							if (this.borbulha == 3)
							{
								this.script.soundShampo.Play();
								this.script.isBorbulhaMode = false;
								iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor3"), 1f, 0.5f);
								UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(UnityEngine.GameObject.FindGameObjectWithTag("acne3").transform.localPosition.x - 64f, UnityEngine.GameObject.FindGameObjectWithTag("acne3").transform.localPosition.y + 44f, -3f);
								this.script.StartCoroutine(this.script.SetPastaDentes());
								this.script.bor3Done = true;
								return YieldDefault(4);
							}
							else
							{
								if (this.borbulha == 4)
								{
									this.script.soundShampo.Play();
									this.script.isBorbulhaMode = false;
									iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor4"), 1f, 0.5f);
									UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(UnityEngine.GameObject.FindGameObjectWithTag("acne4").transform.localPosition.x - 64f, UnityEngine.GameObject.FindGameObjectWithTag("acne4").transform.localPosition.y + 44f, -3f);
									this.script.StartCoroutine(this.script.SetPastaDentes());
									this.script.bor4Done = true;
									return YieldDefault(5);
								}
								else
								{
									if (this.borbulha == 5)
									{
										this.script.soundShampo.Play();
										this.script.isBorbulhaMode = false;
										iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor5"), 1f, 0.5f);
										UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(UnityEngine.GameObject.FindGameObjectWithTag("acne5").transform.localPosition.x - 64f, UnityEngine.GameObject.FindGameObjectWithTag("acne5").transform.localPosition.y + 44f, -3f);
										this.script.StartCoroutine(this.script.SetPastaDentes());
										this.script.bor5Done = true;
										return YieldDefault(6);
									}
								}
							}
						}
					}
					// Reached only for numbers outside 1 to 5, which skip the mode restore and go
					// straight to the completion check.
					break;
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
					// States 2 to 6 differ only in which number was handled; all restore the mode
					// and fall through to the completion check.
					this.script.isBorbulhaMode = true;
					break;
				// Cleanup, reached only after all five items are done and a further 1 s has
				// passed.
				case 7:
					UnityEngine.GameObject.FindGameObjectWithTag("esponja3").GetComponent<Renderer>().enabled = false;
					// esponja3 is hidden and parked at (230, -160, -3).
					UnityEngine.GameObject.FindGameObjectWithTag("esponja3").transform.localPosition = new UnityEngine.Vector3(230f, -160f, -3f);
					UnityEngine.GameObject.FindGameObjectWithTag("bor1").GetComponent<Renderer>().enabled = false;
					UnityEngine.GameObject.FindGameObjectWithTag("bor2").GetComponent<Renderer>().enabled = false;
					UnityEngine.GameObject.FindGameObjectWithTag("bor3").GetComponent<Renderer>().enabled = false;
					UnityEngine.GameObject.FindGameObjectWithTag("bor4").GetComponent<Renderer>().enabled = false;
					UnityEngine.GameObject.FindGameObjectWithTag("bor5").GetComponent<Renderer>().enabled = false;
					iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor1"), 0f, 0.5f);
					iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor2"), 0f, 0.5f);
					iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor3"), 0f, 0.5f);
					iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor4"), 0f, 0.5f);
					iTween.FadeTo(UnityEngine.GameObject.FindGameObjectWithTag("cremebor5"), 0f, 0.5f);
					// Layer 2 is Unity's built-in Ignore Raycast layer, so the acne objects stop
					// receiving raycasts.
					UnityEngine.GameObject.FindGameObjectWithTag("acne1").layer = 2;
					UnityEngine.GameObject.FindGameObjectWithTag("acne2").layer = 2;
					UnityEngine.GameObject.FindGameObjectWithTag("acne3").layer = 2;
					UnityEngine.GameObject.FindGameObjectWithTag("acne4").layer = 2;
					UnityEngine.GameObject.FindGameObjectWithTag("acne5").layer = 2;
					// Hands control to button7 and turns off isBorbulhaMode for good.
					this.script.canButton7 = true;
					this.script.isBorbulhaMode = false;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button7").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
				// The flags live on mainScript and are shared by all calls, so only a call that
				// finds all five set (in any order, repeats included) goes on to case 7; the
				// others stop below.
				if (this.script.bor1Done && this.script.bor2Done && this.script.bor3Done && this.script.bor4Done && this.script.bor5Done)
				{
					return Yield(7, new WaitForSeconds(1f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Slides negrosTirar in, holds it, plays the wax sound, hides pontos, slides it back out and
	/// then enables button8.
	/// </summary>
	[Serializable]
	internal sealed class SetTirarNegrosGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal mainScript script;
		public SetTirarNegrosGenerator(mainScript self_) { script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetTirarNegrosGenerator.Enumerator(script); }
		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal mainScript script;
			public Enumerator(mainScript self_) { script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					this.script.canButton7 = false;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button7").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
					// negrosTirar slides x 420 to 0 in 1 s; the 2 s wait leaves it at rest for
					// another second.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("negrosTirar").transform, new UnityEngine.Vector3(420f, -210f, -3f), new UnityEngine.Vector3(0f, -210f, -3f), 1f));
					return Yield(2, new WaitForSeconds(2f));
				case 2:
					this.script.soundWax.Play();
					UnityEngine.GameObject.FindGameObjectWithTag("pontos").GetComponent<Renderer>().enabled = false;
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("negrosTirar").transform, new UnityEngine.Vector3(0f, -210f, -3f), new UnityEngine.Vector3(420f, -210f, -3f), 1f));
					// The wait is half of the 1 s return slide, so button8 is enabled while
					// negrosTirar is still moving.
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					this.script.canButton8 = true;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button8").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
					// Layer 0 is Unity's Default layer, making sobra1 and sobra2 raycastable
					// again; SetPincaTirar moves them back to layer 2 once both are done.
					UnityEngine.GameObject.FindGameObjectWithTag("sobra1").layer = 0;
					UnityEngine.GameObject.FindGameObjectWithTag("sobra2").layer = 0;
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Handles one of two items, 1 or 2, with the pinca, and after both are done starts scene 4.
	/// </summary>
	[Serializable]
	internal sealed class SetPincaTirarGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal int numero;

		internal mainScript script;

		public SetPincaTirarGenerator(int numero, mainScript self_) { this.numero = numero; script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetPincaTirarGenerator.Enumerator(numero, script); }

		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Copy of numero taken on the first MoveNext and used to pick the branch.
			/// </summary>
			internal int selected;

			internal int numero;

			internal mainScript script;
			public Enumerator(int numero, mainScript self_) { this.numero = numero; script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					this.selected = this.numero;
					// The done flag is set before the move, so the other item's handler can see it
					// before this pinca move ends.
					if (this.selected == 1)
					{
						this.script.sobra1Done = true;
						((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = false;
						// Moves the pinca from (-50, -145) to (25, -170) over 1 s, the same as the
						// wait.
						this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("pinca").transform, new UnityEngine.Vector3(-50f, -145f, -3f), new UnityEngine.Vector3(25f, -170f, -3f), 1f));
						return Yield(2, new WaitForSeconds(1f));
					}
					else
					{
						if (this.selected == 2)
						{
							this.script.sobra2Done = true;
							((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = false;
							this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("pinca").transform, new UnityEngine.Vector3(85f, -170f, -3f), new UnityEngine.Vector3(160f, -140f, -3f), 1f));
							return Yield(3, new WaitForSeconds(1f));
						}
					}
					// Numbers other than 1 or 2 move nothing and go straight to the completion
					// check.
					break;
				case 2:
					// Runs when the pinca arrives: sobra1 is hidden, and the pinca is then hidden
					// if both items are done, else returned to (235, -185, -3).
					UnityEngine.GameObject.FindGameObjectWithTag("sobra1").GetComponent<Renderer>().enabled = false;
					if (this.script.sobra1Done && this.script.sobra2Done)
					{
						((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = true;
						UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = false;
					}
					else
					{
						((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = true;
						UnityEngine.GameObject.FindGameObjectWithTag("pinca").transform.localPosition = new UnityEngine.Vector3(235f, -185f, -3f);
					}
					break;
				case 3:
					// Same as case 2, for sobra2.
					UnityEngine.GameObject.FindGameObjectWithTag("sobra2").GetComponent<Renderer>().enabled = false;
					if (this.script.sobra1Done && this.script.sobra2Done)
					{
						((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = true;
						UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent<Renderer>().enabled = false;
					}
					else
					{
						((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("pinca").GetComponent(typeof(scriptAnimation))).useOneFrame = true;
						UnityEngine.GameObject.FindGameObjectWithTag("pinca").transform.localPosition = new UnityEngine.Vector3(235f, -185f, -3f);
					}
					break;
				case 4:
					this.script.SetScene4();
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
				// When both flags are set, pinca mode ends, both sobra objects go to Ignore
				// Raycast, and 1 s later case 4 calls SetScene4; otherwise the enumeration ends
				// here.
				if (this.script.sobra1Done && this.script.sobra2Done)
				{
					this.script.isPincaMode = false;
					UnityEngine.GameObject.FindGameObjectWithTag("sobra1").layer = 2;
					UnityEngine.GameObject.FindGameObjectWithTag("sobra2").layer = 2;
					return Yield(4, new WaitForSeconds(1f));
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	/// <summary>
	/// Shows a bottle pouring a drop onto a cotton pad, wipes the pad down in a zigzag with a
	/// sparkle, then enables button10.
	/// </summary>
	[Serializable]
	internal sealed class SetTonicoGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal mainScript script;
		public SetTonicoGenerator(mainScript self_) { script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetTonicoGenerator.Enumerator(script); }
		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal mainScript script;
			public Enumerator(mainScript self_) { script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				default:
					this.script.canButton9 = false;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button9").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
					// The pad is placed and shown before the pour starts.
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform.localPosition = new UnityEngine.Vector3(-257f, -358f, -3f);
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_garrafa").GetComponent<Renderer>().enabled = true;
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent<Renderer>().enabled = true;
					return Yield(2, new WaitForSeconds(0.3f));
				case 2:
				{
					// The bottle turns to z 130 over 0.8 s.
					iTween.RotateTo(UnityEngine.GameObject.FindGameObjectWithTag("tonico_garrafa"), new UnityEngine.Vector3(0f, 0f, 130f), 0.8f);
					UnityEngine.GameObject gotaIn = UnityEngine.GameObject.FindGameObjectWithTag("tonico_gota");
					// iTween hash arguments: alpha 1, time 0 and delay 0.8 make the drop appear
					// all at once just as the bottle's 0.8 s turn ends.
					Boo.Lang.Hash fadeInArgs = new Boo.Lang.Hash();
					fadeInArgs.Add("a", 1);
					fadeInArgs.Add("time", 0);
					fadeInArgs.Add("delay", 0.8f);
					iTween.FadeTo(gotaIn, fadeInArgs);
					return Yield(3, new WaitForSeconds(0.8f));
				}
				case 3:
				{
					this.script.soundGota.Play();
					// The drop falls 11 units (-339 to -350) over 0.8 s and then fades out over
					// 0.5 s, ending 1.3 s in; the bottle turns back to z 0 from 1.2 s to 2.0 s.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_gota").transform, new UnityEngine.Vector3(-244f, -339f, -4f), new UnityEngine.Vector3(-244f, -350f, -4f), 0.8f));
					UnityEngine.GameObject gotaOut = UnityEngine.GameObject.FindGameObjectWithTag("tonico_gota");
					Boo.Lang.Hash fadeOutArgs = new Boo.Lang.Hash();
					fadeOutArgs.Add("a", 0);
					fadeOutArgs.Add("time", 0.5f);
					fadeOutArgs.Add("delay", 0.8f);
					iTween.FadeTo(gotaOut, fadeOutArgs);
					UnityEngine.GameObject garrafa = UnityEngine.GameObject.FindGameObjectWithTag("tonico_garrafa");
					Boo.Lang.Hash rotateArgs = new Boo.Lang.Hash();
					rotateArgs.Add("z", 0);
					rotateArgs.Add("time", 0.8f);
					rotateArgs.Add("delay", 1.2f);
					iTween.RotateTo(garrafa, rotateArgs);
					// The 1.5 s wait is shorter than the 2.0 s bottle return, so case 4 hides the
					// bottle while that rotation is still running.
					return Yield(4, new WaitForSeconds(1.5f));
				}
				case 4:
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_garrafa").GetComponent<Renderer>().enabled = false;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent(typeof(scriptAnimation))).SetFrame(1);
					// Five 0.4 s legs alternate x between -80 and 70 while y drops 40 per leg,
					// from -95 to -295; each wait matches its leg.
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform, new UnityEngine.Vector3(-80f, -95f, -3f), new UnityEngine.Vector3(70f, -135f, -3f), 0.4f));
					return Yield(5, new WaitForSeconds(0.4f));
				case 5:
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform, new UnityEngine.Vector3(70f, -135f, -3f), new UnityEngine.Vector3(-80f, -175f, -3f), 0.4f));
					return Yield(6, new WaitForSeconds(0.4f));
				case 6:
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform, new UnityEngine.Vector3(-80f, -175f, -3f), new UnityEngine.Vector3(70f, -215f, -3f), 0.4f));
					return Yield(7, new WaitForSeconds(0.4f));
				case 7:
					// The sound and sparkle start on the fourth leg.
					this.script.soundTonico.Play();
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform, new UnityEngine.Vector3(70f, -215f, -3f), new UnityEngine.Vector3(-80f, -255f, -3f), 0.4f));
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_sparkle").GetComponent<Renderer>().enabled = true;
					return Yield(8, new WaitForSeconds(0.4f));
				case 8:
					this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").transform, new UnityEngine.Vector3(-80f, -255f, -3f), new UnityEngine.Vector3(70f, -295f, -3f), 0.4f));
					return Yield(9, new WaitForSeconds(0.4f));
				case 9:
					// The pad is hidden; the sparkle stays 0.6 s longer before case 10 hides it.
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_algodao").GetComponent<Renderer>().enabled = false;
					return Yield(10, new WaitForSeconds(0.6f));
				case 10:
					UnityEngine.GameObject.FindGameObjectWithTag("tonico_sparkle").GetComponent<Renderer>().enabled = false;
					this.script.canButton10 = true;
					((scriptAnimation)UnityEngine.GameObject.FindGameObjectWithTag("button10").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Sets scene 6, moves the camera and jessica, and may slide in the rate button.
	/// </summary>
	[Serializable]
	internal sealed class SetRetryGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal mainScript script;
		public SetRetryGenerator(mainScript self_) { script = self_; }
		public override IEnumerator<WaitForSeconds> GetEnumerator() { return new mainScript.SetRetryGenerator.Enumerator(script); }
		[Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Kept as an int and stored into the float y component.
			/// </summary>
			internal int cameraY;
			internal Vector3 cameraPosition;
			internal mainScript script;
			public Enumerator(mainScript self_) { script = self_; }

			public override bool MoveNext()
			{
				switch (_state)
				{
				// Generator form of SetRetry: the camera jumps to the mode menu with no loading
				// curtain, then the rate button slides in half a second later unless rated.
				default:
					this.script.currentScene = 6;
					this.cameraY = -2400;
					// Vector3 is a struct, so the position is copied, edited and assigned back; C#
					// does not allow assigning to localPosition.y directly.
					this.cameraPosition = UnityEngine.Camera.main.transform.localPosition;
					this.cameraPosition.y = this.cameraY;
					UnityEngine.Camera.main.transform.localPosition = this.cameraPosition;
					UnityEngine.GameObject.FindGameObjectWithTag("jessica").transform.localPosition = new UnityEngine.Vector3(170f, -222f, -1f);
					return Yield(2, new WaitForSeconds(0.5f));
				case 2:
					// PlayerPrefs.GetInt returns 0 when the "rated" key is missing, so the button
					// also slides in (x -600 to 0 over 0.5 s) before any rating is saved.
					if (UnityEngine.PlayerPrefs.GetInt("rated", 0) == 0)
					{
						this.script.StartCoroutine(this.script.MoveObject(UnityEngine.GameObject.FindGameObjectWithTag("buttonRATE").transform, new UnityEngine.Vector3(-600f, 70f, -2f), new UnityEngine.Vector3(0f, 70f, -2f), 0.5f));
					}
					// Ends the sequence whether or not the button moved.
					YieldDefault(1);
					return false;
				case 1:
					return false;
				}
			}
		}
	}
}
