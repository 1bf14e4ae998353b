/*
 * Sends one analytics event when the object starts, under the configured category, and attaches
 * the key/value pair only when both key and value are set.
 */
using System.Collections;
using UnityEngine;

public class AnalyticsOnStart : MonoBehaviour
{
    public string category;

    public string key;

    public string value;

    private void Start()
    {
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
        {
            WellalorAnalytics.Report(category);
            return;
        }

        WellalorAnalytics.Report(category, new Hashtable { { key, value } });
    }
}
