/*
 * Drives the screens before a run the way a player would. Each test seeds the PlayerPrefs file
 * through GameTest's start helpers, then uses Host to click named objects, press keys and let game
 * time pass. It checks the loaded scene, which objects GameObject.Find still reaches, label texts
 * and the values written back to the file. Saved reads the file itself, so it shows what the game
 * persisted, while Label reads what is on screen. Ad results are steered through the skipAd flags
 * of Advertisement and Vungle and through Host.Ads, and sign-in through
 * PlayGamesPlatform.failSignIn.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The screens before a run: sign-in, title, lobby, keys, ads, sound, equipment and shop.
/// </summary>
public class MenuTests : GameTest
{
    [Fact]
    public void SignInOpensTheTitleAndLogOutSignsOutAndQuits()
    {
        Start();
        // A tenth of a second of frames is enough for sign-in to succeed and the title scene to be
        // applied, since a load requested in a frame only takes effect at that frame's end.
        Host.Wait(0.1);
        Assert.Equal("Alice_Intro", Engine.sceneName);

        // LogOut is expected to do two things at once: sign the local user out and request a quit,
        // which shows only through Application.quitRequested because nothing ends the process
        // here.
        Host.Click("LBoardIntro", "LogOut");
        Assert.False(Social.localUser.authenticated);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void AFailedSignInStaysOnTheSignInScene()
    {
        Start();
        // The flag is set after Start and still takes effect, so the sign-in outcome is expected
        // to be decided during the waited frames rather than inside Start.
        PlayGamesPlatform.failSignIn = true;
        Host.Wait(1);
        // LBoard is the sign-in scene; on failure the game stays there and prints its message,
        // which the test reads from the captured console.
        Assert.Equal("LBoard", Engine.sceneName);
        Assert.Contains("fail to authonicate", output.ToString());
    }

    [Fact]
    public void TitleShowsTheSavedLooksScoreCoinsKeysAndCountdownThenRevealsItself()
    {
        // Index 2 and 3 pick alice02 and fish03, while the bird, having no saved index, falls back
        // to bird01; two keys, below the refill cap of three, keep the countdown running.
        Start(("AliceIndexString", 2), ("FishIndexString", 3), ("Highscore", 12000), ("TotalCoinString", 700),
            ("remainkeyString", 2), ("lastdiffString", "1800000000"), ("sysString", QuitAgo(0)));
        Host.Wait(0.1);
        Assert.True(Shown("alice02") && Shown("fish03") && Shown("bird01") && Shown("envobj"));
        Assert.False(Shown("alice01") || Shown("labels") || Shown("maxIcon"));
        Assert.Equal("12000", Label("highscoretext"));
        Assert.Equal("700", Label("totalmoneytext"));
        Assert.Equal("2", Label("remainkeyCount"));
        Assert.True(Shown("CountTimer"));
        // Either text passes because a second may tick over between writing the quit time and
        // reading the label.
        Assert.Contains(Label("keyTimerTxt"), new[] { "4:00", "3:59" });

        // The title reveals itself in two steps: after about 2.1 s its labels are shown but not
        // its buttons, and by about 4.1 s the buttons too, which is why StartOnTitle waits 4.5 s.
        Host.Wait(2);
        Assert.True(Shown("labels"));
        Assert.False(Shown("buttons"));
        Host.Wait(2);
        Assert.True(Shown("buttons"));
    }

    [Fact]
    public void FadeoutSpendsAKeyAndOpensTheEquipmentAfterOneSecond()
    {
        StartOnTitle();
        // With no saved keys the player has three, as the save-and-quit test shows, so the click
        // writes 2 at once, before any wait.
        Host.Click("Intro", "fadeout");
        Assert.True(Shown("fadeoutpannel"));
        Assert.Equal("2", Saved("remainkeyString"));
        // The scene change falls between 0.8 s and 1.1 s after the click, so StartRun's 1.1 s wait
        // is just enough.
        Host.Wait(0.8);
        Assert.Equal("Alice_Intro", Engine.sceneName);
        Host.Wait(0.3);
        Assert.Equal("Alice_Equipment", Engine.sceneName);
    }

    [Fact]
    public void WithNoKeyTheLobbyOffersAnAdWhoseKeyThenStartsTheRun()
    {
        // A quit saved just now leaves no time for a refill, so the player really has zero keys.
        StartInLobby(("remainkeyString", 0), ("sysString", QuitAgo(0)));
        // Without a key, fadeout does not leave the lobby but opens the ad popup.
        Host.Click("Lobby", "fadeout");
        Assert.True(Shown("ADpopup"));
        Assert.Equal("Alice_Lobby", Engine.sceneName);

        // A skipped ad grants nothing and leaves the popup open; only a completed view adds the
        // key and closes it, after which fadeout goes through as usual.
        Advertisement.skipAd = true;
        Host.Click("ADmanager_lobby", "ShowRewardedAd");
        Assert.True(Shown("ADpopup"));
        Assert.Equal("0", Label("remainkeyCount"));
        Advertisement.skipAd = false;
        Host.Click("ADmanager_lobby", "ShowRewardedAd");
        Assert.False(Shown("ADpopup"));
        Assert.Equal("1", Label("remainkeyCount"));
        Host.Click("Lobby", "fadeout");
        Host.Wait(1.1);
        Assert.Equal("Alice_Equipment", Engine.sceneName);
    }

    [Fact]
    public void TheTitleAdFallsBackToVungleThenToTheNoAdPopup()
    {
        StartOnTitle(("remainkeyString", 0), ("sysString", QuitAgo(0)));
        Host.Click("Intro", "fadeout");
        Advertisement.skipAd = true;
        // The Unity ad is skipped, then Unity ads are switched off so the next request falls to
        // Vungle; a skipped Vungle ad still gives no key, and with both networks off the no-ad
        // popup appears instead.
        Host.Click("ADmanager_intro", "ShowRewardedAd");
        Host.Ads("unity", false);
        Vungle.skipAd = true;
        Host.Click("ADmanager_intro", "ShowRewardedAd");
        Assert.True(Shown("ADpopup"));
        Assert.Equal("0", Saved("remainkeyString"));
        Vungle.skipAd = false;
        Host.Ads("vungle", false);
        Host.Click("ADmanager_intro", "ShowRewardedAd");
        Assert.True(Shown("noadpopup"));
        Host.Click("Intro", "closeNoadpopup");
        Assert.False(Shown("noadpopup") || Shown("ADpopup"));

        // Advertisement.skipAd is still true, but Unity ads remain off, so this key can only come
        // through Vungle, which the printed Vungle End line confirms.
        Host.Ads("vungle", true);
        Host.Click("Intro", "fadeout");
        Host.Click("ADmanager_intro", "ShowRewardedAd");
        Assert.False(Shown("ADpopup"));
        Assert.Equal("1", Saved("remainkeyString"));
        Assert.Contains("Vungle End", output.ToString());
    }

    [Fact]
    public void KeysMissedWhileClosedRefillOnePerSevenMinutes()
    {
        // Eight minutes away is one full seven-minute period, so one key is refilled on startup
        // and saved; the count is still below three, so the countdown keeps running.
        StartOnTitle(("remainkeyString", 0), ("lastdiffString", "0"), ("sysString", QuitAgo(8)));
        Assert.Equal("1", Label("remainkeyCount"));
        Assert.Equal("1", Saved("remainkeyString"));
        Assert.True(Shown("CountTimer"));
    }

    [Theory]
    [InlineData(0, 15, "2")]
    [InlineData(2, 15, "3")]
    [InlineData(0, 22, "3")]
    public void LongerAbsencesRefillTwoOrThreeKeysUpToThree(int keys, double minutes, string expected)
    {
        // Worked cases: 15 minutes hold two periods, so 0 keys become 2; 2 keys plus 2 would be 4
        // but stop at 3; 22 minutes hold three periods, so 0 becomes 3.
        Start(("remainkeyString", keys), ("lastdiffString", "0"), ("sysString", QuitAgo(minutes)));
        Host.Wait(0.1);
        Assert.Equal(expected, Saved("remainkeyString"));
    }

    [Fact]
    public void AdKeysStopAtTenAndShowTheMaxIcon()
    {
        // Ten keys sit above the refill cap of three and are still allowed: the max icon shows,
        // and an ad at ten adds nothing, in the label and in KeyTime.keycount alike.
        StartOnTitle(("remainkeyString", 10), ("sysString", QuitAgo(0)));
        Assert.True(Shown("maxIcon"));
        Host.Click("Intro", "openADpopup");
        Host.Click("ADmanager_intro", "ShowRewardedAd");
        Assert.Equal("10", Label("remainkeyCount"));
        Assert.Equal(10, KeyTime.keycount);
    }

    [Fact]
    public void SoundTurnsOffAndStaysOffInTheLobby()
    {
        StartOnTitle();
        // The title plays the bgmlobby clip, and soundOff mutes both the music and the effect
        // source.
        SoundManager sound = Object.FindObjectOfType<SoundManager>();
        Assert.Equal("bgmlobby", sound.bgms.clip.name);

        Host.Click("Intro", "soundOff");
        Assert.Equal(0f, sound.bgms.volume);
        Assert.Equal(0f, sound.mySources.volume);
        Host.Click("Intro", "goShop");
        Host.Click("ShopSC", "golobby");
        Host.Wait(0.1);
        // The muted state survives the scene change: the lobby offers the button that turns sound
        // back on, and the music stays at zero.
        Assert.True(Shown("soundOnbutton"));
        Assert.False(Shown("soundOffbutton"));
        Assert.Equal(0f, sound.bgms.volume);
    }

    [Fact]
    public void BackKeyOpensAndClosesTheQuitPopupAndSaveQuitSaves()
    {
        Start();
        Host.Wait(1);
        // At one second the title is not yet fully revealed and the back key opens nothing; after
        // 4.5 s it toggles the quit popup open and shut.
        Host.Key("Escape");
        Assert.False(Shown("quitpopup"));
        Host.Wait(3.5);
        Host.Key("Escape");
        Assert.True(Shown("quitpopup"));
        Host.Key("Escape");
        Assert.False(Shown("quitpopup"));

        Host.Click("Intro", "openADpopup");
        Host.Click("Intro", "openNoadpopup");
        // With the ad popup and the no-ad popup both open, one back press closes both.
        Host.Key("Escape");
        Assert.False(Shown("noadpopup") || Shown("ADpopup"));

        Host.Click("Intro", "savestuff");
        // savestuff writes the values it holds, look 1 and three keys, before requesting the quit.
        Assert.Equal("1", Saved("AliceIndexString"));
        Assert.Equal("3", Saved("remainkeyString"));
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void RateOpensTheStorePageDeleteClearsSavesAndShopOpens()
    {
        StartOnTitle(("Highscore", 5000));
        // OpenURL only prints in this host, so the test reads the opened link from the captured
        // console.
        Host.Click("Intro", "gorate");
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=JalroTro", output.ToString());

        Host.Click("Intro", "deleteData");
        // Saved gives null when no line of the file has the key, so this checks that deleteData
        // removed the best score from the file rather than zeroing it.
        Assert.Null(Saved("Highscore"));
        Host.Click("Intro", "goShop");
        Assert.Equal("Alice_Shop", Engine.sceneName);
    }

    [Fact]
    public void LeaderboardShowsTheBestScoreAndAchievementsItsThresholds()
    {
        StartOnTitle(("Highscore", 76000));
        // Reporting prints the board and the score in this host, which the test reads back.
        Host.Click("LBoardIntro", "ReportHighScore");
        Assert.Contains("leaderboard LEADERBOARD_ID: 76000", output.ToString());

        Host.Click("Intro", "goShop");
        Host.Click("ShopSC", "golobby");
        Host.Click("LBoardLobby", "ReportAchievementScore");
        // 76000 passes the 20K, 50K and 75K thresholds; the line ending right after the third ID
        // shows that no further achievement is reported.
        Assert.Contains("achievements: ACHIEVEMENT_SCORE_20K_ID_PLACEHOLDER, ACHIEVEMENT_SCORE_50K_ID_PLACEHOLDER, ACHIEVEMENT_SCORE_75K_ID_PLACEHOLDER\n", output.ToString());
    }

    [Fact]
    public void LobbyShowsLooksScoreCoinsKeysAndTheRankBadge()
    {
        // Bird index 3 shows bird03 in place of the default bird01, while Alice keeps look 1; with
        // 76000 the rank badge is lv10 and none of its neighbours.
        StartInLobby(("BirdIndexString", 3), ("Highscore", 76000), ("TotalCoinString", 9000));
        Assert.True(Shown("bird03") && Shown("alice01"));
        Assert.False(Shown("bird01"));
        Assert.Equal("76000", Label("highscoretext"));
        Assert.Equal("9000", Label("totalmoneytext"));
        Assert.Equal("3", Label("remainkeyCount"));
        Assert.True(Shown("lv10"));
        Assert.False(Shown("lv01") || Shown("lv09") || Shown("lv11"));
    }

    [Theory]
    [InlineData(4999, "lv01")]
    [InlineData(149999, "lv16")]
    [InlineData(500000, "lv21")]
    public void TheBadgeIsTheLastStepTheBestScoreReached(int best, string badge)
    {
        StartInLobby(("Highscore", best));
        Records records = Object.FindObjectOfType<Records>();
        // Every public GameObject field of Records is checked, so apart from the named badge, all
        // of them, badges or not, must be inactive.
        foreach (System.Reflection.FieldInfo field in typeof(Records).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                Assert.Equal(field.Name == badge, ((GameObject)field.GetValue(records)).activeSelf);
            }
        }
    }

    [Fact]
    public void EquipmentChoosesLooksUnlocksBoughtOnesAndStartsTheRun()
    {
        // A saved Bird02 code of 1 marks that bird as bought, which uncovers the butterfly; the
        // save of BirdIndexString 2 at the end ties the butterfly to that index.
        StartOnTitle(("Bird02CodeString", 1));
        Host.Click("Intro", "fadeout");
        Host.Wait(1.1);
        Assert.False(Shown("butterflyCover"));
        Assert.True(Shown("macawCover") && Shown("alice02Cover"));

        // The bird button toggles its popup: a first click opens it with its mark, and a second
        // closes it.
        Host.Click("EquipSC", "clickBirdButton");
        Assert.True(Shown("birdPopup") && Shown("birdButtonMark"));
        Host.Click("EquipSC", "clickBirdButton");
        Assert.False(Shown("birdPopup"));
        // Choosing the butterfly equips it in place of the bluebird.
        Host.Click("EquipSC", "activeButterfly");
        Assert.True(Shown("equipButterfly") && Shown("butterflyMark"));
        Assert.False(Shown("equipBluebird"));
        Host.Click("EquipSC", "lockInfo");
        Assert.True(Shown("Effect_InfoEquip(Clone)"));

        // startGame loads the play scene and saves the chosen look's index.
        Host.Click("EquipSC", "startGame");
        Assert.Equal("Alice_Play", Engine.sceneName);
        Assert.Equal("2", Saved("BirdIndexString"));
    }

    [Fact]
    public void ShopPreviewsPricesAndBuysWithCoins()
    {
        // Worked purchase: bird03 is priced 3000, shown as -3000, and buying it with 12000 leaves
        // 9000 on screen and in the file, with Bird03CodeString set to 1.
        StartOnTitle(("TotalCoinString", 12000));
        Host.Click("Intro", "goShop");
        Host.Wait(0.1);
        Assert.True(Shown("animalPopup"));
        Host.Click("ShopSC", "clickBirdButton");
        Host.Click("ShopSC", "activeBird03");
        Assert.True(Shown("shopBird03") && Shown("infoBird03"));
        Host.Click("ShopSC", "openBuyPopup");
        Assert.Equal("-3000", Label("itemPriceText"));

        Host.Click("ShopSC", "checkItemCode");
        Assert.False(Shown("buyPopup"));
        // With 9000 left, alice02 is still covered.
        Assert.True(Shown("bird03SoldCover") && Shown("alice02ButtonCover"));
        Assert.Equal("9000", Label("myMoneyText"));
        Assert.Equal("9000", Saved("TotalCoinString"));
        Assert.Equal("1", Saved("Bird03CodeString"));

        // Leaving the shop equips the bought bird, so BirdIndexString becomes 3.
        Host.Click("ShopSC", "golobby");
        Assert.Equal("Alice_Lobby", Engine.sceneName);
        Assert.Equal("3", Saved("BirdIndexString"));
    }

    [Fact]
    public void ShopCoversJustTheLooksThatCostMoreThanTheBalance()
    {
        // With 2000 coins the tier 02 looks of bird, fish and animal and animal03 stay open, while
        // bird03, priced 3000, fish03 and both Alice looks are covered.
        StartOnTitle(("TotalCoinString", 2000));
        Host.Click("Intro", "goShop");
        Host.Wait(0.1);
        Assert.False(Shown("bird02ButtonCover") || Shown("fish02ButtonCover") || Shown("animal02ButtonCover") || Shown("animal03ButtonCover"));
        Assert.True(Shown("bird03ButtonCover") && Shown("fish03ButtonCover") && Shown("alice02ButtonCover") && Shown("alice03ButtonCover"));
    }
}
