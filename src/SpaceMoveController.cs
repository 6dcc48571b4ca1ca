/*
 * Each frame this shifts four background layers opposite to the mouse movement, and layers with
 * smaller divisors move further, which gives a parallax effect.
 */
using UnityEngine;

public class SpaceMoveController : MonoBehaviour {

	public GameObject[] childs;
	private int[] moves;
	private Vector3 startBackgroundPosition;
	private Vector3 CurrentMousePosition;
	private Vector3 PrevMousePosition;
	// Use this for initialization
	void Start () {
		moves = new int[4];
		moves[0] = 1400;
		moves[1] = 1000;
		moves[2] = 800;
		moves[3] = 600;
		CurrentMousePosition = Input.mousePosition;

	}
	
	// Update is called once per frame
	void Update () {
		PrevMousePosition = CurrentMousePosition;
		CurrentMousePosition = Input.mousePosition;
		Debug.Log("PrevMousePosition : "+PrevMousePosition.ToString()+" -- CurrentMousePosition : "+CurrentMousePosition.ToString());
		for(int i = 0; i < 4 ; i++)
		{
			// childs needs at least four entries; a 120-pixel rightward mouse move shifts layer 0
			// by about -0.086 units and layer 3 by -0.2.
			childs[i].transform.position -= new Vector3((CurrentMousePosition.x-PrevMousePosition.x)/moves[i],(CurrentMousePosition.y-PrevMousePosition.y)/moves[i],0);
		}
	}
}
