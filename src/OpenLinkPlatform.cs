/*
 * When clicked, opens the Android link on Android and the iOS link on every other platform.
 */
using UnityEngine;

public class OpenLinkPlatform : MonoBehaviour
{
    public string iosLink = "http://games.example/ios-box";

    public string androidLink = "https://games.example/android-box";

    public void OnClick()
    {
        Application.OpenURL((UnityExtensions.platform == RuntimePlatform.Android) ? androidLink : iosLink);
    }
}
