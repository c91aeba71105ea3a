/*
 * Every interval, moves this object to a random local position and flashes it, fading its material
 * alpha from 0 to 1 and back via iTween.
 */
using UnityEngine;

[System.Serializable]
public class flashScript : MonoBehaviour
{
	public float timeScale = 1;

	public void Start()
	{
		InvokeRepeating("SetFlashs", 0, timeScale);
	}

	public void SetFlashs()
	{
		Color alpha = GetComponent<Renderer>().material.color;
		alpha.a = 0;
		GetComponent<Renderer>().material.color = alpha;

		// Integer overload with exclusive maximum, so x lands in -216..215.
		float x_pos = Random.Range(-216, 216);
		float y_pos = Random.Range(-421, 210);

		transform.localPosition = new Vector3(x_pos, y_pos, -0.2f);

		iTween.FadeTo(gameObject, 1f, 0.1f);
		iTween.FadeTo(gameObject, iTween.Hash("delay", 0.1f, "alpha", 0, "time", 0.1f));

		timeScale = Random.Range(0, 1);
	}
}
