using System;
using ObreDor;
using UnityEngine;
using UnityEngine.UI;

public class Window : MonoBehaviourExt
{
    [Serializable]
    public class Settings
    {
        public bool depthIsStatic;

        public bool registerCameraEvents = true;
    }

    public Settings settings = new Settings();

    public Canvas canvas;

    public WindowType type;

    public void Init(WindowType windowType)
    {
        type = windowType;
    }

    public void Show()
    {
        base.gameObject.SetActive(true);
    }

    public void Hide()
    {
        Windows.OnWindowHideStart(this);
        Destroy(base.gameObject);
    }

    public void TurnOffUIEvents()
    {
        GetComponent<GraphicRaycaster>().enabled = false;
    }

    public void TurnOnUIEvents()
    {
        GetComponent<GraphicRaycaster>().enabled = true;
    }
}
