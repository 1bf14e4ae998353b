// Stand-in for the AdMob service (GoogleMobileAds.Api): an interstitial whose load completes on the next
// frame and whose show is only printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api;

public class InterstitialAd
{
    private readonly string adUnitId;

    public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

    public event Action OnAdLoaded;

    public void LoadAd()
    {
        Debug.Log("AdMob: loading interstitial " + adUnitId);
        new GameObject("[AdMob]").AddComponent<AdLoad>().loaded = () => OnAdLoaded?.Invoke();
    }

    public void Show() => Debug.Log("AdMob: interstitial " + adUnitId + " shown");
}

internal class AdLoad : MonoBehaviour
{
    internal Action loaded;

    private void Start()
    {
        loaded();
        Destroy(base.gameObject);
    }
}
