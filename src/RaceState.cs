/// <summary>
/// Race status; Racing is 0, so a new Race starts out racing.
/// </summary>
public enum RaceState
{
    Racing = 0,
    Paused,
    Finished
}
