/*
 * Drives the game's scripts through the engine's frame loop and checks stored preferences, scene
 * changes, object visibility, label texts and the printed ad and audio lines. Each test builds a
 * scene with Load, then advances time with Engine.Run, where a frame is 0.125 s, so Run(4) is 32
 * frames and Run(0) is one. Timed steps are checked on both sides: first a frame count that stops
 * just short, then one more frame. The engine, the preferences and the audio pause are static and
 * shared, so the assembly runs tests one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Receives every console line once Load redirects output; xUnit makes a new instance per test,
    /// so lines never carry over between tests.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    // Starts clean and opens the start's scene; its first frame is the caller's.
    void Load(int scene)
    {
        // Preferences persist in a file across runs and the audio pause is static, so both are
        // reset before the scene is built.
        PlayerPrefs.DeleteAll();
        AudioListener.pause = false;
        Console.SetOut(output);
        Scenes.Register();
        // No frame has run yet, so a test can store preferences here that the first Awake or Start
        // then reads.
        SceneManager.LoadScene(scene);
    }

    // From the splash into the garage, started.
    VehicleSelection Garage()
    {
        Load(0);
        // 6.25 s is 50 frames: the splash leaves at the 49th, when 6 s have passed, and the 50th
        // awakens and starts the garage.
        Engine.Run(6.25f);
        return Get<VehicleSelection>("VehicleSelection");
    }

    static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name);
    static T Get<T>(string name) => Find(name).components.OfType<T>().First();
    static string Text(string name) => Get<Text>(name).text;
    static string Scene => SceneManager.GetActiveScene().name;
    string[] Lines() => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    [Fact]
    public void StartupScreenHandsOnTrimmedIdsShowsAdsAndMovesOn()
    {
        // While the scale is 0, deltaTime is 0 and the clock stands still, so this checks that the
        // splash puts it back to 1.
        Time.timeScale = 0;
        Load(0);
        Engine.Run(4);
        Assert.Equal(1, Time.timeScale);
        // AdInitialization held " test-Name " values; each static string field of the ad classes
        // is expected to hold the same value trimmed.
        foreach (var f in new[] { typeof(AdsManager), typeof(NativeAdTest_Left), typeof(NativeAdTest_Right) }.SelectMany(t => t.GetFields()).Where(f => f.FieldType == typeof(string)))
            Assert.Equal("test-" + f.Name, f.GetValue(null));
        Assert.Contains("Ad: Unity Ads init test-UnityId", Lines());
        Assert.Contains("Ad: Heyzap init test-HeyzapId", Lines());
        Assert.DoesNotContain("Ad: game loading ad show", Lines());
        // Run(4) covered 0 to 3.875 s; the 33rd frame, at 4 s, is the first to show the loading
        // ad.
        Engine.Run(0);
        Assert.Contains("Ad: game loading ad show", Lines());
        Engine.Run(1.875f);
        Assert.Equal("Splash", Scene);
        Engine.Run(0);
        Assert.Equal("VehicleSelection", Scene);

        Load(0);
        // Set before the first frame, so the splash sees ads as removed: it leaves at the 17th
        // frame, after 2 s, and prints no ad line.
        PlayerPrefs.SetInt("Removeads", 1);
        output.GetStringBuilder().Clear();
        Engine.Run(2);
        Assert.Equal("Splash", Scene);
        Engine.Run(0);
        Assert.Equal("VehicleSelection", Scene);
        Assert.DoesNotContain(Lines(), l => l.StartsWith("Ad:"));
    }

    [Fact]
    public void FirstLaunchSeedsDefaultsAndKeepsStoredValues()
    {
        Load(0);
        Engine.Run(0);
        Assert.Equal(1, PlayerPrefs.GetInt("IsSoundOn"));
        foreach (var key in new[] { "CarIndex", "ControlIndex", "AdsOn", "TotalCoins", "MaxPlayed", "LevelIndex" })
            Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
        PlayerPrefs.SetInt("TotalCoins", 70);
        SceneManager.LoadScene(0);
        Engine.Run(0);
        Assert.Equal(70, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void CoinsAreAddedDeductedAndStored()
    {
        Load(1);
        PlayerPrefs.SetInt("TotalCoins", 50);
        Engine.Run(0);
        var coins = Get<CoinsManager>("CoinsManager");
        Assert.Equal(50, coins.TotalCoins);
        coins.AddCoins(100);
        Assert.Equal(150, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(150, coins.TotalCoins);
        // The expected balance is 150 - 200 = -50, both stored and held.
        coins.DeductCoins(200);
        Assert.Equal(-50, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(-50, coins.TotalCoins);
    }

    [Fact]
    public void GarageBrowsesBothWaysWithCameraAndSound()
    {
        var v = Garage();
        Assert.Contains("Audio: MMSound loop at 0.5", Lines());
        Assert.Contains("Ad: AdMob large banner bottom-left hide", Lines());
        Assert.Contains("Ad: AdMob large banner bottom-right hide", Lines());
        Assert.Equal("Status : FREE", Text("StatusTxt"));
        Assert.True(Find("SelectBtn").activeSelf);
        v.NavRight();
        // The name label carries a leading space, and a Truck costing 3000 with no coins shows as
        // Locked.
        Assert.Equal(new[] { " Truck", "Speed : 160", "Price : 3000", "Status : Locked" }, new[] { "NameTxt", "SpeedTxt", "PriceTxt", "StatusTxt" }.Select(Text));
        Assert.True(Find("BuyBtn").activeSelf && Find("LockImage").activeSelf && !Find("SelectBtn").activeSelf);
        Assert.True(v.Vehicles[1].activeSelf && !v.Vehicles[0].activeSelf);
        Assert.Same(v.Vehicles[1].transform, RG_RotateAround.target);
        var camera = Find("Camera").transform.position;
        Engine.Run(0);
        Assert.NotEqual(camera, Find("Camera").transform.position);
        v.NavLeft();
        // From index 1, two steps left go to 0 and then wrap to 2, the Racer; one step right wraps
        // back to 0.
        v.NavLeft();
        Assert.Equal(" Racer", Text("NameTxt"));
        v.NavRight();
        Assert.Equal(" Jeep", Text("NameTxt"));
        // One click sound for each of the four Nav calls, at the source's default volume of 1.
        Assert.Equal(4, Lines().Count(l => l == "Audio: BtnClick once at 1"));

        PlayerPrefs.SetInt("IsSoundOn", 0);
        SceneManager.LoadScene(1);
        Engine.Run(0);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void GarageBuysOnlyWithEnoughCoins()
    {
        var v = Garage();
        v.NavRight();
        // The Truck costs 3000 and the balance is 0, so the not-enough panel opens instead of the
        // buy menu.
        v.OnButtonClick("Buy");
        Assert.True(Find("inSufficientCoinsBg").activeSelf);
        Assert.False(Find("BuyMenu").activeSelf);
        v.OnButtonClick("InSuffOk");
        Assert.False(Find("inSufficientCoinsBg").activeSelf);
        Get<CoinsManager>("CoinsManager").AddCoins(5000);
        v.OnButtonClick("Buy");
        Assert.True(Find("BuyMenu").activeSelf);
        v.OnButtonClick("DontBuy");
        Assert.False(Find("BuyMenu").activeSelf);
        v.OnButtonClick("Buy");
        // 5000 coins minus the Truck's 3000 leaves 2000 on the label.
        v.OnButtonClick("ProceedTransaction");
        Assert.False(Find("BuyMenu").activeSelf);
        Assert.Equal("2000", Text("TotalCoinsText"));
        Assert.Equal("Status : OWNED", Text("StatusTxt"));
    }

    [Fact]
    public void GarageLeavesForGamePlayOrLevelSelection()
    {
        var v = Garage();
        v.NavRight();
        v.OnButtonClick("SelectGP");
        Assert.True(Find("LoadingBg").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("CarIndex"));
        // 24 frames stop one frame short of 3 s; the 25th, 3 s after the click, loads GamePlay.
        Engine.Run(3);
        Assert.Equal("VehicleSelection", Scene);
        Engine.Run(0);
        Assert.Equal("GamePlay", Scene);

        Garage().OnButtonClick("BackToLS");
        Assert.Equal("LevelSelection", Scene);
        Assert.Contains("Ad: Unity/Vungle/Facebook interstitial show", Lines());
    }

    [Fact]
    public void UnlockOwnsTheShownVehicleOrAll()
    {
        var v = Garage();
        v.NavRight();
        v.UnlockSingleCar();
        v.NavRight();
        Assert.Equal("Status : Locked", Text("StatusTxt"));
        v.NavLeft();
        Assert.Equal("Status : OWNED", Text("StatusTxt"));
        v.UnLockAllCars();
        v.NavRight();
        Assert.Equal("Status : OWNED", Text("StatusTxt"));
        // The Jeep's price of 0 keeps it FREE rather than OWNED, even after all cars are unlocked.
        v.NavRight();
        Assert.Equal("Status : FREE", Text("StatusTxt"));
    }

    [Fact]
    public void AdButtonsReachTheAdServices()
    {
        Load(0);
        Engine.Run(0);
        // The splash's first frame puts the ad IDs in place, which the interstitial line below
        // expects.
        SceneManager.LoadScene(3);
        Engine.Run(0);
        output.GetStringBuilder().Clear();
        var ads = AdShow.Instance;
        ads.ShowAdmobLargeBannerAtLeft();
        ads.HideAdmobsmallBannerAtRight();
        ads.ShowInterstitial();
        ads.ShowvungleIntertital();
        ads.ShowLevelPause();
        // Each call is expected to print exactly one line, in call order, and the pause and fail
        // types match AdsTypeAndDefaultSetting's defaults.
        ads.ShowLevelfail();
        Assert.Equal(new[] { "Ad: AdMob large banner bottom-left show", "Ad: AdMob small banner top-right hide",
            "Ad: AdMob interstitial show test-AdmobInterstitialId", "Ad: Vungle interstitial show",
            "Ad: level pause/complete/quit ad show interstitial", "Ad: level pause/complete/quit ad show video" }, Lines());
    }

    [Fact]
    public void PausePanelClosesFiveSecondsAfterOpeningOnlyWithAdsZero()
    {
        Load(3);
        PlayerPrefs.SetInt("Ads", 1);
        var panel = Find("PausePanel");
        panel.SetActive(true);
        Engine.Run(6);
        Assert.True(panel.activeSelf);
        PlayerPrefs.SetInt("Ads", 0);
        // 40 frames reach 4.875 s after Ads became 0 and the panel is still open; the 41st, at 5
        // s, closes it, so the five seconds count from when Ads is 0.
        Engine.Run(5);
        Assert.True(panel.activeSelf);
        Engine.Run(0);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void SplashButtonStartsOverFromTheSplash()
    {
        Load(2);
        Engine.Run(0);
        AdShow.Instance.Splash();
        Assert.Equal("Splash", Scene);
        Engine.Run(6.25f);
        Assert.Equal("VehicleSelection", Scene);
    }
}
