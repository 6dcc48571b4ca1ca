using UnityEngine;

/// <summary>
/// The pause button, and the resume button of the in-game menu.
/// </summary>
public class PlayButtonScript : MonoBehaviour {

	public void OnMouseDown () {
		GameControllerScript controllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
		if(controllerScript.isPlay){
			controllerScript.exitToMenuDelegate();
			controllerScript.InGameMenu.SetActive(true);
		} else if(controllerScript.InGameMenu.activeSelf){
			controllerScript.InGameMenu.SetActive(false);
			controllerScript.exitFromMenuDelegate();
		}
	}
}
