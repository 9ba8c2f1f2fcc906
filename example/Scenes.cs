/*
 * Builds each scene in code. Register maps scene names in Engine.Scenes to builders, and a builder
 * creates objects, adds the scripts, fills their public fields and adds button listeners, as the
 * Inspector would. Register must run before any scene loads. Engine.Flush runs a builder with Wake
 * held back and then wakes the new roots, so every active script has its fields filled before its
 * Awake. The fifty level scenes share one builder and differ only in their number.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds, in code, each scene that the scripts load, with the objects and field values they use,
/// joined as the Inspector would.
/// </summary>
public static class Scenes
{
    /// <summary>Every catch but GreenGold1, in rows of ten; the specials in the front row.</summary>
    public static readonly string[] CatchTags =
    {
        "Mayın", "BarrelsAds", "Clock", "Inci", "Rock", "OrangeGold1", "PurpleGold1", "RedGold1", "BuzGold1", "PinkGold1",
        "GreenGold2", "OrangeGold2", "OrangeGold3", "OrangeGold4", "PurpleGold2", "PurpleGold3", "RedGold2", "RedGold3", "RedGold4", "BuzGold2",
        "BuzGold3", "BuzGold4", "PinkGold2", "PinkGold3", "PinkGold4", "RockLittle", "Yildiz", "DenizKabugu", "Boots",
    };

    public static void Register()
    {
        Engine.Scenes["MainMenu"] = () => Menu(false);
        Engine.Scenes["Settings"] = () => Menu(true);
        Engine.Scenes["LevelManager"] = LevelSelect;
        Engine.Scenes["HighScore"] = HighScore;
        Engine.Scenes["Market"] = Market;
        // Registers Level1 to Level50, each name with its own builder.
        for (var i = 1; i <= 50; i++)
        {
            // A copy for each pass: a lambda capturing i would share the one loop variable, which
            // is 51 after the loop, so every level would build as Level51.
            var n = i;
            Engine.Scenes["Level" + n] = () => Level(n);
        }
    }

    /// <summary>
    /// Parenting moves the object out of the scene's roots and into the parent's children. Wake
    /// does nothing while a scene is built, so SetActive sends no Awake here, and the builder's
    /// field assignments come first.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent = null) => Obj(name, parent).AddComponent<Text>();

    /// <summary>
    /// With a null onClick the button gets no listener. Scripts find such buttons by tag and add
    /// their own, as Gun does with Fire1 in Start.
    /// </summary>
    static GameObject Btn(string name, UnityAction onClick, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var button = Obj(name, parent, active, tag).AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button.gameObject;
    }

    /// <summary>The mark of the chosen rod.</summary>
    static GameObject Chosen(string name)
    {
        var mark = Label(name);
        mark.text = "chosen";
        return mark.gameObject;
    }

    /// <summary>
    /// Each scene gets one object named Music, which show reports as playing or stopped.
    /// </summary>
    static AudioSource Music() => Obj("Music").AddComponent<AudioSource>();

    /// <summary>The quit prompt: its Yes and No buttons are joined by tag when it opens.</summary>
    static GameObject ClosePanel()
    {
        // Starts inactive, so Yes and No are not among the active objects and cannot be clicked
        // until a script shows the panel.
        var panel = Obj("closePanel", active: false);
        Btn("Yes", null, panel, tag: "Yes");
        Btn("No", null, panel, tag: "No");
        return panel;
    }

    static void Menu(bool settings)
    {
        // MainMenu and Settings share this builder and both get the music switch. Settings adds
        // only Back, and MainMenu adds the six navigation buttons.
        var m = Obj("MainMenuManager").AddComponent<MainMenuManager>();
        m.Music = Music();
        m.closePanel = ClosePanel();
        // The same handler takes 0 from MusicOn and 1 from MusicOff.
        m.MusicOn = Btn("MusicOn", () => m.MusicOnOff(0));
        m.MusicOff = Btn("MusicOff", () => m.MusicOnOff(1));
        if (settings)
        {
            Btn("Back", m.GotoMainMenu);
            return;
        }
        Btn("Play", m.GotoGamePlay);
        Btn("Levels", m.GotoGameLevelManager);
        Btn("Settings", m.GotoSettings);
        Btn("HighScore", m.GotoGameHighScore);
        Btn("Market", m.GotoMarket);
        Btn("Exit", m.ApplicationExit);
    }

    static void LevelSelect()
    {
        // The first object takes the music and quit prompt; the second is what the fifty level
        // buttons and Back call.
        var stati = Obj("LevelManagerStati").AddComponent<LevelManagerStati>();
        stati.Music = Music();
        stati.closePanel = ClosePanel();
        var levels = Obj("LevelManager").AddComponent<LevelManager>();
        for (var i = 1; i <= 50; i++)
        {
            // Declared inside the loop body, so each lambda captures its own name; button Level7
            // calls NextLevel("Level7").
            var name = "Level" + i;
            Btn(name, () => levels.NextLevel(name)).AddComponent<LevelMenuButton>();
        }
        Btn("Back", levels.GotoMainMenu);
    }

    static void HighScore()
    {
        var h = Obj("HighScoreManager").AddComponent<HighScoreManager>();
        h.GreenGoldScore = Label("GreenGoldScore");
        h.OrangeGoldScore = Label("OrangeGoldScore");
        h.IceGoldScore = Label("IceGoldScore");
        h.PinkGoldScore = Label("PinkGoldScore");
        h.PurpleGoldScore = Label("PurpleGoldScore");
        h.RedGoldScore = Label("RedGoldScore");
        h.Music = Music();
        h.closePanel = ClosePanel();
        Btn("Back", h.GotoMainMenu);
    }

    static void Market()
    {
        // The four select buttons pass rod indices 0 to 3 to Sec, and each rod gets a chosen mark.
        // The three buy buttons, for rods 1 to 3, start inactive.
        var m = Obj("MarketController").AddComponent<MarketController>();
        m.secDefault = Btn("secDefault", () => m.Sec(0));
        m.secMedium = Btn("secMedium", () => m.Sec(1));
        m.secFast = Btn("secFast", () => m.Sec(2));
        m.secStrong = Btn("secStrong", () => m.Sec(3));
        m.secDefault1 = Chosen("secDefault1");
        m.secMedium1 = Chosen("secMedium1");
        m.secFast1 = Chosen("secFast1");
        m.secStrong1 = Chosen("secStrong1");
        m.buyMedium = Btn("buyMedium", () => m.buy(1), active: false);
        m.buyFast = Btn("buyFast", () => m.buy(2), active: false);
        m.buyStrong = Btn("buyStrong", () => m.buy(3), active: false);
        m.fishScore = Label("fishScore");
        m.Music = Music();
        m.closePanel = ClosePanel();
        // Starts inactive, with its texts and its Watch, Cancel and Buy buttons as children. Those
        // buttons have no listener and are found by tag.
        m.WatchPanel = Obj("WatchPanel", active: false);
        m.NeedText = Label("NeedText", m.WatchPanel);
        m.Warning = Label("Warning", m.WatchPanel);
        Btn("Watch", null, m.WatchPanel, tag: "Watch");
        Btn("Cancel", null, m.WatchPanel, tag: "Cancel");
        Btn("Buy", null, m.WatchPanel, tag: "Buy");
        Btn("Home", m.gotoMainMenu);
        Btn("Play", m.gotoPlay);
    }

    /// <summary>
    /// Parented first, then placed, so the position is in world space. The box collider is width by
    /// height by 1; Ground at (0, -5) is 22 wide.
    /// </summary>
    static GameObject Solid(string name, string tag, float x, float y, float width, float height, GameObject parent = null)
    {
        var go = Obj(name, parent, tag: tag);
        go.transform.position = new Vector3(x, y);
        go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        return go;
    }

    /// <summary>A fish that swims between two points about where SpawnFish places its copy.</summary>
    static GameObject FishPrefab(string tag, FollowPath.FollowType type)
    {
        // Engine.Prefab takes the root out of the roots, and the points and fish are its children,
        // so none is active, updated or woken until Instantiate copies it. In the copy, Path,
        // Points and aa then point at the copy's own objects.
        var root = Engine.Prefab(new GameObject(tag + "Path"));
        var path = root.AddComponent<PathDefinition>();
        path.Points = new[] { Obj("Point", root).transform, Obj("Point", root).transform };
        // Set while the root is at the origin, so the points move with the copy: a copy placed at
        // (3, -2) has its points at (1.5, -2) and (4.5, -2).
        path.Points[0].position = new Vector3(-1.5f, 0);
        path.Points[1].position = new Vector3(1.5f, 0);
        var fish = Solid(tag, tag, 0, 0, 0.6f, 0.6f, root);
        var follow = fish.AddComponent<FollowPath>();
        follow.Path = path;
        follow.Type = type;
        fish.AddComponent<Fish>().aa = follow;
        return root;
    }

    static void Level(int n)
    {
        Obj("Main Camera", tag: "MainCamera").AddComponent<Camera>();
        // ScoreManager gets its texts and three panels. The panels start inactive and hold their
        // finish texts and, further down, their buttons.
        var s = Obj("ScoreManager").AddComponent<ScoreManager>();
        s.scoreText = Label("scoreText");
        s.timeText = Label("timeText");
        s.topScoreText = Label("topScoreText");
        s.youWon = Obj("youWon", active: false);
        s.FinishscoreText = Label("FinishscoreText", s.youWon);
        s.gameOver = Obj("gameOver", active: false);
        s.FinishtimeText = Label("FinishtimeText", s.gameOver);
        s.pausePanel = Obj("pausePanel", active: false);
        s.PauseScore = Label("PauseScore", s.pausePanel);
        // The Next button reads this when clicked; Level7 leads to Level8.
        s.NextLevelName = "Level" + (n + 1);
        s.PauseButton = Btn("Pause", s.PausePanelOpen).GetComponent<Button>();
        s.Music = Music();
        s.MusicOn = Btn("MusicOn", () => s.MusicOnOff(0));
        s.MusicOff = Btn("MusicOff", () => s.MusicOnOff(1));
        Btn("LeaderBoards", s.GotoLeaderBoards);
        var levels = Obj("LevelManager").AddComponent<LevelManager>();
        Btn("Next", () => levels.NextLevel(s.NextLevelName), s.youWon);
        // Three Home buttons share a name. Engine.Click takes the first active one, and each sits
        // in a panel that starts inactive, so a click reaches the Home of whichever panel is shown
        // first in order.
        Btn("Home", s.GotoHomePage, s.youWon);
        Btn("Retry", () => levels.NextLevel("Level" + n), s.gameOver);
        Btn("Home", s.GotoHomePage, s.gameOver);
        Btn("Resume", s.PausePanelClose, s.pausePanel);
        Btn("Home", s.GotoHomePage, s.pausePanel);
        Btn("Levels", s.GotoLevelManager, s.pausePanel);
        // No listener here: each Gun finds this button by tag in Start and adds its Fire.
        Btn("Fire1", null, tag: "Fire1");

        // The rods: the same gun and claw, with a faster claw for each rod bought.
        var effect = Engine.Prefab(new GameObject("Effect"));
        var effectMayin = Engine.Prefab(new GameObject("EffectMayin"));
        var guns = new GameObject[4];
        for (var i = 0; i < 4; i++)
        {
            // The four rods start inactive at (0, 4) and differ only in claw speed: 4, 6, 8 and 10
            // for gun1 to gun4.
            guns[i] = Obj("gun" + (i + 1), active: false);
            guns[i].transform.position = new Vector3(0, 4);
            var gun = guns[i].AddComponent<Gun>();
            var claw = Solid("Claw", "Untagged", 0, 4, 0.5f, 0.5f, guns[i]);
            // A trigger, since Engine reports OnTriggerEnter only for pairs in which at least one
            // collider is a trigger; the catches and walls are not triggers.
            claw.GetComponent<BoxCollider>().isTrigger = true;
            claw.AddComponent<LineRenderer>();
            gun.claw = claw.AddComponent<Claw>();
            // Gun.Awake reads gun.claw, so these links must be set before a rod is activated.
            gun.claw.gun = gun;
            gun.claw.scoreManager = s;
            gun.claw.Effect = effect;
            gun.claw.EffectMayin = effectMayin;
            gun.claw.speed = 4 + 2 * i;
        }
        var play = Obj("GamePlayManager").AddComponent<GamePlayManager>();
        play.gun1 = guns[0];
        play.gun2 = guns[1];
        play.gun3 = guns[2];
        play.gun4 = guns[3];

        // Tagged Zemin, these bound what the claw can meet: the walls at x -10 and 10, and the
        // ground at y -5.
        Solid("Ground", "Zemin", 0, -5, 22, 1);
        Solid("LeftWall", "Zemin", -10, 0, 1, 12);
        Solid("RightWall", "Zemin", 10, 0, 1, 12);
        // One of each catch: GreenGold1 straight under the rod, the rest in three rows beside it.
        Solid("GreenGold1", "GreenGold1", 0, 1, 0.6f, 0.6f);
        // xs leaves a gap from -2 to 2 around GreenGold1 at x 0. The row is i / 10, giving y 0,
        // -1.5 and -3 for rows of 10, 10 and 9; i 12 puts OrangeGold3 at (-5, -1.5).
        float[] xs = { -8, -6.5f, -5, -3.5f, -2, 2, 3.5f, 5, 6.5f, 8 };
        for (var i = 0; i < CatchTags.Length; i++)
            Solid(CatchTags[i], CatchTags[i], xs[i % 10], -1.5f * (i / 10), 0.6f, 0.6f);

        // Only DenizAnasi follows its path by Lerp; the other three prefabs use MoveTowards.
        var spawn = Obj("SpawnFish").AddComponent<SpawnFish>();
        spawn.objects = new[] { FishPrefab("Fish", FollowPath.FollowType.MoveTowards), FishPrefab("Ahtapot", FollowPath.FollowType.MoveTowards),
            FishPrefab("Yengec", FollowPath.FollowType.MoveTowards), FishPrefab("DenizAnasi", FollowPath.FollowType.Lerp) };
    }
}
