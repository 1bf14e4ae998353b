using System;

/// <summary>
/// An item's price: gold is the cash price, premium the price in gold currency.
/// </summary>
[Serializable]
public class Price
{
    public int gold;

    public int premium;

    public bool canBuyForCash;
}
