/*
 * Grants a coin or fuel reward after a rewarded video ad and picks between two ad paths.
 * ShowRewardedAd first tries EasyMobile's Advertising module, whose completed and skipped events
 * are handled here. If no ad is ready there, it falls back to the Unity Ads "rewardedVideo"
 * placement, which reports through HandleShowResult. Both success paths read isCoin to choose the
 * reward, add FreeCoins or FreeFuel to the PlayerPrefs total, copy it to the game's holder and
 * refresh the on-screen text. Start initializes Unity Ads with UnityGameId, which the fallback
 * path depends on.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using EasyMobile;
public class AdsManager : Singleton<AdsManager>
{
    public string UnityGameId=string.Empty;
    /// <summary>
    /// These are the amounts added for each completed ad; at 0, a finished ad credits nothing but
    /// still shows the thanks toast.
    /// </summary>
    public int FreeCoins = 0,FreeFuel =0;
    [System.Serializable]
    public struct AdsData
    {
        public string IOS_ID;
        public string ANDROID_ID;
    }
    [HideInInspector]
    public bool isCoin = true;
    public enum RewardType
    {
        Fuel,
        Coin
    }


    #region RewardedAds
    void OnEnable()
    {
        //subscribe to the Rewarded Ad events.
        Advertising.RewardedAdCompleted += RewardedAdCompletedHandler;
        Advertising.RewardedAdSkipped += RewardedAdSkippedHandler;

    }

    void OnDisable()
    {
        //unsubscribe from the Rewarded Ad events.
        Advertising.RewardedAdCompleted -= RewardedAdCompletedHandler;
        Advertising.RewardedAdSkipped -= RewardedAdSkippedHandler;

    }
    void RewardedAdCompletedHandler(RewardedAdNetwork network, AdLocation location)
    {
        if (isCoin)
        {
            // A missing key reads as 0. For example, 120 stored coins plus FreeCoins of 50 gives
            // 170, which is written to both PlayerPrefs and PlayerDataPersistant so they agree.
            int tempCoins = PlayerPrefs.GetInt("coins") + FreeCoins;
            PlayerPrefs.SetInt("coins", tempCoins);
            PlayerDataPersistant.Instance.Coins = tempCoins;
            // The label is found by name on every reward, so an active object named CoinText must
            // exist in the current scene.
            GameObject coinRef = GameObject.Find("CoinText");
            coinRef.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("coins").ToString();
            EasyMobile.NativeUI.ShowToast("Thanks for watching! The Coins are already credited");
        }
        else
        {
            int tempFuel = PlayerPrefs.GetInt("FUELKEY") + FreeFuel;
            PlayerPrefs.SetInt("FUELKEY", tempFuel);
            Singleton<FuelMan>.Instance.Fuel = tempFuel;
            Singleton<UIManager>.Instance.topBar.fuelText.text = PlayerPrefs.GetInt("FUELKEY").ToString();

            EasyMobile.NativeUI.ShowToast("Thanks for watching! The Fuel is already credited");
        }

    }
    void RewardedAdSkippedHandler(RewardedAdNetwork network, AdLocation location)
    {

        EasyMobile.NativeUI.ShowToast("You skipped the rewarded video ad, no coins are credited");
    }
    #endregion



    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize(UnityGameId);
    }

    #region Unity Ads Player
    public void ShowRewardedAd()
    {
        if (Advertising.IsRewardedAdReady())
        {
            //show the ad
            Advertising.ShowRewardedAd();
        }
        else
        {
            // This is reached only when EasyMobile has no ad ready; if neither network is ready,
            // nothing is shown and the player gets no message.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
       
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // This repeats the crediting in RewardedAdCompletedHandler, so the two must be changed
            // together.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Give coins etc.
                if (isCoin)
                {
                    int tempCoins = PlayerPrefs.GetInt("coins") + FreeCoins;
                    PlayerPrefs.SetInt("coins", tempCoins);
                    PlayerDataPersistant.Instance.Coins = tempCoins;

                    GameObject coinRef = GameObject.Find("CoinText");
                    coinRef.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("coins").ToString();
                    EasyMobile.NativeUI.ShowToast("Thanks for watching! The Coins are already credited");
                }
                else
                {
                    int tempFuel = PlayerPrefs.GetInt("FUELKEY") + FreeFuel;
                    PlayerPrefs.SetInt("FUELKEY", tempFuel);
                    Singleton<FuelMan>.Instance.Fuel = tempFuel;
                    Singleton<UIManager>.Instance.topBar.fuelText.text = PlayerPrefs.GetInt("FUELKEY").ToString();

                    EasyMobile.NativeUI.ShowToast("Thanks for watching! The Fuel is already credited");

                }
                break;
            case ShowResult.Skipped:
                EasyMobile.NativeUI.ShowToast("You skipped the rewarded video ad, no coins are credited");
                break;
            // A failed ad grants nothing and shows no toast, only a log entry.
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    #endregion
}
