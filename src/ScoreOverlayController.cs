using UnityEngine;

/// <summary>
/// Shows a score in its label, and each change as a floating text beside it.
/// </summary>
[RequireComponent(typeof(HUDText))]
public class ScoreOverlayController : MonoBehaviour {

	public UILabel ScoreLabel;
	public Color OverlayScoreColor;

	public void AddScore(int add, bool overlay, int score) {
		if(overlay){
			GetComponent<HUDText>().Add(add, OverlayScoreColor, 0.5f);
		}
		UpdateScore(score);
	}

	public void UpdateScore(int score) {
		ScoreLabel.text = score.ToString();
	}

	public void ClearScore() {
		ScoreLabel.text = string.Empty;
	}
}
