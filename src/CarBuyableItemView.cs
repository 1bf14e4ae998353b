/*
 * Car variant of the item view with an icon; CarBuyableItem is null when the held item isn't a car
 * item.
 */
using UnityEngine;

public class CarBuyableItemView : BuyableItemView
{
    public Sprite iconSprite;

    public CarBuyableItem CarBuyableItem
    {
        get
        {
            return BuyableItem as CarBuyableItem;
        }
    }
}
