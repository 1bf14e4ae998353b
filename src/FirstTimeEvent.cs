/*
 * Sends an analytics event the first time the prefs key is unset and then sets the key. On later
 * runs the object can hide itself instead.
 */
using UnityEngine;

public class FirstTimeEvent : MonoBehaviour
{
    public string prefsKey;

    public string eventKey;

    public bool OnStart = true;

    public bool hideOtherAttempts = true;

    private void Start()
    {
        if (OnStart)
        {
            RegisterEvent();
        }
    }

    public void RegisterEvent()
    {
        if (PlayerPrefs.GetInt(prefsKey, 0) < 1)
        {
            PlayerPrefs.SetInt(prefsKey, 10);
            WellalorAnalytics.Report(eventKey);
        }
        else if (hideOtherAttempts)
        {
            base.gameObject.SetActive(false);
        }
    }
}
