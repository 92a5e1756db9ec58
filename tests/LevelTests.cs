/*
 * Drives level11 and related scenes with text commands and checks the results: scoring, pickups,
 * lives and shields, death, checkpoints, the timer, the level end, pause and cut scenes. The tests
 * read component fields and saved prefs. Each test loads its own scene, since the base constructor
 * wipes prefs and input first. The static helpers fetch Player and HUD components on every access,
 * so they follow whichever scene was loaded last.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    static int Points { get { return Get<PointsAndStars>("Player").Points; } }
    static Lives Lives { get { return Get<Lives>("Player"); } }
    static DieMenu Death { get { return Get<DieMenu>("HUD"); } }
    /// <summary>
    /// Matches exact names only, so spawned copies must be passed with their "(Clone)" suffix.
    /// </summary>
    static int Count(string name) { return Engine.objects.Count(o => o.name == name); }

    [Fact]
    public void BricksAndPickupsPayOut()
    {
        Load("level11");
        Play("enter Brick");
        Assert.Equal(75, Points);
        Assert.Equal(4, Count("BrickPiece(Clone)"));
        Assert.Null(GameObject.Find("Brick"));
        Play("enter CoinBlock", "enter Coin", "enter AmmoBox", "enter Heart");
        // The expected 1575 is the brick's 75 plus four pickup amounts, written in the order the
        // pickups are entered.
        Assert.Equal(75 + 300 + 300 + 450 + 450, Points);
        Assert.Equal(2, Get<Coins>("Player").j);
        Assert.Equal(1, Get<Bullets>("Player").i);
        Assert.Equal(2, Lives.Shields);
        Assert.Equal(2, Pref("Shields"));
    }

    [Fact]
    public void HeartsStopAtThreeShieldsAndPickupsPayOnlyThePlayer()
    {
        Load("level11");
        Lives.Shields = 3;
        // Entries with EnemyBody as the second argument are non-player touches and pay nothing;
        // the coin survives. The plain heart entry pays 450 but cannot raise shields past 3.
        Play("enter Heart EnemyBody", "enter Heart", "enter Coin EnemyBody");
        Assert.Equal(3, Lives.Shields);
        Assert.Equal(450, Points);
        Assert.NotNull(GameObject.Find("Coin"));
    }

    [Fact]
    public void StarsAreSavedCountedAndTakenOnce()
    {
        Load("level11");
        // Taking a star prints a vibrate line and saves a pref keyed by star name plus Level11. It
        // also adds to the level end's counter and pays 750.
        Assert.Contains("vibrate", Play("enter Star2"));
        Assert.Equal(1, Pref("Star2Level11"));
        Assert.Equal(1, Get<StarCounter>("LevelEnd").Stars);
        Assert.Equal(750, Points);
        Assert.Contains("label: 1/3", Play("labels"));
        // After a reload and one frame, only the saved Star2 is missing; Star1, never taken, is
        // placed again.
        Load("level11");
        Play("frames 1");
        Assert.Null(GameObject.Find("Star2"));
        Assert.NotNull(GameObject.Find("Star1"));
    }

    [Fact]
    public void ALifeFor249CoinsAndFor150000Points()
    {
        Load("level11");
        // At 248 coins the 249 mark is not reached, so lives stay at the starting 3. Jumping to
        // 498 passes both 249 and 498 at once, adding two lives for 5, and previous2 records 498.
        Get<Coins>("Player").j = 248;
        Play("frames 2");
        Assert.Equal(3, Lives.l);
        Get<Coins>("Player").j = 498;
        Play("frames 2");
        Assert.Equal(5, Lives.l);
        Assert.Equal(498, Get<Coins>("Player").previous2);
        // Reaching 150000 points adds one more life, 5 to 6, and the lives label follows.
        Get<PointsAndStars>("Player").Points = 150000;
        Play("frames 2");
        Assert.Equal(6, Lives.l);
        Assert.Contains("label: x6", Play("labels"));
    }

    [Fact]
    public void ShootingSpendsAmmoAndBulletsBreakWhatTheyHit()
    {
        Load("level11");
        // With the shoot pad held, a ground tap spawns nothing while ammo is zero.
        Play("hold ShootPad", "frames 1", "tap Ground");
        Assert.Equal(0, Count("Bullet(Clone)"));
        // The second AmmoBox entry is not a player touch, so only one round is gained. The tap
        // spends it, leaving 0 and one bullet.
        Play("enter AmmoBox", "enter AmmoBox AmmoBox", "tap Ground");
        Assert.Equal(0, Get<Bullets>("Player").i);
        Assert.Equal(1, Count("Bullet(Clone)"));
        Play("frames 10");
        Assert.True(At("Bullet").x > 3);
        Play("collide Bullet EnemyBody");
        Assert.Null(GameObject.Find("Enemy"));
        // 450 from the ammo box plus 150 for the enemy the bullet destroyed.
        Assert.Equal(450 + 150, Points);
        Get<Bullets>("Player").i = 2;
        Play("tap Ground", "collide Bullet WallBrick", "tap Ground", "collide Bullet CrateBrick");
        Assert.Null(GameObject.Find("Wall"));
        Assert.Null(GameObject.Find("Crate"));
        Assert.Equal(8, Count("BrickPiece(Clone)"));
        // The wall and crate add 75 and 300 to the 600, the crate also gives one coin, and the two
        // broken blocks leave four pieces each, 8 in all.
        Assert.Equal(600 + 75 + 300, Points);
        Assert.Equal(1, Get<Coins>("Player").j);
        Assert.Equal(0, Count("Bullet(Clone)"));
    }

    [Fact]
    public void StompsSquashEnemiesStunArmadillosAndBounce()
    {
        Load("level11");
        Play("enter EnemyTop", "frames 60");
        Assert.Equal(150, Points);
        Assert.Equal(0.5f, Find("Enemy").transform.localScale.y);
        // The expected y is 1 - 0.05 × 61 = -2.05, one step more than the 60 frames played.
        Assert.Equal(1 - 0.05f * 61, At("Enemy").y, 3);
        // A stomp sets the armadillo's step to 0 with its first texture. A side touch costs a
        // shield. After 330 frames it returns to Armadillo2 with step 0.03.
        Play("enter ArmadilloTop");
        Assert.Equal("Armadillo", Get<Renderer>("Armadillo").material.mainTexture.name);
        Assert.Equal(0, Get<PlatformMover>("Armadillo").step);
        Play("enter Armadillo");
        Assert.Equal(1, Lives.Shields);
        Play("frames 330");
        Assert.Equal("Armadillo2", Get<Renderer>("Armadillo").material.mainTexture.name);
        Assert.Equal(0.03f, Get<PlatformMover>("Armadillo").step);
        // The pad shows its pressed texture and lifts the player above y = 1, then reverts within
        // ten frames.
        Play("enter BounceTop", "frames 1");
        Assert.Equal("Bounche1druk", Get<Renderer>("BouncePad").material.mainTexture.name);
        Assert.True(At("Player").y > 1);
        Play("frames 10");
        Assert.Equal("Bounche1", Get<Renderer>("BouncePad").material.mainTexture.name);
    }

    [Fact]
    public void AHitCostsAShieldAndBlinksAndTheNextKills()
    {
        Load("level11");
        // A hit with one shield leaves 0 and clears the sprite colour. The blink then logs white
        // four times in 100 frames and ends on white.
        string printed = Play("enter Enemy");
        Assert.Contains("vibrate", printed);
        Assert.Equal(0, Lives.Shields);
        Assert.Equal(Color.clear, Get<Renderer>("PlayerSprite").material.color);
        printed = Play("frames 100");
        Assert.Equal(4, Regex.Matches(printed, "log: white").Count);
        Assert.Equal(Color.white, Get<Renderer>("PlayerSprite").material.color);
        Assert.False(Death.dead);
        // The second hit, with no shield left, kills and costs a life, 3 to 2.
        Play("enter Enemy");
        Assert.True(Death.dead);
        Assert.Equal(2, Lives.l);
    }

    [Fact]
    public void DeathCostsALifeAndShowsTheDeathScreen()
    {
        Load("level11");
        // Shields is set to 3 beforehand so the assertion shows death bringing it to 1.
        PlayerPrefs.SetInt("Shields", 3);
        Play("enter KillZone", "frames 60");
        Assert.True(Death.die);
        Assert.Equal(2, Lives.l);
        Assert.Equal(2, Pref("Life2"));
        Assert.Equal(1, Pref("Shields"));
        Assert.Null(GameObject.Find("LevelAudio"));
        Assert.True(At("DieMenu.k").y < 8.1f);
        // Time stays stopped and the lives label hidden until PlayMenu reloads level11 and
        // restores time scale 1.
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("label: x", Play("labels"));
        Assert.Contains("load: level11", Play("tap DieMenu.PlayMenu"));
        Assert.Equal(1, Time.timeScale);
        // The pit removes enemies that enter it too.
        Play("enter Pit Enemy");
        Assert.Null(GameObject.Find("Enemy"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void TheLastLifeLostIsAGameOverThatResetsTheLevelOrTheWorld(int world)
    {
        // World1 = 1 keeps the later level and its stars through the game over; World1 = 0 wipes
        // them. The final assertions multiply by world to cover both cases, e.g. 2 stars become 2
        // × 1 = 2 or 2 × 0 = 0.
        PlayerPrefs.SetInt("World1", world);
        PlayerPrefs.SetInt("Level13", 1);
        PlayerPrefs.SetInt("StarsLevelLevel13", 2);
        Load("level11");
        Lives.l = 1;
        Play("enter Star1", "enter KillZone", "frames 2");
        // On the last life, game over refills Life2 to 3, clears the star just taken and sets
        // Start to 1.
        Assert.True(Lives.GameOver);
        Assert.Equal(3, Pref("Life2"));
        Assert.Equal(0, Pref("Star1Level11"));
        Assert.Equal(1, Pref("Start"));
        Play("frames 120");
        // After 120 frames the game-over menu sits at the HUD's height, to one decimal place.
        Assert.Equal(At("HUD").y, At("DieMenu.GameOverMenu").y, 1);
        Assert.Contains("load: MainMenu", Play("key Escape"));
        Assert.Equal(world, Pref("Level13"));
        Assert.Equal(world * 2, Pref("StarsLevelLevel13"));
    }

    [Fact]
    public void DeathShowsAnAdUnlessAdsWereRemoved()
    {
        Load("level11");
        Assert.Contains("ad: interstitial", Play("enter KillZone"));
        PlayerPrefs.SetInt("AddsGone", 1);
        Load("level11");
        Assert.DoesNotContain("ad:", Play("enter KillZone"));
    }

    [Fact]
    public void ACheckPointSetsTheSpawnAndTheBossDoorOpens()
    {
        Load("level11");
        Play("enter CheckPoint");
        Assert.Equal(1, Pref("spawnPoint"));
        Assert.Null(GameObject.Find("CheckPoint"));
        Play("enter BossDoor");
        Assert.Null(GameObject.Find("BossDoor"));
        Assert.Equal(At("DoorBoss.spawnPoint").x, At("Player").x);
        Load("level11");
        Assert.Equal(At("SidescrollControl.spawnPoint").x, At("Player").x);
    }

    [Fact]
    public void TheTimerRunsOutAndKillsOnce()
    {
        Load("level11");
        // The label reads 250 after one frame. Forcing 0.05 seconds left runs it out within 30
        // frames, and a single ad line shows the kill happens once while frames keep running.
        Assert.Contains("label: 250", Play("frames 1", "labels"));
        Get<Timer>("Timer").timer = 0.05f;
        string printed = Play("frames 30");
        Assert.Single(Regex.Matches(printed, "ad: interstitial"));
        Assert.True(Death.dead);
    }

    [Fact]
    public void TheLevelEndStopsThePlayerTalliesTheTimeAndGoesOn()
    {
        Load("level11");
        // Stars 1 and 3 are taken before the end. The end marks Level11 done and zeroes forward
        // speed, so 30 frames of held jump leave the player at y = 0.5.
        Play("frames 1", "enter Star1", "enter Star3", "enter LevelEnd", "frames 1");
        Assert.Equal(1, Pref("Level11"));
        Assert.Equal(0, Get<SidescrollControl>("Player").forwardSpeed);
        Play("hold JumpPad", "frames 30");
        Assert.Equal(0.5f, At("Player").y);
        // Next loads nothing until the 300-frame tally ends. The final 1500 is two stars at 750
        // each, with 249 added during the tally.
        Assert.DoesNotContain("load:", Play("tap LevelAdvance.NextMenu"));
        Play("frames 300");
        Assert.Equal(1500 + 249, Points);
        Assert.Equal(2, Pref("StarsLevelLevel11"));
        // Only Image2, not Image3, moves to z = -25, matching the 2 stars saved. Leaving clears
        // the taken-star pref.
        Assert.Equal(-25, At("StarCounter.Image2").z);
        Assert.NotEqual(-25, At("StarCounter.Image3").z);
        Assert.Contains("load: level12", Play("tap LevelAdvance.NextMenu"));
        Assert.Equal(0, Pref("Star1Level11"));
    }

    [Fact]
    public void PauseByEscapeOrButtonAndQuitToTheMenu()
    {
        Load("level11");
        // Escape toggles pause: time, music and GUI labels stop, and a second Escape restores
        // each.
        Play("key Escape", "frames 60");
        Assert.True(Get<PauseMenu>("HUD").pause);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Get<AudioSource>("Music").isPlaying);
        Assert.Empty(GUI.labels);
        Play("key Escape", "frames 60");
        Assert.False(Get<PauseMenu>("HUD").pause);
        Assert.Equal(1, Time.timeScale);
        Assert.NotEmpty(GUI.labels);
        Play("tap PauseMenu.PauseButton");
        Assert.True(Get<PauseMenu>("HUD").pause);
        Play("tap PauseMenu.PlayMenu");
        Assert.False(Get<PauseMenu>("HUD").pause);
        // Quitting to the menu clears a taken-star pref set just before.
        PlayerPrefs.SetInt("Star1Level11", 1);
        Assert.Contains("load: MainMenu", Play("tap PauseMenu.MenuPause"));
        Assert.Equal(0, Pref("Star1Level11"));
    }

    [Fact]
    public void CutScenesMoveOnByThemselves()
    {
        Load("level11Starter");
        // The starter cut scene loads level11 between frames 110 and 125, TheEnd returns to the
        // menu within 185, Escape skips the starter, and level77's end leads to TheEnd.
        Assert.DoesNotContain("load:", Play("frames 110"));
        Assert.Contains("load: level11", Play("frames 15"));
        Load("TheEnd");
        Assert.Contains("load: MainMenu", Play("frames 185"));
        Load("level11Starter");
        Assert.Contains("load: MainMenu", Play("key Escape"));
        Load("level77");
        Assert.Equal("TheEnd", Get<LevelAdvance>("LevelEnd").Level);
    }
}
