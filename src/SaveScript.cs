using UnityEngine;

/// <summary>
/// Best scores live in PlayerPrefs under easyPath and hardPath; Load reads them into these fields.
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
		SavePlayerPrefs(easyPath, score);
	}
	
	void SaveHard(int score) {
		hardScore = score;
		SavePlayerPrefs(hardPath, score);
	}
	
	public void Load() {
		LoadEasy();
		LoadHard();
	}
	
	void LoadEasy() {
		easyScore = LoadFromPlayerPrefs(easyPath);
		Debug.Log("Easy : " + easyScore);
	}
	
	void LoadHard() {		
		hardScore = LoadFromPlayerPrefs(hardPath);
		Debug.Log("Hard : " + hardScore);
	}
	
	/// <summary>
	/// 0 when nothing was saved under that name.
	/// </summary>
	int LoadFromPlayerPrefs(string name) {
		return PlayerPrefs.GetInt(name);
	}
	
	void SavePlayerPrefs(string name, int score) {
		PlayerPrefs.SetInt(name, score);
	}

	public void OnApplicationQuit () {
		PlayerPrefs.Save();
	}
}
