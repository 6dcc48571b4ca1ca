using UnityEngine;

/// <summary>
/// The menu button of the in-game and high-score menus: back to the global menu.
/// </summary>
public class MenuScript : MonoBehaviour {

	public void OnMouseDown () {
		GameControllerScript controllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
		controllerScript.InGameMenu.SetActive(false);
		controllerScript.HiScoreMenu.SetActive(false);
		controllerScript.stopGameDelegate();
		controllerScript.GlobalMenu.SetActive(true);
	}
}
