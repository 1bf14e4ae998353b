/*
 * Forwards analytics events, with or without a parameter table, to the AppMetrica instance.
 */
using System.Collections;

public class WellalorAnalytics
{
    public static void Report(string message)
    {
        AppMetrica.Instance.ReportEvent(message);
    }

    public static void Report(string message, Hashtable parameters)
    {
        AppMetrica.Instance.ReportEvent(message, parameters);
    }
}
