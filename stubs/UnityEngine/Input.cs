// Stand-in for the engine's input, screen and time (Input, Touch, TouchPhase, KeyCode, Screen, Time):
// the host sets the input state for each frame; a "Down" lasts one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// Only four keys exist here, unlike Unity's full KeyCode set.
    /// </summary>
    public enum KeyCode { None, Escape, Space, Return }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttons = new HashSet<string>();

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return mouseButtonsDown.Contains(button); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
        public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }

        internal static void EndFrame()
        {
            mouseButtonsDown.Clear();
            keysDown.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed here.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    public static class Time
    {
        public static float time;
        public static float timeScale = 1;
        /// <summary>
        /// Each frame here is a fixed 1/60 second times timeScale, unlike Unity, which measures the
        /// real frame time.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
    }
}
