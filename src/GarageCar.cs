/*
 * Tracks the car shown in the garage: installed holds the parts stored for it, and previewed holds
 * parts being tried on top. Show resets both and reloads installed parts from the PlayerPrefs keys
 * that Inventory.SaveCarProperties writes.
 */
using System.Collections.Generic;
using UnityEngine;

public class GarageCar
{
    public CarBuyableItem car;

    public readonly Dictionary<BuyableItemType, string> installed = new Dictionary<BuyableItemType, string>();

    public readonly Dictionary<BuyableItemType, string> previewed = new Dictionary<BuyableItemType, string>();

    /// <summary>
    /// Shows a car with the parts stored for it and no preview.
    /// </summary>
    public void Show(CarBuyableItem newCar)
    {
        car = newCar;
        installed.Clear();
        previewed.Clear();
        foreach (BuyableItemType type in new[] { BuyableItemType.Paint, BuyableItemType.Wheels })
        {
            // The key is car id plus part type, e.g. "falconPaint"; a missing key gives null and
            // leaves that part out.
            string id = PlayerPrefs.GetString(car.id + type, null);
            if (id != null)
            {
                installed[type] = id;
            }
        }
    }

    public void Preview(BuyableItem part)
    {
        previewed[part.itemType] = part.id;
    }

    public void Apply(BuyableItem part)
    {
        installed[part.itemType] = part.id;
        // An applied part no longer counts as a preview.
        previewed.Remove(part.itemType);
    }

    public void Revert(BuyableItemType type, string id)
    {
        string shown;
        // Only a preview still showing that id is dropped, so reverting an older preview keeps a
        // newer one.
        if (previewed.TryGetValue(type, out shown) && shown == id)
        {
            previewed.Remove(type);
        }
    }
}
