/// <summary>
/// Kinds of shop item; Paint and Wheels are the parts a garage car keeps.
/// </summary>
public enum BuyableItemType
{
    Car,
    Paint,
    Wheels
}
