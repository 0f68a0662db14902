/*
 * Plays one short run into the result scene and checks the counted score and coins, the fish and
 * animal bonus tiers, the saved best score and coins, and the ways out. These are a rewarded ad, a
 * replay that costs a key and the lobby button. FinishRun is the shared path every test here
 * starts from.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The result screen: coin and bonus counts, the best score, saves, and the ways out.
/// </summary>
public class ResultTests : GameTest
{
    /// <summary>
    /// A run that breaks one spade card for a coin and 500 points, then declines the revival.
    /// </summary>
    void FinishRun(params (string key, object value)[] saved)
    {
        StartRun(saved);
        Host.Touch("spadeShield", "Obstacle_Spade(Clone)");
        // Declining the revival ends the run, and the wait covers the move to the result scene.
        Host.Click("GM", "dontwatchad");
        Host.Wait(2.1);
    }

    [Fact]
    public void ResultCountsCoinsAndBonusesFasterWhenSkippedSavesThemAndRegamesForAKey()
    {
        FinishRun(("FishIndexString", 2), ("AnimalIndexString", 2));
        Assert.Equal("Alice_Result", Engine.sceneName);
        Assert.Equal("500", Label("resultscore"));
        Assert.Equal("1", Label("earnmoneytext"));
        // Counting takes a few seconds; fastCount1 then speeds up the rest, which ends with the
        // bonuses added, the shown 500 becoming 10500 and saved as the first best.
        Host.Wait(3.7);
        Assert.True(Shown("skip3"));
        Assert.Equal("521", Label("totalmoneytext"));

        Host.Click("ResultCode", "fastCount1");
        Host.Wait(3.5);
        Assert.True(Shown("goLobbyButton") && Shown("newhighscore"));
        Assert.Equal("10500", Label("resultscore"));
        Assert.Equal("521", Saved("TotalCoinString"));
        Assert.Equal("10500", Saved("Highscore"));

        Advertisement.skipAd = true;
        Host.Click("ADmanager_result", "ShowRewardedAd");
        // Keys trace 3, then 2 after the run's start, unchanged by the skipped ad, 3 after the
        // completed ad, and 2 again once regame spends one.
        Assert.Equal("2", Saved("remainkeyString"));
        Advertisement.skipAd = false;
        Host.Click("ADmanager_result", "ShowRewardedAd");
        Host.Click("ResultCode", "regame");
        Assert.Equal("Alice_Play", Engine.sceneName);
        Assert.Equal("2", Saved("remainkeyString"));
    }

    [Theory]
    [InlineData(1, 1, "0", "0")]
    [InlineData(3, 3, "40", "20000")]
    public void FishAndAnimalTiersSetTheBonuses(int fish, int animal, string coins, string score)
    {
        FinishRun(("FishIndexString", fish), ("AnimalIndexString", animal));
        Assert.Equal(coins, Label("bonusCoinTxt"));
        Assert.Equal(score, Label("bonusScoreTxt"));
    }

    [Fact]
    public void ATieWithTheBestScoreIsANewBest()
    {
        // The run's 500 only equals the saved best, yet it still counts as a new best.
        FinishRun(("Highscore", 500));
        Assert.Equal("500", Label("existinghigh"));
        Host.Wait(2);
        Assert.True(Shown("newhighscore"));
    }

    [Fact]
    public void TheLobbyButtonWaitsForTheCountsToEnd()
    {
        FinishRun();
        // SaveCoin and the back key do nothing while the counts run; two seconds later the same
        // button leaves for the lobby.
        Host.Click("ResultCode", "SaveCoin");
        Host.Key("Escape");
        Assert.Equal("Alice_Result", Engine.sceneName);
        Host.Wait(2);
        Host.Click("ResultCode", "SaveCoin");
        Assert.Equal("Alice_Lobby", Engine.sceneName);
    }
}
