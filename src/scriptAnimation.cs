/*
 * Animates a sprite sheet by setting the renderer's shared material offset and scale to one cell
 * of a columnSize by rowSize grid, and can pulse the object's scale with iTween. Start shows the
 * cell at indexOfFrameToUse and schedules ScaleUp every second; Update then steps through cells by
 * time unless useOneFrame is set. Because the shared material is changed, every renderer using
 * that material shows the same cell.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class scriptAnimation : MonoBehaviour
{
	public int columnSize;

    public int rowSize;

    public float framesPerSecond;

    public int rowFrameStart;

    public int colFrameStart;

    public int totalFrames;
	
	public bool useOneFrame;
	
	public int indexOfFrameToUse;
	
	public bool isScaleAnimated;

    public float initialXscale;

    public float initialYscale;

    public float scaleXTo;

    public float scaleYTo;
	
	/// <summary>
	/// Defaults of 8 frames per second and one frame; Inspector values replace them.
	/// </summary>
	public scriptAnimation()
	{
		framesPerSecond = 8f;
		totalFrames = 1;
	}
	
	public void Start ()
	{
		SetFrame(indexOfFrameToUse);
		InvokeRepeating("ScaleUp", 0, 1);
	}
	
	/// <summary>
	/// Cells are counted left to right from the top row, because texture v grows upward. For a 4 by
	/// 2 grid, frame 5 gives column 1 and row 1, a cell size of (0.25, 0.5) and an offset of (0.25,
	/// 0).
	/// </summary>
	public void SetFrame (int numberOfFrame)
	{
		indexOfFrameToUse = numberOfFrame;
		Vector2 unitSize = new Vector2(1f / columnSize, 1f / rowSize);
		int colNum = numberOfFrame % columnSize;
		int rowNum = numberOfFrame / columnSize;
		Vector2 offset = new Vector2(colNum * unitSize.x, 1 - unitSize.y - (rowNum * unitSize.y));
		GetComponent<Renderer>().sharedMaterial.mainTextureOffset = offset;
		GetComponent<Renderer>().sharedMaterial.mainTextureScale = unitSize;
	}

    public void Update()
    {
		if (useOneFrame == false)
		{
			 // The frame comes from elapsed game time, so every instance with the same rate stays
			 // in step; at 2.3 s and 8 fps the index is 18, which becomes 0 when totalFrames is 6.
			 int index = (int) (Time.time * framesPerSecond);
			
	        index = index % totalFrames;
	
	        Vector2 unitSize1 = new Vector2(1f / columnSize, 1f / rowSize);
	
	        int column = index % columnSize;
	
	        int row = index / columnSize;
	
	        // Unlike SetFrame, this shifts the cell by colFrameStart and rowFrameStart, so the
	        // sequence can start part way into the sheet.
	        Vector2 offset = new Vector2((column + colFrameStart) * unitSize1.x, 1 - unitSize1.y - (row + rowFrameStart) * unitSize1.y);

	        GetComponent<Renderer>().sharedMaterial.mainTextureOffset = offset;
	
	        GetComponent<Renderer>().sharedMaterial.mainTextureScale = unitSize1;
		}
    }

    public void ScaleUp()
    {
		// The flag is read on each one-second call, so clearing it (as canButton10CO does) stops
		// new pulses but lets the tweens already started finish.
		if (isScaleAnimated == true)
		{
	   		 // The first tween grows in 0.5 s and the second waits 0.5 s and returns in 0.5 s, so
	   		 // each pulse fits within the 1 s repeat.
	   		 iTween.ScaleTo(gameObject, new Hashtable { { "x", scaleXTo }, { "y", scaleYTo }, { "time" , .5f }, { "EaseType", "linear"} });
	    	 iTween.ScaleTo(gameObject, new Hashtable { { "x", initialXscale }, { "y", initialYscale }, { "time" , .5f }, { "delay", .5f }, { "EaseType", "linear"} });
		}
    }
}
