/*
 * Fills and drives the purchase panel for one shop item. Init records the item and writes its
 * title, its car stats when it is a car, and its price in cash or premium. It then shows Install
 * if the item is owned, or Buy if not. BuyItem asks the inventory to purchase the item. On
 * success, or when the item is already owned, it adds the car or applies the part to the garage
 * car, then saves and marks the inventory. It finally re-runs Init, which flips the panel to
 * Install. Revert undoes the preview using the stored type and id.
 */
using ObreDor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BuyItemPanel : MonoBehaviour
{
    private BuyableItemView itemToBuy;

    /// <summary>
    /// Type and id are copied at Init, so Revert works from these copies.
    /// </summary>
    private BuyableItemType itemType;

    private string itemId;

    public TextMeshProUGUI Title;

    public TextMeshProUGUI DataTitle;

    public TextMeshProUGUI DataValues;

    public TextMeshProUGUI PriceLabel;

    public Image PriceIcon;

    public Color PremiumCurrencyColor;

    public Sprite cashIcon;

    public Sprite goldIcon;

    public GameObject InstallButton;

    public GameObject BuyButton;

    public void Init(BuyableItemView item)
    {
        itemToBuy = item;
        itemId = item.Id;
        itemType = item.BuyableItem.itemType;
        Title.text = itemToBuy.label;
        if (itemToBuy.BuyableItem.itemType == BuyableItemType.Car)
        {
            CarBuyableItem carBuyableItem = itemToBuy.BuyableItem as CarBuyableItem;
            // The first stat is rank times 1.5, truncated, so rank 7 gives 10. The lines that
            // follow are health, rank, tier and bonus percent, in that order.
            DataValues.text = ((int)(carBuyableItem.rank * 1.5f)).ToString();
            DataValues.text += "\n" + carBuyableItem.Health;
            DataValues.text += "\n" + carBuyableItem.rank;
            DataValues.text += "\n" + carBuyableItem.tier;
            DataValues.text += "\n" + carBuyableItem.ItemBonus + "%";
        }

        // Items buyable for cash show the gold price in white with the cash icon. All others show
        // the premium price in the premium colour with the gold icon.
        if (item.BuyableItem.price.canBuyForCash)
        {
            PriceLabel.text = item.BuyableItem.price.gold.ToString();
            PriceLabel.color = Color.white;
            PriceIcon.sprite = cashIcon;
        }
        else
        {
            PriceLabel.text = item.BuyableItem.price.premium.ToString();
            PriceLabel.color = PremiumCurrencyColor;
            PriceIcon.sprite = goldIcon;
        }

        // Both buttons are cleared first, so exactly one of them is active afterwards.
        BuyButton.SetActive(false);
        InstallButton.SetActive(false);
        if (DataModel.Inventory.IsInInventory(item.BuyableItem))
        {
            InstallButton.SetActive(true);
        }
        else
        {
            BuyButton.SetActive(true);
        }
    }

    public void BuyItem()
    {
        switch (DataModel.Inventory.Purchase(itemToBuy.BuyableItem))
        {
            case PurchaseResult.NotEnoughCash:
            case PurchaseResult.NotEnoughGold:
                Windows.Show(WindowType.NotEnoughMoney);
                break;
            case PurchaseResult.Success:
            case PurchaseResult.AlreadyInInventory:
            {
                if (itemToBuy.BuyableItem.itemType == BuyableItemType.Car)
                {
                    DataModel.Inventory.AddCar(itemToBuy.BuyableItem as CarBuyableItem);
                }
                else
                {
                    GarageCarController.Instance.CurrentCar.Apply(itemToBuy.BuyableItem);
                }

                DataModel.Inventory.SaveCarProperties();
                DataModel.Inventory.MarkAsChanged();
                DataModel.Inventory.BoughtItem(itemToBuy.BuyableItem);
                Init(itemToBuy);
                break;
            }
        }
    }

    public void Revert()
    {
        if (itemType == BuyableItemType.Car)
        {
            GarageCarController.Instance.RevertBack();
        }
        else
        {
            GarageCarController.Instance.CurrentCar.Revert(itemType, itemId);
        }
    }
}
