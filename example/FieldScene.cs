// The host's part for one scene of the game (by default CH2-a, a chapter's first field map): it
// builds the scene's objects from the game's own classes, wired the way the scripts look them up,
// and plays the player's pointer and trigger events. No game rule is here.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Building one resets the engine through Begin and then creates the scene's objects in order. The
/// public fields keep handles on the objects Program drives (player, spawn, segments) and on the
/// ones it reads back (texts, audio sources, chara, ring).
/// </summary>
public class FieldScene
{
    /// <summary>The build's scenes: a scene's build index is its place here.</summary>
    public static readonly string[] Build = { "_Intro Screen", "Character Selection", "Infinitum", "CH1-a", "CH1-b2", "CH1-c", "CH2-a", "CH2-b" };

    /// <summary>Each circle's colour and the ring segment a player presses for it.</summary>
    public static readonly (Type set, string colour, string segment)[] Circles =
    {
        (typeof(SetRed), "Red", "Cyan"), (typeof(SetGreen), "Green", "Magenta"), (typeof(SetBlue), "Blue", "Yellow"),
        (typeof(SetCyan), "Cyan", "Red"), (typeof(SetMagenta), "Magenta", "Green"), (typeof(SetYellow), "Yellow", "Blue"),
    };

    public GameObject player, ring, bg, soul, enemyPrefab;
    public SelfManager self;
    public CharaController chara;
    public GameOver gameOver;
    public Text enemyName, goText, timerText, infinitumText;
    public Text[] hp;
    public GameObject mainCamera;
    public MusicManager music;
    public AudioSource fieldTheme, battleTheme;
    public Negotiations negotiation;
    public SpawnEnemy spawn;
    /// <summary>
    /// Keyed by the colour names in Circles; Press sends a message named by the key to that object,
    /// so each key is also the message name.
    /// </summary>
    public readonly Dictionary<string, GameObject> segments = new Dictionary<string, GameObject>();

    /// <summary>A fresh engine with the named scene active and a new save folder.</summary>
    public static void Begin(string scene)
    {
        // SceneManager.LoadScene(int) indexes Host.scenes, so this assignment turns a build index
        // into a name from Build, e.g. 6 into CH2-a.
        Host.scenes = Build;
        // A fresh Guid in the folder name gives each call its own folder under the temp path, so
        // no two calls share one.
        Host.Reset(Path.Combine(Path.GetTempPath(), "tae-" + Guid.NewGuid()), scene);
    }

    /// <summary>
    /// Returns the added component, not its object, so callers take .gameObject when they need the
    /// object.
    /// </summary>
    public static T Make<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

    public FieldScene(string scene = "CH2-a")
    {
        // Begin comes first, so every object below is created after the engine has been reset for
        // this scene.
        Begin(scene);
        // FindWithTag matches the exact tag string and skips inactive objects, so a wrong tag or
        // an inactive object makes a lookup give null.
        enemyName = Make<Text>("Enemy name", "EnemyName");
        new GameObject("Enemy health place") { tag = "PlaceEHealth" };
        goText = Make<Text>("Game over text", "GOText");
        timerText = Make<Text>("Soul timer", "Timer");
        // The order red, green, blue matters: Health reads indices 0 to 2 as those colours, and
        // SelfManager gets this same array.
        hp = new[] { Make<Text>("HP red"), Make<Text>("HP green"), Make<Text>("HP blue") };
        infinitumText = Make<Text>("Infinitum count");

        mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<GlitchEffect>().enabled = false;
        mainCamera.AddComponent<CharacterChange>();
        mainCamera.AddComponent<MouseCam>();

        music = Make<MusicManager>("Music manager", "MM");
        // One AudioSource is both music.fieldTheme and this class's fieldTheme, so Program reads
        // the very source the music manager holds.
        fieldTheme = music.fieldTheme = music.gameObject.AddComponent<AudioSource>();
        music.gameObject.AddComponent<DontDestroy>();
        battleTheme = Make<AudioSource>("Battle theme", "BT");

        // Starts inactive, which hides it from FindWithTag until something calls SetActive(true).
        ring = new GameObject("Protect ring") { tag = "ProtectRing" };
        ring.SetActive(false);
        segments["Red"] = Make<RingRed>("Ring red").gameObject;
        segments["Green"] = Make<RingGreen>("Ring green").gameObject;
        segments["Blue"] = Make<RingBlue>("Ring blue").gameObject;
        segments["Cyan"] = Make<RingCyan>("Ring cyan").gameObject;
        segments["Magenta"] = Make<RingMagenta>("Ring magenta").gameObject;
        segments["Yellow"] = Make<RingYellow>("Ring yellow").gameObject;

        bg = new GameObject("Background") { tag = "BG" };
        negotiation = Make<Negotiations>("Negotiation");
        negotiation.question = Make<Text>("Question");
        negotiation.answer_1_text = Make<Text>("Answer 1");
        negotiation.answer_2_text = Make<Text>("Answer 2");
        negotiation.answer_3_text = Make<Text>("Answer 3");
        negotiation.indicator = new GameObject("Indicator");
        negotiation.position1 = new GameObject("Position 1") { transform = { position = new Vector3(-3f, -1f) } }.transform;
        negotiation.position2 = new GameObject("Position 2") { transform = { position = new Vector3(-3f, -2f) } }.transform;
        negotiation.position3 = new GameObject("Position 3") { transform = { position = new Vector3(-3f, -3f) } }.transform;
        // Switched off once its fields are filled, so finds skip it; SelfManager reaches its
        // object through self.negotiation below.
        negotiation.gameObject.SetActive(false);

        soul = Host.Prefab("Soul");
        soul.AddComponent<SpriteRenderer>();
        soul.AddComponent<AudioSource>();
        soul.AddComponent<BoxCollider2D>();
        soul.AddComponent<SoulFlying>();
        soul.AddComponent<SoulTimer>();
        soul.AddComponent<SoulCaught>();

        player = new GameObject("Tae") { tag = "Player" };
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        chara = player.AddComponent<CharaController>();
        // AfterBattle calls SetActive(false) on protectRing, so it must be this same ring for
        // Program's "protect ring shown" output to change.
        player.AddComponent<BattleManager>().protectRing = ring;
        gameOver = player.AddComponent<GameOver>();
        self = player.AddComponent<SelfManager>();
        self.HPIndicator = hp;
        self.infinitumText = infinitumText;
        self.negotiation = negotiation.gameObject;
        self.soul = soul;
        // ReuniteEffects sets each entry's SpriteRenderer colour, so every entry needs a
        // SpriteRenderer, which Make supplies.
        self.selfColor = new[] { Make<SpriteRenderer>("Left hand").gameObject, Make<SpriteRenderer>("Right hand").gameObject };

        enemyPrefab = Host.Prefab("Enemy");
        enemyPrefab.AddComponent<SpriteRenderer>();
        NormalEnemy enemy = enemyPrefab.AddComponent<NormalEnemy>();
        enemy.health = 3;
        enemy.trueHealth = 6;
        enemy.speed = 4f;
        enemy.healthPointRed = Circle<SetRed>("Red");
        enemy.healthPointGreen = Circle<SetGreen>("Green");
        enemy.healthPointBlue = Circle<SetBlue>("Blue");
        enemy.healthPointCyan = Circle<SetCyan>("Cyan");
        enemy.healthPointMagenta = Circle<SetMagenta>("Magenta");
        enemy.healthPointYellow = Circle<SetYellow>("Yellow");
        enemy.defeatedEffect = Host.Prefab("Defeated effect");
        EnemyRingEffects effects = enemyPrefab.AddComponent<EnemyRingEffects>();
        (effects.minSize, effects.maxSize, effects.speed, effects.degrees, effects.spinTimer) = (0.8f, 1f, 2, 90f, 3f);

        spawn = Make<SpawnEnemy>("Enemy trigger", "EnemyTrigger");
        spawn.gameObject.AddComponent<BoxCollider2D>();
        // Program walks the player right until its x reaches this 2, then calls Touch itself.
        spawn.transform.position = new Vector3(2f, 0f);
        spawn.availableEnemies = new[] { enemyPrefab };
        spawn.distance = 6f;
    }

    /// <summary>
    /// Builds the health circle for one colour: for Red it has the name "Health Red", the tag
    /// "HealthERed" and a SetRed component. The Set component is what Colour and Segment look for,
    /// and OnDestroyHealth is how Program's loop finds circles in play.
    /// </summary>
    static GameObject Circle<T>(string colour) where T : Component, new()
    {
        GameObject circle = Host.Prefab("Health " + colour, "HealthE" + colour);
        circle.AddComponent<SpriteRenderer>();
        circle.AddComponent<T>();
        circle.AddComponent<OnDestroyHealth>();
        circle.AddComponent<DestroyInvalid>();
        return circle;
    }

    /// <summary>Two colliders meet: each object gets OnTriggerEnter2D with the other's collider.</summary>
    public static void Touch(GameObject a, GameObject b)
    {
        // a's behaviours get b's first Collider2D, then b's get a's; an object without a
        // Collider2D makes GetComponent give null, and that null is sent.
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    /// <summary>A click, seen by the next frame.</summary>
    public static void Click() => Input.buttonDown = true;

    /// <summary>Presses a ring segment, as its button does.</summary>
    public void Press(string segment) => segments[segment].SendMessage(segment);

    /// <summary>
    /// Array.Find gives the default tuple when no Set component matches, so the result is then
    /// null; a circle with SetCyan gives "Cyan".
    /// </summary>
    public static string Colour(GameObject circle) => Array.Find(Circles, c => circle.GetComponent(c.set) != null).colour;

    /// <summary>
    /// Gives the paired segment, not the colour: a SetCyan circle gives "Red" and a SetRed circle
    /// gives "Cyan".
    /// </summary>
    public static string Segment(GameObject circle) => Array.Find(Circles, c => circle.GetComponent(c.set) != null).segment;

    /// <summary>
    /// A null text shows as empty in the interpolated string.
    /// </summary>
    public string Health => $"red {hp[0].text}, green {hp[1].text}, blue {hp[2].text}";
}
