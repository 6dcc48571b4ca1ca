using UnityEngine;

/// <summary>
/// Best scores live only in these fields. Load just logs them.
/// </summary>
public class SaveScript : MonoBehaviour {
	
	public int easyScore;
	public int hardScore;
	string easyPath = "Easy";
	string hardPath = "Hard";
	
	void Start () {
		Load();
	}
	
	/// <summary>
	/// Keeps the higher score per mode and ignores any other type.
	/// </summary>
	public void Save(string type, int score) {
		Load();
		switch(type){
			case "Easy": 
				if(score > easyScore) {
					SaveEasy(score);
				} 
				break;
			case "Hard": 
				if(score > hardScore) {
					SaveHard(score);
				}
				break;
		}
		
	}
	
	void SaveEasy(int score) {
		easyScore = score;
	}
	
	void SaveHard(int score) {
		hardScore = score;
	}
	
	public void Load() {
		LoadEasy();
		LoadHard();
	}
	
	void LoadEasy() {
		Debug.Log("Easy : " + easyScore);
	}
	
	void LoadHard() {		
		Debug.Log("Hard : " + hardScore);
	}
	
	/// <summary>
	/// Always returns 0.
	/// </summary>
	int LoadFromPlayerPrefs(string name) {
		int levelCount = 0;
		
		return levelCount;
	}
	
	void SavePlayerPrefs(string name, int score) {
	}

	public void OnApplicationQuit () {
	}
}
