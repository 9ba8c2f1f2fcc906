/*
 * Plays levels through the menu as commands on the shared Play base, then checks saved prefs,
 * scene names, labels, time scale and ads. Most tests begin with Level1, which opens the level and
 * runs its first frame. Aim then places one catch in the rod's line before firing, and the waits
 * let the claw go out and come back. Ads are read in order from Advertisement.shown.
 * LevelManager.deger, reset to 0 by Play, is the count behind the ad on every seventh call.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void LevelButtonsOpenOnceTheLevelIsWon()
    {
        // Level3 is saved as won, so its button is open. Level2's pref is unset and reads 0, so
        // its button is shut, while Level1 is open with no pref at all.
        PlayerPrefs.SetInt("Level3", 1);
        Do("click Levels");
        Assert.True(Clickable("Level1"));
        Assert.False(Clickable("Level2"));
        Assert.True(Clickable("Level3"));
        // A shut button does nothing: the scene stays on the level list.
        Do("click Level2");
        Assert.Equal("LevelManager", Engine.SceneName);
    }

    [Fact]
    public void NextLevelShowsAdsAtMilestonesAndOnEverySeventhCall()
    {
        // Both levels are unlocked. Opening Level5 shows the rewarded ad at once and counts as the
        // first call.
        PlayerPrefs.SetInt("Level5", 1);
        PlayerPrefs.SetInt("Level6", 1);
        Do("click Levels", "click Level5");
        Assert.Equal("Level5", Engine.SceneName);
        Assert.Equal(new[] { "rewardedVideo" }, Advertisement.shown);
        // These are loads two to six, all of Level6. The seventh load below shows the Video ad,
        // leaves time scale at 1 and sets deger back to 0.
        for (var i = 2; i <= 6; i++)
        {
            Do("click Pause", "click Levels", "click Level6");
            Assert.Equal("Level6", Engine.SceneName);
        }
        Do("click Pause", "click Levels", "click Level6");
        Assert.Equal("Level6", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Video", Advertisement.shown.Last());
        Assert.Equal(0, LevelManager.deger);

        // The seventh count falls on a milestone: the next other level shows the Video ad.
        LevelManager.deger = 6;
        // With deger at 6, the Level5 load is the seventh count and shows its rewardedVideo. The
        // Video ad then comes with the Level1 load, in that order.
        Do("click Pause", "click Levels", "click Level5", "click Pause", "click Levels", "click Level1");
        Assert.Equal("Level1", Engine.SceneName);
        Assert.Equal(new[] { "rewardedVideo", "Video" }, Advertisement.shown.TakeLast(2));
        Do("click Pause", "click Levels", "click Back");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void ClockCountsDownToALoss()
    {
        Level1();
        // Level1's target is 400, and after the first 0.02-second frame the clock reads 29.
        Assert.Equal("400", Text("topScoreText"));
        Assert.Equal("29", Text("timeText"));
        Do("wait 1");
        Assert.Equal("28", Text("timeText"));
        // 28 less 27 more seconds reaches 1 with time still running. The next second ends the
        // level at 0 against 400, so it is lost: time stops, youWon stays hidden, Pause is shut
        // and Level2 stays locked.
        Do("wait 27");
        Assert.Equal("1", Text("timeText"));
        Assert.Equal(1, Time.timeScale);
        Do("wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Score: 0/400", Text("FinishtimeText"));
        Assert.False(Shown("youWon"));
        Assert.False(Clickable("Pause"));
        Assert.Equal(0, Pref("Level2"));
        // Retry reloads the same level.
        Do("click Retry");
        Assert.Equal("Level1", Engine.SceneName);
    }

    [Fact]
    public void AScoreAtTheTargetWinsAndUnlocksTheNextLevel()
    {
        Level1();
        // Inci's 500 clears the 400 target, so when the clock runs out the level is won and Level2
        // is saved as open.
        Aim("Inci");
        Do("click Fire1", "wait 30");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Score: 500/400", Text("FinishscoreText"));
        Assert.False(Clickable("Pause"));
        Assert.Equal(1, Pref("Level2"));
        Do("click Next");
        Assert.Equal("Level2", Engine.SceneName);
        // The saved unlock shows as an open button on the level list.
        Do("click Pause", "click Levels");
        Assert.True(Clickable("Level2"));
    }

    [Fact]
    public void TheChosenRodIsInPlay()
    {
        Level1();
        Assert.True(Shown("gun1"));
        // GunStyle counts from 0, so 3 shows gun4 on the next load and hides the other three.
        PlayerPrefs.SetInt("GunStyle", 3);
        Do("click Pause", "click Levels", "click Level1");
        Assert.True(Shown("gun4") && !Shown("gun1") && !Shown("gun2") && !Shown("gun3"));
    }

    [Fact]
    public void FiringBringsTheCatchBackAndTheRodFiresAgain()
    {
        Level1();
        Do("click Fire1");
        // The fire button stays shut while the claw is out.
        Assert.False(Clickable("Fire1"));
        // After 1.6 seconds GreenGold1, first in the line, is back. Its 100 goes to the score, to
        // its own pref and to the GoldValue total; it and the claw are gone, and an Effect copy
        // shows.
        Do("wait 1.6");
        Assert.Equal("100", Text("scoreText"));
        Assert.Equal(100, Pref("GreenGold1Value"));
        Assert.Equal(100, Pref("GoldValue"));
        Assert.False(Shown("GreenGold1") || Shown("Claw"));
        Assert.True(Shown("Effect(Clone)"));
        Assert.True(Clickable("Fire1"));
        var swing = GameObject.Find("gun1").transform.rotation;
        // Exactly one label, +100!, is drawn. Half a second later its y is smaller, so it moves up
        // the screen, and a second after that it is gone.
        var label = GUI.drawn.Single();
        Assert.Equal("+100!", label.text);
        Do("wait 0.5");
        Assert.True(GUI.drawn.Single().position.y < label.position.y);
        Do("wait 1");
        Assert.Empty(GUI.drawn);
        // The rod swings again once the claw is back.
        Assert.NotEqual(swing.z, GameObject.Find("gun1").transform.rotation.z);

        Aim("Rock");
        // A rock adds 10 to the score and to RockValue but leaves GoldValue at 100.
        Do("click Fire1", "wait 1.5");
        Assert.Equal("110", Text("scoreText"));
        Assert.Equal(10, Pref("RockValue"));
        Assert.Equal(100, Pref("GoldValue"));
        Assert.True(Clickable("Fire1"));
    }

    [Fact]
    public void AShotThatMeetsOnlyTheGroundScoresNothing()
    {
        Level1();
        // With GreenGold1 and every fish copy removed, the claw meets only the ground. It is still
        // out after 0.5 seconds, and 4 seconds later the score text is empty and the rod can fire
        // again.
        Object.Destroy(GameObject.Find("GreenGold1"));
        foreach (var fish in Engine.Active().Where(g => g.name.EndsWith("Path(Clone)")).ToList()) Object.Destroy(fish);
        Do("click Fire1", "wait 0.5");
        Assert.True(Shown("Claw"));
        Do("wait 4");
        Assert.Equal("", Text("scoreText"));
        Assert.True(Clickable("Fire1") && !Shown("Claw"));
    }

    [Fact]
    public void ACaughtFishStopsFollowingItsPath()
    {
        Level1();
        var fishes = Engine.Active().Where(g => g.CompareTag("Fish")).ToList();
        // Half a second after firing, the aimed fish rides on the claw with its FollowPath off,
        // while the first fish still follows its path.
        var fish = Aim(fishes.Last());
        Do("click Fire1", "wait 0.5");
        Assert.False(fish.GetComponent<FollowPath>().enabled);
        Assert.True(fishes[0].GetComponent<FollowPath>().enabled);
        Assert.Same(GameObject.Find("Claw").transform, fish.transform.parent);
        Do("wait 1");
        Assert.Equal("10", Text("scoreText"));
        Assert.Equal(10, Pref("FishValue"));
        // Once the catch is scored at 10 the fish is destroyed, so it tests false.
        Assert.False(fish);
    }

    [Fact]
    public void MineClockAndBarrelCatches()
    {
        Level1();
        // The first shot takes GreenGold1 out of the line and scores 100.
        Do("click Fire1", "wait 1.6");
        Aim("Mayın");
        Do("click Fire1", "wait 0.5");
        // The mine leaves the score at 0 and shows its own effect.
        Assert.Equal("0", Text("scoreText"));
        Assert.True(Shown("EffectMayin(Clone)"));
        Do("wait 1");
        // The clock catch shows +10! and raises the time once it is brought in.
        var before = int.Parse(Text("timeText"));
        Aim("Clock");
        Do("click Fire1", "wait 0.5");
        Assert.Contains(GUI.drawn, l => l.text == "+10!");
        Do("wait 1");
        Assert.True(int.Parse(Text("timeText")) > before);
        Aim("BarrelsAds");
        // The barrel shows the rewarded ad. With a skipped result, time still runs at 1 and the
        // rod fires again once the claw is back. It is the only ad of the test, since loading
        // Level1 here showed none.
        Advertisement.result = ShowResult.Skipped;
        Do("click Fire1", "wait 0.5");
        Assert.Equal("rewardedVideo", Advertisement.shown.Single());
        Assert.Equal(1, Time.timeScale);
        Do("wait 1");
        Assert.True(Clickable("Fire1"));
    }

    [Fact]
    public void PauseStopsTheLevelUntilResumed()
    {
        Level1();
        // Pausing stops time, so two seconds of waiting leave the clock at 29. Resume restarts
        // time and hides the panel, and Home from the pause panel leaves time scale at 1 in the
        // menu.
        Do("click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Score: 0/400", Text("PauseScore"));
        Do("wait 2");
        Assert.Equal("29", Text("timeText"));
        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("pausePanel"));
        Do("click Pause", "click Home");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FishAreSpawnedAtWholeXAndStartOnTheirPaths()
    {
        Level1();
        var copies = Engine.Active().Where(g => g.name.EndsWith("Path(Clone)")).ToList();
        // There are five copies. Each sits at a whole x from -9 up to but not including 9 and a y
        // from -4 to 0.5, with its moving fish as a child 1.4 to 1.5 units to its left.
        Assert.Equal(5, copies.Count);
        foreach (var copy in copies)
        {
            var at = copy.transform.position;
            Assert.True(at.x == (int)at.x && at.x >= -9 && at.x < 9 && at.y >= -4 && at.y <= 0.5f);
            var fish = Engine.Active().Single(g => g.transform.parent == copy.transform && g.GetComponent<FollowPath>() != null);
            Assert.InRange(fish.transform.position.x, at.x - 1.5f, at.x - 1.4f);
        }

        // A spawner with a single kind of fish places copies of it.
        var spawn = new GameObject("Spawner").AddComponent<SpawnFish>();
        // The new spawner gets only the first kind from the scene's spawner. After one frame it
        // has added five copies, bringing the count to 10.
        spawn.objects = new[] { GameObject.Find("SpawnFish").GetComponent<SpawnFish>().objects[0] };
        Do("wait 0.02");
        Assert.Equal(10, Engine.Active().Count(g => g.name.EndsWith("Path(Clone)")));
    }

    [Fact]
    public void LeaderboardsShowEachColourTotal()
    {
        // Red has no pref and reads 0, yet a score is still reported for it, so its board shows 0.
        PlayerPrefs.SetInt("GreenGold1Value", 300);
        PlayerPrefs.SetInt("BuzGold1Value", 150);
        Level1();
        var shown = new StringWriter();
        var console = System.Console.Out;
        // The boards print to the console, so output is captured here. The console is restored
        // even if the click throws.
        System.Console.SetOut(shown);
        try { Do("click LeaderBoards"); }
        finally { System.Console.SetOut(console); }
        Assert.Contains("Leaderboard " + GoldMinerLeaderBoard.leaderboard_green_gold_score + ": 300", shown.ToString());
        Assert.Contains("Leaderboard " + GoldMinerLeaderBoard.leaderboard_ice_gold_score + ": 150", shown.ToString());
        Assert.Contains("Leaderboard " + GoldMinerLeaderBoard.leaderboard_red_gold_score + ": 0", shown.ToString());
    }
}
