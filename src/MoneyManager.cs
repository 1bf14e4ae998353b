/*
 * Thin layer over the Billing plugin: purchases and restores both end in OnBought, which marks the
 * player as having paid once and raises OnBoughtEvent with the product id. An unpaid purchase
 * raises nothing.
 */
using System;
using VoxelBusters.NativePlugins;

public static class MoneyManager
{
    public static event Action<string> OnBoughtEvent;

    public static bool ProductExists(string id)
    {
        return GetProduct(id) != null;
    }

    public static BillingProduct GetProduct(string id)
    {
        return Billing.GetProduct(id);
    }

    public static void Purchase(string id)
    {
        Billing.BuyProduct(id, delegate(bool paid)
        {
            if (paid)
            {
                OnBought(id);
            }
        });
    }

    public static void RestorePurchases()
    {
        Billing.RestorePurchases(OnBought);
    }

    private static void OnBought(string id)
    {
        DataModel.PlayerInfo.PaidOnce = true;
        if (OnBoughtEvent != null)
        {
            OnBoughtEvent(id);
        }
    }
}
