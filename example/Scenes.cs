/*
 * Builds the two scenes entirely in code. Small helpers stack up: Make creates a tagged,
 * positioned object under an optional parent, Shown adds a sprite renderer, Button adds a 2D
 * collider, and Hidden deactivates an object. BuildGame wires one GameControllerScript to two
 * generators with inactive spawn templates, the mode buttons, four menus that start hidden, the
 * background, the time bar and a main camera carrying the touch handler. Most references are set
 * directly as fields, and the button scripts find the controller by tag.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes, built in code with the fewest objects that the scripts look up or are handed, the
/// values a designer would set in the editor, and blank placeholder art.
/// </summary>
public static class Scenes
{
    static GameObject Make(string name, string tag, float x, float y, GameObject parent = null)
    {
        var gameObject = new GameObject(name) { tag = tag };
        // A null parent leaves the object at the root, and localPosition is then relative to the
        // parent, or to the world at the root.
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.localPosition = new Vector3(x, y, 0);
        return gameObject;
    }

    static GameObject Shown(string name, string tag, float x, float y, GameObject parent = null)
    {
        GameObject gameObject = Make(name, tag, x, y, parent);
        // The placeholder sprite takes the object's name, so look prints that name twice.
        gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return gameObject;
    }

    static GameObject Button(string name, string tag, float x, float y, GameObject parent)
    {
        GameObject button = Shown(name, tag, x, y, parent);
        // The collider is what lets taps reach the button scripts' OnMouseDown.
        button.AddComponent<BoxCollider2D>();
        return button;
    }

    static ScoreOverlayController Score(string name, float x, float y, GameObject parent)
    {
        GameObject text = Make(name, "Untagged", x, y, parent);
        // HUDText goes on first, which satisfies ScoreOverlayController's RequireComponent; the
        // label sits on the same object, and the floating-text colour is opaque yellow.
        text.AddComponent<HUDText>();
        ScoreOverlayController score = text.AddComponent<ScoreOverlayController>();
        score.ScoreLabel = text.AddComponent<UILabel>();
        score.OverlayScoreColor = new Color { r = 1, g = 1, b = 0, a = 1 };
        return score;
    }

    static GameObject Hidden(GameObject gameObject)
    {
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>A spawn template: an inactive outer object whose Prefab is its inner ball.</summary>
    static GameObject Template(string type, GameObject generator, bool withBoxCollider, params string[] colours)
    {
        // The outer object starts inactive, so the template itself is never drawn and its ball
        // never runs; the inner ball is tagged Object and is named after the type, such as Shar.
        GameObject outer = Hidden(Make(type + "Balloon", "Untagged", 0, 0, generator));
        GameObject ball = Make(type, "Object", 0, 0, outer);
        outer.AddComponent<SharOverlayScript>().Prefab = ball;
        // Only the Kinder and TimeBomb templates get a 3D BoxCollider on the outer object.
        if (withBoxCollider)
            outer.AddComponent<BoxCollider>();
        BallControllerScript controller = ball.AddComponent<BallControllerScript>();
        controller.type = type;
        // There is one sprite per colour name: Shar gets four and the others one each, and the
        // renderer starts on the first.
        controller.sprites = colours.Select(colour => new Sprite { name = colour }).ToArray();
        // While disabled, the controller gets no Update, so the template ball neither rises nor
        // calls ObjectOut on its unset controllerScript.
        controller.enabled = false;
        SpriteRenderer renderer = ball.AddComponent<SpriteRenderer>();
        renderer.sprite = controller.sprites[0];
        renderer.enabled = false;
        ball.AddComponent<Animator>().enabled = false;
        ball.AddComponent<BoxCollider2D>();
        return outer;
    }

    static GeneratorControllerScript Generator(string name, float x, bool left)
    {
        // Both generators sit at y -6, with x at -3 or 3, and each holds its own four templates as
        // children.
        GameObject gameObject = Make(name, "GeneratorBall", x, -6);
        gameObject.AddComponent<Animator>();
        GeneratorControllerScript generator = gameObject.AddComponent<GeneratorControllerScript>();
        generator.isLeftGenerator = left;
        generator.GameType = "Easy";
        generator.shar = Template("Shar", gameObject, false, "Red", "Green", "Blue", "Yellow");
        generator.bombPrefab = Template("Bomb", gameObject, false, "Bomb");
        generator.kinder = Template("Kinder", gameObject, true, "Kinder");
        generator.timeBomb = Template("TimeBomb", gameObject, true, "TimeBomb");
        return generator;
    }

    public static GameControllerScript BuildGame()
    {
        // The GameController tag matters because the menu button scripts find the controller with
        // FindGameObjectWithTag("GameController").
        GameObject gameController = Make("GameController", "GameController", 0, 0);
        GameControllerScript controller = gameController.AddComponent<GameControllerScript>();
        controller.saveScript = gameController.AddComponent<SaveScript>();
        gameController.AddComponent<Animator>();
        controller.StartTime = 10;
        controller.StartLife = 5;
        controller.ballSound = new AudioClip { name = "ball" };
        controller.pigSound = new AudioClip { name = "pig" };

        Generator("LeftGenerator", -3, true);
        Generator("RightGenerator", 3, false);

        GameObject globalMenu = Make("GlobalMenu", "Untagged", -6.5f, 0);
        // This makes FreeButton, EasyButton and HardButton at y 2, 0 and -2. Tapping EasyButton
        // runs ChooseGameScript, which sets the mode, hides GlobalMenu and calls StartGame.
        foreach (var (mode, y) in new[] { ("Free", 2f), ("Easy", 0f), ("Hard", -2f) })
            Button(mode + "Button", "ChoseGameButton", 0, y, globalMenu).AddComponent<ChooseGameScript>().GameType = mode;

        // Every menu except GlobalMenu starts hidden; pauseButton is kept because the touch
        // handler receives it as ShowInGameMenu.
        GameObject topMenu = Hidden(Make("TopMenuGUI", "Untagged", 7, 0));
        PlayButtonScript pauseButton = Button("PauseButton", "PlayButton", 0, 4, topMenu).AddComponent<PlayButtonScript>();
        GameObject audioButton = Button("AudioButton", "AudioButton", 0, 2.5f, topMenu);
        Button("ShareButton", "shareGUI", 0, 1, topMenu);

        GameObject textGui = Hidden(Make("TextGUI", "Untagged", -7, 4));
        controller.scoreText = Score("ScoreText", 0, 0, textGui);
        controller.lifeText = Score("LifeText", 0, -1, textGui);

        GameObject inGameMenu = Hidden(Make("InGameMenu", "Untagged", -6.5f, 0));
        // ResumeButton reuses PlayButtonScript: when no game is playing and InGameMenu is active,
        // a tap closes the menu and resumes.
        Button("ResumeButton", "PlayButton", 0, 2, inGameMenu).AddComponent<PlayButtonScript>();
        Button("RestartButton", "RestartButton", 0, 0, inGameMenu).AddComponent<RestartScript>();
        // This in-game MenuButton becomes the touch handler's GlobalMenu; the high-score menu's
        // copy below is not referenced elsewhere.
        MenuScript menuButton = Button("MenuButton", "MenuButton", 0, -2, inGameMenu).AddComponent<MenuScript>();

        GameObject hiScoreMenu = Hidden(Make("HiScoreMenu", "Untagged", -6.5f, 0));
        Button("RestartButton", "RestartButton", 0, 0, hiScoreMenu).AddComponent<RestartScript>();
        Button("MenuButton", "MenuButton", 0, -2, hiScoreMenu).AddComponent<MenuScript>();
        controller.bestScoreText = Score("BestScoreText", 0, 2, hiScoreMenu);

        controller.GlobalMenu = globalMenu;
        controller.TopMenuGUI = topMenu;
        controller.TextGUI = textGui;
        controller.InGameMenu = inGameMenu;
        controller.HiScoreMenu = hiScoreMenu;

        Button("Pig", "Pig", 6.5f, -3.5f, null);
        GameObject background = Make("Background", "Background", 0, 0);
        // Four shown children, Layer0 to Layer3, become the background's layers.
        background.AddComponent<SpaceMoveController>().childs = Enumerable.Range(0, 4).Select(i => Shown("Layer" + i, "Untagged", 0, 0, background)).ToArray();
        Make("TextDescriptionController", "TextDescriptionController", 0, 1).AddComponent<Animation>();
        Make("TextLoseController", "TextLoseController", 0, -1).AddComponent<Animation>();
        // The controller keeps the sound object itself, and the touch handler gets it as a
        // one-element array.
        controller.audioSource = Make("SoundSource", "Untagged", 0, 0);
        controller.audioSource.AddComponent<AudioSource>();
        controller.AdsScript = Make("Ads", "Untagged", 0, 0).AddComponent<GoogleMobileAdsDemoScript>();

        ShtoruAnimate curtains = Shown("Curtains", "Untagged", 0, 4.5f).AddComponent<ShtoruAnimate>();
        curtains.sprites = new[] { new Sprite { name = "CurtainsOpen" }, new Sprite { name = "CurtainsClosed" } };
        curtains.AnimateTime = 0.5f;
        curtains.AnimateInterval = 3;

        // The bar's position scales with the screen: on an 800 by 600 screen, wCoef 0.35 puts it
        // at x 280 and hCoef 0.02 at y 12, and a currentHealth of 50 draws 100 of its 200 pixels.
        controller.timeBar = Make("TimeBar", "Untagged", 0, 0).AddComponent<TimeBarControllerScript>();
        controller.timeBar.clockBG = new Texture2D(200, 20) { name = "clockBG" };
        controller.timeBar.pauseBG = new Texture2D(200, 20) { name = "pauseBG" };
        controller.timeBar.clockFG = new Texture2D(200, 20) { name = "clockFG" };
        controller.timeBar.clockFGMaxWidth = 200;
        controller.timeBar.width = 210;
        controller.timeBar.height = 30;
        controller.timeBar.wCoef = 0.35f;
        controller.timeBar.hCoef = 0.02f;
        controller.timeBar.clockfgwidthdrawTexture = 200;
        controller.timeBar.clockfgheightdrawTexture = 20;

        GameObject camera = Make("Main Camera", "MainCamera", 0, 0);
        // z -10 places the camera behind the objects at z 0, and the MainCamera tag is what
        // Camera.main finds.
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioListener>();
        TouchAction touch = camera.AddComponent<TouchAction>();
        touch.audioButtons = new[] { audioButton };
        touch.audioSprites = new[] { new Sprite { name = "SoundOn" }, new Sprite { name = "SoundOff" } };
        // The audio button starts on the SoundOn sprite, element 0 of the touch handler's pair.
        audioButton.GetComponent<SpriteRenderer>().sprite = touch.audioSprites[0];
        touch.audioSource = new[] { controller.audioSource };
        touch.gameControllerScript = controller;
        touch.ShowInGameMenu = pauseButton;
        touch.GlobalMenu = menuButton;
        touch.saveScript = controller.saveScript;
        touch.bestScore = controller.bestScoreText;
        return controller;
    }

    public static healthScript BuildHealth()
    {
        // The health scene is one object with a background and a foreground texture, x 10, y 10,
        // width 220 and height 40.
        healthScript health = Make("Health", "Untagged", 0, 0).AddComponent<healthScript>();
        health.clockBG = new Texture2D(200, 20) { name = "clockBG" };
        health.clockFG = new Texture2D(200, 20) { name = "clockFG" };
        health.x = 10;
        health.y = 10;
        health.width = 220;
        health.height = 40;
        health.clockHeight = 20;
        health.clockfgwidthdrawTexture = 200;
        health.clockfgheightdrawTexture = 20;
        return health;
    }
}
