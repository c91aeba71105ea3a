using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One run of the game: builds the scene, runs its first frame, then carries out commands, one a line, in
/// frames of 1/60 s: tap TAG, key escape|a, wait SECONDS, click TAG METHOD, show TAG.
/// </summary>
public sealed class Session
{
	readonly Scene scene;
	readonly TextWriter output;

	public Session(TextWriter output, int screenWidth = 720, int screenHeight = 1280)
	{
		this.output = output;
		// Must come before the Scene, since every new GameObject joins Host's object list; it
		// drops earlier objects and the cached PlayerPrefs.
		Host.Reset();
		Host.SetScreen(screenWidth, screenHeight);
		// Set before the Scene so log lines from Awake and OnEnable during building reach output.
		Host.Log = line =>
		{
			output.WriteLine(line);
			Quit |= line == "quit";
		};
		scene = new Scene();
		Host.Frame();
	}

	public bool Quit { get; private set; }

	public static void Main()
	{
		Session session = new Session(Console.Out);
		string line;
		while (!session.Quit && (line = Console.ReadLine()) != null)
		{
			session.Do(line);
		}
	}

	public void Do(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "tap")
		{
			Tap(words[1]);
		}
		else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], true, out KeyCode key))
		{
			// The release is queued and takes effect in the next frame, so Input.GetKeyUp sees it
			// for exactly that one frame.
			Host.ReleaseKey(key);
			Host.Frame();
		}
		else if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
		{
			// Rounded to whole 60 Hz frames: 0.5 s gives 30, 0.01 gives 1, 0.008 gives 0; a logged
			// quit stops the loop early.
			for (long frames = (long)Math.Round(seconds * 60); frames > 0 && !Quit; frames--)
			{
				Host.Frame();
			}
		}
		else if (words.Length == 3 && words[0] == "click" && Find(words[1]) != null)
		{
			Click(Find(words[1]), words[2]);
		}
		else if (words.Length == 2 && words[0] == "show" && Find(words[1]) != null)
		{
			Show(Find(words[1]));
		}
		else if (words.Length >= 2 && (words[0] == "click" || words[0] == "show"))
		{
			output.WriteLine("no " + words[1]);
		}
		else if (words.Length > 0)
		{
			output.WriteLine("unknown command: " + command);
		}
	}

	/// <summary>The active object with that tag, else the first one.</summary>
	public GameObject Find(string tag) => scene.objects.Where(o => o.tag == tag).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

	/// <summary>A touch begins at the object's screen point, and ends there a frame later.</summary>
	void Tap(string tag)
	{
		if (Find(tag) == null)
		{
			output.WriteLine("no " + tag);
			return;
		}
		Camera camera = Camera.main;
		// Units per screen pixel: at size 520 and height 1280, one pixel is 0.8125 units.
		float unit = 2 * camera.orthographicSize / Screen.height;
		foreach (GameObject item in scene.objects.Where(o => o.tag == tag && o.activeInHierarchy))
		{
			Vector3 offset = item.transform.position - camera.transform.position;
			// With the camera moved to (0, 1200), spa's pause at world (250, 1650) has offset
			// (250, 450), giving pixel (667.7, 1193.8) on a 720 by 1280 screen.
			Vector2 point = new Vector2(offset.x / unit + Screen.width / 2f, offset.y / unit + Screen.height / 2f);
			if (point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height)
			{
				// The raycast in the Began frame hits the nearest collider at that point, which
				// may be another object than the tagged one; each tap takes two frames.
				Host.Touch(point, TouchPhase.Began);
				Host.Frame();
				Host.Touch(point, TouchPhase.Ended);
				Host.Frame();
				return;
			}
		}
		output.WriteLine(tag + " is not on screen");
	}

	/// <summary>What a UI button wired in the scene does: calls that public method on the object's scripts.</summary>
	void Click(GameObject target, string method)
	{
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
		{
			// Public parameterless methods only; a script without one is passed over, so an
			// unknown method prints nothing.
			MethodInfo call = script.GetType().GetMethod(method, Type.EmptyTypes);
			try
			{
				object result = call?.Invoke(script, null);
				if (call != null && call.ReturnType != typeof(void))
				{
					output.WriteLine(method + " -> " + result);
				}
			}
			catch (TargetInvocationException e)
			{
				// The failure is reported and the remaining scripts still get the call.
				output.WriteLine("exception " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	void Show(GameObject item)
	{
		Transform transform = item.transform;
		string line = item.tag + " position=" + Format(transform.localPosition) + " scale=" + Format(transform.localScale) + " angle=" + Format(transform.eulerAngles.z) + " active=" + item.activeSelf;
		Renderer renderer = item.GetComponent<Renderer>();
		if (renderer != null)
		{
			line += " visible=" + renderer.enabled + " alpha=" + Format(renderer.material.color.a);
		}
		line += " layer=" + item.layer;
		scriptAnimation sheet = item.GetComponent<scriptAnimation>();
		if (sheet != null)
		{
			line += " frame=" + sheet.indexOfFrameToUse;
		}
		Sprite sprite = item.GetComponent<Image>()?.sprite;
		if (sprite != null)
		{
			line += " sprite=" + sprite.name;
		}
		string text = item.GetComponent<Text>()?.text;
		if (text != null)
		{
			line += " text=\"" + text.Replace("\n", "\\n") + "\"";
		}
		foreach (AudioSource audio in item.GetComponents<AudioSource>())
		{
			line += " " + audio.clip.name + "=" + Format(audio.volume);
		}
		output.WriteLine(line);
	}

	static string Format(Vector3 v) => "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";

	/// <summary>
	/// Adding 0.0 turns a negative zero into zero, so -0.004, rounded to -0, prints 0 rather than
	/// -0.
	/// </summary>
	static string Format(float value) => (Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
}
