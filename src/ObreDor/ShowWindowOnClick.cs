/*
 * When clicked, opens the configured window after the configured delay in seconds. A coroutine
 * does the waiting, so the click itself returns at once.
 */
using System.Collections;
using UnityEngine;

namespace ObreDor
{
    public class ShowWindowOnClick : MonoBehaviour
    {
        public WindowType window;

        public float delay;

        public void Show()
        {
            StartCoroutine(ShowWindow());
        }

        private IEnumerator ShowWindow()
        {
            yield return new WaitForSeconds(delay);
            Windows.Show(window);
            yield return true;
        }

        public void OnClick()
        {
            Show();
        }
    }
}
