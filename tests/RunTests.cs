/*
 * Drives a play scene through a test host. Each fact starts a run, then moves game time and sends
 * touches, clicks and key presses. It checks HP, labels, shown objects, the time scale and the
 * scene name. Expected numbers come from elapsed seconds, so the waits are part of each check.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The run: HP, cards and shields, the four forms, death and revival, pause and the effects.
/// </summary>
public class RunTests : GameTest
{
    /// <summary>
    /// Reads the GM field "starthp" as text and parses it with the invariant culture, so a decimal
    /// point parses the same on any locale. The tests use it as the current HP, since it falls
    /// during a run.
    /// </summary>
    static float Hp()
    {
        return float.Parse(Host.Get("GM", "starthp"), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Counts every object in Engine.all whose name begins with "Obstacle_", so spawned clones are
    /// included.
    /// </summary>
    static int Cards()
    {
        return Engine.all.Count(o => o.name.StartsWith("Obstacle_"));
    }

    [Fact]
    public void TheRunDrainsHpOnItsBirdTierBarSpawnsCardsAndScoresEachSecond()
    {
        // Bird index 2 shows bar 7 and hides bar 6. After 4 seconds HP goes from 60 to 56, a drain
        // of one per second, and the score reaches 400, which is 100 per second.
        StartRun(("BirdIndexString", 2));
        Assert.True(Shown("barHP7"));
        Assert.False(Shown("barHP6"));
        Assert.Equal("60", Label("lefthp"));
        Assert.Equal("bgmplay", Object.FindObjectOfType<SoundManager>().bgms.clip.name);
        int cards = Cards();

        Host.Wait(4);
        Assert.Equal("56", Label("lefthp"));
        // The bar value is HP times 0.0166, about one sixtieth, so 56 HP gives roughly 0.93. It is
        // compared to three decimals.
        Assert.Equal(Hp() * 0.0166f, GameObject.Find("hpBar7").GetComponent<UIProgressBar>().value, 3);
        Assert.Equal(cards + 2, Cards());
        Assert.Equal("400", Label("scoretext"));
    }

    [Fact]
    public void AShieldBreaksItsOwnSuitForACoinPointsAndPace()
    {
        StartRun();
        Host.Click("ShieldSpawner", "spawnHeartShield");
        Assert.True(Shown("heartShield"));
        Assert.False(Shown("spadeShield"));
        Assert.Equal(new Color(1f, 1f, 0f), GameObject.Find("pl").GetComponent<Light>().color);

        // A heart shield breaking a heart card removes the card, adds one coin, sets the score to
        // 500 and sets flyingtime to 1.95.
        Host.Touch("heartShield", "Obstacle_Heart(Clone)");
        Assert.False(Shown("Obstacle_Heart(Clone)"));
        Assert.Equal("1", Label("curCoinText"));
        Assert.Equal("500", Label("scoretext"));
        Assert.Equal(1.95f, Object.FindObjectOfType<GM>().flyingtime, 3);
    }

    [Fact]
    public void AWrongCardBreaksForFiveHp()
    {
        StartRun();
        float hp = Hp();
        Host.Touch("spadeShield", "Obstacle_Dia(Clone)");
        // A wrong suit costs 5 HP plus one Host.Step of drain, because the touch advances the host
        // by a step. At this HP no glass crack appears.
        Assert.Equal(hp - 5f - Host.Step, Hp(), 3);
        Assert.False(Shown("Obstacle_Dia(Clone)"));
        Assert.False(Shown("glasscrack"));
    }

    [Fact]
    public void AWrongCardOnLowHpStunsAndTheRevivalComesOnceThenTheNextCrashEndsTheRun()
    {
        StartRun();
        // After 46 seconds of drain, a wrong card stuns the run instead of only taking HP. It
        // freezes the time scale, hides the shield and keeps the card on screen.
        Host.Wait(46);
        Host.Touch("spadeShield", "Obstacle_JokerClover(Clone)");
        Assert.True(Shown("glasscrack") && Shown("alarmClock") && Shown("Obstacle_JokerClover(Clone)"));
        Assert.False(Shown("spadeShield"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("NewAlice_Crash", Object.FindObjectOfType<Animator>().state);
        Host.Wait(1.6);
        Assert.True(Shown("adpopup"));

        // A watched rewarded ad closes the popup, sets HP to 20 and restores normal time.
        Host.Click("ADmanager", "ShowRewardedAd");
        Assert.False(Shown("adpopup"));
        Assert.Equal(20f, Hp(), 0);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("run") && Shown("barHeart"));

        // A second crash after the revival fades to black, and 1.6 seconds later no popup appears,
        // so the revival is offered once. The result scene follows half a second later.
        Host.Wait(16);
        Host.Touch("heartShield", "Obstacle_Spade(Clone)");
        Assert.True(Shown("fadeblack"));
        Host.Wait(1.6);
        Assert.False(Shown("adpopup"));
        Host.Wait(0.5);
        Assert.Equal("Alice_Result", Engine.sceneName);
    }

    [Fact]
    public void RunningOutOfHpOffersTheRevivalAndBackDeclinesItToTheResult()
    {
        StartRun();
        Host.Wait(51.6);
        Assert.True(Shown("adpopup"));
        // With skipAd set, the ad gives no revival: the popup stays and HP stays at zero.
        Advertisement.skipAd = true;
        Host.Click("ADmanager", "ShowRewardedAd");
        Assert.True(Shown("adpopup"));
        Assert.Equal(0f, Hp());

        // Escape declines the revival and saves "0" coins. The popup closes by 1.8 seconds while
        // the play scene stays, and the result scene loads 0.3 seconds later.
        Host.Key("Escape");
        Assert.Equal("0", Saved("CurrentCoinString"));
        Host.Wait(1.8);
        Assert.False(Shown("adpopup"));
        Assert.Equal("Alice_Play", Engine.sceneName);
        Host.Wait(0.3);
        Assert.Equal("Alice_Result", Engine.sceneName);
    }

    [Fact]
    public void AMatchingJokerMakesABirdForFiveSecondsThenTheBurstAndShieldReturn()
    {
        StartRun();
        Host.Touch("spadeShield", "Obstacle_JokerSpade(Clone)");
        Assert.True(Shown("bird") && Shown("barSpade"));
        Assert.False(Shown("fly") || Shown("spadeShield"));
        Host.Touch("bird", "Obstacle_Heart(Clone)");
        Assert.Equal("2", Label("curCoinText"));
        Assert.Equal("1500", Label("scoretext"));

        Host.Wait(5);
        Assert.True(Shown("fly") && Shown("Invincibility(Clone)"));
        Assert.False(Shown("bird") || Shown("barSpade"));
        Host.Touch("Invincibility(Clone)", "Obstacle_JokerClover(Clone)");
        int score = ScoreManager.curScore;
        Host.Touch("Hero(Clone)", "Obstacle_Dia(Clone)");
        // The hit is checked as a range rather than an exact value, because score can also rise
        // while the touch step runs.
        Assert.InRange(ScoreManager.curScore - score, 1000, 1100);
        Host.Wait(1);
        Assert.True(Shown("spadeShield"));
    }

    [Fact]
    public void BackPausesAndResumesAndTheMenuFadesToANewRunOrTheLobby()
    {
        StartRun();
        Host.Key("Escape");
        Assert.True(Shown("pausepopup"));
        float hp = Hp();
        Host.Wait(1);
        // HP is unchanged after a second in the pause popup, so the drain stops while paused.
        Assert.Equal(hp, Hp());
        Host.Key("Escape");
        Assert.False(Shown("pausepopup"));
        Assert.Equal(1f, Time.timeScale);

        GM run = Object.FindObjectOfType<GM>();
        Host.Click("GM", "StartFade");
        Host.Wait(2.1);
        // Unity's overloaded equality makes a destroyed GM compare equal to null, which shows that
        // StartFade reloaded the scene.
        Assert.True(run == null);
        Assert.Equal("Alice_Play", Engine.sceneName);

        Host.Click("GM", "openPausePopup");
        Host.Click("GM", "readytoGoLobby");
        Assert.True(Shown("fadeblack"));
        Host.Wait(2.1);
        Assert.Equal("Alice_Lobby", Engine.sceneName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CardsShakeTheCameraRaiseThePitchAndTheCubeCyclesItsColours()
    {
        StartRun();
        Transform camera = Object.FindObjectOfType<CameraShake>().transform;
        Vector3 rest = camera.position;
        Material cube = GameObject.Find("BlendColorSC").GetComponent<Renderer>().material;
        Host.Touch("spadeShield", "Obstacle_Heart(Clone)");
        // A card moves the camera off its rest position. It is back at rest 0.6 seconds later,
        // after the cube has turned blue and then green.
        Assert.NotEqual(rest, camera.position);
        Host.Wait(0.1);
        Assert.Equal(new Color(0f, 0f, 1f), cube.color);
        Host.Wait(0.2);
        Assert.Equal(new Color(0f, 1f, 0f), cube.color);
        Host.Wait(0.3);
        Assert.Equal(rest, camera.position);

        Host.Touch("spadeShield", "Obstacle_Spade(Clone)");
        // A card raises the music pitch to 1.0001, checked to five decimals.
        Assert.Equal(1.0001f, Object.FindObjectOfType<SoundManager>().bgms.pitch, 5);
        Host.Click("MotionManager", "flystayOn");
        Assert.True(Object.FindObjectOfType<Animator>().GetBool("flystay"));
        Host.Touch("Delete", "Obstacle_Clover(Clone)");
        Assert.False(Shown("Obstacle_Clover(Clone)"));
    }
}
