using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Orders cars by premium price and then by gold price, ascending.
/// </summary>
public class CarComparer : IComparer<BuyableItemView>
{
    public int Compare(BuyableItemView x, BuyableItemView y)
    {
        Price price = x.BuyableItem.price;
        Price price2 = y.BuyableItem.price;
        if (price.premium != price2.premium)
        {
            // Subtracting prices can overflow on extreme values.
            return price.premium - price2.premium;
        }

        return price.gold - price2.gold;
    }
}
