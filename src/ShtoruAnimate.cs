/*
 * Shows sprites[0] and then sprites[1] for AnimateTime each, waits AnimateInterval, and restarts
 * itself by name. It needs at least two sprites and a SpriteRenderer.
 */
using UnityEngine;
using System.Collections;

public class ShtoruAnimate : MonoBehaviour {

	public Sprite [] sprites;

	public float AnimateInterval;
	public float AnimateTime;

	public SpriteRenderer render;

	// Use this for initialization
	void Start () {

		render = GetComponent<SpriteRenderer>();

		StartCoroutine("Animate");
	} 	

	IEnumerator Animate()
	{
        render.sprite = sprites[0];
        yield return new WaitForSeconds(AnimateTime);

        render.sprite = sprites[1];
        yield return new WaitForSeconds(AnimateTime);


        yield return new WaitForSeconds(AnimateInterval);
		StartCoroutine("Animate");
	}

	// Update is called once per frame
	void Update () {

	}
}
