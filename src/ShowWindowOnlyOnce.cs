/*
 * The first time its prefs key is unset, shows the window and sends an analytics event. It then
 * sets the key, so later calls skip both.
 */
using ObreDor;
using UnityEngine;

public class ShowWindowOnlyOnce : MonoBehaviour
{
    public WindowType window;

    public string prefsKey;

    public string eventKey;

    public bool onStart = true;

    private void Start()
    {
        if (onStart)
        {
            RegisterEvent();
        }
    }

    public void RegisterEvent()
    {
        if (PlayerPrefs.GetInt(prefsKey, 0) >= 1)
        {
            return;
        }

        WellalorAnalytics.Report(eventKey);
        Windows.Show(window);
        PlayerPrefs.SetInt(prefsKey, 10);
    }
}
