/*
 * Shows the car currently viewed in the garage. It subscribes to the garage controller's
 * view-changed event on start. On each change it writes the name, logo, tier, tier colour, rank
 * and bonus. On destroy it unsubscribes if the controller still exists.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CurrentCarObserver : MonoBehaviour
{
    public TextMeshProUGUI carName;

    public Image carLogo;

    public TextMeshProUGUI carTier;

    public Image tierBg;

    public TextMeshProUGUI carRank;

    public TextMeshProUGUI carBonus;

    public Color[] tiersColorTable;

    private void Start()
    {
        GarageCarController.Instance.CarViewChangedEvent += OnCarViewChanged;
    }

    private void OnCarChanged(CarBuyableItem car)
    {
    }

    private void OnCarViewChanged(CarBuyableItemView carView)
    {
        if (carView == null)
        {
            return;
        }

        carName.text = carView.label;
        carLogo.sprite = carView.iconSprite;
        int tier = carView.CarBuyableItem.tier;
        carTier.text = "T" + tier;
        // Tier 1 maps to the first colour, and tiers outside the table clamp to its ends: tier 0
        // uses index 0, and tier 9 with 5 colours uses index 4.
        tierBg.color = tiersColorTable[Mathf.Clamp(tier - 1, 0, tiersColorTable.Length - 1)];
        carRank.text = carView.CarBuyableItem.rank.ToString();
        string text = "+";
        if (carView.CarBuyableItem.ItemBonus > 0)
        {
            // The stored bonus is scaled by 0.1, so 25 shows as "+2.5". A bonus of zero or below
            // shows "+0".
            text += carView.CarBuyableItem.ItemBonus * 0.1f;
        }
        else
        {
            text += "0";
        }

        carBonus.text = text;
    }

    private void OnDestroy()
    {
        if (GarageCarController.Instance != null)
        {
            GarageCarController.Instance.CarViewChangedEvent -= OnCarViewChanged;
        }
    }
}
