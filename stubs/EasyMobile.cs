// Stand-in for the EasyMobile ads plug-in: RewardedAdReady says whether an ad is ready, SkipRewardedAd whether the viewer skips it.
using System;

namespace EasyMobile;

public enum RewardedAdNetwork { Default }
public enum AdLocation { Default }

public static class Advertising
{
    public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted, RewardedAdSkipped;
    public static bool RewardedAdReady, SkipRewardedAd;

    public static bool IsRewardedAdReady() => RewardedAdReady;
    public static void ShowRewardedAd() =>
        (SkipRewardedAd ? RewardedAdSkipped : RewardedAdCompleted)?.Invoke(RewardedAdNetwork.Default, AdLocation.Default);
}

public static class NativeUI
{
    public static void ShowToast(string message) => Console.WriteLine(message);
}
