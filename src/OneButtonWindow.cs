/*
 * Opens an OK window through the window manager and fills its caption, text and button label. It
 * stores an optional action for the OK button to invoke. The short overload uses the localized OK
 * label and no action.
 */
using System;
using TMPro;
using UnityEngine;

public class OneButtonWindow : MonoBehaviour
{
    public TextMeshProUGUI caption;

    public TextMeshProUGUI text;

    public TextMeshProUGUI okButton;

    private Action okButtonAction;

    public static Window Show(string caption, string text)
    {
        return Show(caption, text, Localization.Get("OkKey"), null);
    }

    public static Window Show(string caption, string text, string okButton, Action okAction = null)
    {
        Window window = ObreDor.Windows.Show(ObreDor.WindowType.Ok);
        OneButtonWindow component = window.GetComponent<OneButtonWindow>();
        component.okButtonAction = okAction;
        component.caption.text = caption;
        component.text.text = text;
        component.okButton.text = okButton;
        return window;
    }

    public void OkButtonClicked()
    {
        okButtonAction.CallCallback();
    }
}
