/*
 * Component with empty Start and Update and a private raycast-hit field.
 */
using UnityEngine;

public class ParticleMouse : MonoBehaviour {
	
	private RaycastHit aHit;
	
	void Start () {
	}

	void Update () {
	}
}
