// The scenes, as the Unity editor would hold them: objects made from the game's own classes, with every
// public field wired. Objects update in the order they are made here, as a scene's script order would set.
using System.Linq;
using TouchScript.Gestures;
using UnityEngine;

static class Scenes
{
    /// <summary>
    /// GUI_Menu's textures: field name, place (viewport units) and texture size (pixels on the 800 x 1280
    /// page). Menu ones start on screen; the rest start where the code's own "Out" methods send them.
    /// </summary>
    static readonly (string name, float x, float y, int width, int height)[] MenuTextures =
    {
        ("Title_Dare", 0.15f, 0.85f, 560, 120), ("Title_T", 0.1f, 0.72f, 128, 128), ("Title_O", 0.3f, 0.72f, 128, 128),
        ("Title_Cr", 0.5f, 0.72f, 128, 128), ("Title_Ss", 0.7f, 0.72f, 128, 128),
        ("Btn_Share", 0.08f, 0.16f, 80, 80), ("Btn_Set", 0.2f, 0.16f, 80, 80), ("Btn_Lb", 0.31f, 0.16f, 80, 80),
        ("Btn_NoAds", 0.42f, 0.16f, 80, 80), ("Btn_Mg", 0.65f, 0.16f, 80, 80), ("Btn_RateIt", 0.8f, 0.16f, 80, 80),
        ("Btn_Pause", 1.5f, 0.93f, 64, 64), ("Panel_Score", -1, 0.92f, 200, 80),
        ("Ttl_i", -1, 0.3f, 720, 500), ("Panel_i", -1, 0.35f, 600, 300), ("Ttl_Guide", 0.1f, 1.5f, 640, 120),
        ("Tti_Retry", -1, 0.6f, 720, 200), ("Ttl_MakeEffort", -1, 0.8f, 320, 100), ("Ttl_Panel_MakeEff", -1, 0.35f, 640, 300),
        ("Btn_PlayPlay", 1.5f, 0.2f, 192, 192),
        ("Btn_Fb_Try", 0.1f, -0.5f, 80, 80), ("Btn_FbMsg_Try", 0.3f, -0.5f, 80, 80),
        ("Btn_Watsap_Try", 0.5f, -0.5f, 80, 80), ("Btn_Twit_Try", 0.7f, -0.5f, 80, 80),
        ("Panel_Share", 0.1f, 1.5f, 640, 560), ("Icon_Share", -0.5f, 0.75f, 120, 120), ("Btn_CloseShare", 0.82f, 1.5f, 80, 80),
        ("Btn_Fb", 0.16f, -0.5f, 96, 96), ("Btn_Gplus", 0.71f, -0.5f, 96, 96), ("Btn_Twit", 0.32f, -0.5f, 96, 96),
        ("Btn_Inst", 0.54f, -0.5f, 96, 96), ("Ttl_Congo", 0.1f, 1.5f, 640, 120), ("Ttl_BestScore", 0.1f, 1.5f, 400, 80),
        ("Panel_Settings", 0.1f, -1.5f, 640, 560), ("Btn_Sound", -0.5f, 0.45f, 96, 96),
        ("Btn_Close_Set", 0.82f, 1.5f, 80, 80), ("Btn_help", -0.5f, 0.3f, 96, 96), ("Bg_Black", 0, 0, 0, 0),
    };

    static GameObject Make(string name, float x, float y, float z = 0, Transform parent = null)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent;
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    /// <summary>A trigger below the view.</summary>
    static GameObject Trigger(string name, float y, Vector3 size)
    {
        GameObject g = Make(name, 0, y);
        Collider trigger = g.AddComponent<Collider>();
        trigger.size = size;
        trigger.isTrigger = true;
        return g;
    }

    static T Set<T>(T script, string field, object value)
    {
        typeof(T).GetField(field).SetValue(script, value);
        return script;
    }

    /// <summary>
    /// The camera shows 8 x 12.8 units, 100 pixels a unit on the 800 x 1280 screen. The level scrolls down
    /// past the player's dot at y -4; the bottom trigger waits below the view.
    /// </summary>
    public static void Game()
    {
        GameObject cam = Make("Main Camera", 0, 0, -10);
        cam.AddComponent<Camera>().orthographicSize = 6.4f;
        cam.AddComponent<CameraBG>();

        // PlayerCollision updates before GUI_Menu, so its own fail branch runs before the retry screen stops the scroll.
        GameObject dot = Make("Dot", 0, -4);
        dot.AddComponent<SpriteRenderer>();
        dot.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 1);
        dot.AddComponent<PlayerCollision>().Dots = dot;

        GUI_Menu menu = Make("GUI_Menu", 0, 0).AddComponent<GUI_Menu>();
        PlayerControl control = Make("PlayerControl", 0, 0).AddComponent<PlayerControl>();
        RandomObjects random = Make("RandomObjects", 0, 0).AddComponent<RandomObjects>();

        menu.Title = Make("Title", 0, 0);
        foreach (var t in MenuTextures)
        {
            GUITexture texture = Make(t.name, t.x, t.y, 0, t.name.StartsWith("Title_") ? menu.Title.transform : null).AddComponent<GUITexture>();
            if (t.width > 0) texture.texture = new Texture(t.name, t.width, t.height);
            Set(menu, t.name, texture);
        }
        // A black flash over the screen: clear until the screen changes.
        menu.Bg_Black.color.a = 0;
        foreach (var t in new[] { ("ScoreInGame", 0.5f, 1.5f), ("Score", 1.5f, 0.45f), ("BestScore", 1.5f, 0.38f), ("BestScoreShare", 0.5f, 1.5f) })
            Set(menu, t.Item1, Make(t.Item1, t.Item2, t.Item3).AddComponent<GUIText>());
        menu.ShareTexture = new Texture("ShareTexture", 640, 560);
        menu.BestShareTexture = new Texture("BestShareTexture", 640, 560);

        // The 3D play button sits in front of the level (z -5), so its moves never touch the dot or obstacles.
        menu.Btn_Play = Make("Btn_Play", 0.23f, -0.94f, -5);
        menu.Btn_Play.tag = "Btn_Play";
        menu.Btn_Play.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        menu.Btn_Play.AddComponent<Collider>().size = new Vector3(2, 2, 1);

        GUITexture hand = Make("Help_Hand", 0.45f, 0.25f).AddComponent<GUITexture>();
        hand.texture = new Texture("Help_Hand", 100, 100);
        hand.pixelInset = new Rect(0, 0, 100, 100);
        hand.gameObject.SetActive(false);
        menu.Help_Hand = hand.gameObject;

        // GUI_Menu hides MyLevelll on a fail and nothing shows it again, so it is not the level the retry rebuilds.
        menu.MyLevelll = Make("MyLevelll", 0, 0);
        menu.GameBG = Make("GameBG", 0, 0, 1);
        menu.GameBG.AddComponent<SpriteRenderer>();
        menu.GameBG.AddComponent<BackGround>();
        menu.GameBG.AddComponent<SpriteFixer_Port>();

        GUI_InGame inGame = Make("GUI_InGame", 0, 0).AddComponent<GUI_InGame>();
        inGame.Box_Green = Make("Box_Green", 0, 0).AddComponent<GUITexture>();
        inGame.Tex_Green = new Texture("Green", 8, 8);
        inGame.Tex_Red = new Texture("Red", 8, 8);

        GameObject soundHolder = Make("SoundsScript_Game", 0, 0);
        SoundsScript_Game sounds = soundHolder.AddComponent<SoundsScript_Game>();
        foreach (string name in new[] { "Sound_Button", "Sound_MenuBG", "Sound_PlayBG", "Sound_Crash", "Sound_InToLevel", "Sound_Score" })
        {
            GameObject source = Make(name, 0, 0, 0, soundHolder.transform);
            source.AddComponent<AudioSource>().playOnAwake = name == "Sound_MenuBG";
            Set(sounds, name, source);
        }

        GameObject level = Make("MyLevel", 0, 0);
        control.MyGameCamera = cam;
        control.MyLevel = level;
        control.Speed = 2;
        // PlayerControl's labels are GUI_Menu's texts: the score in play, the retry screen's score and best, the share panel's best.
        control.MyScore = menu.ScoreInGame;
        control.Score_T = menu.Score;
        control.BestScore_T = menu.BestScore;
        control.ShareBestScore_T = menu.BestScoreShare;

        // RandomObjects builds its obstacles under the same level that PlayerControl scrolls.
        random.MyLEVEL = level;
        random.MyLevelChild = Engine.Prefab(new GameObject("MyLevelChild"));
        // The first three are placed by GameStartObs: one across the dot's path, two turning beside it.
        random.ObsObjects = new[] { Obstacle("Obstacle_Middle", 6, 0, false), Obstacle("Obstacle_Left", 1, -2.5f, true), Obstacle("Obstacle_Right", -1, 2.5f, false) };

        Trigger("BottomCollider", -7.5f, new Vector3(20, 1, 10)).AddComponent<DestroyObj>();

        Make("BackgroundSpawner", 0, 0).AddComponent<BackgroundSpawner>();
        Make("Store_RS", 0, 0).AddComponent<Store_RS>().Btn_NoAds = menu.Btn_NoAds;
        Make("GSConfig", 0, 0).AddComponent<GSConfig>();
        Make("TouchSpaner", 0, 0).AddComponent<TouchSpaner>();
        Make("GamePlayerPrefs", 0, 0).AddComponent<GamePlayerPrefs>();
    }

    /// <summary>A prefab: a bar tagged Obstcle, 3 units long, turning about its own middle.</summary>
    static GameObject Obstacle(string name, float y, float barX, bool turnsRight)
    {
        GameObject root = Make(name, 0, y);
        GameObject bar = Make("Bar", barX, 0, 0, root.transform);
        bar.tag = "Obstcle";
        bar.AddComponent<SpriteRenderer>();
        bar.AddComponent<Collider>().size = new Vector3(3, 0.3f, 1);
        if (turnsRight) root.AddComponent<For_Rotate_Right>().Cube = bar;
        else root.AddComponent<For_Rotate>().Cube = bar;
        return Engine.Prefab(root);
    }

    /// <summary>The camera shows 10 units high, 128 pixels a unit; one cube waits in the middle for a tap.</summary>
    public static void Cubes()
    {
        Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
        GameObject prefab = Engine.Prefab(Cube());
        prefab.GetComponent<Breaker>().CubePrefab = prefab.transform;
        GameObject cube = Cube();
        cube.GetComponent<Breaker>().CubePrefab = prefab.transform;
        // The cube on screen waits for its tap; its pieces, made from the prefab, fall.
        cube.GetComponent<Rigidbody>().isKinematic = true;
        Trigger("OutOfScreen", -8, new Vector3(100, 2, 100)).tag = "OutOfScreen";
    }

    static GameObject Cube()
    {
        GameObject cube = new GameObject("Cube");
        cube.AddComponent<Collider>();
        cube.AddComponent<Rigidbody>();
        cube.AddComponent<Renderer>();
        cube.AddComponent<TapGesture>();
        cube.AddComponent<Breaker>();
        cube.AddComponent<CollisionForCubes>();
        return cube;
    }

    public static void Loading()
    {
        GameObject spinner = Make("Spinner", 0, 0);
        spinner.AddComponent<SpriteRenderer>();
        loadRotater rotater = spinner.AddComponent<loadRotater>();
        rotater.bg = Make("Background", 0, 0, 1);
        rotater.bg.AddComponent<Renderer>();
        rotater.loadingTxt = Make("LoadingText", 0, -2).AddComponent<TextMesh>();
    }
}
