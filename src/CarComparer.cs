/*
 * Sorts shop items by premium price ascending, then by gold price when premium prices are equal,
 * so (premium 0, gold 500) comes before (0, 900), which comes before (5, 0).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarComparer : IComparer<BuyableItemView>
{
    public int Compare(BuyableItemView x, BuyableItemView y)
    {
        Price xPrice = x.BuyableItem.price;
        Price yPrice = y.BuyableItem.price;
        if (xPrice.premium != yPrice.premium)
        {
            return xPrice.premium - yPrice.premium;
        }

        return xPrice.gold - yPrice.gold;
    }
}
