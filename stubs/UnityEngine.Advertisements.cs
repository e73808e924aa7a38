// Stand-in for Unity Ads: NextResult sets how the viewer ends the next ad.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions
{
    public Action<ShowResult> resultCallback { get; set; }
}

public static class Advertisement
{
    static string initializedGameId;
    public static ShowResult NextResult = ShowResult.Finished;

    public static void Initialize(string gameId) => initializedGameId = gameId;
    public static bool IsReady(string placementId) => !string.IsNullOrEmpty(initializedGameId);
    public static void Show(string placementId, ShowOptions options) => options.resultCallback(NextResult);
}
