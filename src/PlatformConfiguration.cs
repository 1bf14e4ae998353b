/*
 * Serializable record pairing a Unity runtime platform with its ad and Unity Ads identifiers.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformConfiguration {
    public RuntimePlatform platform;
    public string admobBannerID;
    public string admobInterstitialID;
    public string unityAdsID;
    
    public PlatformConfiguration () {
    }
}
