// Stand-in for the Unity engine (UnityEngine), written for this project from what its scripts call; not
// Unity's code. It does the work that the game's flow depends on: objects and components, the MonoBehaviour
// lifecycle, coroutines and invokes, a fixed clock of 60 frames a second, transforms, an orthographic camera
// with box-collider raycasts, touches and keys fed by the host, and PlayerPrefs kept in a file. There is no
// renderer, sound device or store: those calls end in a log line. Host is the surface that the example host
// and the tests drive it through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal const double Epsilon = 1e-4;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invocations = new List<Invocation>();
		internal static readonly List<string> screenshots = new List<string>();
		internal static int frame;
		internal static System.Random random = new System.Random();
		internal static List<Touch> touches = new List<Touch>(), nextTouches = new List<Touch>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>(), nextKeysUp = new HashSet<KeyCode>();
		internal static event Action Resetting;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static double now => frame / 60.0;

		/// <summary>Where the stand-ins' log lines go.</summary>
		public static Action<string> Log = Console.WriteLine;

		public static void Touch(Vector2 position, TouchPhase phase) => nextTouches.Add(new Touch { position = position, phase = phase });

		public static void ReleaseKey(KeyCode key) => nextKeysUp.Add(key);

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Forgets every object, coroutine, invoke and input, and reads PlayerPrefs again.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			invocations.Clear();
			screenshots.Clear();
			nextTouches.Clear();
			nextKeysUp.Clear();
			touches.Clear();
			keysUp.Clear();
			frame = 0;
			random = new System.Random();
			SetScreen(720, 1280);
			PlayerPrefs.values = null;
			Resetting?.Invoke();
		}

		/// <summary>Runs one frame: input, Start and Update, invokes, coroutines, then the frame's screenshots.</summary>
		public static void Frame()
		{
			frame++;
			touches = nextTouches;
			nextTouches = new List<Touch>();
			keysUp = nextKeysUp;
			nextKeysUp = new HashSet<KeyCode>();
			foreach (Touch touch in touches)
			{
				if (touch.phase == TouchPhase.Began && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(touch.position), out RaycastHit hit, float.PositiveInfinity))
				{
					foreach (MonoBehaviour script in hit.transform.gameObject.components.OfType<MonoBehaviour>().ToList())
					{
						script.Send("OnMouseDown");
					}
				}
			}
			List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.awoken).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started && script.live)
				{
					script.started = true;
					script.Send("Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started && script.live)
				{
					script.Send("Update");
				}
			}
			foreach (Invocation invocation in invocations.ToList())
			{
				while (now >= invocation.next - Epsilon)
				{
					invocation.next += invocation.rate;
					invocation.owner.Send(invocation.method);
				}
			}
			// The newest coroutine resumes first, so one that started a move resumes after the move's
			// last step and has the last word on where the object stands.
			foreach (Coroutine coroutine in Enumerable.Reverse(coroutines.ToList()))
			{
				if (!coroutine.done && coroutine.frame < frame && (coroutine.resumeAt < 0 || now >= coroutine.resumeAt - Epsilon))
				{
					coroutine.Step();
				}
			}
			coroutines.RemoveAll(c => c.done);
			screenshots.ForEach(path => File.WriteAllBytes(path, new byte[0]));
			screenshots.Clear();
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				method = methods[(type, name)] = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			}
			return method;
		}

		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			Log("exception " + e.GetType().Name + ": " + e.Message);
		}

		internal static string Number(float value) => (Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
	}

	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true, activating;

		public string tag = "Untagged";

		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == active)
			{
				return;
			}
			// As in Unity, an object can't be turned off from its own OnEnable: the call is refused.
			if (activating)
			{
				Host.Log("cannot deactivate " + name + " while it is being activated");
				return;
			}
			active = value;
			activating = value;
			// Deactivating here only ends the object's own scripts' coroutines and sends no
			// OnDisable, and activating sends Awake and OnEnable only to its own scripts, not its
			// children's; Unity does both for the whole hierarchy.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				if (!value)
				{
					Host.coroutines.ForEach(c => c.done |= c.owner == script);
				}
				else if (active && activeInHierarchy)
				{
					script.Activate();
				}
			}
			activating = false;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script && activeInHierarchy)
			{
				script.Activate();
			}
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool live => enabled && gameObject.activeInHierarchy;

		internal void Activate()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (enabled && gameObject.activeInHierarchy)
			{
				Send("OnEnable");
			}
		}

		internal void Send(string message)
		{
			MethodInfo method = Host.Method(GetType(), message);
			try
			{
				method?.Invoke(this, null);
			}
			catch (Exception e)
			{
				Host.Report(e);
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invocations.Add(new Invocation { owner = this, method = methodName, next = Host.now + time, rate = repeatRate });
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double resumeAt;
		internal bool done;

		internal void Step()
		{
			try
			{
				bool more = routine.MoveNext();
				done = done || !more;
			}
			catch (Exception e)
			{
				done = true;
				Host.Report(e);
			}
			frame = Host.frame;
			// Only a WaitForSeconds delays the next step; anything else, a yielded Coroutine
			// included, resumes on the next frame, whereas Unity waits for a yielded Coroutine to
			// finish.
			resumeAt = routine.Current is WaitForSeconds wait ? Host.now + wait.seconds : -1;
		}
	}

	internal sealed class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal double next;
		internal double rate;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles;

		public Transform parent;

		internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			// Parent rotation is ignored here, unlike Unity, where it turns children's world
			// positions.
			get => parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 offset = value - parent.position, scale = parent.lossyScale;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}

		/// <summary>Turns the object about the z axis through point; the game turns about nothing else.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			double radians = Math.Sign(axis.z) * angle * Math.PI / 180;
			Vector3 offset = position - point;
			position = point + new Vector3((float)(offset.x * Math.Cos(radians) - offset.y * Math.Sin(radians)), (float)(offset.x * Math.Sin(radians) + offset.y * Math.Cos(radians)), offset.z);
			eulerAngles.z += (float)(Math.Sign(axis.z) * angle);
		}
	}

	public class Renderer : Component
	{
		Material shared;

		public bool enabled = true;

		public Material material => shared ??= new Material();

		/// <summary>
		/// Returns this same instance, unlike Unity, where material is a per-renderer copy and
		/// sharedMaterial the asset other renderers share.
		/// </summary>
		public Material sharedMaterial => material;
	}

	public class Material
	{
		/// <summary>
		/// A field here, so one channel can be set in place as Scene.Clear does; in Unity color is
		/// a property that returns a copy.
		/// </summary>
		public Color color = new Color(1, 1, 1, 1);

		public Vector2 mainTextureOffset;

		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 eye = transform.position;
			// Every camera is treated as orthographic and the ray always runs along +z whatever
			// its rotation, unlike Unity, which follows the camera's projection and facing.
			return new Ray(new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest active box on the ray (which runs along +z) within maxDistance, but on layer 2.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float nearest = float.PositiveInfinity;
			foreach (GameObject candidate in Host.objects)
			{
				BoxCollider box = candidate.GetComponent<BoxCollider>();
				if (box == null || candidate.layer == 2 || !candidate.activeInHierarchy)
				{
					continue;
				}
				Vector3 centre = candidate.transform.position, size = Vector3.Scale(box.size, candidate.transform.lossyScale);
				float distance = centre.z - Math.Abs(size.z) / 2 - ray.origin.z;
				// Boxes are axis-aligned on the object's position, ignoring rotation and any
				// collider centre offset, unlike Unity.
				if (Math.Abs(ray.origin.x - centre.x) <= Math.Abs(size.x) / 2 && Math.Abs(ray.origin.y - centre.y) <= Math.Abs(size.y) / 2 && distance >= 0 && distance <= maxDistance && distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = candidate.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { A, Escape }

	public enum TextAnchor { UpperCenter }

	public enum SystemLanguage { Chinese, English, French, German, Italian, Portuguese, Spanish, Unknown }

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount => Host.touches.Count;

		public static Touch GetTouch(int index) => Host.touches[index];

		public static bool GetKeyUp(KeyCode key) => Host.keysUp.Contains(key);
	}

	public static class Time
	{
		/// <summary>
		/// Counts frames at 60 a second, so it moves only when Host.Frame runs, unlike Unity's real
		/// elapsed time.
		/// </summary>
		public static float time => (float)Host.now;

		/// <summary>
		/// Fixed at 1/60 s, unlike Unity, where it is the last frame's real length.
		/// </summary>
		public static float deltaTime => 1f / 60;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 720;

		public static int height { get; internal set; } = 1280;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Host.SetScreen(width, height);
			Host.Log("resolution " + width + "x" + height);
		}
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
				case "zh": return SystemLanguage.Chinese;
				case "en": return SystemLanguage.English;
				case "fr": return SystemLanguage.French;
				case "de": return SystemLanguage.German;
				case "it": return SystemLanguage.Italian;
				case "pt": return SystemLanguage.Portuguese;
				case "es": return SystemLanguage.Spanish;
				default: return SystemLanguage.Unknown;
				}
			}
		}

		public static void OpenURL(string url) => Host.Log("url " + url);

		/// <summary>
		/// Only logs and the program keeps running, unlike Unity, which closes the player; Session
		/// stops on this line.
		/// </summary>
		public static void Quit() => Host.Log("quit");

		/// <summary>Nothing is drawn here, so the picture is a blank placeholder file, written at the end of
		/// the frame, as Unity writes it once the frame is drawn.</summary>
		public static void CaptureScreenshot(string filename)
		{
			Host.screenshots.Add(filename);
			Host.Log("screenshot " + filename);
		}
	}

	/// <summary>Kept as key=value lines in a file in the folder the program runs in.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1], CultureInfo.InvariantCulture))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void Save() => File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
	}

	public static class Random
	{
		public static int Range(int min, int max) => Host.random.Next(min, max);
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool loop;

		public bool playOnAwake;

		public float volume = 1;

		public void Play() => Host.Log("sound " + clip?.name + " " + Host.Number(volume));
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}
}
