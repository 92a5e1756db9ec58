/*
 * Resets shared game state before each test, captures console output, and offers helpers to drive
 * scenes and read their objects. The constructor clears saved prefs, time scale, the quitting
 * flag, input and Program's touch tables, then redirects Console to a buffer. Dispose puts the
 * original writer back. Tests run one at a time because this state is static.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh install: no saved prefs, no fingers down, and plays the start's commands.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.quitting = false;
        Input.axes.Clear();
        Input.buttons.Clear();
        // fingers and held are non-public statics on Program, so they are reached by reflection;
        // without clearing them, touches held in one test would carry into the next.
        var hostState = BindingFlags.NonPublic | BindingFlags.Static;
        ((IList)typeof(Program).GetField("fingers", hostState).GetValue(null)).Clear();
        ((IDictionary)typeof(Program).GetField("held", hostState).GetValue(null)).Clear();
        Console.SetOut(output);
    }

    public void Dispose() { Console.SetOut(console); }

    /// <summary>Plays command lines as the start does and returns what they printed.</summary>
    protected string Play(params string[] lines)
    {
        // Noting the buffer length first lets Play return only this call's output. For example, if
        // 120 characters were already printed, Substring(120) drops them.
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines) Program.Run(line);
        string printed = output.ToString().Substring(start);
        Assert.DoesNotContain("error:", printed);
        return printed;
    }

    protected static void Load(string scene) { Scenes.Load(scene); }
    protected static GameObject Find(string name) { return Program.Find(name); }
    protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
    protected static Vector3 At(string name) { return Find(name).transform.position; }
    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
