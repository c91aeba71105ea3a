// Stand-in for the LeanTween tween library, written from the game's one call: scale, with setLoopPingPong,
// linear. The tween is a component on the object it scales and runs in its Update.
using UnityEngine;

public static class LeanTween
{
	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr>();
		tween.from = gameObject.transform.localScale;
		tween.to = to;
		tween.time = time;
		tween.startAt = Host.now;
		return tween;
	}
}

public class LTDescr : MonoBehaviour
{
	internal Vector3 from, to;
	internal float time;
	internal double startAt;
	bool pingPong;

	/// <summary>Goes to the target in the tween's time and back in the same time, forever.</summary>
	public LTDescr setLoopPingPong()
	{
		pingPong = true;
		return this;
	}

	void Update()
	{
		double done = (Host.now - startAt) / time;
		if (pingPong)
		{
			done %= 2;
			done = done > 1 ? 2 - done : done;
		}
		transform.localScale = Vector3.Lerp(from, to, (float)done);
	}
}
