/*
 * Checks the main menu through taps, swipes, key presses and frames. Pages are read from counter
 * and camera position, and panels move to the camera's height when opened. Level locks follow the
 * Level and StarsLevel prefs, and world gates follow star totals or WorldUnlock. Reset, sound,
 * links and star icons are covered too. The last test builds the older Opslag menu by hand and
 * wires it with Scenes instead of loading a scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    MainMenuTouch Menu { get { return Get<MainMenuTouch>("Main Camera"); } }

    [Fact]
    public void PagesPanelsAndQuit()
    {
        Load("MainMenu");
        Play("tap MainMenuTouch.PlayButton", "frames 90");
        // Play turns to page 2, and after 90 frames the camera settles at x = 20. A -400 swipe
        // then turns one page more, to 3.
        Assert.Equal(2, Menu.counter);
        Assert.Equal(20, At("Main Camera").x, 1);
        // Audio1 has no collider: a tap there hits no button and loads nothing.
        Assert.DoesNotContain("load:", Play("tap Audio1"));
        Play("swipe -400", "frames 1");
        Assert.Equal(3, Menu.counter);
        Load("MainMenu");
        Play("tap MainMenuTouch.SettingsButton");
        Assert.Equal(At("Main Camera").y, At("MainMenuTouch.SetMenu").y);
        // The first Escape closes settings, moving the panel 30 above the camera. A second Escape
        // opens the exit panel, whose Yes button quits.
        Play("key Escape");
        Assert.Equal(At("Main Camera").y + 30, At("MainMenuTouch.SetMenu").y);
        Play("key Escape");
        Assert.Equal(At("Main Camera").y, At("MainMenuTouch.ExitMenu").y);
        Assert.Contains("quit", Play("tap MainMenuTouch.YesButton"));
        Assert.True(Application.quitting);
    }

    [Fact]
    public void FirstPressOfLevel11GoesThroughTheCartoonAndLaterOnesStraightToTheLevel()
    {
        Load("MainMenu");
        // The first press goes through level11Starter (scene index 1), which loads level11 after
        // 125 frames. Prefs persist between the loads, so a later press skips the cartoon.
        Assert.Contains("load: level11Starter", Play("tap MainMenuTouch.PlayButton", "frames 1", "tap MainMenuTouch.Level11"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("load: level11", Play("frames 125"));
        Assert.Equal("level11", Application.levels[Application.loadedLevel]);
        Load("MainMenu");
        string printed = Play("tap MainMenuTouch.PlayButton", "frames 1", "tap MainMenuTouch.Level11");
        Assert.DoesNotContain("level11Starter", printed);
        Assert.Contains("load: level11", printed);
    }

    [Fact]
    public void ALockedLevelCannotBeTappedUntilTheLevelBeforeIsDone()
    {
        Load("MainMenu");
        // Level12 ignores taps until Level11 is 1; then its SavedLevels lock is gone after one
        // frame.
        Assert.DoesNotContain("load:", Play("tap MainMenuTouch.PlayButton", "frames 1", "tap MainMenuTouch.Level12"));
        PlayerPrefs.SetInt("Level11", 1);
        Load("MainMenu");
        Play("frames 1");
        Assert.Null(GameObject.Find("SavedLevels.Level12"));
        Assert.Contains("load: level12", Play("tap MainMenuTouch.PlayButton", "frames 1", "tap MainMenuTouch.Level12"));
    }

    [Fact]
    public void AWorldGateOpensAt17StarsAndNot16OrWithWorldUnlock()
    {
        PlayerPrefs.SetInt("Level17", 1);
        // Stars for levels 11 to 17 sum to 3+3+2+2+2+2+2 = 16, so the Level21 gate stays. Raising
        // level 13 to 3 gives 17, which opens it and sets World1.
        int[] stars = { 3, 3, 2, 2, 2, 2, 2 };
        for (int i = 0; i < 7; i++) PlayerPrefs.SetInt("StarsLevelLevel1" + (i + 1), stars[i]);
        Load("MainMenu");
        Play("frames 1");
        Assert.NotNull(GameObject.Find("SavedLevels.Level21"));
        PlayerPrefs.SetInt("StarsLevelLevel13", 3);
        Load("MainMenu");
        Play("frames 1");
        Assert.Null(GameObject.Find("SavedLevels.Level21"));
        Assert.Null(GameObject.Find("SavedLevels.Level17Picture"));
        Assert.Equal(1, Pref("World1"));
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("WorldUnlock", 1);
        Load("MainMenu");
        Play("frames 1");
        // WorldUnlock with no stars removes world gates such as Level71, but the Level22 lock
        // remains.
        Assert.Null(GameObject.Find("SavedLevels.Level71"));
        Assert.NotNull(GameObject.Find("SavedLevels.Level22"));
    }

    [Fact]
    public void ResetWipesProgressButKeepsTheAdRemoval()
    {
        PlayerPrefs.SetInt("Level11", 1);
        PlayerPrefs.SetInt("StarsLevelLevel11", 3);
        PlayerPrefs.SetInt("AddsGone", 1);
        Load("MainMenu");
        // Reset clears levels and stars, keeps AddsGone, sets Life2 to 3 and reloads the menu with
        // Level12 locked again.
        Play("tap SavedLevels.ResetButton");
        Assert.Equal(At("Main Camera").y, At("SavedLevels.ResetMenu").y);
        Assert.Contains("load: MainMenu", Play("tap SavedLevels.YesButton"));
        Assert.Equal(0, Pref("Level11"));
        Assert.Equal(0, Pref("StarsLevelLevel11"));
        Assert.Equal(1, Pref("AddsGone"));
        Assert.Equal(3, Pref("Life2"));
        Assert.NotNull(GameObject.Find("SavedLevels.Level12"));
    }

    [Fact]
    public void SoundMuteAndPlay()
    {
        Load("MainMenu");
        // Muting pauses the listener and moves the icons, Image1 to z = 30 and Image2 to 2.4. Play
        // resumes and starts Audio1.
        Play("tap MainMenuTouch.SoundMute");
        Assert.True(AudioListener.pause);
        Assert.Equal(30, At("MainMenuTouch.Image1").z);
        Assert.Equal(2.4f, At("MainMenuTouch.Image2").z);
        Play("tap MainMenuTouch.SoundPlay");
        Assert.False(AudioListener.pause);
        Assert.True(Get<AudioSource>("Audio1").isPlaying);
    }

    [Fact]
    public void LinksOpenAndTheFacebookLivesComeOnce()
    {
        Load("MainMenu");
        // The first link is tapped twice, yet Life2 ends at 5, so its lives are granted once.
        string printed = Play("tap MainMenuTouch.FacebookButton", "tap MainMenuTouch.FacebookButton", "tap MainMenuTouch.TwitterButton");
        Assert.Contains("url: http://www.facebook.com/", printed);
        Assert.Contains("url: http://www.twitter.com/", printed);
        Assert.Equal(5, Pref("Life2"));
        Assert.Equal(30, At("MainMenuTouch.Image3").z);
    }

    [Fact]
    public void StarIconsShowEachLevelsBest()
    {
        PlayerPrefs.SetInt("StarsLevelLevel23", 3);
        Load("MainMenu");
        Play("frames 1");
        // Three stars show the Dimond3 texture; a level with no saved stars keeps no texture.
        Assert.Equal("Dimond3", Get<Renderer>("Diamond23").material.mainTexture.name);
        Assert.Null(Get<Renderer>("Diamond11").material.mainTexture);
    }

    [Fact]
    public void TheOldMenuPagesAndLoadsAndAQuickTapTurnsNoPage()
    {
        // Engine.Clear empties the scene. A camera at z = -10 is then built with Opslag,
        // smoothTime 0.3, and wired by hand.
        Engine.Clear();
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        var menu = camera.AddComponent<Opslag>();
        menu.smoothTime = 0.3f;
        new Scenes().Wire(menu);
        Play("tap Opslag.PlayButton");
        Assert.Equal(2, menu.counter);
        menu.counter = 3;
        // A tap on Menu0 while on page 3 leaves the counter unchanged, whereas a 200 swipe goes
        // back to 2.
        Play("tap Opslag.Menu0");
        Assert.Equal(3, menu.counter);
        Play("swipe 200");
        Assert.Equal(2, menu.counter);
        Assert.Contains("load: Level23", Play("tap Opslag.Level23"));
        Assert.Equal("level23", Application.levels[Application.loadedLevel]);
    }
}
