/*
 * Opens a two-button window, of type OkCancel unless another type is given. It fills the texts and
 * stores the actions for the OK and cancel buttons. The short overload uses localized OK and
 * Cancel labels with only an OK action. A null caption leaves the prefab's caption text unchanged.
 */
using System;
using ObreDor;
using TMPro;
using UnityEngine;

public class TwoButtonWindow : MonoBehaviour
{
    public TextMeshProUGUI caption;

    public TextMeshProUGUI text;

    public TextMeshProUGUI okButton;

    public TextMeshProUGUI cancelButton;

    private Action okButtonAction;

    private Action cancelButtonAction;

    public static Window Show(string caption, string text, Action okAction)
    {
        return Show(caption, text, Localization.Get("OkKey"), Localization.Get("CancelKey"), okAction);
    }

    public static Window Show(string caption, string text, string okButton, string cancelButton, Action okAction = null, Action cancelAction = null, WindowType _type = WindowType.OkCancel)
    {
        Window window = Windows.Show(_type);
        TwoButtonWindow component = window.GetComponent<TwoButtonWindow>();
        component.okButtonAction = okAction;
        component.cancelButtonAction = cancelAction;
        if (caption != null)
        {
            component.caption.text = caption;
        }

        component.text.text = text;
        component.okButton.text = okButton;
        component.cancelButton.text = cancelButton;
        return window;
    }

    public void OkButtonClicked()
    {
        okButtonAction.CallCallback();
    }

    public void CancelButtonClicked()
    {
        cancelButtonAction.CallCallback();
    }
}
