/*
 * Checks the purchase buttons in the level and menu scenes. A request with no completed purchase
 * prints a failure line and grants nothing. Unibiller.CompleteNextPurchase makes the next request
 * succeed. Restoring prints a log line but grants no ad removal.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void TheStoreAnswersUnpaidAndARestoreGrantsNothing()
    {
        Load("level11");
        Assert.True(Find("InAppScript").activeSelf);
        string printed = Play("tap PauseMenu.Buy5LivesButton", "tap DieMenu.Buy50LivesButton", "tap LevelAdvance.BuyUnlockLevelsButton");
        Assert.Contains("purchase failed: com.zenrafen.lives5", printed);
        Assert.Contains("purchase failed: com.zenrafen.lives50", printed);
        Assert.Contains("purchase failed: com.zenrafen.unlocklevels", printed);
        Assert.Equal(3, Get<Lives>("Player").l);
        Assert.Equal(0, PlayerPrefs.GetInt("WorldUnlock"));
        Load("MainMenu");
        Assert.Contains("log: Transactions restored.", Play("tap MainMenuTouch.RestorePurchases"));
        Assert.Equal(0, PlayerPrefs.GetInt("AddsGone"));
    }

    [Theory]
    [InlineData(5)]
    [InlineData(10)]
    [InlineData(20)]
    [InlineData(50)]
    public void APaidPurchaseGrantsItsLives(int lives)
    {
        Load("level11");
        Play("frames 1");
        // Each case buys one pack from the pause menu, and lives and Life2 both rise from the
        // starting 3 by the pack size, e.g. 3 + 20 = 23.
        Unibiller.CompleteNextPurchase();
        Play("tap PauseMenu.Buy" + lives + "LivesButton");
        Assert.Equal(3 + lives, Get<Lives>("Player").l);
        Assert.Equal(3 + lives, PlayerPrefs.GetInt("Life2"));
    }

    [Fact]
    public void PaidPurchasesRemoveAdsAndUnlockEveryLevel()
    {
        Load("MainMenu");
        Unibiller.CompleteNextPurchase();
        Play("tap MainMenuTouch.BuyNoAddsButton");
        Assert.Equal(1, PlayerPrefs.GetInt("AddsGone"));
        // Each success needs its own CompleteNextPurchase. Unlocking sets Level77 and WorldUnlock,
        // reloads the menu and leaves no lock on Level77 or the Level71 gate.
        Unibiller.CompleteNextPurchase();
        Assert.Contains("load: MainMenu", Play("tap MainMenuTouch.BuyUnlockLevelsButton", "frames 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level77"));
        Assert.Equal(1, PlayerPrefs.GetInt("WorldUnlock"));
        Assert.Null(GameObject.Find("SavedLevels.Level77"));
        Assert.Null(GameObject.Find("SavedLevels.Level71"));
    }
}
