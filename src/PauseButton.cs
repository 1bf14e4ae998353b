using UnityEngine;

public class PauseButton : MonoBehaviour
{
    public void Do()
    {
        Race currentRace = DataModel.RaceManager.CurrentRace;
        // Pausing is only allowed while racing or already paused; in any other race state
        // input is ignored.
        if (currentRace.Status != RaceState.Racing && currentRace.Status != RaceState.Paused)
        {
            return;
        }

        Unpause.PauseGame(PauseManager.togglePause());
    }

    /// <summary>
    /// Losing app focus pauses the game; a game that is already paused stays paused.
    /// </summary>
    private void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus && DataModel.RaceManager.CurrentRace.Status != RaceState.Paused)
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
