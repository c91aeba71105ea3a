/*
 * Grows the object's x and y scale by a fixed amount on press and shrinks it by the same amount on
 * release; wasPressed makes a release without a press do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class scriptButton : MonoBehaviour
{
	public float scaleOnTouchFactor;
	
	private bool wasPressed;
	
	public scriptButton()
	{
		scaleOnTouchFactor = 5;
	}
	
	public void ButtonPressed ()
	{
		// The change is added to the scale, not multiplied: with the default of 5, a scale of 100
		// becomes 105.
		transform.localScale = transform.localScale + new Vector3(scaleOnTouchFactor, scaleOnTouchFactor, 0); 
		wasPressed = true;
	}
	
	public void ButtonUnPressed ()
	{
		if (wasPressed)
		{
			transform.localScale = transform.localScale + new Vector3(-scaleOnTouchFactor, -scaleOnTouchFactor, 0); 
			wasPressed = false;
		}
	}
}
