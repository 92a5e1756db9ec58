/*
 * Builds one of the game's scenes in code. Load clears the engine, sets Application.levels and
 * loadedLevel, then calls MainMenu, Level or a bare camera setup, and finally wires and wakes
 * every script. Building fills the instance fields key, world, next and the remembered objects,
 * which Wire reads through ByName and Text, so wiring must come after building. Object references
 * that are still unset go to Filler, which keeps one object per Class.field name for the scene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a scene by name, as the engine loads a scene file: its objects, tags, references and
/// inspector values. A public Transform or GameObject field that the scene does not set gets an
/// empty object with a trigger collider named Class.field, one per scene, in its own place.
/// </summary>
public class Scenes
{
    /// <summary>
    /// The order is significant: the index becomes Application.loadedLevel, and Level takes the
    /// next scene from index+1. There are 59 entries: MainMenu 0, level11Starter 1, level11 to
    /// level77 at 2 to 50, Bonus1 to Bonus7 at 51 to 57, and TheEnd at 58.
    /// </summary>
    public static readonly string[] Names = MakeNames();

    /// <summary>
    /// Field names whose filler sits 30 units above the owning script instead of taking a grid
    /// slot.
    /// </summary>
    static readonly string[] Overlays = { "o", "k", "GameOverMenu", "ShopMenu", "SetMenu", "ExitMenu", "LoadMenu", "ResetMenu" };

    /// <summary>
    /// Filler objects keyed by "Class.field", so every script of the same class that leaves the
    /// same field unset gets one shared object.
    /// </summary>
    readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
    /// <summary>
    /// Counts the grid slots used by fillers.
    /// </summary>
    int slot;
    /// <summary>
    /// Set only by Level, so ByName and Text take effect only in level scenes.
    /// </summary>
    bool level;
    string key, world, next;
    string[] worldKeys;
    /// <summary>
    /// Objects kept by the build methods so ByName can return them when wiring.
    /// </summary>
    GameObject camera, hud, player, sprite, levelEnd, timer, music, levelAudio, bullet, brickPiece;

    static string[] MakeNames()
    {
        var names = new List<string> { "MainMenu", "level11Starter" };
        for (int w = 1; w <= 7; w++)
            for (int l = 1; l <= 7; l++)
                names.Add("level" + w + l);
        for (int b = 1; b <= 7; b++)
            names.Add("Bonus" + b);
        names.Add("TheEnd");
        return names.ToArray();
    }

    /// <summary>
    /// Keys(3,3) gives Level31 to Level37; Keys(1,7) gives all 49 keys, Level11 to Level77.
    /// </summary>
    static string[] Keys(int firstWorld, int lastWorld)
    {
        var keys = new List<string>();
        for (int w = firstWorld; w <= lastWorld; w++)
            for (int l = 1; l <= 7; l++)
                keys.Add("Level" + w + l);
        return keys.ToArray();
    }

    /// <summary>Empties the scene and builds the named one (any case).</summary>
    public static void Load(string name)
    {
        // Matches the name without regard to case.
        int index = Array.FindIndex(Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        // Cleared first, so a load request is acted on once; an unknown name logs an error and
        // leaves the current scene running.
        Application.levelToLoad = null;
        if (index < 0)
        {
            Debug.LogError("no scene named " + name);
            return;
        }
        Engine.Clear();
        Application.levels = Names;
        Application.loadedLevel = index;
        var scene = new Scenes();
        string found = Names[index];
        if (found == "MainMenu")
            scene.MainMenu();
        else if (found == "level11Starter")
            scene.Camera(0, 0).AddComponent<StartCartoon>();
        else if (found == "TheEnd")
            scene.Camera(0, 0).AddComponent<TheEnd>();
        else
            scene.Level(found, index);
        // Loops over a copy of the object list so that fillers made during wiring do not disturb
        // the loop. Wiring runs only after the whole scene exists, so ByName can find every
        // object.
        foreach (GameObject o in Engine.objects.ToArray())
            foreach (Component c in o.GetComponents(typeof(MonoBehaviour)))
                scene.Wire((MonoBehaviour)c);
        // Runs Awake and Start before the first frame, after every reference has been filled.
        Engine.Wake();
    }

    /// <summary>Fills a script's unset references and inspector values the way its scene does.</summary>
    public void Wire(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = f.GetValue(script);
            // Only null fields are filled, except strings: in levels a string field is replaced
            // whenever Text knows its name, even if it was already set.
            if (f.FieldType == typeof(Joystick) && value == null)
                f.SetValue(script, Pad(f.Name));
            else if (f.FieldType == typeof(GUITexture) && value == null)
                f.SetValue(script, script.GetComponent<GUITexture>());
            else if (f.FieldType == typeof(string) && level && Text(script, f.Name) != null)
                f.SetValue(script, Text(script, f.Name));
            else if ((f.FieldType == typeof(Transform) || f.FieldType == typeof(GameObject)) && value == null)
            {
                // Filler always returns an object, so a field that ByName does not cover still
                // gets a value.
                GameObject target = (level ? ByName(script, f.Name) : null) ?? Filler(script, f.Name);
                // A Transform field gets the transform of the chosen object, and a GameObject
                // field gets the object itself.
                f.SetValue(script, f.FieldType == typeof(Transform) ? (object)target.transform : target);
            }
        }
    }

    GameObject Filler(MonoBehaviour script, string field)
    {
        string name = script.GetType().Name + "." + field;
        if (!made.TryGetValue(name, out GameObject o))
        {
            Vector3 owner = script.transform.position;
            // Places fillers on a 40-wide grid of 3-unit steps, far from the level content. Slot 0
            // is at (1000,1000) and slot 41 at (1003,1003).
            o = Thing(name, 1000 + slot % 40 * 3, 1000 + slot / 40 * 3);
            // An overlay is moved above its owner and does not use up a slot, so the next filler
            // takes the same grid spot.
            if (Array.IndexOf(Overlays, field) >= 0)
                o.transform.position = new Vector3(owner.x, owner.y + 30, 0);
            else
                slot++;
            made[name] = o;
        }
        return o;
    }

    GameObject ByName(MonoBehaviour script, string field)
    {
        switch (field)
        {
            case "PauseKnop": case "PlayerDead": return hud;
            case "EndGame": case "Player2": return levelEnd;
            // SidescrollControl and Bullets get the HUD object for their Player field; every other
            // script gets the player.
            case "Player": return script is SidescrollControl || script is Bullets ? hud : player;
            case "PlayerChild": case "Flip": return sprite;
            case "Tijd": return timer;
            // Bullets gets the bullet template; every other script gets the brick piece template.
            case "BrickPiece": case "BrickPiece2": return script is Bullets ? bullet : brickPiece;
            case "LevelAudio": return levelAudio;
            case "muziek": return music;
            case "camera2": return camera;
            case "target": case "targetTransform": return player;
            default: return null;
        }
    }

    string Text(MonoBehaviour script, string field)
    {
        // LevelAdvance's Level field gets the next scene name, while other scripts get this
        // level's key.
        if (field == "Level") return script is LevelAdvance ? next : key;
        if (field == "Levels") return key;
        if (field == "World") return world;
        // Any field named Level1 to Level7 maps to a key in the current world; in level34,
        // "Level5" gives "Level35". "Level01" also parses as 1.
        if (field.StartsWith("Level") && int.TryParse(field.Substring(5), out int n) && n >= 1 && n <= 7) return worldKeys[n - 1];
        return null;
    }

    static Joystick Pad(string field)
    {
        // Turns the field prefix into an object name: "leftTouchPad" gives "left", which becomes
        // "LeftPad".
        string side = field.Substring(0, field.IndexOf("TouchPad"));
        return GameObject.Find(char.ToUpper(side[0]) + side.Substring(1) + "Pad").GetComponent<Joystick>();
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Thing(string name, float x, float y, string tag = "Untagged")
    {
        GameObject o = Make(name, x, y, tag);
        // Every Thing has a trigger collider, so contacts sent by the enter and exit commands have
        // a collider to refer to.
        o.AddComponent<Collider>().isTrigger = true;
        return o;
    }

    static GameObject Child(GameObject parent, string name, float dy, string tag = "Untagged")
    {
        // The child is made at the origin and then parented, so the offset is applied relative to
        // the parent.
        GameObject o = Thing(name, 0, 0, tag);
        o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(0, dy, 0);
        return o;
    }

    GameObject Camera(float x, float y)
    {
        camera = Make("Main Camera", x, y, "MainCamera");
        // Make places the object at z 0, so the camera is then moved back to z -10, looking toward
        // the scene.
        camera.transform.position = new Vector3(x, y, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    void MainMenu()
    {
        GameObject cam = Camera(0, 0);
        var touch = cam.AddComponent<MainMenuTouch>();
        var saved = cam.AddComponent<SavedLevels>();
        touch.smoothTime = 0.3f;
        saved.Level = "MainMenu";
        string[] keys = Keys(1, 7);
        for (int i = 0; i < keys.Length; i++)
            typeof(SavedLevels).GetField("Level0" + (i + 1)).SetValue(saved, keys[i]);
        touch.InAppScript = Make("InAppScript", 0, -50, "InAppScript").transform;
        touch.InAppScript.gameObject.AddComponent<InAppBuy>();
        touch.Audio1 = Make("Audio1", 0, -50).transform;
        touch.Audio1.gameObject.AddComponent<AudioSource>();
        for (int i = 0; i < 5; i++)
            Filler(touch, "Menu" + i).transform.position = new Vector3(20 * i, 0, 0);
        Wire(touch);
        // Each lock stands just in front of its level's button, so a tap hits the lock while it stands.
        foreach (string k in keys)
        {
            FieldInfo lockField = typeof(SavedLevels).GetField(k);
            // Skips any key that SavedLevels has no lock field for.
            if (lockField == null) continue;
            Vector3 button = ((Transform)typeof(MainMenuTouch).GetField(k).GetValue(touch)).position;
            GameObject padlock = Thing("SavedLevels." + k, button.x, button.y);
            // Moves the lock one unit toward the camera, in front of its button.
            padlock.transform.position = button - Vector3.forward;
            // Registered under its Class.field name, so Wire does not make a second filler for
            // that lock field.
            made[padlock.name] = padlock;
            lockField.SetValue(saved, padlock.transform);
        }
        for (int i = 0; i < keys.Length; i++)
        {
            // Named by the key's digits, so Level11 gives Diamond11; the icons sit 3 units apart
            // at y -20.
            GameObject icon = Make("Diamond" + keys[i].Substring(5), 3 * i, -20);
            icon.AddComponent<Renderer>();
            icon.AddComponent<DimondMain>().Level = keys[i];
        }
    }

    void Level(string name, int index)
    {
        level = true;
        // "level34" gives "34", while "Bonus3" gives "3".
        string digits = name.Substring(5);
        // Bonus scenes use their own name as the key; other levels turn "level34" into "Level34".
        key = name.StartsWith("Bonus") ? name : "Level" + digits;
        world = "World" + digits[0];
        // Converts the world digit character to a number, so '3' becomes 3.
        worldKeys = Keys(digits[0] - '0', digits[0] - '0');
        // level77 and Bonus7 both lead to TheEnd; any other level leads to the next entry in
        // Names, so level17 leads to level21.
        next = name == "level77" ? "TheEnd" : Names[index + 1];

        GameObject cam = Camera(0, 4);
        var follow = cam.AddComponent<SmoothFollow2>();
        follow.smoothTime = 0.3f;
        hud = Make("HUD", 0, 0);
        hud.transform.parent = cam.transform;
        // Ten units in front of a camera at z -10, which puts the HUD at world z 0.
        hud.transform.localPosition = new Vector3(0, 0, 10);
        hud.AddComponent<PauseMenu>();
        hud.AddComponent<DieMenu>().TS = 1;

        player = Make("Player", 0, 0.5f, "Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<SidescrollControl>();
        player.AddComponent<Lives>();
        player.AddComponent<PointsAndStars>();
        player.AddComponent<Coins>();
        player.AddComponent<Bullets>();
        sprite = Make("PlayerSprite", 0, 0.5f, "GameController");
        sprite.transform.parent = player.transform;
        sprite.AddComponent<Renderer>();
        sprite.AddComponent<AnimateTexture>();
        sprite.AddComponent<TextureFlip>();
        string[] pads = { "LeftPad", "RightPad", "JumpPad", "ShootPad" };
        // Matched by position to pads, so LeftPad gets Joystick3 and ShootPad gets Joystick2.
        Type[] sizers = { typeof(Joystick3), typeof(Joystick4), typeof(Joystick1), typeof(Joystick2) };
        for (int i = 0; i < pads.Length; i++)
        {
            GameObject pad = Make(pads[i], 0, 0);
            pad.AddComponent<GUITexture>();
            pad.AddComponent<Joystick>();
            pad.AddComponent(sizers[i]);
        }

        levelEnd = Thing("LevelEnd", 150, 1, "LevelEnd");
        levelEnd.AddComponent<LevelAdvance>();
        levelEnd.AddComponent<StarCounter>();
        timer = Make("Timer", 0, -50);
        timer.AddComponent<Timer>();
        Make("InAppScript", 0, -50, "InAppScript").AddComponent<InAppBuy>();
        music = Make("Music", 0, -50);
        music.AddComponent<AudioSource>();
        levelAudio = Make("LevelAudio", 0, -50);
        levelAudio.AddComponent<AudioSource>();
        GameObject ground = Make("Ground", 90, -1);
        ground.transform.localScale = new Vector3(220, 2, 20);
        ground.AddComponent<Collider>();

        string[] blocks = { "Brick", "CoinBlock", "Coin", "AmmoBox", "Heart" };
        brickPiece = Make("BrickPiece", 0, -50);
        brickPiece.AddComponent<Rigidbody>();
        // The brick piece and bullet are inactive templates placed far below the level; scripts
        // copy them rather than using them directly.
        brickPiece.SetActive(false);
        bullet = Thing("Bullet", 0, -50);
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<BulletHit>();
        bullet.SetActive(false);
        for (int i = 0; i < blocks.Length; i++)
            Thing(blocks[i], 20 + 4 * i, 3).AddComponent<brickTrigger>().bloksoort = i + 1;
        for (int i = 1; i <= 3; i++)
        {
            // The stars sit at x 44, 48 and 52, and each one points to the level end.
            var star = Thing("Star" + i, 40 + 4 * i, 3).AddComponent<StarTrigger>();
            star.StarNumber = i;
            star.speler = levelEnd.transform;
        }
        GameObject enemy = Thing("Enemy", 60, 1);
        enemy.AddComponent<Enemy>();
        Mover(enemy, true);
        Child(enemy, "EnemyTop", 0.5f).AddComponent<Stomp>();
        Child(enemy, "EnemyBody", 0, "Enemy");
        GameObject armadillo = Thing("Armadillo", 70, 1);
        armadillo.AddComponent<Enemy2>();
        Mover(armadillo, true);
        armadillo.AddComponent<Renderer>();
        Child(armadillo, "ArmadilloTop", 0.5f).AddComponent<Stomp2>();
        GameObject bounce = Thing("BouncePad", 80, 1);
        bounce.AddComponent<Bounce>();
        bounce.AddComponent<Renderer>();
        Child(bounce, "BounceTop", 0.5f).AddComponent<StompBounce>();
        GameObject platform = Thing("Platform", 90, 3);
        Mover(platform, false);
        platform.AddComponent<PlatformTrigger>();
        Thing("CheckPoint", 100, 1).AddComponent<CheckPoint>();
        Thing("KillZone", 104, -3).AddComponent<PlayerRespawn>();
        Thing("Pit", 108, -3).AddComponent<MainDestroy>();
        Thing("BossDoor", 112, 1).AddComponent<DoorBoss>();
        Thing("CameraStop", 116, 1).AddComponent<CameraStop>();
        // Walls and crates carry their Block or Block2 tag on the child object, not on the outer
        // trigger.
        Child(Thing("Wall", 120, 3), "WallBrick", 0, "Block");
        Child(Thing("Crate", 124, 3), "CrateBrick", 0, "Block2");
        Make("Background", 0, 5).AddComponent<Parallax2>().offset = 2;
        Make("Shadow", 0, 0).AddComponent<FollowTransform>();
        Make("Backdrop", 0, 5).AddComponent<ScreenAdjust>();
    }

    static void Mover(GameObject o, bool enemy)
    {
        // Enemies and the platform share the same mover settings; only the Enemy flag differs.
        var mover = o.AddComponent<PlatformMover>();
        mover.Enemy = enemy;
        mover.step = 0.03f;
        mover.maxAmount = 4;
    }
}
