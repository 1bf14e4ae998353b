// Stand-in for the Unity Ads service (UnityEngine.Advertisements): ready once initialized; a rewarded
// video is only printed, and counts as watched to the end.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult
{
    Failed,
    Skipped,
    Finished
}

public static class Advertisement
{
    private static string gameId;

    public static void Initialize(string id)
    {
        gameId = id;
        Debug.Log("Unity Ads: initialized " + id);
    }

    public static bool IsReady() => gameId != null;

    public static void Show(Action<ShowResult> resultCallback)
    {
        if (!IsReady())
        {
            resultCallback(ShowResult.Failed);
            return;
        }

        Debug.Log("Unity Ads: rewarded video for " + gameId);
        resultCallback(ShowResult.Finished);
    }
}
