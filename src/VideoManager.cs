using System;
using UnityEngine.Advertisements;

public static class VideoManager
{
    public static bool CanShowVideo()
    {
        return Advertisement.IsReady();
    }

    /// <summary>
    /// The callback gets the result of the shown ad.
    /// </summary>
    public static void ShowVideo(Action<ShowResult> callback)
    {
        Advertisement.Show(callback);
    }
}
