using System;

[Serializable]
public class CarBuyableItem : BuyableItem
{
    public int rank;

    public int tier;

    public int Health;

    /// <summary>
    /// Extra race cash in percent.
    /// </summary>
    public int ItemBonus;
}
