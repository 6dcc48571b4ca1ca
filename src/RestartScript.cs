using UnityEngine;

/// <summary>
/// The restart button of the in-game and high-score menus.
/// </summary>
public class RestartScript : MonoBehaviour {

	public void OnMouseDown () {
		GameControllerScript controllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
		controllerScript.InGameMenu.SetActive(false);
		controllerScript.HiScoreMenu.SetActive(false);
		controllerScript.restartGameDelegate();
	}
}
