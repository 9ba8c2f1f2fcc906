/*
 * Drives the market scene and checks how the sec and buy buttons, the need panel and the rewarded
 * ad follow the saved GunStyle, Rod flags and GoldValue. By the asserts, GunStyle numbers the rods
 * Default 0, Medium 1, Fast 2 and Strong 3. A sec name ending in 1 marks the chosen rod.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MarketTests : Play
{
    [Fact]
    public void MarketMarksTheChosenRodAndOffersTheOthers()
    {
        PlayerPrefs.SetInt("GunStyle", 2);
        PlayerPrefs.SetInt("RodFast", 1);
        PlayerPrefs.SetInt("GoldValue", 1200);
        Do("click Market");
        // Fast is owned and chosen, so only its marked sec button shows. Default shows unmarked,
        // and Fast has no buy button.
        Assert.True(Shown("secFast1") && !Shown("secFast"));
        Assert.True(Shown("secDefault") && !Shown("secDefault1"));
        Assert.True(Shown("buyMedium") && Shown("buyStrong") && !Shown("buyFast"));
        Assert.Equal("Gold Score: 1200", Text("fishScore"));
    }

    [Fact]
    public void SecChoosesAnOwnedRodAndOffersAnUnownedOne()
    {
        PlayerPrefs.SetInt("RodMedium", 1);
        Do("click Market", "click secMedium");
        Assert.Equal(1, Pref("GunStyle"));
        Assert.True(Shown("secMedium1") && !Shown("secMedium") && Shown("secDefault") && !Shown("secDefault1"));
        // Strong is not owned, so its sec button leaves GunStyle at 1 and opens the panel with the
        // price written 30.000. The buy panel below writes 30000.
        Do("click secStrong");
        Assert.Equal(1, Pref("GunStyle"));
        Assert.Equal("You need 30.000 gold", Text("NeedText"));
        Do("click Cancel");
        Assert.False(Shown("WatchPanel"));
        Do("click secDefault");
        Assert.Equal(0, Pref("GunStyle"));
        Assert.True(Shown("secDefault1") && !Shown("secMedium1"));
    }

    [Fact]
    public void BuyingARodSavesItAndHidesItsBuyButton()
    {
        Do("click Market", "click buyStrong");
        Assert.Equal("You need 30000 gold", Text("NeedText"));
        // Buy saves RodStrong, hides the panel and its buy button, and chooses the rod as GunStyle
        // 3. The market still shows that choice after going home and back.
        Do("click Buy");
        Assert.Equal(1, Pref("RodStrong"));
        Assert.False(Shown("WatchPanel") || Shown("buyStrong"));
        Assert.True(Shown("secStrong1") && Shown("buyMedium"));
        Assert.Equal(3, Pref("GunStyle"));
        Do("click Home", "click Market");
        Assert.True(Shown("secStrong1") && !Shown("secDefault1"));
    }

    [Fact]
    public void BuyWithNoRodPickedWarnsAndCancelBlanksThePanel()
    {
        Do("click Market");
        // BuyAndSave, called before any rod is picked, sets the not-enough-gold warning, and the
        // next panel still shows it. After Cancel, the warning is blanked to a single space.
        GameObject.Find("MarketController").GetComponent<MarketController>().BuyAndSave();
        Do("click buyMedium");
        Assert.Equal("There is not enough gold", Text("Warning"));
        Do("click Cancel");
        Assert.False(Shown("WatchPanel"));
        Do("click buyFast");
        Assert.Equal(" ", Text("Warning"));
        Assert.Equal("You need 15000 gold", Text("NeedText"));
    }

    [Fact]
    public void AWatchedAdPaysGoldAndASkippedOneNothing()
    {
        // A watched ad adds 500 gold and updates the score text; a skipped one adds nothing.
        Do("click Market", "click buyMedium", "click Cancel", "click buyMedium", "click Watch");
        Assert.Equal("rewardedVideo", Assert.Single(Advertisement.shown));
        Assert.False(Shown("WatchPanel"));
        Assert.Equal(500, Pref("GoldValue"));
        Assert.Equal("Gold Score: 500", Text("fishScore"));
        Advertisement.result = ShowResult.Skipped;
        Do("click buyMedium", "click Watch");
        Assert.Equal(500, Pref("GoldValue"));
    }

    [Fact]
    public void MarketButtonsLeadBack()
    {
        Do("click Market", "click Play");
        Assert.Equal("LevelManager", Engine.SceneName);
        Do("click Back", "click Market", "click Home");
        Assert.Equal("MainMenu", Engine.SceneName);
    }
}
