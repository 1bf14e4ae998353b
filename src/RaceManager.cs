/// <summary>
/// Starts a fresh Race for a car. On finish it credits the race's cash to Gold and its boosted
/// points, truncated, to Experience; a second FinishRace on the same race adds nothing.
/// </summary>
public class RaceManager
{
    public Race CurrentRace;

    public void StartRace(CarBuyableItem car)
    {
        CurrentRace = new Race();
        CurrentRace.car = car;
    }

    /// <summary>
    /// Credits the race's cash and points once.
    /// </summary>
    public void FinishRace()
    {
        if (CurrentRace.Status == RaceState.Finished)
        {
            return;
        }

        CurrentRace.Status = RaceState.Finished;
        DataModel.PlayerInfo.Gold += CurrentRace.Gold;
        DataModel.PlayerInfo.Experience += (int)CurrentRace.PointsWithBonus;
    }
}
