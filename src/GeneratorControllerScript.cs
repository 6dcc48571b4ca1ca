/*
 * Spawns balls at this object's position through self-restarting coroutine loops, and is driven
 * entirely by events from the scene's GameControllerScript. Start subscribes the handlers to the
 * controller's delegates. startGame chooses a mode from the GameType string, sets timeInterval and
 * launches the loops. Each loop waits a random time, calls Generate, and starts itself again only
 * while isGameStarted is true. Pause and stop cancel everything with StopAllCoroutines, and resume
 * relaunches the loops. The bomb, kinder and time-bomb counters cap each of those types at
 * OtherBallPerMinute until resetBallCounter or startGame sets them back to zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GeneratorControllerScript : MonoBehaviour {
		
	/// <summary>
	/// Copied into the Animator's "Left" bool in Start.
	/// </summary>
	public bool isLeftGenerator = false;
	/// <summary>
	/// Only "Easy", "Free" and "Hard" match a case in the mode switches; any other value starts no
	/// loop.
	/// </summary>
	public string GameType;
	
	public GameObject[] prefabs;
	public GameObject shar;
	public GameObject kinder;
	public GameObject timeBomb;
	public GameObject bombPrefab;
	
	int time;
	float DefaultTimeInterval = 1f; 
	/// <summary>
	/// Base wait unit for the bomb, kinder and time-bomb loops; Hard mode sets it to 0.7 times the
	/// default.
	/// </summary>
	float timeInterval = 1f; 
	
	/// <summary>
	/// These count how many of each type have spawned since the last reset. Generate increments
	/// them, and the loops compare them with OtherBallPerMinute (3).
	/// </summary>
	int kinderGenerate;
	int bombGenerate;
	int timeBombGenerate;
	
	/// <summary>
	/// These are upper multipliers on timeInterval; for example, a bomb wait is drawn from 1 to 10
	/// s in Easy and from 0.7 to 7 s in Hard.
	/// </summary>
	float bombGenInterval = 10f;
	/// <summary>
	/// Minimum and maximum seconds between plain balls; no mode changes these values.
	/// </summary>
	float[] sharGenInterval = new float[2]{0.4f, 1.4f};
	float kinderGenInterval = 10f;
	float timeBombGenInterval = 10f;
	int OtherBallPerMinute = 3;
	
	GameControllerScript controllerScript;
	Animator animator;
	/// <summary>
	/// The loops read this after spawning to decide whether to reschedule, so clearing it lets a
	/// waiting loop spawn once more and then end.
	/// </summary>
	bool isGameStarted = false;

	void Start () {
	animator = GetComponent<Animator>();
	// Needs an object tagged GameController that carries a GameControllerScript; both the stop and
	// end events map to stopGame.
	controllerScript = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameControllerScript>();
	animator.SetBool("Left", isLeftGenerator);
	controllerScript.stopGameDelegate += stopGame;
	controllerScript.startNewGameDelegate += startGame;
	controllerScript.restartGameDelegate += restartGame;
	controllerScript.pauseAfterBombClickDelegate += PauseAfterBombClick;
	controllerScript.changeGameTypeDelegate += changeGameType;
	controllerScript.resetBallCounterDelegate += resetBallCounter;
	controllerScript.endGameDelegate += stopGame;
	controllerScript.exitToMenuDelegate += pauseGame;
	controllerScript.exitFromMenuDelegate += resumeGame;
	}
	
	void resetBallCounter() {
		kinderGenerate = 0;
		bombGenerate = 0;
		timeBombGenerate = 0;
	}
	
	void PauseAfterBombClick(int time){
		// The coroutine is started by name, so the StopAllCoroutines in pauseGame or stopGame also
		// cancels a pending resume.
		StartCoroutine("PauseAfterBombClickIenumerator", time);
	}
	
	/// <summary>
	/// Stops the four loops, waits the given seconds, then restarts all four whatever the GameType.
	/// </summary>
	IEnumerator PauseAfterBombClickIenumerator(int time){
		Debug.Log("BOMB CLICK START");
		isGameStarted = false;
		StopCoroutine("SharGenerator");
		StopCoroutine("KinderGenerator");
		StopCoroutine("BombGenerator");
		StopCoroutine("TimeBombGenerator");
		yield return new WaitForSeconds(time);
		Debug.Log("BOMB CLICK END");
		isGameStarted = true;
		StartCoroutine("SharGenerator");
		StartCoroutine("KinderGenerator");
		StartCoroutine("BombGenerator");
		StartCoroutine("TimeBombGenerator");
	}
	
	IEnumerator SharGenerator(){
		// The float overload of Random.Range gives a wait between 0.4 and 1.4 s; this loop checks
		// no counter.
		float waitTime = UnityEngine.Random.Range(sharGenInterval[0], sharGenInterval[1]);	
		yield return new WaitForSeconds(waitTime);
		Generate("Shar");
		// Each round starts a fresh coroutine rather than looping, so StopCoroutine by name ends
		// the chain.
		if(isGameStarted){StartCoroutine("SharGenerator");}
	}
	
	IEnumerator BombGenerator(){
		float waitTime = Random.Range(timeInterval, timeInterval*bombGenInterval);	
		yield return new WaitForSeconds(waitTime);
		// At the cap the spawn is skipped but the loop keeps running, so spawning resumes once the
		// counter is reset.
		if(bombGenerate < OtherBallPerMinute){
			Generate("Bomb");
		}
		if(isGameStarted){StartCoroutine("BombGenerator");}
	}
	
	IEnumerator KinderGenerator(){
		float waitTime = Random.Range(timeInterval, timeInterval*kinderGenInterval);	
		yield return new WaitForSeconds(waitTime);
		if(kinderGenerate < OtherBallPerMinute){
			Generate("Kinder");
		}
		if(isGameStarted){StartCoroutine("KinderGenerator");}
	}
	
	IEnumerator TimeBombGenerator(){
		// The lower bound is five units: 5 to 10 s in Easy and 3.5 to 7 s in Hard.
		float waitTime = Random.Range(timeInterval * 5, timeInterval*timeBombGenInterval);	
		yield return new WaitForSeconds(waitTime);
		if(timeBombGenerate < OtherBallPerMinute){
			Generate("TimeBomb");
		}
		if(isGameStarted){StartCoroutine("TimeBombGenerator");}
	}
	
	/// <summary>
	/// Every prefab must carry a SharOverlayScript whose Prefab has a BallControllerScript, a
	/// SpriteRenderer and an Animator, because the shared setup after the switch uses all of them.
	/// </summary>
	void Generate(string Type){
		GameObject clon = null;
		GameObject clonPrefab = null;
		switch(Type){
			case "Shar": 
				 // The rotation keeps only the w part of this object's rotation, with x, y and z
				 // set to zero.
				 clon = Instantiate(shar, transform.position, new Quaternion(0,0,0, transform.rotation.w)) as GameObject;
				 clonPrefab = clon.GetComponent<SharOverlayScript>().Prefab;
				 BallControllerScript randomColorClass = clonPrefab.GetComponent<BallControllerScript>();
				 // The int overload excludes the maximum, so the index runs from 0 to
				 // sprites.Length - 1.
				 clonPrefab.GetComponent<SpriteRenderer>().sprite = randomColorClass.sprites[UnityEngine.Random.Range(0, randomColorClass.sprites.Length)];
			break;
			
			case "Bomb": 
				 bombGenerate++;
				 // The bomb takes a fixed z of -1.97 instead of this object's z.
				 clon = Instantiate(bombPrefab, new Vector3(transform.position.x, transform.position.y, -1.97f), new Quaternion(0,0,0, transform.rotation.w)) as GameObject;
			break;
			
			case "Kinder": 
				 kinderGenerate++;
				 clon = Instantiate(kinder, transform.position, new Quaternion(0,0,0, transform.rotation.w)) as GameObject;
				 clon.GetComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
			break;
			
			case "TimeBomb": 
				 timeBombGenerate++;
				 clon = Instantiate(timeBomb, transform.position, new Quaternion(0,0,0, transform.rotation.w)) as GameObject;
				 clon.GetComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
			break;
		}
		
		// Hands the controller reference to the spawned ball, enables its components and activates
		// it.
		clonPrefab = clon.GetComponent<SharOverlayScript>().Prefab;
		clonPrefab.GetComponent<BallControllerScript>().controllerScript = controllerScript;
		clonPrefab.GetComponent<BallControllerScript>().enabled = true;
		clonPrefab.GetComponent<SpriteRenderer>().enabled = true;
		clonPrefab.GetComponent<Animator>().enabled = true;
		clon.SetActive(true);
	}
	
	public void OldstopGame(){
		StopAllCoroutines();
		animator.SetBool("Pause",true);
	}

	public void startGame(){
		// Stopping first keeps a repeated start from running two sets of loops.
		if(isGameStarted){
			stopGame();
		}
		timeInterval = DefaultTimeInterval;
		animator.SetBool("Pause", false);
		switch(GameType){
			case "Easy": StartEasyGame(); break;
			case "Free": StartFreeGame(); break;
			case "Hard": StartHardGame(); break;
		}
		// Set after the loops start; this works because each loop yields before it reads the flag.
		isGameStarted = true;
		kinderGenerate = 0;
		bombGenerate = 0;
		timeBombGenerate = 0; 
	}
	
	public void pauseGame(){                                                                                                                      
		// Also stops any pending bomb-click resume; resumeGame sets isGameStarted again, so a
		// resumed loop reschedules itself.
		StopAllCoroutines();
		Debug.Log("GameType");
		// The per-mode pause handlers have empty bodies, so StopAllCoroutines above does the
		// pausing.
		switch(GameType){
			case "Easy": PauseEasyGame(); break;
			case "Free": PauseFreeGame(); break;
			case "Hard": PauseHardGame(); break;
		}
	}
	
	public void stopGame(){
		StopAllCoroutines();
		switch(GameType){
			case "Easy": StopEasyGame(); break;
			case "Free": StopFreeGame(); break;
			case "Hard": StopHardGame(); break;
		}
		// Also runs on the end-game event.
		isGameStarted = false;
	}
	
	/// <summary>
	/// Loops restart from a fresh random wait; the counters and timeInterval are kept.
	/// </summary>
	public void resumeGame(){
		isGameStarted = true;
		switch(GameType){
			case "Easy": ResumeEasyGame(); break;
			case "Free": ResumeFreeGame(); break;
			case "Hard": ResumeHardGame(); break;
		}
	}
	
	public void restartGame(){
		switch(GameType){
			case "Easy": RestartEasyGame(); break;
			case "Free": RestartFreeGame(); break;
			case "Hard": RestartHardGame(); break;
		}
	}
	
	void StartEasyGame(){
		timeInterval = DefaultTimeInterval;      
		StartCoroutine("SharGenerator");                
		StartCoroutine("BombGenerator");
		StartCoroutine("TimeBombGenerator");
		StartCoroutine("KinderGenerator");
	}
	void PauseEasyGame(){
	}
	void ResumeEasyGame(){
		StartCoroutine("SharGenerator");        
		StartCoroutine("KinderGenerator");        
		StartCoroutine("BombGenerator");
		StartCoroutine("TimeBombGenerator");
	}
	void RestartEasyGame(){
		// Cancels every loop before relaunching, so there are no duplicates.
		StopAllCoroutines();
		StartEasyGame();
	}
	void StopEasyGame(){
		StopAllCoroutines();
	}
	
	void StartHardGame(){
		// For example, kinder waits become 0.7 to 7 s.
		timeInterval = DefaultTimeInterval * 0.7f;	
		StartCoroutine("SharGenerator");	
		StartCoroutine("BombGenerator");
		StartCoroutine("TimeBombGenerator");
		StartCoroutine("KinderGenerator");
	}
	void PauseHardGame(){
	}
	void ResumeHardGame(){
		StartCoroutine("SharGenerator");	
		StartCoroutine("KinderGenerator");	
		StartCoroutine("BombGenerator");
		StartCoroutine("TimeBombGenerator");
	}
	void RestartHardGame(){}

	void StopHardGame(){}
	
	/// <summary>
	/// Free mode runs only the plain-ball loop, so bombs and specials never appear.
	/// </summary>
	void StartFreeGame(){
		timeInterval = DefaultTimeInterval;      
		StartCoroutine("SharGenerator");
	}
	void PauseFreeGame(){
	}
	void ResumeFreeGame(){
		StartCoroutine("SharGenerator");    
	}
	void RestartFreeGame(){}

	void StopFreeGame(){}
	
	/// <summary>
	/// Only stores the value; it takes effect on the next start, pause, stop, resume or restart.
	/// </summary>
	void changeGameType(string type) {
		GameType = type;
	}
	
	void Update () {
		
	}
}
