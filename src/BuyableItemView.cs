/*
 * Scene script holding one shop item and its label; Id reads the item's id, so BuyableItem must be
 * set first.
 */
using UnityEngine;

public class BuyableItemView : MonoBehaviour
{
    public string label;

    public BuyableItem BuyableItem;

    public string Id
    {
        get
        {
            return BuyableItem.id;
        }
    }
}
