/*
 * Holds a shop item's id, kind and price; the id keys ownership and saved parts.
 */
using System;

[Serializable]
public class BuyableItem
{
    public string id;

    public BuyableItemType itemType;

    public Price price;
}
