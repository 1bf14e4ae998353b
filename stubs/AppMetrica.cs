// Stand-in for the AppMetrica analytics service: each event is printed instead of sent.
using System.Collections;
using System.Linq;
using UnityEngine;

public class AppMetrica
{
    public static readonly AppMetrica Instance = new AppMetrica();

    public void ReportEvent(string message) => Debug.Log("AppMetrica: " + message);

    public void ReportEvent(string message, Hashtable parameters)
    {
        Debug.Log("AppMetrica: " + message + " {" + string.Join(", ", parameters.Keys.Cast<object>().Select(key => key + ": " + parameters[key])) + "}");
    }
}
