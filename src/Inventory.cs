/*
 * Keeps the ids of owned items and the current car id, loaded from PlayerPrefs on construction.
 * Purchase charges PlayerInfo and adds the id in memory only; MarkAsChanged writes the list back
 * as comma-joined ids, and SaveCarProperties stores the garage car's installed parts and the
 * current car.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Inventory
{
    private readonly List<string> items;

    public string CurrentCarId;

    public Inventory()
    {
        // Dropping empty entries makes an empty or missing saved string give an empty list.
        items = new List<string>(PlayerPrefs.GetString("Inventory", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        // Null when no car was saved, which makes GarageCarController fall back to its first car.
        CurrentCarId = PlayerPrefs.GetString("CurrentCar", null);
    }

    public bool IsInInventory(BuyableItem item)
    {
        return items.Contains(item.id);
    }

    /// <summary>
    /// Pays the cash price of items that can be bought for cash and the premium price of all others.
    /// </summary>
    public PurchaseResult Purchase(BuyableItem item)
    {
        if (IsInInventory(item))
        {
            return PurchaseResult.AlreadyInInventory;
        }

        PlayerInfo playerInfo = DataModel.PlayerInfo;
        // The flag picks one currency and the other price is ignored, e.g. RedPaint charges 300
        // Gold while SportWheels charges 5 Premium.
        if (item.price.canBuyForCash)
        {
            // A price equal to the balance passes and leaves 0.
            if (item.price.gold > playerInfo.Gold)
            {
                return PurchaseResult.NotEnoughCash;
            }

            playerInfo.Gold -= item.price.gold;
        }
        else
        {
            if (item.price.premium > playerInfo.Premium)
            {
                return PurchaseResult.NotEnoughGold;
            }

            playerInfo.Premium -= item.price.premium;
        }

        items.Add(item.id);
        return PurchaseResult.Success;
    }

    public void AddCar(CarBuyableItem car)
    {
        // Adds the car without charging, and avoids a duplicate id.
        if (!IsInInventory(car))
        {
            items.Add(car.id);
        }

        CurrentCarId = car.id;
    }

    public void SaveCarProperties()
    {
        GarageCar garageCar = GarageCarController.Instance.CurrentCar;
        foreach (KeyValuePair<BuyableItemType, string> part in garageCar.installed)
        {
            // Keys are car id plus part type, the same keys GarageCar.Show reads back.
            PlayerPrefs.SetString(garageCar.car.id + part.Key, part.Value);
        }

        PlayerPrefs.SetString("CurrentCar", CurrentCarId);
    }

    public void MarkAsChanged()
    {
        PlayerPrefs.SetString("Inventory", string.Join(",", items));
    }

    public void BoughtItem(BuyableItem item)
    {
        WellalorAnalytics.Report("BuyItem", new Hashtable { { item.itemType.ToString(), item.id } });
    }
}
