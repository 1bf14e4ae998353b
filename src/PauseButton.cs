using UnityEngine;

public class PauseButton : MonoBehaviour
{
    public void Do()
    {
        Race currentRace = DataModel.RaceManager.CurrentRace;
        // Pausing is only allowed in status 0 or while already paused; in any other race state
        // input is ignored.
        if (currentRace.Status != 0 && currentRace.Status != RaceState.Paused)
        {
            return;
        }

        bool obj = PauseManager.togglePause();
        Unpause.PauseGame(obj);
    }

    /// <summary>
    /// Losing app focus calls Do, which toggles pause, so it can also unpause a game that was
    /// already paused.
    /// </summary>
    private void OnApplicationFocus(bool val)
    {
        if (!val)
        {
            Do();
        }
    }

    private void Update()
    {
        if (!Input.GetKeyUp(KeyCode.Escape))
        {
            return;
        }

        Do();
    }
}
