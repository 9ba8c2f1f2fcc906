/*
 * Checks the main menu's buttons, the escape panel shared by every scene, the high score totals
 * and the music setting. The MusicOn pref reads 1 when music is off and 0 when it plays. Every
 * scene, levels included, starts or stops its Music from that pref.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MusicButtonSavesTheSettingThatEverySceneFollows()
    {
        // Music plays at first because the unset pref reads 0.
        Assert.True(MusicPlays);
        Do("click MusicOn");
        Assert.False(MusicPlays);
        Assert.True(Shown("MusicOff") && !Shown("MusicOn"));
        Assert.Equal(1, Pref("MusicOn"));
        foreach (var scene in new[] { "Settings", "Levels", "HighScore", "Market" })
        {
            Do("click " + scene);
            Assert.False(MusicPlays, scene);
            Do(scene == "Market" ? "click Home" : "click Back");
        }
        Do("click Settings", "click MusicOff");
        Assert.True(MusicPlays);
        Assert.Equal(0, Pref("MusicOn"));
        Do("click Back", "click Levels", "click Level1");
        Assert.True(MusicPlays && Shown("MusicOn"));
        Do("click MusicOn");
        Assert.False(MusicPlays);
        Assert.Equal(1, Pref("MusicOn"));
        // Muting inside a level is saved too, so the reloaded level starts silent with MusicOff
        // shown.
        Do("click Pause", "click Levels", "click Level1");
        Assert.False(MusicPlays);
        Assert.True(Shown("MusicOff"));
    }

    [Fact]
    public void MenuButtonsOpenTheirScenes()
    {
        foreach (var (button, scene, back) in new[] { ("Play", "LevelManager", "Back"), ("Levels", "LevelManager", "Back"),
            ("Settings", "Settings", "Back"), ("HighScore", "HighScore", "Back"), ("Market", "Market", "Home") })
        {
            Do("click " + button);
            Assert.Equal(scene, Engine.SceneName);
            Do("click " + back);
            Assert.Equal("MainMenu", Engine.SceneName);
        }
        Do("click Exit");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void EscapeAsksBeforeQuitting()
    {
        foreach (var scene in new[] { "MainMenu", "Settings", "LevelManager", "HighScore", "Market" })
        {
            // In each scene, escape opens closePanel and stops time, and No closes it and puts
            // time scale back to 1. After the loop the last scene, Market, quits on Yes.
            Engine.LoadScene(scene);
            Do("key escape");
            Assert.Equal(0, Time.timeScale);
            Assert.True(Shown("closePanel"), scene);
            Do("click No");
            Assert.Equal(1, Time.timeScale);
            Assert.False(Shown("closePanel"));
        }
        Do("key escape", "click Yes");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void HighScoreShowsTheColourTotals()
    {
        PlayerPrefs.SetInt("GreenGold1Value", 300);
        PlayerPrefs.SetInt("BuzGold1Value", 150);
        Do("click HighScore");
        Assert.Equal("Green Gold Score: 300", Text("GreenGoldScore"));
        Assert.Equal("Ice Gold Score: 150", Text("IceGoldScore"));
        Assert.Equal("Red Gold Score: 0", Text("RedGoldScore"));
    }
}
