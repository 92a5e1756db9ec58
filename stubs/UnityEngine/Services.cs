// Stand-in for the engine's services and assets (PlayerPrefs, Application, Resources, Debug, Handheld, Renderer,
// Material, Texture, TextAsset, audio, GUI, GUITexture, WaitForSeconds): what a device would show or play is printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        /// <summary>The scenes in build order, set by the host; a load takes effect after the frame.</summary>
        public static string[] levels = new string[0];
        public static int loadedLevel;
        public static string levelToLoad;
        public static bool quitting;

        public static void LoadLevel(string name)
        {
            Engine.Print("load: " + name);
            levelToLoad = name;
        }

        public static void LoadLevel(int index) { LoadLevel(levels[index]); }
        public static void OpenURL(string url) { Engine.Print("url: " + url); }

        public static void Quit()
        {
            Engine.Print("quit");
            quitting = true;
        }
    }

    public static class Resources
    {
        /// <summary>Resources/NAME.png beside the program is a Texture, Resources/NAME.txt a TextAsset.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".png")) return new Texture { name = path };
            if (File.Exists(file + ".txt")) return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print("log: " + message); }
        public static void LogError(object message) { Engine.Print("error: " + message); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Print("vibrate"); }
    }

    public class Texture : Object { }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Print("sound: " + (clip == null ? "none" : clip.name)); }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class GUIStyle { }

    public static class GUI
    {
        public static Matrix4x4 matrix;
        /// <summary>This frame's labels.</summary>
        public static readonly List<string> labels = new List<string>();
        /// <summary>
        /// Position and style are ignored, and only the text is recorded.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        /// <summary>Inside the inset rect offset by transform.position times the screen size.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            var rect = new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
            return rect.Contains(screenPosition);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
