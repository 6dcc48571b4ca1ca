/*
 * Checks scoring, spawning, lives, the time bar and best scores by playing whole games through
 * Play. WaitFor polls in 0.1 s steps so a test can act as soon as a ball of the needed kind
 * appears. Score gains are checked as ranges rather than exact values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesTests
{
    /// <summary>Waits, at most 12 s, until a ball of that kind is shown.</summary>
    static void WaitFor(string kind)
    {
        // Polls at most 120 steps of 0.1 s, then fails if the ball still hasn't appeared.
        for (int i = 0; i < 120 && Play.Find(kind) == null; i++)
            Play.Do("wait 0.1");
        Assert.NotNull(Play.Find(kind));
    }

    [Fact]
    public void EveryKindSpawnsWithinTheCaps()
    {
        Play.Game("Easy");
        Play.Do("wait 10");
        Assert.True(Play.Count("SharBalloon(Clone)") > 10);
        foreach (string kind in new[] { "Bomb", "Kinder", "TimeBomb" })
            Assert.InRange(Play.Count(kind + "Balloon(Clone)"), 1, 6);
    }

    [Fact]
    public void BalloonAddsTenToFourteenPointsAndTheNextOneMore()
    {
        Play.Game("Easy");
        WaitFor("Shar");
        Play.Do("tap Shar");
        int first = Play.Score;
        WaitFor("Shar");
        Play.Do("tap Shar");
        Assert.InRange(first, 10, 14);
        // The first balloon scores 10 to 14, and the second scores one more at each end, 11 to 15.
        Assert.InRange(Play.Score - first, 11, 15);
    }

    [Fact]
    public void BombTakesTenPointsPopsEveryBallAndHoldsSpawning()
    {
        Play.Game("Easy");
        WaitFor("Bomb");
        Assert.True(GameObject.FindGameObjectsWithTag("Object").Length > 1);
        Play.Do("tap Bomb");
        // The bomb takes 10 from a score of 0, giving -10, and removes every object tagged Object.
        Assert.Equal(-10, Play.Score);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Object"));
        int spawned = Engine.Objects.Count();
        Play.Do("wait 1.9");
        Assert.Equal(spawned, Engine.Objects.Count());
        Play.Do("wait 1.5");
        // Nothing spawns within 1.9 s of the bomb, but objects are added again by 3.4 s.
        Assert.True(Engine.Objects.Count() > spawned);
    }

    [Fact]
    public void PausingRightAfterABombThenResumingKeepsTheBalloonsComing()
    {
        Play.Game("Easy");
        WaitFor("Bomb");
        // The pause falls inside the spawning hold after the bomb. Resuming must not leave
        // spawning stopped for good.
        Play.Do("tap Bomb", "wait 1", "key Escape", "tap ResumeButton", "wait 3");
        int balloons = Play.Count("SharBalloon(Clone)");
        Play.Do("wait 3");
        Assert.True(Play.Count("SharBalloon(Clone)") > balloons);
    }

    [Fact]
    public void TimeBombGivesFiveSecondsAndKinderThreeToSixPoints()
    {
        GameControllerScript controller = Play.Game("Easy");
        WaitFor("TimeBomb");
        Play.Do("tap TimeBomb");
        int time = controller.Time;
        Play.Do("wait 4.5");
        // Time must read the same 4.5 s after the time-bomb tap, so the countdown does not advance
        // over that span.
        Assert.Equal(time, controller.Time);
        WaitFor("Kinder");
        int score = Play.Score;
        Play.Do("tap Kinder");
        // A Kinder ball adds 3 to 6 points.
        Assert.InRange(Play.Score - score, 3, 6);
    }

    [Fact]
    public void InFreeModeABallOutCostsALifeAndTheLastEndsTheGame()
    {
        GameControllerScript controller = Play.Game("Free");
        // Waits up to 10 s for the first ball to escape, which must take exactly one of the 5
        // lives while play goes on.
        for (int i = 0; i < 100 && Play.Label("LifeText") == "5"; i++)
            Play.Do("wait 0.1");
        Assert.Equal("4", Play.Label("LifeText"));
        Assert.True(controller.isPlay);
        Play.Do("wait 10");
        Assert.False(controller.isPlay);
        // Ten more seconds must use up the remaining lives and open the high-score menu.
        Assert.True(controller.HiScoreMenu.activeSelf);
    }

    [Fact]
    public void TimeBarShowsTheShareOfTimeLeft()
    {
        GameControllerScript controller = Play.Game("Easy");
        Play.Do("wait 3.5");
        Assert.Equal(7, controller.Time);
        // 3.5 s in, Time reads 7, and the single clockBG draw must be 140 wide.
        Assert.Equal(140, Engine.Draws.Single(d => d.texture.name == "clockBG").rect.width, 3);
    }

    [Fact]
    public void HardBestScoreIsKeptAsHardsAndALowerOneDoesNotReplaceIt()
    {
        GameControllerScript controller = Play.Game("Hard");
        WaitFor("Shar");
        Play.Do("tap Shar", "wait 12");
        int best = int.Parse(Play.Label("BestScoreText"));
        Assert.True(best > 0);
        Assert.Equal(best, controller.saveScript.hardScore);
        // A Hard game's best goes to hardScore only, leaving easyScore at 0.
        Assert.Equal(0, controller.saveScript.easyScore);
        Play.Do("tap RestartButton", "wait 12");
        Assert.Equal("0", Play.Label("BestScoreText"));
        // A second game with no taps shows "0" as BestScoreText, yet hardScore keeps the earlier,
        // higher best.
        Assert.Equal(best, controller.saveScript.hardScore);
    }

    [Fact]
    public void BestScoresLastFromOneRunToTheNext()
    {
        Play.Game("Easy");
        WaitFor("Shar");
        Play.Do("tap Shar", "wait 12");
        int best = int.Parse(Play.Label("BestScoreText"));
        // Quit runs inside Output.Of so that its printing stays out of the test output.
        Output.Of(Engine.Quit);

        // Unlike NewRun, this reset does not delete PlayerPrefs.txt. So the rebuilt scene's
        // easyScore can only come from the saved file.
        Engine.Reset(2);
        GameControllerScript controller = Play.Scene();
        Assert.Equal(best, controller.saveScript.easyScore);
    }
}
