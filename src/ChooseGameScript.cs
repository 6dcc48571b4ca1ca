using UnityEngine;

/// <summary>
/// A button on the global menu that starts a game of its mode.
/// </summary>
public class ChooseGameScript : MonoBehaviour {

	public string GameType = "Easy";  // "Free" / "Easy" / "Hard"

	public void OnMouseDown () {
		GameControllerScript controllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
		controllerScript.changeGameTypeDelegate(GameType);
		controllerScript.GlobalMenu.SetActive(false);
		controllerScript.StartGame();
	}
}
