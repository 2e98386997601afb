using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    // Starts clean: no stored values, no objects.
    static void Clean()
    {
        PlayerPrefs.DeleteAll();
        Engine.Objects.Clear();
    }

    [Fact]
    public void FirstLaunchSeedsDefaultsAndKeepsStoredValues()
    {
        Clean();
        new GameObject("AllPrefrences").AddComponent<AllPrefrences>();
        Engine.Run(0);
        Assert.Equal(1, PlayerPrefs.GetInt("IsSoundOn"));
        foreach (var key in new[] { "CarIndex", "ControlIndex", "AdsOn", "TotalCoins", "MaxPlayed", "LevelIndex" })
            Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
        PlayerPrefs.SetInt("TotalCoins", 70);
        new GameObject("AllPrefrences").AddComponent<AllPrefrences>();
        Engine.Run(0);
        Assert.Equal(70, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void CoinsAreAddedDeductedAndStored()
    {
        Clean();
        PlayerPrefs.SetInt("TotalCoins", 50);
        var coins = new GameObject("CoinsManager").AddComponent<CoinsManager>();
        Engine.Run(0);
        Assert.Equal(50, coins.TotalCoins);
        coins.AddCoins(100);
        Assert.Equal(150, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(150, coins.TotalCoins);
        coins.DeductCoins(200);
        Assert.Equal(-50, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(-50, coins.TotalCoins);
    }
}
