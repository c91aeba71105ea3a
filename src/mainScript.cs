/*
 * Runs the game's touch interface from one MonoBehaviour. Awake fixes the screen size and frame
 * rate, Start creates one AudioSource per clip and starts the menu music, and Update turns input
 * into actions every frame. When a touch begins, a ray is cast into the scene and the scriptButton
 * it hits is pressed. When that touch ends, the stored hit is reused, the button is released, and
 * the hit object's tag picks the action. Handlers share flags such as currentScene, the canButtonN
 * gates and the mode flags. The sound and music toggles change volumes instead of stopping the
 * sources.
 */
using System;
using System.Collections;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class mainScript : MonoBehaviour
{
	
	private float timeleft;

	private float accum = 0.0f;

	private float frames;

	private string fps;

	/// <summary>
	/// Start copies this 0.5 into timeleft.
	/// </summary>
	private float updateInterval = 0.5f;

	/// <summary>
	/// Shared by the touch-began and touch-ended branches of Update. The ended branch never casts
	/// again, so a release acts on whatever the began raycast stored, not on where the finger
	/// lifts.
	/// </summary>
	private RaycastHit hit;

	public TextMesh fpsObject;

	/// <summary>
	/// Flipped by OpenOptions and decides which set of target positions the three option buttons
	/// tween to.
	/// </summary>
	private bool isOptionOpen;

	/// <summary>
	/// Starts true. MusicCheck flips it and sets the menu music volume to match.
	/// </summary>
	private bool musicOn = true;

	/// <summary>
	/// Starts true. SoundCheck flips it and mutes or restores every effect source together.
	/// </summary>
	private bool soundOn = true;

	/// <summary>
	/// These URLs are opened by the facebook, more, retry and buttonRATE tags in Update. The
	/// constructor assigns the same values again.
	/// </summary>
	private string facebook_link = "https://www.facebook.com/pages/CyreTia-Games/204327636369339";

	private string more_link = "market://details?id=com.cyretiagames.spasalon2";

	private string gamelink = "market://details?id=com.cyretiagames.spasalon2";

	private string nails2link = "market://details?id=com.cyretiagames.nailsalon2";

	/// <summary>
	/// Set by Button1Action once the first button is used.
	/// </summary>
	private bool isSabaoMode;

	/// <summary>
	/// Set together with canButton2 by ActivateButton2.
	/// </summary>
	private bool isChuveiroMode;

	private bool comingFromPepino;

	/// <summary>
	/// Must be true for the acne1 to acne5 tags to start SetBorbulha.
	/// </summary>
	private bool isBorbulhaMode;

	/// <summary>
	/// Must be true for the sobra1 and sobra2 tags to start SetPincaTirar.
	/// </summary>
	private bool isPincaMode;

	/// <summary>
	/// Each canButtonN gates the matching buttonN tag in Update, and a tap on a gated button does
	/// nothing. Button1Action clears canButton1 and ActivateButton2 sets canButton2.
	/// </summary>
	private bool canButton1;

	private bool canButton2;

	private bool canButton3;

	private bool canButton4;

	private bool canButton5;

	private bool canButton6;

	private bool canButton7;

	private bool canButton8;

	private bool canButton9;

	private bool canButton10;

	private bool sabao1Show;

	private bool sabao2Show;

	private bool sabao3Show;

	private bool sabao4Show;

	private bool sabao5Show;

	private bool bor1Done;

	private bool bor2Done;

	private bool bor3Done;

	private bool bor4Done;

	private bool bor5Done;

	private bool sobra1Done;

	private bool sobra2Done;

	private bool pause1;

	private bool pause2;

	private bool pause3;

	private bool isExitShow;

	/// <summary>
	/// Chooses what Escape does in Update, using values 0 to 6. ToPlayScene sets it to 1 on a first
	/// play and to 6 otherwise.
	/// </summary>
	private int currentScene;

	private bool canRequestNewBig;

	/// <summary>
	/// Each clip gets its own AudioSource in Start, so effects can overlap and each can be muted
	/// separately.
	/// </summary>
	public AudioClip clipClick;

	public AudioClip clipGota;

	public AudioClip clipMenuMusic;

	public AudioClip clipRelogio;

	public AudioClip clipEsponja;

	public AudioClip clipShampo;

	public AudioClip clipTonico;

	public AudioClip clipWash;

	public AudioClip clipWax;

	public AudioClip clipFoto;

	/// <summary>
	/// Null until Start runs. Unity runs Start before the first Update, so the Play calls in Update
	/// find these sources already built.
	/// </summary>
	private AudioSource soundClick;

	private AudioSource soundGota;

	private AudioSource soundMenuMusic;

	private AudioSource soundRelogio;

	private AudioSource soundEsponja;

	private AudioSource soundShampo;

	private AudioSource soundTonico;

	private AudioSource soundWash;

	private AudioSource soundWax;

	private AudioSource soundFoto;

	public GameObject PROMOAD;

	/// <summary>
	/// Picks a fixed full-screen size from the current width. Screens up to 480 pixels wide get
	/// 480x780 and wider ones get 640x1040. Both reduce to an 8:13 aspect, since 480/60 = 8 and
	/// 780/60 = 13, and 640/80 = 8 and 1040/80 = 13.
	/// </summary>
	public virtual void Awake()
	{
		if (UnityEngine.Screen.width <= 480)
		{
			UnityEngine.Screen.SetResolution(480, 780, true);
		}
		else
		{
			UnityEngine.Screen.SetResolution(640, 1040, true);
		}
		UnityEngine.Application.targetFrameRate = 60;
	}

	/// <summary>
	/// These volumes are the same values SoundCheck restores when sound is turned back on. A change
	/// here must be mirrored there, or toggling sound off and on will change the levels.
	/// </summary>
	public virtual void Start()
	{
		soundClick = AddAudio(clipClick, false, false, 0.7f);
		soundGota = AddAudio(clipGota, false, false, 1.0f);
		// The menu music is the only source created with true as AddAudio's second argument, and
		// it is the only one started here.
		soundMenuMusic = AddAudio(clipMenuMusic, true, false, 0.2f);
		soundRelogio = AddAudio(clipRelogio, false, false, 0.7f);
		soundEsponja = AddAudio(clipEsponja, false, false, 0.9f);
		soundShampo = AddAudio(clipShampo, false, false, 1.0f);
		soundTonico = AddAudio(clipTonico, false, false, 1.0f);
		soundWash = AddAudio(clipWash, false, false, 0.9f);
		soundWax = AddAudio(clipWax, false, false, 0.9f);
		soundFoto = AddAudio(clipFoto, false, false, 0.7f);
		timeleft = updateInterval;
		soundMenuMusic.Play();
	}

	public virtual void Update()
	{
		// Escape depends on currentScene. Scene 0 opens or closes the exit prompt depending on
		// isExitShow. Scenes 1 to 3 pause, scene 4 starts SetRetry, scene 5 resumes and scene 6
		// calls SetMainMenu. Any other value is ignored.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			int scene;
			scene = currentScene;
			if (scene == 0)
			{
				if (isExitShow)
				{
					SetOutExit();
				}
				else
				{
					SetExit();
				}
			}
			else if (scene == 1)
			{
				SetPause();
			}
			else if (scene == 2)
			{
				SetPause();
			}
			else if (scene == 3)
			{
				SetPause();
			}
			else if (scene == 4)
			{
				StartCoroutine(SetRetry());
			}
			else if (scene == 5)
			{
				SetResume();
			}
			else if (scene == 6)
			{
				SetMainMenu();
			}
		}
		// The A key reaches the same panel as the roupas1 tag, but without the click sound.
		if (Input.GetKeyUp(KeyCode.A))
		{
			SetRoupasPanel(1);
		}
		Ray ray;
		// Only the first touch is read. A raycast happens only in the Began phase, reaching 300
		// units from the main camera, and its result stays in hit for the Ended phase.
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if (Physics.Raycast(ray, out hit, 300.0f))
				{
					if (!RuntimeServices.EqualityOperator(hit, null))
					{
						// Only objects carrying a scriptButton react. Anything else hit by the ray
						// is ignored.
						if (null != hit.transform.GetComponent(typeof(scriptButton)))
						{
							((scriptButton)hit.transform.GetComponent(typeof(scriptButton))).ButtonPressed();
						}
					}
				}
			}
		}
		string buttonTag;
		string screenshotName;
		string screenshotPath;
		if (Input.touchCount > 0)
		{
			// This branch reuses hit from the began phase. The hit.transform check below guards
			// against a ray that found nothing.
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				if (!RuntimeServices.EqualityOperator(hit, null))
				{
					if (null != hit.transform)
					{
						if (null != hit.transform.GetComponent(typeof(scriptButton)))
						{
							((scriptButton)hit.transform.GetComponent(typeof(scriptButton))).ButtonUnPressed();
							// The tag of the released object picks the action. A tag that matches
							// no branch only releases the button.
							buttonTag = hit.transform.tag;
							if (buttonTag == "play")
							{
								soundClick.Play();
								ToPlayScene();
							}
							else if (buttonTag == "more")
							{
								soundClick.Play();
								UnityEngine.Application.OpenURL(nails2link);
							}
							else if (buttonTag == "options")
							{
								soundClick.Play();
								OpenOptions();
							}
							else if (buttonTag == "sound")
							{
								soundClick.Play();
								SoundCheck();
							}
							else if (buttonTag == "music")
							{
								soundClick.Play();
								MusicCheck();
							}
							else if (buttonTag == "facebook")
							{
								soundClick.Play();
								UnityEngine.Application.OpenURL(facebook_link);
							}
							else if (buttonTag == "button1")
							{
								// The button1 to button10 tags run only while their canButtonN
								// flag is true. Most start coroutines, so several steps can be
								// running over time.
								if (canButton1)
								{
									Button1Action();
								}
							}
							else if (buttonTag == "button2")
							{
								if (canButton2)
								{
									StartCoroutine(SetChuveiro());
								}
							}
							else if (buttonTag == "button3")
							{
								if (canButton3)
								{
									StartCoroutine(SetToalha());
								}
							}
							else if (buttonTag == "button4")
							{
								if (canButton4)
								{
									StartCoroutine(SetMascara());
								}
							}
							else if (buttonTag == "button5")
							{
								if (canButton5)
								{
									StartCoroutine(SetPepino());
								}
							}
							else if (buttonTag == "button6")
							{
								if (canButton6)
								{
									SetBorbulhaButton();
								}
							}
							else if (buttonTag == "button7")
							{
								if (canButton7)
								{
									StartCoroutine(SetTirarNegros());
								}
							}
							else if (buttonTag == "button8")
							{
								if (canButton8)
								{
									SetPinca();
								}
							}
							else if (buttonTag == "button9")
							{
								if (canButton9)
								{
									StartCoroutine(SetTonico());
								}
							}
							else if (buttonTag == "button10")
							{
								if (canButton10)
								{
									StartCoroutine(SetHidratanter());
								}
							}
							else if (buttonTag == "face1")
							{
								// The face tags have no gate and start SetFaceAction with their
								// own number.
								StartCoroutine(SetFaceAction(1));
							}
							else if (buttonTag == "face2")
							{
								StartCoroutine(SetFaceAction(2));
							}
							else if (buttonTag == "face3")
							{
								StartCoroutine(SetFaceAction(3));
							}
							else if (buttonTag == "face4")
							{
								StartCoroutine(SetFaceAction(4));
							}
							else if (buttonTag == "face5")
							{
								StartCoroutine(SetFaceAction(5));
							}
							else if (buttonTag == "acne1")
							{
								// The acne taps count only in isBorbulhaMode, and the sobra taps
								// below only in isPincaMode.
								if (isBorbulhaMode)
								{
									StartCoroutine(SetBorbulha(1));
								}
							}
							else if (buttonTag == "acne2")
							{
								if (isBorbulhaMode)
								{
									StartCoroutine(SetBorbulha(2));
								}
							}
							else if (buttonTag == "acne3")
							{
								if (isBorbulhaMode)
								{
									StartCoroutine(SetBorbulha(3));
								}
							}
							else if (buttonTag == "acne4")
							{
								if (isBorbulhaMode)
								{
									StartCoroutine(SetBorbulha(4));
								}
							}
							else if (buttonTag == "acne5")
							{
								if (isBorbulhaMode)
								{
									StartCoroutine(SetBorbulha(5));
								}
							}
							else if (buttonTag == "sobra1")
							{
								if (isPincaMode)
								{
									StartCoroutine(SetPincaTirar(1));
								}
							}
							else if (buttonTag == "sobra2")
							{
								if (isPincaMode)
								{
									StartCoroutine(SetPincaTirar(2));
								}
							}
							else if (buttonTag == "pause")
							{
								soundClick.Play();
								SetPause();
							}
							else if (buttonTag == "resume")
							{
								soundClick.Play();
								SetResume();
							}
							else if (buttonTag == "mainmenu")
							{
								soundClick.Play();
								SetMainMenu();
							}
							else if (buttonTag == "maqui1")
							{
								// The maqui, base, face, acne and sobra tags pass their number
								// unchanged, so maqui3 gives SetPanel(3).
								SetPanel(1);
							}
							else if (buttonTag == "maqui2")
							{
								SetPanel(2);
							}
							else if (buttonTag == "maqui3")
							{
								SetPanel(3);
							}
							else if (buttonTag == "maqui4")
							{
								SetPanel(4);
							}
							else if (buttonTag == "maqui5")
							{
								SetPanel(5);
							}
							else if (buttonTag == "maqui6")
							{
								SetPanel(6);
							}
							else if (buttonTag == "maqui7")
							{
								SetPanel(7);
							}
							else if (buttonTag == "maqui8")
							{
								SetPanel(8);
							}
							else if (buttonTag == "base1")
							{
								SetBase(1);
							}
							else if (buttonTag == "base2")
							{
								SetBase(2);
							}
							else if (buttonTag == "lapis1")
							{
								// The lapis, sombra, rimel, olho, blush, sobran and labios tags
								// pass a zero-based index, so lapis1 gives SetLapis(0) and labios6
								// gives SetLabios(5).
								SetLapis(0);
							}
							else if (buttonTag == "lapis2")
							{
								SetLapis(1);
							}
							else if (buttonTag == "lapis3")
							{
								SetLapis(2);
							}
							else if (buttonTag == "lapis4")
							{
								SetLapis(3);
							}
							else if (buttonTag == "lapis5")
							{
								SetLapis(4);
							}
							else if (buttonTag == "lapis6")
							{
								SetLapis(5);
							}
							else if (buttonTag == "sombra1")
							{
								SetSombra(0);
							}
							else if (buttonTag == "sombra2")
							{
								SetSombra(1);
							}
							else if (buttonTag == "sombra3")
							{
								SetSombra(2);
							}
							else if (buttonTag == "sombra4")
							{
								SetSombra(3);
							}
							else if (buttonTag == "sombra5")
							{
								SetSombra(4);
							}
							else if (buttonTag == "sombra6")
							{
								SetSombra(5);
							}
							else if (buttonTag == "rimel1")
							{
								SetRimel(0);
							}
							else if (buttonTag == "rimel2")
							{
								SetRimel(1);
							}
							else if (buttonTag == "rimel3")
							{
								SetRimel(2);
							}
							else if (buttonTag == "rimel4")
							{
								SetRimel(3);
							}
							else if (buttonTag == "rimel5")
							{
								SetRimel(4);
							}
							else if (buttonTag == "rimel6")
							{
								SetRimel(5);
							}
							else if (buttonTag == "olho1")
							{
								SetOlho(0);
							}
							else if (buttonTag == "olho2")
							{
								SetOlho(1);
							}
							else if (buttonTag == "olho3")
							{
								SetOlho(2);
							}
							else if (buttonTag == "olho4")
							{
								SetOlho(3);
							}
							else if (buttonTag == "olho5")
							{
								SetOlho(4);
							}
							else if (buttonTag == "olho6")
							{
								SetOlho(5);
							}
							else if (buttonTag == "blush1")
							{
								SetBlush(0);
							}
							else if (buttonTag == "blush2")
							{
								SetBlush(1);
							}
							else if (buttonTag == "blush3")
							{
								SetBlush(2);
							}
							else if (buttonTag == "blush4")
							{
								SetBlush(3);
							}
							else if (buttonTag == "sobran1")
							{
								SetSobran(0);
							}
							else if (buttonTag == "sobran2")
							{
								SetSobran(1);
							}
							else if (buttonTag == "sobran3")
							{
								SetSobran(2);
							}
							else if (buttonTag == "sobran4")
							{
								SetSobran(3);
							}
							else if (buttonTag == "sobran5")
							{
								SetSobran(4);
							}
							else if (buttonTag == "sobran6")
							{
								SetSobran(5);
							}
							else if (buttonTag == "labios1")
							{
								SetLabios(0);
							}
							else if (buttonTag == "labios2")
							{
								SetLabios(1);
							}
							else if (buttonTag == "labios3")
							{
								SetLabios(2);
							}
							else if (buttonTag == "labios4")
							{
								SetLabios(3);
							}
							else if (buttonTag == "labios5")
							{
								SetLabios(4);
							}
							else if (buttonTag == "labios6")
							{
								SetLabios(5);
							}
							else if (buttonTag == "next")
							{
								soundClick.Play();
								StartCoroutine(SetNext());
							}
							else if (buttonTag == "roupas1")
							{
								soundClick.Play();
								SetRoupasPanel(1);
							}
							else if (buttonTag == "roupas2")
							{
								soundClick.Play();
								SetRoupasPanel(2);
							}
							else if (buttonTag == "setafrente")
							{
								SetFrente1();
							}
							else if (buttonTag == "setatras")
							{
								SetTras1();
							}
							else if (buttonTag == "setafrente2")
							{
								SetFrente2();
							}
							else if (buttonTag == "setatras2")
							{
								SetTras2();
							}
							else if (buttonTag == "nextfinal")
							{
								soundClick.Play();
								StartCoroutine(SetFinal());
							}
							else if (buttonTag == "play.spa")
							{
								soundClick.Play();
								StartCoroutine(PlaySpa());
							}
							else if (buttonTag == "play.maqui")
							{
								soundClick.Play();
								StartCoroutine(PlayMaqui());
							}
							else if (buttonTag == "play.roupa")
							{
								soundClick.Play();
								StartCoroutine(PlayRoupa());
							}
							else if (buttonTag == "facebookshare")
							{
								// ReadScreenshot gets a path built from the same directory prefix
								// and file name that CaptureScreenshot was given.
								UnityEngine.Application.CaptureScreenshot("../../../../screenshot.jpg");
								screenshotName = "screenshot.jpg";
								screenshotPath = "../../../../" + screenshotName;
								StartCoroutine(ReadScreenshot(screenshotPath));
							}
							else if (buttonTag == "photo")
							{
								StartCoroutine(TakePhoto());
							}
							else if (buttonTag == "retry")
							{
								soundClick.Play();
								// Retry both starts SetRetry and opens a store page.
								StartCoroutine(SetRetry());
								UnityEngine.Application.OpenURL(nails2link);
							}
							else if (buttonTag == "yes")
							{
								// Quits without playing the click sound, unlike the other menu
								// buttons.
								UnityEngine.Application.Quit();
							}
							else if (buttonTag == "no")
							{
								soundClick.Play();
								SetOutExit();
							}
							else if (buttonTag == "buttonCANCEL")
							{
								// Slides the buttonRATE object from local x 0 to x -600 over 0.5
								// seconds, keeping y 70 and z -2.
								StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("buttonRATE").transform, new Vector3(0.0f, 70.0f, -2.0f), new Vector3(-600.0f, 70.0f, -2.0f), 0.5f));
							}
							else if (buttonTag == "buttonRATE")
							{
								// Stores rated as 1 and saves PlayerPrefs at once, so the flag is
								// on disk before the store page opens. The same slide-out as
								// buttonCANCEL then follows.
								PlayerPrefs.SetInt("rated", 1);
								PlayerPrefs.Save();
								UnityEngine.Application.OpenURL(gamelink);
								StartCoroutine(MoveObject(GameObject.FindGameObjectWithTag("buttonRATE").transform, new Vector3(0.0f, 70.0f, -2.0f), new Vector3(-600.0f, 70.0f, -2.0f), 0.5f));
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Toggles the options buttons with 0.5 second iTween moves in local space. Opening sends music
	/// to (0, 0.806), sound to (0.606, 0.6) and facebook to (0.81818, 0). Closing sends all three
	/// back to (0, 0). Every call flips isOptionOpen, so a second tap always undoes the first.
	/// </summary>
	public virtual void OpenOptions()
	{
		if (!isOptionOpen)
		{
			GameObject musicButton;
			Hashtable musicArgs;
			GameObject soundButton;
			Hashtable soundArgs;
			GameObject facebookButton;
			Hashtable facebookArgs;
			musicButton = GameObject.FindGameObjectWithTag("music");
			musicArgs = new Hashtable();
			musicArgs.Add("time", 0.5f);
			musicArgs.Add("x", 0);
			musicArgs.Add("y", 0.806f);
			musicArgs.Add("isLocal", true);
			iTween.MoveTo(musicButton, musicArgs);
			soundButton = GameObject.FindGameObjectWithTag("sound");
			soundArgs = new Hashtable();
			soundArgs.Add("time", 0.5f);
			soundArgs.Add("x", 0.606f);
			soundArgs.Add("y", 0.6f);
			soundArgs.Add("isLocal", true);
			iTween.MoveTo(soundButton, soundArgs);
			facebookButton = GameObject.FindGameObjectWithTag("facebook");
			facebookArgs = new Hashtable();
			facebookArgs.Add("time", 0.5f);
			facebookArgs.Add("x", 0.81818f);
			facebookArgs.Add("y", 0);
			facebookArgs.Add("isLocal", true);
			iTween.MoveTo(facebookButton, facebookArgs);
			isOptionOpen = true;
		}
		else
		{
			GameObject musicButton;
			Hashtable musicArgs;
			GameObject soundButton;
			Hashtable soundArgs;
			GameObject facebookButton;
			Hashtable facebookArgs;
			musicButton = GameObject.FindGameObjectWithTag("music");
			musicArgs = new Hashtable();
			musicArgs.Add("time", 0.5f);
			musicArgs.Add("x", 0);
			musicArgs.Add("y", 0);
			musicArgs.Add("isLocal", true);
			iTween.MoveTo(musicButton, musicArgs);
			soundButton = GameObject.FindGameObjectWithTag("sound");
			soundArgs = new Hashtable();
			soundArgs.Add("time", 0.5f);
			soundArgs.Add("x", 0);
			soundArgs.Add("y", 0);
			soundArgs.Add("isLocal", true);
			iTween.MoveTo(soundButton, soundArgs);
			facebookButton = GameObject.FindGameObjectWithTag("facebook");
			facebookArgs = new Hashtable();
			facebookArgs.Add("time", 0.5f);
			facebookArgs.Add("x", 0);
			facebookArgs.Add("y", 0);
			facebookArgs.Add("isLocal", true);
			iTween.MoveTo(facebookButton, facebookArgs);
			isOptionOpen = false;
		}
	}

	/// <summary>
	/// Frame 4 shows sound off and frame 3 shows it on. Only the effect sources change, because the
	/// menu music is left to MusicCheck.
	/// </summary>
	public virtual void SoundCheck()
	{
		if (soundOn)
		{
			soundOn = false;
			((scriptAnimation)GameObject.FindGameObjectWithTag("sound").GetComponent(typeof(scriptAnimation))).SetFrame(4);
			soundClick.volume = 0.0f;
			soundGota.volume = 0.0f;
			soundRelogio.volume = 0.0f;
			soundEsponja.volume = 0.0f;
			soundShampo.volume = 0.0f;
			soundTonico.volume = 0.0f;
			soundWash.volume = 0.0f;
			soundWax.volume = 0.0f;
			soundFoto.volume = 0.0f;
		}
		else
		{
			soundOn = true;
			((scriptAnimation)GameObject.FindGameObjectWithTag("sound").GetComponent(typeof(scriptAnimation))).SetFrame(3);
			soundClick.volume = 0.7f;
			soundGota.volume = 1.0f;
			soundRelogio.volume = 0.7f;
			soundEsponja.volume = 0.9f;
			soundShampo.volume = 1.0f;
			soundTonico.volume = 1.0f;
			soundWash.volume = 0.9f;
			soundWax.volume = 0.9f;
			soundFoto.volume = 0.7f;
		}
	}

	/// <summary>
	/// Frame 6 shows music off and frame 5 shows it on. Turning music on restores the 0.2 volume it
	/// was created with in Start.
	/// </summary>
	public virtual void MusicCheck()
	{
		if (musicOn)
		{
			musicOn = false;
			((scriptAnimation)GameObject.FindGameObjectWithTag("music").GetComponent(typeof(scriptAnimation))).SetFrame(6);
			soundMenuMusic.volume = 0.0f;
		}
		else
		{
			musicOn = true;
			((scriptAnimation)GameObject.FindGameObjectWithTag("music").GetComponent(typeof(scriptAnimation))).SetFrame(5);
			soundMenuMusic.volume = 0.2f;
		}
	}

	/// <summary>
	/// The firstPlay key defaults to 1, so a device that has never stored it counts as a first
	/// play. That sends the camera to y 1200, scene 1, with pause1 set. Otherwise the camera goes
	/// to y -2400 and scene 6.
	/// </summary>
	public virtual void ToPlayScene()
	{
		Vector3 spaPosition;
		Vector3 menuPosition;
		if (PlayerPrefs.GetInt("firstPlay", 1) == 1)
		{
			ResetSpaPart();
			currentScene = 1;
			// Vector3 is a struct, so the position is copied, its y is changed and the copy is
			// written back. Camera x and z stay as they were.
			spaPosition = Camera.main.transform.localPosition;
			spaPosition.y = 1200;
			Camera.main.transform.localPosition = spaPosition;
			pause1 = true;
		}
		else
		{
			currentScene = 6;
			menuPosition = Camera.main.transform.localPosition;
			menuPosition.y = -2400;
			Camera.main.transform.localPosition = menuPosition;
		}
	}

	/// <summary>
	/// Clearing canButton1 first makes only the first tap count. The scale animation stops,
	/// esponja1 is moved to local (215, -215, -2) and shown, and girleyes is shown.
	/// </summary>
	public virtual void Button1Action()
	{
		canButton1 = false;
		isSabaoMode = true;
		((scriptAnimation)GameObject.FindGameObjectWithTag("button1").GetComponent(typeof(scriptAnimation))).isScaleAnimated = false;
		GameObject.FindGameObjectWithTag("esponja1").transform.localPosition = new Vector3(215.0f, -215.0f, -2.0f);
		GameObject.FindGameObjectWithTag("esponja1").GetComponent<Renderer>().enabled = true;
		GameObject.FindGameObjectWithTag("girleyes").GetComponent<Renderer>().enabled = true;
	}

	/// <summary>
	/// Turns the button2 scale animation back on and sets both the mode flag and the gate, so the
	/// next button2 tap in Update starts SetChuveiro.
	/// </summary>
	public virtual void ActivateButton2()
	{
		((scriptAnimation)GameObject.FindGameObjectWithTag("button2").GetComponent(typeof(scriptAnimation))).isScaleAnimated = true;
		isChuveiroMode = true;
		canButton2 = true;
	}

	/// <summary>
	/// Assigns the four URL fields the same values as their field initialisers.
	/// </summary>
	public mainScript()
	{
		facebook_link = "https://www.facebook.com/pages/CyreTia-Games/204327636369339";
		more_link = "market://details?id=com.cyretiagames.spasalon2";
		gamelink = "market://details?id=com.cyretiagames.spasalon2";
		nails2link = "market://details?id=com.cyretiagames.nailsalon2";
	}
}
