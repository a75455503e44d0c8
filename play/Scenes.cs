/*
 * Registers a builder under every scene name and builds each scene from blank objects, so scripts
 * that look things up by name, tag or wired field find what they expect. Register maps "Worlds" to
 * the menu builder, each world name to BuildWorld, "lvl01" to "lvl37" to BuildLevel, and "Teaser"
 * to level 0. The builders share small helpers: Make creates, places and tags objects, Box adds
 * colliders, and Wire sets fields through reflection where the field name is built from a string.
 * Inside each builder the order of steps matters wherever one script finds another at start-up.
 */
using System;
using System.Reflection;
using Anima2D;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the game in code, as the editor's scene files would hold it: the objects
/// the scripts find by name or tag, their components, the wired fields and each button's listener.
/// Art is absent, so the objects are blank. Screen points and world points are the same here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The index in this array is the world number used by firstLevels, BuildWorld and the
    /// CanvasManager wiring.
    /// </summary>
    public static readonly string[] Worlds = { "Tutorial", "Amateur", "Rocky", "Pro", "Master" };

    /// <summary>The first level of each world, and one past the last.</summary>
    static readonly int[] firstLevels = { 1, 6, 14, 22, 30, 38 };

    public static void Register()
    {
        SceneManager.AddScene("Worlds", BuildWorlds);
        for (int w = 0; w < Worlds.Length; w++)
        {
            // Copying the loop variable gives each lambda its own world. Capturing w itself would
            // make every lambda see its final value.
            int world = w;
            SceneManager.AddScene(Worlds[world], () => BuildWorld(world));
        }
        // Levels 1 to 37 end where the last world ends, because firstLevels' final entry is 38.
        for (int n = 1; n <= 37; n++)
        {
            int level = n;
            SceneManager.AddScene(LevelName(level), () => BuildLevel(level));
        }
        // The teaser reuses the level builder with level 0.
        SceneManager.AddScene("Teaser", () => BuildLevel(0));
    }

    /// <summary>
    /// Two digits with a leading zero: 7 gives "lvl07" and 12 gives "lvl12".
    /// </summary>
    public static string LevelName(int level) => "lvl" + level.ToString("00");

    /// <summary>
    /// Returns the last world whose first level is not above the given level: 14 gives Rocky and 13
    /// gives Amateur. The level must be 1 to 37. Level 0 would give index -1 and level 38 index 5,
    /// neither of which is in Worlds, so the teaser's Menu button does not call this.
    /// </summary>
    public static string WorldOf(int level) => Worlds[Array.FindLastIndex(firstLevels, first => first <= level)];

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string tag = null)
    {
        GameObject o = new GameObject(name);
        // A null parent leaves the object at the root. The position is relative to the parent.
        o.transform.SetParent(parent?.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        // Without a tag the object keeps its default tag.
        o.tag = tag ?? o.tag;
        return o;
    }

    static Button MakeButton(string name, GameObject parent, UnityAction onClick = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    static Text MakeText(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    static BoxCollider2D Box(GameObject o, float width, float height, bool trigger, float offsetY = 0)
    {
        BoxCollider2D box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        // The offset moves the box up or down from the object's point.
        box.offset = new Vector2(0, offsetY);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>Sets an inspector field by its name, as the editor's scene file does.</summary>
    static void Wire(object script, string field, object value)
    {
        // The field is looked up on the script's runtime type, public or not. It must be declared
        // there, because private fields of a base type are not found and GetField then returns
        // null.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    static AudioSource Sound(GameObject o, bool playing)
    {
        AudioSource source = o.AddComponent<AudioSource>();
        if (playing)
        {
            // A playing source starts at build time, before any frame.
            source.Play();
        }
        return source;
    }

    static void Camera(float x, float y, float size)
    {
        // BuildLevel and Teaser find this camera again through the MainCamera tag.
        Make("Main Camera", null, x, y, "MainCamera").AddComponent<UnityEngine.Camera>().orthographicSize = size;
    }

    /// <summary>The level music kills the menu music and the other way round, as their scripts say.</summary>
    static void Music()
    {
        Sound(Make("NoDestroyMusic", null, 0, 0, "music"), true).gameObject.AddComponent<NoDestroyMusic>();
        Sound(Make("NoDestroyMusic2", null, 0, 0, "music2"), true).gameObject.AddComponent<NoDestroyMusic2>();
    }

    static ManagerController Manager()
    {
        GameObject manager = Make("ManagerController");
        // The AudioSource is added before the controller script, so it is already on the object
        // when the script is added.
        Sound(manager, false);
        return manager.AddComponent<ManagerController>();
    }

    static void BuildWorlds()
    {
        Camera(0, 0, 5);
        GameObject gameManager = Make("GameManager");
        // One PositionNumberColor is shared by SaveLoadColors, the arrows, the preview parts,
        // HideShowArrow and CanvasManager.
        PositionNumberColor colors = gameManager.AddComponent<PositionNumberColor>();
        Sound(gameManager, false);
        SaveLoadColors saveLoadColors = gameManager.AddComponent<SaveLoadColors>();
        saveLoadColors.ToSavePositionNumberColor = colors;

        // The arrows come before CanvasManager: HideShowArrow finds them in its Awake, and
        // CanvasManager's Awake hides them.
        GameObject arrows = Make("Arrows");
        HideShowArrow hideShowArrow = arrows.AddComponent<HideShowArrow>();
        hideShowArrow.positionNumberColor = colors;
        hideShowArrow.saveLoadColors = saveLoadColors;
        // The rows run down the screen from y 500 to 200 in steps of 50.
        Arrows<HelmetArrowL, HelmetArrowR>(arrows, "", 500, colors, "arrowLeft", "checkPosition", "arrowRight");
        // Only the body row links its left arrow straight to the colours. The other rows link the
        // left arrow to their right arrow.
        Arrows<BodyArrowL, BodyArrowR>(arrows, " (1)", 450, colors, "BodyarrowLeft", "incrementPosition", "BodyarrowRight");
        Arrows<HandArrowL, HandArrowR>(arrows, " (2)", 400, colors, "handArrowLeft", "checkPosition", "HandArrowRight");
        Arrows<StickArrowL, StickArrowR>(arrows, " (3)", 350, colors, "StickArrowLeft", "checkPosition", "SticKArrowRight");
        Arrows<LegArrowL, LegsArrowR>(arrows, " (4)", 300, colors, "LegArrowLeft", "checkPosition", "LegsArrowRight");
        Arrows<BootsArrowL, BootsArrowR>(arrows, " (5)", 250, colors, "BootsArrowLeft", "checkPosition", "BootsArrowRight");
        Arrows<SkisArrowL, SkisArrowR>(arrows, " (6)", 200, colors, "SkisArrowLeft", "checkPosition", "SkisArrowRight");

        // Each part gets its own child under the preview rider, named after its script.
        GameObject rider = Make("PlayerPreview");
        Part<CCHelmet, SpriteRenderer>(rider, colors);
        Part<CCHelmetAnima, SpriteMeshInstance>(rider, colors);
        Part<CCBody, Renderer>(rider, colors);
        Part<CCBodyAnima, SpriteMeshInstance>(rider, colors);
        Part<CCHand, Renderer>(rider, colors);
        Part<CCHandAnima, SpriteMeshInstance>(rider, colors);
        Part<CCSticks, Renderer>(rider, colors);
        Part<CCSticksAnima, SpriteMeshInstance>(rider, colors);
        Part<CCLeg, Renderer>(rider, colors);
        Part<CCLegAnima, SpriteMeshInstance>(rider, colors);
        Part<CCBoots, Renderer>(rider, colors);
        Part<CCBootsAnima, SpriteMeshInstance>(rider, colors);
        Part<CCSkis, Renderer>(rider, colors);
        Part<CCSkisAnima, SpriteMeshInstance>(rider, colors);

        ManagerController manager = Manager();
        GameObject canvasWorlds = Make("CanvasWordls");
        // Six slots: the five worlds, then Competition at index 5.
        Button[] worldButtons = new Button[6];
        for (int w = 0; w < Worlds.Length; w++)
        {
            worldButtons[w] = MakeButton(Worlds[w], canvasWorlds);
        }
        worldButtons[5] = MakeButton("Competition", canvasWorlds);
        Button credits = MakeButton("Credits", canvasWorlds);
        Button personalization = MakeButton("Personalization", canvasWorlds);
        GameObject[] badges = new GameObject[4];
        // Badges cover the four worlds after Tutorial, so badges[0] is AmateurLocked.
        for (int w = 1; w < Worlds.Length; w++)
        {
            badges[w - 1] = Make(Worlds[w] + "Locked", canvasWorlds);
        }
        Text stars = MakeText("StarsText", canvasWorlds);
        GameObject musicOn = Make("MusicOn", canvasWorlds);
        GameObject musicOff = Make("MusicOff", canvasWorlds);
        // Mute calls this scene's ManagerController directly.
        MakeButton("Mute", canvasWorlds, manager.Mute);

        GameObject canvasCredits = Make("CanvasCredits");
        Button creditsReturn = MakeButton("CreditsReturn", canvasCredits);
        GameObject canvasRateMe = Make("CanvasRateMe");
        Button rateMeReturn = MakeButton("RateMeReturn", canvasRateMe);
        Button rateButton = MakeButton("RateButton", canvasRateMe);

        GameObject[] worldCanvases = new GameObject[Worlds.Length];
        Button[] returns = new Button[Worlds.Length];
        for (int w = 0; w < Worlds.Length; w++)
        {
            string world = Worlds[w];
            worldCanvases[w] = Make("Canvas" + world);
            returns[w] = MakeButton(world + "Return", worldCanvases[w]);
            // The world name is declared inside the loop, so each Go button opens its own world's
            // scene, under the name Register gave it.
            MakeButton("Go" + world, worldCanvases[w], () => manager.ChangeScene(world));
        }

        // GoForItPlay and HideShowContinueButton start when this canvas is first shown, and find
        // SAVE, CONTINUE and BackPersonalization then.
        GameObject canvasPersonalization = Make("CanvasPersonalization");
        // GoForItPlay gets only SaveLoadColors wired. The SAVE button below saves through that
        // same object.
        GoForItPlay goForItPlay = canvasPersonalization.AddComponent<GoForItPlay>();
        goForItPlay.saveLoadColors = saveLoadColors;
        HideShowContinueButton hideShowContinue = canvasPersonalization.AddComponent<HideShowContinueButton>();
        hideShowContinue.SaveButton = MakeButton("SAVE", canvasPersonalization, saveLoadColors.SaveColors);
        hideShowContinue.ContinueButton = MakeButton("CONTINUE", canvasPersonalization);
        Button backPersonalization = MakeButton("BackPersonalization", canvasPersonalization);

        GameObject canvasManagerObject = Make("CanvasManager");
        // The Animator is added before CanvasManager.
        canvasManagerObject.AddComponent<Animator>();
        CanvasManager canvasManager = canvasManagerObject.AddComponent<CanvasManager>();
        canvasManager.Arrows = arrows;
        canvasManager.CanvasWordls = canvasWorlds;
        canvasManager.CanvasCredits = canvasCredits;
        canvasManager.CanvasRateMe = canvasRateMe;
        canvasManager.CanvasTutorial = worldCanvases[0];
        canvasManager.CanvasAmateur = worldCanvases[1];
        canvasManager.CanvasRocky = worldCanvases[2];
        canvasManager.CanvasPro = worldCanvases[3];
        canvasManager.CanvasMaster = worldCanvases[4];
        canvasManager.CanvasPersonalization = canvasPersonalization;
        canvasManager.UnlockSave = goForItPlay;
        canvasManager.ShowArrowsAgain = hideShowArrow;
        canvasManager.saveLoadColors = saveLoadColors;
        canvasManager.LoadColors = colors;
        canvasManager.tutorial = worldButtons[0];
        canvasManager.amateur = worldButtons[1];
        canvasManager.rocky = worldButtons[2];
        canvasManager.pro = worldButtons[3];
        canvasManager.master = worldButtons[4];
        canvasManager.credits = credits;
        canvasManager.personalization = personalization;
        // Coming back from a world's screen is what asks for a rating.
        canvasManager.rateA = returns[1];
        canvasManager.rateR = returns[2];
        canvasManager.rateP = returns[3];
        canvasManager.rateM = returns[4];
        canvasManager.tutorialReturn = returns[0];
        canvasManager.AmateurReturn = returns[1];
        canvasManager.rockyReturn = returns[2];
        canvasManager.proReturn = returns[3];
        canvasManager.masterReturn = returns[4];
        canvasManager.creditsReturn = creditsReturn;
        canvasManager.RateMeReturn = rateMeReturn;
        // CONTINUE and BackPersonalization are both wired as ways back from personalization.
        canvasManager.PersonalizationReturn = hideShowContinue.ContinueButton;
        canvasManager.PersonalizationReturn2 = backPersonalization;

        // GiveMeFive and CanvasManager hold references to each other.
        GiveMeFive giveMeFive = Make("GiveMeFive").AddComponent<GiveMeFive>();
        giveMeFive.canvasRate = canvasManager;
        canvasManager.giveMeFive = giveMeFive;
        rateButton.onClick.AddListener(giveMeFive.PressedRateButton);

        SceneUnlocked unlocked = Make("SceneUnlocked").AddComponent<SceneUnlocked>();
        // The fields level1 to level6 are set by name, and level6 gets the Competition button.
        for (int w = 0; w < 6; w++)
        {
            Wire(unlocked, "level" + (w + 1), worldButtons[w].gameObject);
        }
        unlocked.amateur = badges[0];
        unlocked.rocky = badges[1];
        unlocked.pro = badges[2];
        unlocked.master = badges[3];
        unlocked.scoreText = stars;
        MakeButton("UnlockAll", canvasWorlds, unlocked.UnlockAll);
        MakeButton("DeleteAll", canvasWorlds, unlocked.DeleteAll);

        MusicManager music = Make("MusicManager").AddComponent<MusicManager>();
        music.musicControl = manager;
        music.musicIconOn = musicOn;
        music.musicIconOff = musicOff;

        GameObject animation = Make("AnimationControler");
        animation.AddComponent<Animator>();
        AnimationControler animationControler = animation.AddComponent<AnimationControler>();
        animationControler.checkAnimation = saveLoadColors;
        animationControler.LevelLoads = canvasManager;
        GameObject noSelection = Make("AnimationControlerNoSelection");
        noSelection.AddComponent<Animator>();
        noSelection.AddComponent<AnimationControlerNoSelection>().checkAnimation = saveLoadColors;
        Make("CanvasManagerAnimationPlayer").AddComponent<CanvasManagerAnimationPlayer>().LevelLoads = canvasManager;
        Make("LevelPortada").AddComponent<LevelPortada>();

        Music();
        // Tagged Respawn, with a silent sound source.
        Sound(Make("NoDestroy", null, 0, 0, "Respawn"), false).gameObject.AddComponent<NoDestroy>();
    }

    /// <summary>A left and a right arrow; the left script is added first, so the right one clamps after it.</summary>
    static void Arrows<TLeft, TRight>(GameObject parent, string suffix, float y, PositionNumberColor colors, string leftObject, string leftLink, string rightObject)
        where TLeft : MonoBehaviour, new() where TRight : MonoBehaviour, new()
    {
        // The first row's empty suffix gives "Arrow01-" and "Arrow01+"; the other rows give names
        // such as "Arrow01- (1)".
        GameObject left = Make("Arrow01-" + suffix, parent, 100, y);
        GameObject right = Make("Arrow01+" + suffix, parent, 300, y);
        foreach (GameObject arrow in new[] { left, right })
        {
            // Each arrow gets a 40 by 40 solid box around its point, so the body row's left arrow
            // covers x 80 to 120 and y 430 to 470.
            Box(arrow, 40, 40, false);
            arrow.AddComponent<SpriteRenderer>();
        }
        TLeft leftArrow = left.AddComponent<TLeft>();
        TRight rightArrow = right.AddComponent<TRight>();
        Wire(leftArrow, leftObject, left);
        // The left arrow's link field gets the right arrow when the field is named checkPosition,
        // and the shared colours otherwise.
        Wire(leftArrow, leftLink, leftLink == "checkPosition" ? rightArrow : colors);
        Wire(rightArrow, rightObject, right);
        Wire(rightArrow, "incrementPosition", colors);
    }

    static void Part<TScript, TLook>(GameObject rider, PositionNumberColor colors) where TScript : MonoBehaviour, new() where TLook : Component, new()
    {
        GameObject part = Make(typeof(TScript).Name, rider);
        // The look component is added before the script.
        part.AddComponent<TLook>();
        Wire(part.AddComponent<TScript>(), "checkPositionColor", colors);
    }

    /// <summary>A world's scene: its canvas and return button, its levels one at a time where it has a GM, and the level loader.</summary>
    static void BuildWorld(int world)
    {
        string name = Worlds[world];
        Camera(0, 0, 5);
        GameObject canvas = Make("Canvas" + name);
        Button back = MakeButton(name + "Return", canvas);
        switch (name)
        {
            case "Tutorial":
                CanvasTutorial tutorial = canvas.AddComponent<CanvasTutorial>();
                tutorial.CanvasTutorial_ = canvas;
                tutorial.tutorialReturn = back;
                break;
            case "Amateur":
                CanvasAmateur amateur = canvas.AddComponent<CanvasAmateur>();
                amateur.CanvasAmateur_ = canvas;
                amateur.amateurReturn = back;
                break;
            case "Rocky":
                CanvasRocky rocky = canvas.AddComponent<CanvasRocky>();
                rocky.CanvasRocky_ = canvas;
                rocky.rockyReturn = back;
                break;
            case "Pro":
                CanvasPro pro = canvas.AddComponent<CanvasPro>();
                pro.CanvasPro_ = canvas;
                pro.proReturn = back;
                break;
            default:
                // The master world has no canvas script: its return button changes scene directly.
                ManagerController manager = Manager();
                back.onClick.AddListener(() => manager.ChangeScene("Worlds"));
                break;
        }

        LevelLoader loader = Make("LevelLoader").AddComponent<LevelLoader>();
        // The loading screen sits under the world canvas and holds the slider and progress text.
        // It starts hidden.
        loader.loadingScreen = Make("LoadingScreen", canvas);
        loader.slider = Make("Slider", loader.loadingScreen).AddComponent<Slider>();
        loader.progressText = MakeText("ProgressText", loader.loadingScreen);
        loader.loadingScreen.SetActive(false);

        MonoBehaviour gm = null;
        // Tutorial has no GM, so its Play buttons sit straight on the canvas.
        if (world > 0)
        {
            // The GM type is found by name in the Game assembly, for example "RockyGM".
            gm = (MonoBehaviour)Make(name + "GM").AddComponent(Type.GetType(name + "GM, Game"));
        }
        // The GM's public fields are taken in the order GetFields returns them, one per level, so
        // the GM needs at least as many as the world has levels.
        FieldInfo[] roots = gm?.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
        // Amateur, for example, runs levels 6 to 13, which gives index 0 to 7.
        for (int level = firstLevels[world]; level < firstLevels[world + 1]; level++)
        {
            int index = level - firstLevels[world];
            // With a GM, each level gets a root object named after its field, and its Play button
            // goes under that root.
            GameObject root = gm == null ? canvas : Make(roots[index].Name, canvas);
            string levelName = LevelName(level);
            // levelName is declared per iteration, so each button loads its own level: "Playlvl06"
            // loads "lvl06".
            MakeButton("Play" + levelName, root, () => loader.LoadLevel(levelName));
            if (gm != null)
            {
                roots[index].SetValue(gm, root);
                // The LevelN buttons are numbered from 1 within the world and call the GM's
                // EnableLevelN. For Amateur these are Level1 to Level8.
                MethodInfo enable = gm.GetType().GetMethod("EnableLevel" + (index + 1));
                MakeButton("Level" + (index + 1), canvas, () => enable.Invoke(gm, null));
            }
        }
        Music();
    }

    /// <summary>
    /// A level: the rider with everything PlayerController finds or is wired to, the controls, score,
    /// game over, the info panel, the level's goals, the following camera and a track. Level 0 is
    /// the teaser, with its intro, keys and helicopter instead of goals.
    /// </summary>
    static void BuildLevel(int level)
    {
        bool teaser = level == 0;
        string levelName = LevelName(level);
        // The level camera sits 3 units up with size 10, twice the menu camera's size.
        Camera(0, 3, 10);
        GameObject canvas = Make("Canvas");
        ScoreManager score = Make("Score", canvas).AddComponent<ScoreManager>();
        // The score text is on the Score object itself.
        score.scoreText = score.gameObject.AddComponent<Text>();
        GameObject tricks = Make("Tricks", canvas);
        Text trick1 = MakeText("Trick1", tricks);
        Text trick2 = MakeText("Trick2", tricks);

        GameObject commands = Make("ComandsPlayer", canvas);
        ElementoInteractivo push = Make("Push", commands).AddComponent<ElementoInteractivo>();
        ElementoInteractivo2 flip = Make("Flip", commands).AddComponent<ElementoInteractivo2>();
        ElementoInteractivo3 spin = Make("Spin", commands).AddComponent<ElementoInteractivo3>();
        GameObject stick = Make("Joystick", commands);
        stick.AddComponent<Image>().rectTransform.sizeDelta = new Vector2(200, 200);
        // A zero pivot makes the 200 by 200 joystick rect extend up and right from its point.
        stick.GetComponent<RectTransform>().pivot = Vector2.zero;
        Make("JoystickKnob", stick).AddComponent<Image>();
        Joystick joystick = stick.AddComponent<Joystick>();
        // TricksManager sits on the same object as the Joystick it is wired to.
        TricksManager tricksManager = stick.AddComponent<TricksManager>();
        tricksManager.joystick = joystick;
        tricksManager.trick1 = trick1;
        tricksManager.trick2 = trick2;
        Make("IconesNegres_trans", canvas);
        Button pause = MakeButton("Pause", canvas);

        ManagerController manager = Manager();
        GameObject achievements = Make("Achievements", canvas);
        GameObject finish = Make("FinishLevel", canvas);
        GameObject info = Make("InfoLevelCompleted", finish);
        // Retry reloads the same scene; Menu goes back to the level's world, or to Worlds from the
        // teaser. Level 14 gives "lvl14" and "Rocky".
        MakeButton("Retry", finish, () => manager.ChangeScene(teaser ? "Teaser" : levelName));
        MakeButton("Menu", finish, () => manager.ChangeScene(teaser ? "Worlds" : WorldOf(level)));

        GameObject gameOverObject = Make("GameOverManager");
        gameOverObject.AddComponent<Animator>();
        GameOverManager gameOver = gameOverObject.AddComponent<GameOverManager>();
        gameOver.pause = pause.gameObject;
        HideInfoTricksBeforeStart hideInfo = Make("HideInfoTricksBeforeStart").AddComponent<HideInfoTricksBeforeStart>();
        hideInfo.push = push;
        hideInfo.achievements = achievements;
        MakeButton("OK", achievements, hideInfo.PressOk);

        // The goals come before the rider: they find their checks and stars before
        // PlayerController's Start hides the finish panel that holds them.
        MonoBehaviour goals = teaser ? null : Goals(level, achievements, info);

        GameObject playerObject = Make("Player", null, 0, 0, "Player");
        Rigidbody2D body = playerObject.AddComponent<Rigidbody2D>();
        body.mass = 0.4f;
        body.gravityScale = 1.15f;
        // A 1 by 2 body box raised by 1 spans local y 0 to 2, so the rider's point is at its base.
        Box(playerObject, 1, 2, false, 1);
        playerObject.AddComponent<Animator>().Play("Idle");
        PlayerController player = playerObject.AddComponent<PlayerController>();
        player.force = 4.5f;
        player.forceUp = 4;
        player.forceDown = 9;
        player.rotation = 5;
        player.rotationIdle = 1;
        player.forceButton = push;
        player.flip = flip;
        player.spin = spin;
        player.joystickTricks = tricksManager;
        player._gameOver_ = gameOver;
        player.infoLevelCompleted = info;
        player.body = Make("body", playerObject);
        player.body.AddComponent<SpriteRenderer>();
        tricksManager.player = player;
        gameOver.player = player;
        hideInfo.player = player;
        // Only goal scripts with a public player field get the player. GetField with no flags sees
        // public fields only, which keeps Wire from being called on a missing field.
        if (goals != null && goals.GetType().GetField("player") != null)
        {
            Wire(goals, "player", player);
        }

        GameObject spin360 = Make("Sprites_360", playerObject);
        spin360.AddComponent<Animator>();
        player.position360 = spin360.AddComponent<Position360>();
        player.position360.player = player;
        player.position360.spin = spin;
        // Twelve children, Position0 to Position11, each wired to the field of the same name.
        for (int i = 0; i < 12; i++)
        {
            Wire(player.position360, "Position" + i, Make("Position" + i, spin360));
        }
        GameObject spin360Box = Make("Sprites360Box", playerObject);
        spin360Box.AddComponent<Animator>();
        player.position360Box = spin360Box.AddComponent<Position360Box>();
        player.position360Box.player = player;
        player.position360Box.spin = spin;
        // The box set uses eleven names, so both Position1Box and Position11Box are built.
        foreach (string position in new[] { "0", "1", "11", "2", "22", "3", "4", "44", "5", "6", "66" })
        {
            Wire(player.position360Box, "Position" + position + "Box", Make("Position" + position + "Box", spin360Box));
        }
        GameObject front = Make("FrontCamera", playerObject);
        front.AddComponent<Animator>();
        PlayerFrontAnimator frontAnimator = front.AddComponent<PlayerFrontAnimator>();
        frontAnimator.player = player;
        frontAnimator.JumpButton = push;
        GameObject back = Make("BackCamera", playerObject);
        back.AddComponent<Animator>();
        PlayerBackAnimator backAnimator = back.AddComponent<PlayerBackAnimator>();
        backAnimator.player = player;
        backAnimator.JumpButton = push;
        Make("force_down", playerObject).AddComponent<SpriteRenderer>();

        player.CheckGroundedOnOff = Make("CheckGroundedOnOff", playerObject);
        // The grounded trigger is centred on the rider's base and spans local y -0.2 to 0.2.
        Box(player.CheckGroundedOnOff, 0.8f, 0.4f, true);
        player.CheckGroundedOnOff.AddComponent<CheckGrounded>().player = player;
        // The nose and tail triggers sit 0.6 ahead of and behind the middle one.
        Box(Make("ReceptionNose", playerObject, 0.6f), 0.3f, 0.3f, true).gameObject.AddComponent<ReceptionNose>();
        Box(Make("ReceptionTail", playerObject, -0.6f), 0.3f, 0.3f, true).gameObject.AddComponent<ReceptionTail>();
        Box(Make("ReceptionMidle", playerObject), 0.3f, 0.3f, true).gameObject.AddComponent<ReceptionMidleContactPs>();

        player.psIdle = Make("PS_Idle", playerObject).AddComponent<ParticleSystem>();
        Effect<PS_moving>(playerObject, player);
        Effect<PS_moving2>(playerObject, player);
        Effect<PS_SnowNoseMovement>(playerObject, player);
        // The tail snow effect also gets the flip control.
        Effect<PS_SnowTailMovement>(playerObject, player).flip = flip;
        Effect<PS_Box>(playerObject, player);
        Effect<PS_Crushed>(playerObject, player);

        // The track and the camera controller come before Teaser, which reads the CameraController
        // back from the camera.
        Track(player);
        GameObject.FindGameObjectWithTag("MainCamera").AddComponent<CameraController>().player = player;

        if (teaser)
        {
            Teaser(player, push, tricksManager);
        }
        Music();
    }

    static T Effect<T>(GameObject playerObject, PlayerController player) where T : MonoBehaviour, new()
    {
        // Every effect object gets its ParticleSystem before its script, and the script's player
        // field is set by name.
        GameObject effect = Make(typeof(T).Name, playerObject);
        effect.AddComponent<ParticleSystem>();
        T script = effect.AddComponent<T>();
        Wire(script, "player", player);
        return script;
    }

    /// <summary>
    /// The level's LvlNNGoals with its goal texts and before-checks on the info panel, and its
    /// checks, stars and high score on the finish panel, wired by their field names.
    /// </summary>
    static MonoBehaviour Goals(int level, GameObject achievements, GameObject info)
    {
        string prefix = LevelName(level) + "_";
        // The script type is found by name in the Game assembly: level 7 gives Lvl07Goals.
        MonoBehaviour goals = (MonoBehaviour)Make("Lvl" + level.ToString("00") + "Goals").AddComponent(Type.GetType("Lvl" + level.ToString("00") + "Goals, Game"));
        // Each field is tested against the name patterns in this order. A field that matches none
        // stays unset.
        foreach (FieldInfo field in goals.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.Name == "hiScoreText")
            {
                field.SetValue(goals, MakeText("HiScore", info));
            }
            else if (field.Name.StartsWith("_"))
            {
                // A field named _1 becomes a text named "Goal1" under Achievements; the underscore
                // is dropped.
                field.SetValue(goals, MakeText("Goal" + field.Name.Substring(1), achievements));
            }
            else if (field.Name.EndsWith("Before"))
            {
                // The tests run in order, so a field star1Before ends in Before and goes under
                // Achievements as "lvl07_star1Before" for level 7, even though it starts with
                // star.
                field.SetValue(goals, Make(prefix + field.Name, achievements));
            }
            else if (field.Name.StartsWith("check") || field.Name.StartsWith("star"))
            {
                // Checks and stars go under the finish panel's info object.
                field.SetValue(goals, Make(prefix + field.Name, info));
            }
        }
        return goals;
    }

    /// <summary>
    /// Ground from x -20 to 3000 with its top at 0, the start zones, a raised box at 150 to 190, a
    /// small-jump zone at 250, a snow machine at 400 to 406 and the finish at 600.
    /// </summary>
    static void Track(PlayerController player)
    {
        GameObject track = Make("Track");
        // A centre of 1490 with width 3020 spans x -20 to 3000, and a centre y of -1 with height 2
        // spans y -2 to 0.
        GameObject ground = Make("Ground", track, 1490, -1, "LevelContact");
        Box(ground, 3020, 2, false);
        // A thin trigger along the surface, so that the rider's own object feels each landing.
        Box(ground, 3020, 0.2f, true, 1);
        // StartLevel spans x -2 to 2 and StartZone x 0 to 10, both from y -1 to 3.
        Box(Make("StartLevel", track, 0, 1, "StartLevel"), 4, 4, true);
        Box(Make("StartZone", track, 5, 1, "Start"), 10, 4, true);
        // The box's top is at y 1.5, half a unit above its bottom at 1.
        Box(Make("Box", track, 170, 1.25f, "box"), 40, 0.5f, false);
        Box(Make("JumpZone", track, 255, 1, "Jump"), 10, 4, true);
        // The machine body covers y 0 to 3. Its top trigger spans y 2.9 to 3.3, and its front
        // trigger spans x 399.7 to 400.1, at the body's left face.
        Box(Make("MaquinaNieve", track, 403, 1.5f), 6, 3, false);
        Box(Make("MaquinaNieveSuperior", track, 403, 3.1f, "MaquinaNieveSuperior"), 6, 0.4f, true);
        Box(Make("TocoMaquinaNieveFrontal", track, 399.9f, 1.5f, "TocoMaquinaNieveFrontal"), 0.4f, 2.8f, true);
        // The end trigger spans x 600 to 604 and y -1 to 5.
        Box(Make("EndLevel", track, 602, 2, "EndLevel"), 4, 6, true);
        // The first-contact snow trigger covers x -2 to 2 at the start.
        GameObject firstSnow = Make("PS_FirstContactSnow", track, 0, 0);
        Box(firstSnow, 4, 1, true);
        firstSnow.AddComponent<ParticleSystem>();
        firstSnow.AddComponent<PS_FirstContactSnow>().player = player;
        GameObject house = Make("PS_House", track, 500, 2);
        Box(house, 4, 4, true);
        house.AddComponent<ParticleSystem>();
        house.AddComponent<PS_House>().player = player;
    }

    /// <summary>The teaser's intro on A, trick keys, and the helicopter the rider meets from x 100 to 160.</summary>
    static void Teaser(PlayerController player, ElementoInteractivo push, TricksManager tricksManager)
    {
        Intro intro = Make("Intro").AddComponent<Intro>();
        intro.press = push;
        intro.player = player;
        Make("ControlPlayerTeaser").AddComponent<ControlPlayerTeaser>().tricks = tricksManager;
        // The helicopter trigger spans y 0 to 6, and its sound plays from the start.
        GameObject helicopter = Make("Helicopter", null, 130, 3, "HelicopterTouch");
        Box(helicopter, 60, 6, true);
        helicopter.AddComponent<ParticleSystem>();
        Sound(helicopter, true);
        ControlPlayerHelicopter control = helicopter.AddComponent<ControlPlayerHelicopter>();
        control.player = player;
        control.camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraController>();
        // The camera stops following the rider from the start of the teaser.
        control.camera.enabled = false;
        helicopter.AddComponent<HelicopterSoundManager>().player = player;
    }
}
