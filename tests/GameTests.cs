/*
 * Plays the game scene through Play, typing commands such as 'tap X', 'key Escape', 'wait N' and
 * 'mouse x y', then checks menus, timer, spawning, sound and background motion through objects and
 * controller fields. Each test starts from Output.NewRun, directly or through Play.Game, which
 * deletes PlayerPrefs.txt and resets the engine, so no score or object carries over. The last two
 * tests build smaller scenes by hand and drive frames themselves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Theory]
    [InlineData("Easy")]
    [InlineData("Hard")]
    [InlineData("Free")]
    public void ChoosingAModeStartsAGame(string mode)
    {
        GameControllerScript controller = Play.Game(mode);
        Assert.True(controller.isPlay);
        Assert.False(controller.GlobalMenu.activeSelf);
        Assert.True(controller.TopMenuGUI.activeSelf && controller.TextGUI.activeSelf);
        // Easy and Hard start a countdown at 10. Free keeps Time at -1 and shows 5 lives instead.
        Assert.Equal(mode == "Free" ? -1 : 10, controller.Time);
        Assert.Equal(mode == "Free" ? "5" : "", Play.Label("LifeText"));
        Play.Do("wait 1.5");
        // 1.5 s later a timed game reads 9, and Shar balls are already on screen.
        Assert.Equal(mode == "Free" ? -1 : 9, controller.Time);
        Assert.True(Play.Count("Shar") > 0);
    }

    [Fact]
    public void WhenTheTimeRunsOutTheHighScoreMenuShowsTheFinalScore()
    {
        GameControllerScript controller = Play.Game("Easy");
        Play.Do("wait 3", "tap Shar");
        // The score is read after the tap at 3 s. The next 9 s pass the 10 s limit, and since the
        // taps are over, the score cannot change before game over.
        string score = Play.Label("ScoreText");
        string printed = Play.Do("wait 9");
        Assert.Contains("TIMEOVER", printed);
        Assert.False(controller.isPlay);
        Assert.False(controller.TopMenuGUI.activeSelf);
        Assert.True(controller.HiScoreMenu.activeSelf);
        // Prefs were cleared at the start, so the best score shown is this game's score.
        Assert.Equal(score, Play.Label("BestScoreText"));
        Assert.Equal(0, Play.Count("Shar"));
    }

    [Theory]
    [InlineData("key Escape")]
    [InlineData("tap PauseButton")]
    public void PauseStopsTimerAndSpawningAndResumeGoesOn(string pause)
    {
        GameControllerScript controller = Play.Game("Easy");
        // Both the Escape key and the pause button are expected to open the in-game menu.
        Play.Do("wait 2", pause);
        Assert.True(controller.InGameMenu.activeSelf);
        Assert.False(controller.isPlay);
        int time = controller.Time;
        int spawned = Engine.Objects.Count();
        Play.Do("wait 3");
        Assert.Equal(time, controller.Time);
        // Three seconds while paused change neither Time nor the object count, so both the
        // countdown and spawning stop.
        Assert.Equal(spawned, Engine.Objects.Count());
        Play.Do("tap ResumeButton", "wait 2");
        Assert.False(controller.InGameMenu.activeSelf);
        Assert.True(controller.isPlay);
        Assert.True(controller.Time < time);
        // After resuming, two seconds both lower Time and add objects.
        Assert.True(Engine.Objects.Count() > spawned);
    }

    [Fact]
    public void RestartFromTheInGameMenuStartsAgain()
    {
        GameControllerScript controller = Play.Game("Easy");
        Play.Do("wait 3", "tap PauseButton", "tap RestartButton");
        Assert.False(controller.InGameMenu.activeSelf);
        Assert.True(controller.isPlay);
        Assert.Equal(10, controller.Time);
        Assert.Equal("0", Play.Label("ScoreText"));
        Play.Do("wait 1.5");
        // Restart sets Time back to 10 and the score to "0", and the countdown begins again from
        // there.
        Assert.Equal(9, controller.Time);
    }

    [Theory]
    [InlineData("key Menu")]
    [InlineData("tap PauseButton", "tap MenuButton")]
    public void BackToTheGlobalMenu(params string[] lines)
    {
        GameControllerScript controller = Play.Game("Easy");
        Play.Do("wait 3");
        Play.Do(lines);
        Assert.True(controller.GlobalMenu.activeSelf);
        Assert.False(controller.InGameMenu.activeSelf || controller.TopMenuGUI.activeSelf);
        Assert.False(controller.isPlay);
        Assert.Equal(0, Play.Count("Shar"));
        int spawned = Engine.Objects.Count();
        Play.Do("wait 3");
        // An unchanged object count over 3 s on the global menu shows that spawning has stopped.
        Assert.Equal(spawned, Engine.Objects.Count());
    }

    [Fact]
    public void SoundButtonMutesAndUnmutesAndSwapsItsSprite()
    {
        GameControllerScript controller = Play.Game("Easy");
        Play.Do("tap AudioButton");
        // Muting sets the volume to exactly 0, and unmuting sets it back to 1.
        Assert.Equal(0, controller.audioSource.audio.volume);
        Assert.Equal("SoundOff", Play.Find("AudioButton").GetComponent<SpriteRenderer>().sprite.name);
        // While muted, tapping Pig must print no pig sound line.
        Assert.DoesNotContain("Sound plays: pig", Play.Do("tap Pig"));
        Play.Do("tap AudioButton");
        Assert.Equal(1, controller.audioSource.audio.volume);
        Assert.Equal("SoundOn", Play.Find("AudioButton").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void ShareOpensTheStorePagePigSoundsAndInterstitialsFollowTheGame()
    {
        Play.Game("Easy");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", Play.Do("tap ShareButton"));
        Assert.Contains("Sound plays: pig", Play.Do("tap Pig"));
        string paused = Play.Do("key Escape");
        // Pausing destroys the current interstitial and requests a new one. Going to the menu
        // requests one again.
        Assert.Contains("Interstitial destroyed", paused);
        Assert.Contains("Interstitial requested", paused);
        Assert.Contains("Interstitial requested", Play.Do("tap MenuButton"));
    }

    [Fact]
    public void BackgroundCurtainsAndBalloonsMove()
    {
        // With no mode given, the game stays on the global menu, where the background moves on its
        // own.
        Play.Game();
        Vector3 layer = Play.Find("Layer3").transform.position;
        string curtains = Play.Find("Curtains").GetComponent<SpriteRenderer>().sprite.name;
        Play.Do("mouse 600 0", "wait 0.1");
        // Moving the mouse to x 600 shifts Layer3 left by exactly 1 on x and leaves y alone. The 3
        // is the number of decimal places compared.
        Assert.Equal(layer.x - 1, Play.Find("Layer3").transform.position.x, 3);
        Assert.Equal(layer.y, Play.Find("Layer3").transform.position.y, 3);
        Play.Do("wait 0.5");
        // After another 0.5 s the curtains show a different sprite.
        Assert.NotEqual(curtains, Play.Find("Curtains").GetComponent<SpriteRenderer>().sprite.name);

        Play.Do("tap EasyButton", "wait 1.5");
        Transform balloon = Play.Find("SharBalloon(Clone)").transform;
        Vector3 position = balloon.position;
        Vector3 scale = balloon.localScale;
        Play.Do("wait 0.5");
        Assert.NotEqual(position.x, balloon.position.x);
        Assert.Equal(position.y, balloon.position.y);
        // Over 0.5 s a balloon moves sideways only, keeping its y, and grows in x scale.
        Assert.True(balloon.localScale.x > scale.x);
    }

    [Fact]
    public void HealthBarNarrowsWithEachTap()
    {
        Output.NewRun();
        healthScript health = null;
        Output.Of(() =>
        {
            health = Scenes.BuildHealth();
            Engine.Frame();
        });
        // One frame of the health scene records exactly one draw, whose width is the full bar.
        float width = Engine.Draws.Single().rect.width;
        Output.Of(() => Host.Command("tap"));
        Output.Of(() => Host.Command("tap"));
        Assert.Equal(98, health.currentHealth);
        // Two taps leave currentHealth at 98, and the drawn width must be 0.98 of the first. So
        // the bar's width follows health as a share of 100.
        Assert.Equal(width * 0.98f, Engine.Draws.Single().rect.width, 3);
    }

    [Fact]
    public void HudTestScriptAddsAScoreEverySecond()
    {
        Output.NewRun();
        var hud = new GameObject("Hud");
        hud.AddComponent<HUDText>();
        UILabel label = hud.AddComponent<UILabel>();
        // The script is given the label it writes to. Without ScoreLabel it would have nowhere to
        // show the total.
        hud.AddComponent<HudTestScript>().ScoreLabel = label;
        Output.Of(() => Engine.Run(3.5f));
        Assert.Equal(3, hud.GetComponent<HUDText>().texts.Count);
        // 3.5 s of frames add exactly 3 texts, one per whole second. The label must show their
        // sum, so the script keeps a running total.
        Assert.Equal(hud.GetComponent<HUDText>().texts.Select(int.Parse).Sum().ToString(), label.text);
    }
}
