/*
 * Runs one round of a click game. Start wires the private lifecycle handlers onto public
 * delegates, ObjectClick turns each clicked object's type string into score, bonus time or a bomb
 * sweep, and a self-restarting timeTick coroutine counts Time down. The round ends in timeOver,
 * reached when the countdown runs out or lives reach zero; it stops play, fires endGameDelegate
 * and saves the score. Start must run before StartGame, and startNewGameDelegate needs a
 * subscriber because it is invoked without a null check.
 */
using UnityEngine;
using System.Collections;

public class GameControllerScript : MonoBehaviour {

    public delegate void StartNewGameDelegate();
    public StartNewGameDelegate startNewGameDelegate;

    public delegate void RestartGameDelegate();
    public RestartGameDelegate restartGameDelegate;

    public AudioClip ballSound;
    public AudioClip pigSound;


    public delegate void StopGameDelegate();
    public StopGameDelegate stopGameDelegate;

    public delegate void ExitToMenuDelegate();
    public ExitToMenuDelegate exitToMenuDelegate;

    public delegate void ExitFromMenuDelegate();
    public ExitFromMenuDelegate exitFromMenuDelegate;

    public delegate void EndGameDelegate();
    public EndGameDelegate endGameDelegate;

    public delegate void PauseAfterBombClick(int time);
    public PauseAfterBombClick pauseAfterBombClickDelegate;

    public delegate void ResetBallCounter();
    public ResetBallCounter resetBallCounterDelegate;

    public delegate void ChangeGameType( string type );
    public ChangeGameType changeGameTypeDelegate;


    public SaveScript saveScript;

    public GameObject InGameMenu;
    public GameObject HiScoreMenu;
    public GameObject GlobalMenu;

    public GameObject TopMenuGUI; 
    public GameObject TextGUI;
    
    /// <summary>
    /// Seconds left in the countdown; StartGame sets it to StartTime for Easy and Hard and to -1
    /// for Free, where no countdown runs.
    /// </summary>
    public int Time = 0;
    /// <summary>
    /// Ticks since the round began; timeTick wraps it to 0 on the 61st tick and fires
    /// resetBallCounterDelegate.
    /// </summary>
    public int globalTime = 0;
    /// <summary>
    /// Extra seconds from time bombs; timeTick spends these before Time, so while it is positive
    /// the countdown stands still. Example: five queued bonus seconds delay Time's next decrement
    /// by five intervals.
    /// </summary>
    private int BonusTime = 0;
    private RaycastHit aHit;
    
    public int timeInterval = 1;
    public int StartTime = 10;

    /*Scores*/
    public ScoreOverlayController scoreText;
    public ScoreOverlayController lifeText;
    public ScoreOverlayController bestScoreText;
   
    public TimeBarControllerScript timeBar;

    /// <summary>
    /// Compared as a string; a value matching no case in StartGame starts no countdown and sets no
    /// lives.
    /// </summary>
    string GameType = "Easy";  // "Free" / "Easy" / "Hard"
    public int StartLife = 5;
    public int CurrentLife = 0;
    public int[] StartScorePerClick = { 10, 15 };
    /// <summary>
    /// Live score range for a ball click, with the lower bound inclusive and the upper bound
    /// exclusive; both ends grow by one after every such click, and StartGame copies them back from
    /// StartScorePerClick.
    /// </summary>
    public int[] ScorePerClick = {10, 15};
    int DefaultStartScore = 15;

    private bool IsLose = false;
    public bool isPlay = false;


    private GameObject[] GeneratorsBall;

    private int Score = 0;

    GameObject TextDescriptionController; 
    GameObject TextLoseController; 
    GameObject Background;

    public GoogleMobileAdsDemoScript AdsScript;

    public GameObject audioSource;

    // Use this for initialization
    void Start () {

        Background = GameObject.FindGameObjectWithTag("Background");

        TextDescriptionController = GameObject.FindGameObjectWithTag("TextDescriptionController");
        TextLoseController = GameObject.FindGameObjectWithTag("TextLoseController");

        GeneratorsBall = GameObject.FindGameObjectsWithTag("GeneratorBall");
       
        // The lifecycle handlers are private, so other scripts reach them only by invoking these
        // delegates.
        restartGameDelegate += RestartGame;
        stopGameDelegate += StopGame;
        exitToMenuDelegate += PauseGame;
        exitFromMenuDelegate += ResumeGame;
        endGameDelegate += EndGame;
        changeGameTypeDelegate += OnChangeGameType;

        OnChangeGameType(GameType);
    }

    private void OnChangeGameType(string type)
    {
        if( GameType == type ) return;

        StopAllCoroutines();
        // GameType is updated before the delegate fires because OnChangeGameType is itself
        // subscribed; the nested call then hits the equality guard and returns instead of
        // recursing.
        GameType = type;
        changeGameTypeDelegate(GameType);
    }

	// Update is called once per frame
	void Update () 
	{
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape destroys the ads through AdsScript; any exception thrown there is swallowed
            // so Update keeps running.
            try
            {
                AdsScript.Destroy();
            }
            catch(System.Exception)
            {

            }
        }
	}

    public void ObjectClick( string type, GameObject Object )
    {
        switch(type)
        {
            case "Shar":
                SharClick();
                break;
            case "Bomb":
                BombClick(Object);
                break;
            case "TimeBomb":
                TimeBombClick();
                break;
            case "Kinder":
                KinderClick();
                break;
            case "Pig":
                PigOnClick();
                break;
            default:
                break;
        }
    }


    private void PigOnClick()
    {
        if( audioSource.audio.volume > 0 )
            AudioSource.PlayClipAtPoint( pigSound, transform.position );
    }

    private void SoundOnClick()
    {
        if (audioSource.audio.volume > 0)
            AudioSource.PlayClipAtPoint(ballSound, transform.position);
    }

    private void BombClick( GameObject bomb )
    {
        SoundOnClick();

        Debug.Log("BOMB EXPLOTION");
        UpdatePoints(-10);

        /* destroy all objects except current */
        GameObject [] Objects = GameObject.FindGameObjectsWithTag("Object");

        for( int i = 0; i < Objects.Length; i++ )
        {
            // The clicked bomb is skipped; every other object tagged Object gets OnClick(false)
            // and must carry a BallControllerScript, or GetComponent returns null and the call
            // throws.
            if (Objects[i] == bomb)
                continue;

            Objects[i].GetComponent<BallControllerScript>().OnClick(false);
        }
        pauseAfterBombClickDelegate(2);
    }

    private void SharClick()
    {
        SoundOnClick();
        // Integer Random.Range excludes its maximum: with {10, 15} a click scores 10 to 14, and
        // after n clicks the range is 10+n to 14+n.
        UpdatePoints( Random.Range( ScorePerClick[0], ScorePerClick[1] ));
        ScorePerClick[0]++;
        ScorePerClick[1]++;
    }

    private void TimeBombClick()
    {
        SoundOnClick();
        BonusTime += 5;
    }

    private void KinderClick()
    {
        SoundOnClick();
        // Integer Random.Range gives 3 to 6; 7 is excluded.
        UpdatePoints( Random.Range(3, 7) );
    }


    /*StartGame, StopGame, RestartGame, PauseGame, ResumeGame; */
    //---------------------------START GAME-------------------------/

    public void StartGame(  )
    {
        // An active round is stopped first through the delegate, which, as wired in Start, runs
        // StopGame and destroys every object tagged Object.
        if( isPlay )
        {
			stopGameDelegate();
        }

        bestScoreText.ClearScore();
        StopAllCoroutines();
        Score = 0;
        Time = 0;
        UpdateTime();
        UpdatePoints( 0 );
        IsLose = false;
        TextDescriptionController.animation.Play("TextAnimationDescription");
        ScorePerClick[0] = StartScorePerClick[0];
        ScorePerClick[1] = StartScorePerClick[1];

        switch( GameType )
        {
            case "Free":
                Time = -1;
                StopCoroutine("timeTick");
                CurrentLife = StartLife;
                lifeText.UpdateScore(CurrentLife);
                break;
            case "Easy":
                Time = this.StartTime;
                this.StartCoroutine("timeTick");
                break;
            case "Hard":
                Time = this.StartTime;
                this.StartCoroutine("timeTick");
                break;
        }


        globalTime = 0;
        isPlay = true;

        TopMenuGUI.SetActive(true);
        TextGUI.SetActive(true);

        startNewGameDelegate();
    }

    //---------------------------STOP GAME -------------------------/
    private void StopGame( )
    {
        // Needs an Animator on this object; its Score parameter is reset to 0.
        this.GetComponent<Animator>().SetFloat("Score", 0f );

        isPlay = false;


        if( IsLose )
        {
            IsLose = false;
            TextLoseController.animation.Play("LoseAnimationOut");

        }

        GameObject[] Balls = GameObject.FindGameObjectsWithTag("Object");

        for (int i = 0; i < Balls.Length; i++)
        {
            GameObject.Destroy(Balls[i]);
        }
        TopMenuGUI.SetActive(false);
        TextGUI.SetActive(false);

        AdsScript.RequestInterstitial();
    }

    //---------------------------RESTART GAME -------------------------/
    private void RestartGame( )
    {
        // StopGame clears isPlay, so the StartGame call below skips its own stop branch.
        if( isPlay )
        {
            StopGame( );
        }

        bestScoreText.ClearScore();

        StopAllCoroutines();
        StartGame();
    }

    //---------------------------END GAME -------------------------/
    private void EndGame()
    {
        ShowScore();
    }

    private void ShowScore()
    {             
        TopMenuGUI.SetActive(false);
        // The score is captured before Score is zeroed so the display and the save both get the
        // final value.
        int CurrentScore = Score;

        bestScoreText.AddScore(CurrentScore , true, CurrentScore );
        Score = 0;

        saveScript.Load();
        saveScript.Save(GameType, CurrentScore);

        Debug.Log("SCORE : " + CurrentScore);
        int bestScore = 0;
        switch (GameType)
        {
            case "Easy":
                bestScore = saveScript.easyScore;
                break;
            case "Hard":
                bestScore = saveScript.hardScore;
                break;
        }

        HiScoreMenu.SetActive(true);

    }

    //---------------------------RESUME GAME -------------------------/
    private void ResumeGame() 
    {
        isPlay = true;

        // Free mode has no countdown, so only Easy and Hard restart the tick chain.
        if (GameType != "Free")
        {
            this.StartCoroutine("timeTick");
        }
       
            
        TopMenuGUI.SetActive(true);
        TextGUI.SetActive(true);

        lifeText.AddScore(CurrentLife, true, CurrentLife);
        scoreText.AddScore(Score, true, Score);
    }

    //---------------------------PAUSE GAME -------------------------/
    private void PauseGame()
    {
        TextGUI.SetActive(false);
        isPlay = false;

        lifeText.ClearScore();
        scoreText.ClearScore();

        if (GameType != "Free")
        {
            // Stopping the chain freezes both Time and BonusTime until ResumeGame starts it again.
            StopCoroutine("timeTick");
        }

        AdsScript.RequestInterstitial();
    }

    //----------------------------------------------------------------/
    public void ObjectOut()
    {
        // Lives fall only while a round is active; with StartLife 5, the fifth call brings
        // CurrentLife to 0 and ends the round through timeOver.
        if( isPlay )
        {
            CurrentLife--;
            lifeText.AddScore(-1 , true, CurrentLife );
            if( CurrentLife == 0 )
            {
                isPlay = false;
                lifeText.ClearScore();
                timeOver();
            }
            else
            {
                lifeText.UpdateScore( CurrentLife );
            }
        }
    }

    private IEnumerator timeTick()
    {
        // Each tick waits timeInterval seconds and then restarts itself by name, so
        // StopCoroutine("timeTick") or StopAllCoroutines cancels the whole chain.
        yield return new WaitForSeconds( timeInterval );
        globalTime++;

        if (globalTime > 60)
        {
            globalTime = 0;
            resetBallCounterDelegate();
        }

        // Bonus seconds are spent first, and Time falls only when none remain. With Time 10 and no
        // bonus, ten ticks count down to 0 and the eleventh calls timeOver.
        if (BonusTime > 0)
        {
            BonusTime--;
            StartCoroutine("timeTick");
        }
        else if (Time > 0)
        {
            Time--;
            StartCoroutine("timeTick");
            UpdateTime();
        }
        else
        {
            timeOver();
        }
    }

    private void timeOver()
    {
        Debug.Log("TIMEOVER");
        // StopGame runs before endGameDelegate, so play has stopped and the objects are gone when
        // the end-of-round handlers run.
        StopGame();
        endGameDelegate();

        isPlay = false;
        lifeText.ClearScore();
        scoreText.ClearScore();

        saveScript.Save("Easy", Score);
    }

    private void UpdatePoints(  int addScore )
    {
        // Adds the delta, which is negative for a bomb, and hands both the delta and the new total
        // to scoreText.
        Score += addScore;
        scoreText.AddScore(addScore , true, Score);
    }

    public void UpdateTime()
    {
        timeBar.timeBelow(StartTime, Time);
    }
}
