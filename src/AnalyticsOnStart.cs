using System.Collections;
using UnityEngine;

public class AnalyticsOnStart : MonoBehaviour
{
    public string category;

    public string key;

    public string value;

    private void Start()
    {
        // Without both a key and a value, only the bare category is reported.
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
        {
            WellalorAnalytics.Report(this.category);
            return;
        }

        string category = this.category;
        Hashtable hashtable = new Hashtable();
        hashtable.Add(key, this.value);
        WellalorAnalytics.Report(category, hashtable);
    }
}
