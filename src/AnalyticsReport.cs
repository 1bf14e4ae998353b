using System.Collections;
using UnityEngine;

/// <summary>
/// Event hooks for UI callbacks; category, key and value are set in the inspector.
/// </summary>
public class AnalyticsReport : MonoBehaviour
{
    public string category;

    public string key;

    public string value;

    public void ReportEvent(string str)
    {
        WellalorAnalytics.Report(str);
    }

    public void ReportEvent()
    {
        string category = this.category;
        Hashtable hashtable = new Hashtable();
        hashtable.Add(key, value);
        WellalorAnalytics.Report(category, hashtable);
    }

    /// <summary>
    /// Uses the passed string as the value in place of the serialized one.
    /// </summary>
    public void ReportCategoryEvent(string str)
    {
        string category = this.category;
        Hashtable hashtable = new Hashtable();
        hashtable.Add(key, str);
        WellalorAnalytics.Report(category, hashtable);
    }
}
