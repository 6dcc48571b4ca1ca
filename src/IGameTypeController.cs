/*
 * Declares game mode and status enums, plus an interface of round lifecycle calls for a mode
 * controller.
 */
using UnityEngine;


public enum GameType 
{ 
    FREE   = 0,  //0
    EASY   = 1,  //1
    HARD   = 2,  //2 
}; 

public enum GameStatus 
{ 
    PLAY    = 0,  //0
    PAUSE   = 1,  //1
    STOP    = 2,  //2 
};

public interface IGameTypeController
{
    void StartGame();

    void StopGame();

    void RestartGame();

    void PauseGame();

    void ResumeGame();
}
