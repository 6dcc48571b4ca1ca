/*
 * Draws a health bar whose foreground texture is clipped to the health left; each Fire1 press
 * lowers health by one.
 */
using System;
using UnityEngine;

[Serializable]
public class healthScript : MonoBehaviour
{
	public Texture2D clockBG;

	public Texture2D clockFG;

	public float clockFGMaxWidth;

	public float currentHealth;

	public object startTime;

	public float width;

	public float height;

	public float x;

	public float y;

	public float clockfgwidthdrawTexture;

	public float clockfgheightdrawTexture;

	public float firstXBeginGroup;

	public float secondYBeginGroup;

	public float clockHeight;

	public virtual void Start()
	{
		startTime = 10f;
		// Full bar width is the texture's pixel width, read once at start.
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100f;
		firstXBeginGroup = 5f;
		secondYBeginGroup = 6f;
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			currentHealth -= 1f;
		}
	}

	public virtual void OnGUI()
	{
		// Health 75 with a 200-pixel texture gives a 150-pixel clip.
		float fg_Width = currentHealth / 100f * clockFGMaxWidth;
		Debug.Log("current health " + currentHealth);
		GUI.BeginGroup(new Rect(x, y, width, height));
		// This inner group clips the texture drawn at its origin, so only fg_Width of it shows.
		GUI.BeginGroup(new Rect(firstXBeginGroup, secondYBeginGroup, fg_Width, clockHeight));
		GUI.DrawTexture(new Rect(0f, 0f, clockfgwidthdrawTexture, clockfgheightdrawTexture), clockFG);
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
