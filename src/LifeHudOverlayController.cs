using UnityEngine;

/// <summary>
/// Placeholder with no behaviour; Start and Update are both empty.
/// </summary>
public class LifeHudOverlayController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
