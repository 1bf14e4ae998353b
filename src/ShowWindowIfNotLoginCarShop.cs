/*
 * Prompts for social login on some visits, but only after the once-only window has been shown. A
 * static visit counter cycles modulo the configured count. The window opens after a delay only
 * when the counter is zero, the player is logged out and, with oncePerSession, no prompt has
 * opened yet this run.
 */
using System.Collections;
using ObreDor;
using ObreDor.Social;
using UnityEngine;

public class ShowWindowIfNotLoginCarShop : MonoBehaviour
{
    private static bool showed;

    private static int countShowed;

    public float delay;

    public ShowWindowOnlyOnce onceWindowController;

    public WindowType window;

    public bool oncePerSession = true;

    private void Awake()
    {
        int visitsPerPrompt = WellalorConfig.Get("FBLoginCounter", 4);
        // With the default of 4, the counter runs 1, 2, 3, 0, so every fourth visit can prompt.
        countShowed = (countShowed + 1) % visitsPerPrompt;
        if (PlayerPrefs.GetInt(onceWindowController.prefsKey, 0) < 1)
        {
            return;
        }

        if (countShowed != 0)
        {
            return;
        }

        if (!showed && !SocialNetworkManager.CurrentSocial.IsLoggedIn)
        {
            StartCoroutine(ShowWindow());
        }
    }

    private IEnumerator ShowWindow()
    {
        yield return new WaitForSeconds(delay);
        Windows.Show(window);
        if (oncePerSession)
        {
            showed = true;
        }

        yield return true;
    }
}
