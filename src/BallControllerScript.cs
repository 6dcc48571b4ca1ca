using UnityEngine;

/// <summary>
/// The inner ball of a spawned object. It rises while enabled; the generator hands it the
/// controller before the ball is activated.
/// </summary>
public class BallControllerScript : MonoBehaviour {

	public Sprite[] sprites;
	public string type = "Shar";  // "Shar" / "Bomb" / "Kinder" / "TimeBomb"
	public float speed = 2f;
	public GameControllerScript controllerScript;

	void Update () {
		transform.localPosition += new Vector3(0, speed * Time.deltaTime, 0);
		if(Camera.main.WorldToScreenPoint(transform.position).y > Screen.height){
			controllerScript.ObjectOut();
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// true is the player's tap and reports the click; false (a bomb went off) reports nothing.
	/// </summary>
	public void OnClick(bool isPlayerClick) {
		if(isPlayerClick){
			controllerScript.ObjectClick(type, gameObject);
		}
		Destroy(gameObject);
	}
}
