/*
 * Offers a one-time gold bonus for logging into a social network. On start it shows the configured
 * amount, or hides the offer text once the stored login flag is set. When the window controller
 * reports a login, it sends analytics and credits the bonus only if the flag was still unset. It
 * then sets the flag, so later logins pay nothing.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using ObreDor.Social;
using TMPro;
using UnityEngine;

public class BonusForSocialNetworkLogin : MonoBehaviour
{
    private const string LOGINED_ONCE = "loginedOnce";

    private const string MONEY_FOR_LOGIN = "moneyForLogin";

    public TextMeshProUGUI label;

    public HideWindowIfLogined windowController;

    public GameObject giveTextGO;

    private void Start()
    {
        windowController.LoginedEvent += WindowControllerOnLoginedEvent;
        if (!ObscuredPrefs.GetBool(LOGINED_ONCE))
        {
            // Falls back to 10000 when the config has no value for the key.
            int money = WellalorConfig.Get(MONEY_FOR_LOGIN, 10000);
            label.text = money.FormatInteger();
        }
        else
        {
            giveTextGO.SetActive(false);
        }
    }

    private void WindowControllerOnLoginedEvent(ISocialNetwork socialNetwork)
    {
        WellalorAnalytics.Report("Socialization", new Hashtable { { "LoginFB Window", "success" } });
        if (!ObscuredPrefs.GetBool(LOGINED_ONCE))
        {
            int money = WellalorConfig.Get(MONEY_FOR_LOGIN, 10000);
            DataModel.PlayerInfo.Gold += money;
        }

        ObscuredPrefs.SetBool(LOGINED_ONCE, true);
    }

    private void OnDestroy()
    {
        if (windowController != null)
        {
            windowController.LoginedEvent -= WindowControllerOnLoginedEvent;
        }
    }
}
