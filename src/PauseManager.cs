public static class PauseManager
{
    /// <summary>
    /// Flips the current race between racing and paused; true when it is now paused.
    /// </summary>
    public static bool togglePause()
    {
        Race race = DataModel.RaceManager.CurrentRace;
        race.Status = (race.Status == RaceState.Paused) ? RaceState.Racing : RaceState.Paused;
        return race.Status == RaceState.Paused;
    }
}
