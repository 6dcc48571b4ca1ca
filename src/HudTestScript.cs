/*
 * Every second this adds a random amount to a running score, shows it as floating text through the
 * attached HUDText, and writes the total into ScoreLabel.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(HUDText))]
public class HudTestScript : MonoBehaviour {
    HUDText ht;
    public UILabel ScoreLabel;
    public Color OverlayScoreColor;
    private int score=0;
    int added;
	// Use this for initialization
	void Start () {
        ht = GetComponent<HUDText>();
        StartCoroutine("AddScore");
	}

    IEnumerator AddScore()
    {
        yield return new WaitForSeconds(1);
        // The int overload excludes 100, so each step adds 0 to 99.
        added= Random.Range(0,100);
        AddScore(added);
        // Restarting itself by name keeps the one-second cycle going.
        StartCoroutine("AddScore");
    }

    void AddScore(int add)
    {
        ht.Add(add,OverlayScoreColor,0.5f);
        score += add;
        ScoreLabel.text = score.ToString();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
