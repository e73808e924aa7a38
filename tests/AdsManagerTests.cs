/*
 * Tests AdsManager's rewarded ads on one shared manager, set to 50 free coins and 10 free fuel,
 * checking what each EasyMobile or Unity Ads outcome credits to prefs, singletons and Text.
 */
using EasyMobile;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdsManagerTests
{
    static readonly AdsManager ads = new GameObject("AdsManager").AddComponent<AdsManager>();
    static readonly Text coinText = new GameObject("CoinText").AddComponent<Text>();
    static readonly Text fuelText = new GameObject("FuelText").AddComponent<Text>();

    static AdsManagerTests()
    {
        ads.FreeCoins = 50;
        ads.FreeFuel = 10;
        ads.UnityGameId = "1234567";
        UIManager.Instance.topBar = new GameObject("TopBar").AddComponent<TopBar>();
        UIManager.Instance.topBar.fuelText = fuelText;
        // The stub's AddComponent runs neither OnEnable nor Start, so they are sent by hand here.
        ads.SendMessage("OnEnable");
        ads.SendMessage("Start");
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this constructor resets the stored prefs and
    /// the ad stub switches before every test.
    /// </summary>
    public AdsManagerTests()
    {
        PlayerPrefs.DeleteAll();
        Advertising.RewardedAdReady = true;
        Advertising.SkipRewardedAd = false;
        Advertisement.NextResult = ShowResult.Finished;
        ads.isCoin = true;
    }

    [Fact]
    public void WatchedEasyMobileAdCreditsCoins()
    {
        PlayerPrefs.SetInt("coins", 120);
        ads.ShowRewardedAd();
        // 120 stored plus FreeCoins 50 gives 170.
        Assert.Equal(170, PlayerPrefs.GetInt("coins"));
        Assert.Equal(170, PlayerDataPersistant.Instance.Coins);
        Assert.Equal("170", coinText.text);
    }

    [Fact]
    public void WatchedEasyMobileAdCreditsFuel()
    {
        ads.isCoin = false;
        PlayerPrefs.SetInt("FUELKEY", 3);
        ads.ShowRewardedAd();
        // 3 stored plus FreeFuel 10 gives 13.
        Assert.Equal(13, PlayerPrefs.GetInt("FUELKEY"));
        Assert.Equal(13, FuelMan.Instance.Fuel);
        Assert.Equal("13", fuelText.text);
    }

    [Fact]
    public void SkippedEasyMobileAdCreditsNothing()
    {
        Advertising.SkipRewardedAd = true;
        ads.ShowRewardedAd();
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
    }

    [Theory]
    [InlineData(ShowResult.Finished, 50)]
    [InlineData(ShowResult.Skipped, 0)]
    [InlineData(ShowResult.Failed, 0)]
    public void UnityAdsCreditsOnlyAFinishedAd(ShowResult result, int coins)
    {
        // EasyMobile reports no ad ready, so the outcome comes from the Unity Ads stub's
        // NextResult.
        Advertising.RewardedAdReady = false;
        Advertisement.NextResult = result;
        ads.ShowRewardedAd();
        Assert.Equal(coins, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void DisabledManagerCreditsNothing()
    {
        ads.SendMessage("OnDisable");
        ads.ShowRewardedAd();
        // Re-enabled before asserting so later tests, which share this manager, still get
        // credited.
        ads.SendMessage("OnEnable");
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
    }
}
