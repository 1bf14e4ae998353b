/// <summary>
/// Holds one race's car, results and status and turns them into cash: 100 per km, 20 per near-miss
/// combo, 10 per point of max combo and 5 per second on the opposing lane, with fractions cut off.
/// Gold adds the car's ItemBonus percent to the boosted sum, e.g. 2.5 km, 3 combos, max 4 and 10 s
/// give 250 + 60 + 40 + 50 = 400, and a bonus of 25 with GoldBonus 1 gives 400 + 100 = 500.
/// </summary>
public class Race
{
    private const int MoneyPerKm = 100;

    private const int MoneyPerNearMiss = 20;

    private const int MoneyPerCombo = 10;

    private const int MoneyPerSecondOnLane = 5;

    public CarBuyableItem car;

    /// <summary>
    /// Kilometres driven.
    /// </summary>
    public float Distance;

    public int nearMissCombos;

    public int maxCombo;

    /// <summary>
    /// Seconds driven on the opposing lane.
    /// </summary>
    public float TimeOnLane;

    public float Points;

    /// <summary>
    /// Booster multipliers: 1, or 2 while a booster is on.
    /// </summary>
    public float PointsBonus = 1f;

    public float GoldBonus = 1f;

    public RaceState Status;

    public int DistanceMoney
    {
        get
        {
            return (int)(Distance * MoneyPerKm);
        }
    }

    public int NearMissMoney
    {
        get
        {
            return nearMissCombos * MoneyPerNearMiss;
        }
    }

    public int MaxComboMoney
    {
        get
        {
            return maxCombo * MoneyPerCombo;
        }
    }

    public int TimeOnLaneMoney
    {
        get
        {
            return (int)(TimeOnLane * MoneyPerSecondOnLane);
        }
    }

    public int pureGold
    {
        get
        {
            return DistanceMoney + NearMissMoney + MaxComboMoney + TimeOnLaneMoney;
        }
    }

    public int carBonus
    {
        get
        {
            return car.ItemBonus;
        }
    }

    public float PointsWithBonus
    {
        get
        {
            return Points * PointsBonus;
        }
    }

    public int Gold
    {
        get
        {
            return (int)(pureGold * GoldBonus + pureGold * carBonus / 100f);
        }
    }
}
