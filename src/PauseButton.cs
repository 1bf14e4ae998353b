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
    /// Losing app focus pauses the game; a game that is already paused stays paused.
    /// </summary>
    private void OnApplicationFocus(bool val)
    {
        if (!val && DataModel.RaceManager.CurrentRace.Status != RaceState.Paused)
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
