/// <summary>
/// Outcomes of Inventory.Purchase; NotEnoughGold means too little Premium.
/// </summary>
public enum PurchaseResult
{
    Success,
    AlreadyInInventory,
    NotEnoughCash,
    NotEnoughGold
}
