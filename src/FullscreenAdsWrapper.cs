/*
 * Wraps one AdMob interstitial: the constructor starts loading it, and AdLoaded fires with this
 * wrapper once loading completes.
 */
using System;
using GoogleMobileAds.Api;

public class FullscreenAdsWrapper
{
    private readonly InterstitialAd interstitial;

    public event Action<FullscreenAdsWrapper> AdLoaded;

    public FullscreenAdsWrapper(string adUnitId)
    {
        interstitial = new InterstitialAd(adUnitId);
        // Subscribed before LoadAd, so a load that completes straight away still raises AdLoaded.
        interstitial.OnAdLoaded += delegate
        {
            if (AdLoaded != null)
            {
                AdLoaded(this);
            }
        };
        interstitial.LoadAd();
    }

    public void Show()
    {
        interstitial.Show();
    }
}
