/*
 * Sends each mouse press or new first touch to the object under the pointer. A 2D raycast at the
 * pointer's world position finds the object, and its tag selects the handler. When
 * gameControllerScript.isPlay is true, releasing Escape opens the in-game menu, and releasing Menu
 * also opens the global menu. setAudio toggles the volume of each audio source and swaps the audio
 * button sprites.
 */
using UnityEngine;

public class TouchAction : MonoBehaviour {
	
	private RaycastHit2D aHit;
	public GameObject[] audioButtons;
	public Sprite[] audioSprites;
	AudioListener listener;
	public GameObject[] audioSource;
	public GameControllerScript gameControllerScript;
	public PlayButtonScript ShowInGameMenu;
	public MenuScript GlobalMenu;
	public SaveScript saveScript;
	public ScoreOverlayController bestScore;
	public GameObject TeseExitButton;
	
	void Start () {
		listener = GetComponent<AudioListener>();
	}       
	
	void onClick () {
		aHit = new RaycastHit2D();
		// A zero direction hits only colliders at that point. The assignment works as a condition
		// through RaycastHit2D's bool conversion, which is true when a collider was hit.
		if(aHit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero))
		{
			Debug.Log(aHit.transform.tag );
		  // Tags not listed here, and "playGUI", do nothing.
		  switch(aHit.transform.tag){
			  case "playGUI":
				break;
			  case "AudioButton":
				setAudio();
				Debug.Log("AUDIO");
				break;
			  case "ChoseGameButton":
				aHit.transform.gameObject.GetComponent<ChooseGameScript>().OnMouseDown();
				break;
			 case "MenuButton":
				aHit.transform.gameObject.GetComponent<MenuScript>().OnMouseDown();
				break;
			case "PlayButton":
				aHit.transform.gameObject.GetComponent<PlayButtonScript>().OnMouseDown();
				break;
			case "RestartButton":
				aHit.transform.gameObject.GetComponent<RestartScript>().OnMouseDown();
				break;
			case "shareGUI":
				// Opens a fixed web address with Application.OpenURL.
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.ValraVel.PigSmashBubbles");
				break;
			case "Pig" :				
				gameControllerScript.ObjectClick("Pig", aHit.transform.gameObject);
				break;
			case "Object":
				aHit.transform.gameObject.GetComponent<BallControllerScript>().OnClick(true);
				break;
		  }
		}
	}
	
	/// <summary>
	/// Each source is flipped on its own: audible ones go to 0, silent ones to 1. All buttons show
	/// the sprite for the last source handled, audioSprites[1] when muted and audioSprites[0] when
	/// audible, so at least two sprites are needed.
	/// </summary>
	void setAudio(){
		for(int i = 0; i < audioSource.Length; i++){	
			if(audioSource[i].audio.volume > 0) {								
				audioSource[i].audio.volume = 0;
				for(int n = 0; n < audioButtons.Length; n++){
				audioButtons[n].GetComponent<SpriteRenderer>().sprite = audioSprites[1];
				}
			} else {
				for(int j = 0; j < audioButtons.Length; j++) {
					audioButtons[j].GetComponent<SpriteRenderer>().sprite = audioSprites[0];
				}
				audioSource[i].audio.volume = 1;
			}
		}
	}
	
    void Update () {
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            onClick();
        }
        if(Input.GetKeyUp(KeyCode.Escape) && gameControllerScript.isPlay){
            ShowInGameMenu.OnMouseDown();
        }
        if(Input.GetKeyUp(KeyCode.Menu) && gameControllerScript.isPlay){
            // In-game menu first, then the global menu.
            ShowInGameMenu.OnMouseDown();
            GlobalMenu.OnMouseDown();
        }
     }  
}
