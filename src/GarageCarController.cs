/*
 * Owns the garage's car list and the shown GarageCar. ShowItem sends a car view to Show and fires
 * CarViewChangedEvent, and sends any other item to a preview. Awake sets Instance and sorts the
 * cars; Start then shows the player's car.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GarageCarController : MonoBehaviour
{
    public static GarageCarController Instance;

    public List<CarBuyableItemView> cars;

    public readonly GarageCar CurrentCar = new GarageCar();

    public event Action<CarBuyableItemView> CarViewChangedEvent;

    private void Awake()
    {
        Instance = this;
        cars.Sort(new CarComparer());
    }

    private void Start()
    {
        RevertBack();
    }

    public void ShowItem(BuyableItemView view)
    {
        CarBuyableItemView carView = view as CarBuyableItemView;
        if (carView == null)
        {
            CurrentCar.Preview(view.BuyableItem);
            return;
        }

        CurrentCar.Show(carView.CarBuyableItem);
        if (CarViewChangedEvent != null)
        {
            CarViewChangedEvent(carView);
        }
    }

    /// <summary>
    /// Shows again the car the player drives, or the first car when there is none.
    /// </summary>
    public void RevertBack()
    {
        string id = DataModel.Inventory.CurrentCarId;
        // Falls back to the first car after sorting when the saved id is null or unknown; an empty
        // list throws.
        ShowItem(cars.Find(view => view.Id == id) ?? cars[0]);
    }
}
