/*
 * Each physics step grows the object and moves it sideways between a random left bound and a
 * random right bound. At each bound it reverses direction and halves its speed.
 */
using UnityEngine;

public class SharOverlayScript : MonoBehaviour {

    public float speed;
    public float MinSpeed = 0.5f;
    public float MaxSpeed = 1.0f;

    public float LeftInterval;
    public float RightInterval;
    public float[] MinInterval = { -2f, -1f };
    public float[] MaxInterval = { 1f, 2f };

    public GameObject Prefab;

    public bool left = true;
	// Use this for initialization
	void Start () {

        speed = Random.Range(MinSpeed, MaxSpeed);

        LeftInterval = Random.Range(MinInterval[0], MinInterval[1]);
        RightInterval = Random.Range(MaxInterval[0], MaxInterval[1]);

	}
	
    void FixedUpdate()
    {        
        // Each step enlarges x and y by the same random amount between 0.01 and 0.05.
        float step = Random.Range(0.01f, 0.05f);
        transform.localScale += new Vector3( step, step, 0 );

        float LocalSpeed;

        if (left)
        {
            LocalSpeed = -speed;
        }
        else
        {
            LocalSpeed = speed;
        }

        transform.position += new Vector3(LocalSpeed * Time.deltaTime, 0, 0);

        if (transform.position.x < LeftInterval && left)
        {
            left = false;
            // Speed halves on every reversal, so 0.8 becomes 0.4 and then 0.2, and the swings slow
            // down over time.
            speed = speed / 2;
        }
        else if ( transform.position.x > RightInterval && !left)
        {
            left = true;
            speed = speed / 2;
        }
	}

}
