using UnityEngine;

public class Unpause : MonoBehaviour
{
    private static Unpause instance;

    public GameObject pauseMenu;

    private void Awake()
    {
        instance = this;
    }

    public static void PauseGame(bool pause)
    {
        // Scale 0 stops scaled time while paused; needs an Unpause that has already woken.
        Time.timeScale = pause ? 0f : 1f;
        instance.pauseMenu.SetActive(pause);
    }
}
