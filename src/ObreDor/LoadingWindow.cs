/*
 * Keeps at most one loading window and one error window open, through static references. Show
 * returns the open loading window instead of stacking another. ShowError closes the loading window
 * and any previous error before opening a new one, using a localized caption and a default
 * localized description when no text is given. Each Hide clears its reference, so the next Show
 * opens a fresh window.
 */
using UnityEngine;

namespace ObreDor
{
    public class LoadingWindow
    {
        private static Window loadingWindow;

        private static Window errorWindow;

        public static Window Show()
        {
            if (loadingWindow != null)
            {
                return loadingWindow;
            }

            loadingWindow = Windows.Show(WindowType.Loading);
            return loadingWindow;
        }

        public static void Hide()
        {
            if (loadingWindow == null)
            {
                return;
            }

            loadingWindow.Hide();
            loadingWindow = null;
        }

        public static Window ShowError(string text = null)
        {
            Hide();
            if (errorWindow != null)
            {
                HideError();
            }

            if (text == null)
            {
                text = Localization.Get("ErrorDescriptionKey");
            }

            errorWindow = OneButtonWindow.Show(Localization.Get("ErrorKey"), text);
            return errorWindow;
        }

        public static void HideError()
        {
            if (errorWindow == null)
            {
                return;
            }

            errorWindow.Hide();
            errorWindow = null;
        }
    }
}
