/*
 * Draws a clock bar in OnGUI whose visible width follows currentHealth as a percentage, and uses
 * the pause texture when showPause is set; timeBelow sets that percentage from elapsed time, and
 * each Fire1 press lowers it by one.
 */
using UnityEngine;

public class TimeBarControllerScript : MonoBehaviour {

	public bool show=true;
	public Texture2D clockBG;
	public Texture2D pauseBG;
	public  Texture2D clockFG;
	public bool showPause;
	public float clockFGMaxWidth;
	
	public float currentHealth;
	
	private float startTime;
	
	public float width;
	public float height;
	
	public float x;
	public float y;
	
	public float clockfgwidthdrawTexture;
	public float clockfgheightdrawTexture;
	
	public float firstXBeginGroup;
	public float secondYBeginGroup;
	
	public float clockHeight;
	
	public float wCoef;
	public float hCoef;
	
	public float wSizeCoef;
	public float hSizeCoef;

	public float globalWidth;
	public float globalHeight;
	
	void Start () {
		
		startTime = 10;
		currentHealth = width;
		
		firstXBeginGroup = 5;
		secondYBeginGroup = 6;
		
		
	}

	void Update () {
		if(Input.GetButtonDown("Fire1"))
		{
			currentHealth--;
		}
	}

	
	public void timeBelow(int maxTime,int currentTime)
	{
		// Integer arithmetic truncates before the float assignment: maxTime 60 and currentTime 45
		// give 75, and a maxTime of zero throws.
		float pourcent = 100 * currentTime / maxTime;
		Debug.Log("MAXTIME : "+maxTime+" CURRENTTIME : "+currentTime+" percent : "+pourcent);
		currentHealth = pourcent;
	}
	
	
	
	void OnGUI () {

		Texture2D BG;
		if(showPause)
		{ BG = pauseBG; }
		else
		{ BG = clockBG; }

		if(show)
		{

		// With currentHealth 50 and clockFGMaxWidth 200 the bar is 100 pixels wide.
		float fg_Width = (currentHealth / 100) * clockFGMaxWidth;

		x = Screen.width * wCoef;
		y = Screen.height * hCoef;

		Debug.Log(string.Format("{2}x{3} X : {0} Y: {1}",x,y,Screen.width,Screen.height));



		GUI.BeginGroup(new Rect(x, y, width, height));

		Debug.Log(clockfgwidthdrawTexture / (Screen.width / 100));
		// This inner group clips the full-size texture to fg_Width, so it is revealed in
		// proportion to currentHealth.
		GUI.BeginGroup(new Rect(firstXBeginGroup,secondYBeginGroup,fg_Width,height));

		GUI.DrawTexture(new Rect(0, 0, clockfgwidthdrawTexture, clockfgheightdrawTexture), BG);
		GUI.EndGroup();

		GUI.EndGroup();

		}
		
	}
	
}
