/*
 * Holds ad IDs per platform. On Awake it becomes the shared instance and starts Unity Ads with the
 * ID from the entry matching the running platform; the lookup gives null when no entry matches.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Configurator : MonoBehaviour
{
    public static Configurator Instance;

    public PlatformConfiguration[] platformConfigurations;

    public PlatformConfiguration PlatformConfiguration
    {
        get
        {
            return Array.Find(platformConfigurations, configuration => configuration.platform == UnityExtensions.platform);
        }
    }

    private void Awake()
    {
        Instance = this;
        Advertisement.Initialize(PlatformConfiguration.unityAdsID);
    }
}
