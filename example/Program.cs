/*
 * Reads commands from standard input and turns each into engine input for the loaded scene, then
 * runs frames. Main loads the first scene and passes each line to Run, which finds the named
 * object and dispatches on the first word. Touches persist between frames in the fingers list:
 * Press, Set and Lift edit it, and Frame copies it into Input.touches, moves it on to the next
 * phase and builds any scene that was requested during the frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: builds a scene (default MainMenu) and plays the commands read from standard input,
/// one a line, doing what the engine's host does on a device: frames, touches, taps, keys and contacts.
/// </summary>
public static class Program
{
    /// <summary>
    /// The touches that are down now. Touch is a struct, so Set changes a touch by replacing its
    /// whole entry.
    /// </summary>
    static readonly List<Touch> fingers = new List<Touch>();
    /// <summary>
    /// Maps the name given to hold to that touch's finger id, so release can lift the same finger
    /// later.
    /// </summary>
    static readonly Dictionary<string, int> held = new Dictionary<string, int>();
    /// <summary>
    /// Finger ids keep rising and are never reused, so a stale id in held cannot match a newer
    /// touch.
    /// </summary>
    static int nextFinger;

    public static void Main(string[] args)
    {
        // Scenes.Load ignores case, so "level34" and "Level34" build the same scene.
        Scenes.Load(args.Length > 0 ? args[0] : "MainMenu");
        string line;
        // Stops at end of input, on a line that is just "quit", or once Application.quitting is
        // set.
        while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Run(line);
    }

    /// <summary>Runs one command line.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : null;
        // Tries the first word, then all remaining words joined, so names with spaces work: for
        // "show Main Camera", Find("Main") fails and Find("Main Camera") succeeds.
        GameObject target = arg == null ? null : Find(arg) ?? Find(string.Join(" ", words.Skip(1)));
        // These three commands take a count, a distance or a key name rather than an object, so a
        // failed lookup does not stop them.
        if (arg != null && target == null && words[0] != "frames" && words[0] != "swipe" && words[0] != "key")
        {
            Console.WriteLine("no object named " + arg);
            return;
        }
        switch (words[0])
        {
            case "frames":
                // Each pass runs one full frame, so "frames 0" runs none.
                for (int i = int.Parse(arg); i > 0; i--) Frame();
                break;
            // In the first frame the mouse button is down and the touch is Began; in the second
            // the touch is Ended. Both happen at the same screen point.
            case "tap":
                Vector3 point = ScreenPoint(target);
                Input.mousePosition = point;
                Input.mouseButtonsDown.Add(0);
                int tap = Press(point);
                Frame();
                Lift(tap, point);
                Frame();
                break;
            case "swipe":
                // Starts at the screen centre and moves horizontally by the argument in pixels. At
                // 1024x768, "swipe -200" goes from (512,384) to (312,384) with a delta of
                // (-200,0).
                var centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
                var end = centre + new Vector3(float.Parse(arg, CultureInfo.InvariantCulture), 0, 0);
                int swipe = Press(centre);
                Frame();
                Set(swipe, end, end - centre, TouchPhase.Moved);
                Frame();
                Lift(swipe, end);
                Frame();
                break;
            case "hold":
                // No frame runs here, so the Began phase first appears in the next frame,
                // whichever command runs it.
                held[arg] = Press(ScreenPoint(target));
                break;
            case "release":
                // A name that was never held is ignored: nothing is lifted and no frame runs.
                if (held.Remove(arg, out int finger))
                {
                    Lift(finger, ScreenPoint(target));
                    Frame();
                }
                break;
            case "key":
                // Parses the key name without regard to case; a name that is not a KeyCode member
                // throws.
                Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                Frame();
                break;
            case "enter":
            case "exit":
                // The other collider comes from the third word, or from the object named Player
                // when there is none.
                target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(words.Length > 2 ? words[2] : "Player").GetComponent<Collider>());
                Frame();
                break;
            case "collide":
                // Requires a third word, which names the object that hit the target.
                target.SendMessage("OnCollisionEnter", new Collision(Find(words[2])));
                Frame();
                break;
            case "show":
                Show(target);
                break;
            case "labels":
                foreach (string label in GUI.labels) Console.WriteLine("label: " + label);
                break;
            case "prefs":
                foreach (var pair in PlayerPrefs.values) Console.WriteLine(pair.Key + " = " + pair.Value);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>One frame with the fingers down now; a scene that Application.LoadLevel named is built after it.</summary>
    static void Frame()
    {
        // Scripts see a snapshot of the touches, so edits made later by Set do not change this
        // frame's input.
        Input.touches = fingers.ToArray();
        Engine.Frame();
        // After the frame, ended touches are dropped and the rest become Stationary with a zero
        // delta, so Began, Moved and Ended each last exactly one frame.
        fingers.RemoveAll(t => t.phase == TouchPhase.Ended);
        for (int i = 0; i < fingers.Count; i++)
            Set(fingers[i].fingerId, fingers[i].position, Vector3.zero, TouchPhase.Stationary);
        // The scene switch happens after the frame, so every script finishes the frame in the old
        // scene.
        if (Application.levelToLoad != null) Scenes.Load(Application.levelToLoad);
    }

    static int Press(Vector3 point)
    {
        fingers.Add(new Touch { fingerId = nextFinger, position = point, phase = TouchPhase.Began });
        // Returns the id just used, then advances the counter for the next press.
        return nextFinger++;
    }

    static void Lift(int finger, Vector3 point) { Set(finger, point, Vector3.zero, TouchPhase.Ended); }

    static void Set(int finger, Vector3 point, Vector3 delta, TouchPhase phase)
    {
        int i = fingers.FindIndex(t => t.fingerId == finger);
        // An id that is no longer in the list is ignored.
        if (i >= 0) fingers[i] = new Touch { fingerId = finger, position = point, deltaPosition = delta, phase = phase };
    }

    /// <summary>The newest active copy named NAME(Clone), else the object named NAME.</summary>
    public static GameObject Find(string name)
    {
        // A clone must be active to match, but the plain-name fallback also matches inactive
        // objects. Among clones the last one in the list wins.
        return Engine.objects.LastOrDefault(o => o.name == name + "(Clone)" && o.activeInHierarchy)
            ?? Engine.objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>A pad's point is the middle of its GUITexture; anything else is where the camera sees it.</summary>
    static Vector3 ScreenPoint(GameObject o)
    {
        var pad = o.GetComponent<GUITexture>();
        // Any object without a GUITexture is projected through the main camera.
        if (pad == null) return UnityEngine.Camera.main.WorldToScreenPoint(o.transform.position);
        Rect r = pad.pixelInset;
        Vector3 p = o.transform.position;
        // The transform position is read as a fraction of the screen. For example, position (0,0)
        // with inset (10,20,64,64) gives (10+32, 20+32) = (42,52).
        return new Vector3(r.x + p.x * Screen.width + r.width / 2, r.y + p.y * Screen.height + r.height / 2, 0);
    }

    static void Show(GameObject o)
    {
        string line = o.name + " at " + o.transform.position + (o.activeInHierarchy ? " active" : " inactive");
        if (o.renderer != null) line += ", texture " + Format(o.renderer.material.mainTexture);
        Console.WriteLine(line);
        // Lists the public instance fields of each script that are not declared in the UnityEngine
        // namespace.
        foreach (Component script in o.GetComponents(typeof(MonoBehaviour)))
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.DeclaringType.Namespace != "UnityEngine")
                    Console.WriteLine("  " + script.GetType().Name + "." + f.Name + " = " + Format(f.GetValue(script)));
    }

    static string Format(object value)
    {
        // A destroyed object tests false, so it prints as "null" rather than by name.
        if (value is UnityEngine.Object o) return o ? o.name : "null";
        // Prints at most two decimals, so 0.3f gives "0.3" and 2f gives "2".
        if (value is float f) return f.ToString("0.##", CultureInfo.InvariantCulture);
        return value == null ? "null" : value.ToString();
    }
}
