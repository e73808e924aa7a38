// Does Unity's part: lays out the scene, sends OnEnable and Start, then taps "watch an ad" once.
// Arguments: coins|fuel <stored total> <reward> easymobile|unityads|none [skip|fail]
using EasyMobile;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Builds the scene from the arguments, picks which ad source reports ready and how the ad ends,
// sends OnEnable then Start, requests one rewarded ad, and prints both stored totals and both
// texts.
bool isCoin = args[0] == "coins";
string end = args.Length > 4 ? args[4] : "";
var ads = new GameObject("AdsManager").AddComponent<AdsManager>();
var coinText = new GameObject("CoinText").AddComponent<Text>();
UIManager.Instance.topBar = new GameObject("TopBar").AddComponent<TopBar>();
var fuelText = UIManager.Instance.topBar.fuelText = new GameObject("FuelText").AddComponent<Text>();

ads.isCoin = isCoin;
PlayerPrefs.SetInt(isCoin ? "coins" : "FUELKEY", int.Parse(args[1]));
if (isCoin) ads.FreeCoins = int.Parse(args[2]); else ads.FreeFuel = int.Parse(args[2]);
if (args[3] == "unityads") ads.UnityGameId = "example";
Advertising.RewardedAdReady = args[3] == "easymobile";
Advertising.SkipRewardedAd = end == "skip";
// "fail" changes only the Unity Ads result, so EasyMobile still completes its ad, while "skip"
// makes both report a skip.
Advertisement.NextResult = end == "skip" ? ShowResult.Skipped : end == "fail" ? ShowResult.Failed : ShowResult.Finished;

// Sent only after every setting above is in place, in Unity's OnEnable-then-Start order.
ads.SendMessage("OnEnable");
ads.SendMessage("Start");
ads.ShowRewardedAd();
System.Console.WriteLine($"coins {PlayerPrefs.GetInt("coins")}, FUELKEY {PlayerPrefs.GetInt("FUELKEY")}, CoinText {coinText.text}, fuelText {fuelText.text}");
