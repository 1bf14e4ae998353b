/*
 * Lets UI events send analytics: an arbitrary event name, the configured category with its fixed
 * key/value pair, or that category and key with a value supplied by the caller.
 */
using System.Collections;
using UnityEngine;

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
        WellalorAnalytics.Report(category, new Hashtable { { key, value } });
    }

    public void ReportCategoryEvent(string str)
    {
        WellalorAnalytics.Report(category, new Hashtable { { key, str } });
    }
}
