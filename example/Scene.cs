/*
 * Builds the whole scene in its constructor: a camera, empty screen roots stacked on y, and the
 * tagged objects placed on them, each made through Add and kept in objects, where Session looks
 * them up by tag. Add names, tags, places and scales an object and gives it a Renderer. Button
 * adds a BoxCollider and a scriptButton, Hidden switches the renderer off, Clear zeroes its alpha,
 * and Sheet attaches a scriptAnimation held on one frame. Positions are local to the parent and
 * multiplied by its scale, so children of a scaled object are placed in fractions of its size.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built as Unity would load it: the camera (one unit a pixel at 640x1040), an object for
/// every tag that the scripts look up or tap, with a blank Renderer, and the holders of the scripts. Screens
/// stand at the camera heights that the code uses; objects whose positions the code sets stand where it puts
/// them, the others on their screen, and no two tappable objects on screen at once overlap. No art.
/// </summary>
public sealed class Scene
{
	/// <summary>
	/// Every object made through Add, buttons included, in creation order; the screen roots made by
	/// Root are not in it.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject>();

	public Scene()
	{
		GameObject camera = Add("MainCamera", null, 0, 0, -10);
		// Half the view is 520 units, so the view is 1040 units tall. That is one unit a pixel on
		// a 1040-pixel screen, and 0.8125 units a pixel on the 1280 that Session defaults to,
		// where 720 pixels span 585 units.
		camera.AddComponent<Camera>().orthographicSize = 520;
		// Screens are 1200 units apart, more than the 1040-unit view height, so with the camera at
		// a screen's y no other screen shows.
		Transform menu = Root(0), spa = Root(1200), makeup = Root(2400), dress = Root(3600), final = Root(4800), pause = Root(-1200), modes = Root(-2400);

		// Main menu, its options fan-out and the exit prompt.
		Button("play", menu, 0, 250, -1, 200, 100);
		Button("more", menu, 200, -225, -1, 120, 80);
		GameObject options = Button("options", null, -200, -225, -2, 100, 100);
		// The collider size multiplies the 100 scale, so the tappable box is 60 units square
		// within the 100-unit object.
		options.GetComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 1);
		// At 0.5 of a 100-unit parent these three are 50 units square, stacked on its centre at
		// world z -1, one unit behind it, so a tap there hits options first.
		Sheet(Button("music", options.transform, 0, 0, 1, 0.5f, 0.5f), 4, 2, 5);
		Sheet(Button("sound", options.transform, 0, 0, 1, 0.5f, 0.5f), 4, 2, 3);
		Button("facebook", options.transform, 0, 0, 1, 0.5f, 0.5f);
		GameObject exit = Add("exit", null, -650, 10, -4);
		Button("yes", exit.transform, -100, -50, -0.5f, 120, 80);
		Button("no", exit.transform, 100, -50, -0.5f, 120, 80);

		// Spa: the buttons where ResetSpaPart puts them, the face areas, the acne and leftovers, the tools.
		float[] buttonX = { -230, -230, -230, -430, -430, -430, -430, -430, -430, -430 }, buttonY = { 310, 155, 0, 310, 155, 310, 155, 0, 310, 155 };
		for (int i = 0; i < 10; i++)
		{
			scriptAnimation pulse = Sheet(Button("button" + (i + 1), spa, buttonX[i], buttonY[i], -4, 130, 130), 1, 1, 0);
			pulse.initialXscale = pulse.initialYscale = 130;
			pulse.scaleXTo = pulse.scaleYTo = 150;
		}
		Button("face1", spa, 0, -90, 0, 160, 40);
		Button("face2", spa, 0, -307, 0, 120, 30);
		Button("face3", spa, 0, -172, 0, 40, 70);
		Button("face4", spa, -75, -230, 0, 60, 60);
		Button("face5", spa, 75, -230, 0, 50, 60);
		for (int i = 1; i <= 5; i++)
		{
			// Physics.Raycast skips layer 2, so the acne has a collider but a tap goes through it
			// to whatever lies behind.
			Button("acne" + i, spa, 0, -150, -2, 20, 20).layer = 2;
			Add("bor" + i, spa, 0, -150, -1);
			// Clear leaves the renderer on with zero alpha, whereas Hidden switches the renderer
			// off; Session.Show reports both.
			Clear(Add("cremebor" + i, spa, 0, -150, -1));
			Clear(Add("sabao" + i, spa, 0, -150, -1));
		}
		Button("sobra1", spa, -12, -158, -2.5f, 30, 30).layer = 2;
		Button("sobra2", spa, 122, -155, -2.5f, 30, 30).layer = 2;
		// The pause tag is on three objects, one each on spa, makeup and dress; Session.Tap uses
		// whichever is on screen.
		Button("pause", spa, 250, 450, -4, 80, 80);
		Hidden(Add("esponja1", spa, 215, -215, -2));
		Hidden(Add("esponja2", spa, 0, -80, -3));
		Hidden(Add("esponja3", spa, 230, -160, -3));
		Hidden(Add("chuveiro", spa, 0, 220, -3));
		Hidden(Add("chuveiro_espuma", spa, 15, -40, -3));
		Hidden(Add("toalha", spa, -70, -180, -3));
		Hidden(Add("hidratante_espatula", spa, -160, -125, -3));
		Hidden(Add("tonico_garrafa", spa, -257, -300, -3));
		Sheet(Hidden(Add("tonico_algodao", spa, -257, -358, -3)), 2, 1, 0);
		Sheet(Hidden(Add("pinca", spa, 235, -185, -3)), 4, 1, 0);
		foreach (string tag in new[] { "girleyes", "agua", "tonico_sparkle" })
		{
			Hidden(Add(tag, spa, 0, -150, -1));
		}
		foreach (string tag in new[] { "mugridade", "olheira", "pontos" })
		{
			Add(tag, spa, 0, -150, -1);
		}
		foreach (string tag in new[] { "mascara", "hidratante" })
		{
			Clear(Add(tag, spa, 0, -150, -1));
		}
		Clear(Add("gotinhas", spa, 0, -200, -1.5f));
		Clear(Add("tonico_gota", spa, -244, -339, -4));
		// At x 500 and 420 these lie past the default view's half-width of about 293 units, off
		// screen.
		Add("pepinos", spa, 500, -170, -3);
		Add("negrosTirar", spa, 420, -210, -3);
		GameObject clock = Add("relogio", spa, 460, 310, -4, 120, 120);
		Add("relogio_ponteiro", clock.transform, 0, 0, -0.1f, 0.1f, 0.8f);

		// Makeup: the panel tabs, the eight panels (off to x 530) with their buttons, the face layers.
		string[][] panels = { new[] { "base1", "base2" }, Row("lapis", 6), Row("sombra", 6), Row("rimel", 6), Row("olho", 6), Row("blush", 4), Row("sobran", 6), Row("labios", 6) };
		for (int i = 0; i < 8; i++)
		{
			Button("maqui" + (i + 1), makeup, -270, 400 - 100 * i, -1, 80, 80);
			GameObject panel = Add("panel" + (i + 1), null, 530, 2400, -1);
			for (int j = 0; j < panels[i].Length; j++)
			{
				// Two columns 120 apart: index 0 at (-60, 200), 1 at (60, 200), 2 at (-60, 80), 5
				// at (60, -40).
				Button(panels[i][j], panel.transform, -60 + 120 * (j % 2), 200 - 120 * (j / 2), -0.5f, 100, 100);
			}
		}
		Button("next", makeup, 250, -450, -1, 120, 80);
		Button("pause", makeup, 250, 450, -1, 80, 80);
		Hidden(Add("facebase1", makeup, 0, 0, -1));
		Hidden(Add("facebase2", makeup, 0, 0, -1));
		foreach (string tag in new[] { "lapis_face", "sombra_face", "rimel_face", "olho_face", "sobran_face", "labio_face" })
		{
			Sheet(Hidden(Add(tag, makeup, 0, 0, -2)), 3, 2, 0);
		}
		Sheet(Hidden(Add("blush_face", makeup, 0, 0, -2)), 2, 2, 0);

		// Dress-up: the hair and outfit panels (off to x -550) with their arrows, the layers carried over.
		GameObject hair = Add("painel9", null, -550, 3600, -1), outfit = Add("painel10", null, -550, 3600, -1);
		Button("setatras", hair.transform, -60, 0, -0.5f, 80, 80);
		Button("setafrente", hair.transform, 60, 0, -0.5f, 80, 80);
		Button("setatras2", outfit.transform, -60, 0, -0.5f, 80, 80);
		Button("setafrente2", outfit.transform, 60, 0, -0.5f, 80, 80);
		Button("roupas1", dress, 250, 300, -1, 100, 100);
		Button("roupas2", dress, 250, 150, -1, 100, 100);
		Button("nextfinal", dress, 250, -450, -1, 120, 80);
		Button("pause", dress, 250, 450, -1, 80, 80);
		Sheet(Add("cabelos", dress, 0, 100, -2), 6, 3, 12);
		Sheet(Add("roupas", dress, 0, -100, -2), 5, 3, 0);
		Add("jessica", dress, 170, -222, -1);
		foreach (string tag in new[] { "labios", "lapis", "olho", "rimel", "sobrancelha", "sombra" })
		{
			Hidden(Add(tag, dress, 0, 100, -3));
		}

		// Final screen, pause screen and mode menu.
		Button("photo", final, -200, -400, -1, 120, 80);
		Button("facebookshare", final, 0, -400, -1, 120, 80);
		Button("retry", final, 200, -400, -1, 120, 80);
		Hidden(Add("toast", final, 0, 0, -2));
		Hidden(Add("toast1", final, 0, -60, -2));
		Button("resume", pause, 0, 150, -1, 200, 80);
		Button("mainmenu", pause, 0, -50, -1, 200, 80);
		Button("play.spa", modes, -200, -300, -1, 150, 100);
		Button("play.maqui", modes, 0, -300, -1, 150, 100);
		Button("play.roupa", modes, 200, -300, -1, 150, 100);
		GameObject rate = Button("buttonRATE", modes, -600, 70, -2, 300, 120);
		// In fractions of the 300 by 120 rate button: 60 by 48 units, centred at world (-480,
		// -2438) and z -2.5.
		Button("buttonCANCEL", rate.transform, 0.4f, -0.9f, -0.5f, 0.2f, 0.4f);

		// The loading panel and the promo pop-up ride with the camera; the pop-up starts hidden.
		Add("loading", camera.transform, 700, 0, 5, 640, 1040);
		GameObject promo = Add("promo", camera.transform, 0, 0, 8, 400, 300);
		// Turned off before any script is added. RandomGameAd therefore gets no Awake or OnEnable
		// from AddComponent until promo is turned on, and Tap and Physics.Raycast skip the whole
		// subtree.
		promo.SetActive(false);
		// Offsets scale by promo's 400 by 300: the image sits 60 units above its centre, the text
		// 90 below.
		GameObject promoImage = Add("promoimage", promo.transform, 0, 0.2f, -0.1f), promoText = Add("promotext", promo.transform, 0, -0.3f, -0.1f);
		promoImage.AddComponent<Image>();
		promoText.AddComponent<Text>().text = "Try it!";
		RandomGameAd ad = promo.AddComponent<RandomGameAd>();
		ad.thisTextObject = promoText;
		ad.AdImage = promoImage;
		ad.differentAdSprites = new[] { new Sprite { name = "nails2" }, new Sprite { name = "feet" }, new Sprite { name = "removal" } };

		// The holders of the other scripts.
		mainScript game = Add("game", null, 0, 0, 0).AddComponent<mainScript>();
		// Every public AudioClip field gets a clip named after the field, so logged sounds can be
		// told apart.
		foreach (FieldInfo clip in typeof(mainScript).GetFields())
		{
			if (clip.FieldType == typeof(AudioClip))
			{
				clip.SetValue(game, new AudioClip { name = clip.Name });
			}
		}
		game.PROMOAD = promo;
		Add("admob", null, 0, 0, 0).AddComponent<AdMob>();
		Add("flash", final, 0, 0, -0.2f, 20, 20).AddComponent<flashScript>();
		GameObject touchPromo = Add("touchpromo", menu, 0, -420, -1);
		touchPromo.AddComponent<BoxCollider>().size = new Vector3(200, 100, 1);
		touchPromo.AddComponent<TouchPromo>();
		GameObject press = Add("animate", menu, 200, 420, -1);
		press.AddComponent<Image>();
		press.AddComponent<animate>().mySprites = new[] { new Sprite { name = "animate0" }, new Sprite { name = "animate1" }, new Sprite { name = "animate2" } };
		press.GetComponent<Image>().sprite = press.GetComponent<animate>().mySprites[0];
	}

	/// <summary>
	/// Made directly, not through Add: no tag, no Renderer and not in objects, though Host still
	/// tracks it.
	/// </summary>
	static Transform Root(float y) => new GameObject("screen " + y) { transform = { localPosition = new Vector3(0, y, 0) } }.transform;

	static string[] Row(string name, int count)
	{
		string[] tags = new string[count];
		for (int i = 0; i < count; i++)
		{
			tags[i] = name + (i + 1);
		}
		return tags;
	}

	GameObject Add(string tag, Transform parent, float x, float y, float z, float width = 1, float height = 1)
	{
		GameObject item = new GameObject(tag) { tag = tag };
		item.transform.parent = parent;
		item.transform.localPosition = new Vector3(x, y, z);
		item.transform.localScale = new Vector3(width, height, 1);
		item.AddComponent<Renderer>();
		objects.Add(item);
		return item;
	}

	GameObject Button(string tag, Transform parent, float x, float y, float z, float width, float height)
	{
		GameObject button = Add(tag, parent, x, y, z, width, height);
		// The collider's default size of 1 is scaled by width and height, so the box matches the
		// object.
		button.AddComponent<BoxCollider>();
		button.AddComponent<scriptButton>();
		return button;
	}

	static GameObject Hidden(GameObject item)
	{
		item.GetComponent<Renderer>().enabled = false;
		return item;
	}

	static void Clear(GameObject item) => item.GetComponent<Renderer>().material.color.a = 0;

	static scriptAnimation Sheet(GameObject item, int columns, int rows, int frame)
	{
		scriptAnimation sheet = item.AddComponent<scriptAnimation>();
		sheet.columnSize = columns;
		sheet.rowSize = rows;
		sheet.totalFrames = columns * rows;
		sheet.indexOfFrameToUse = frame;
		sheet.useOneFrame = true;
		return sheet;
	}
}
