// Stand-in for the Voxel Busters billing service: a store holding the products that the host lists.
// A purchase answers unpaid unless a test's own call to SetAnswersPaid makes it pay; a restore gives back
// only what was paid for.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.Utility
{
    public static class BundleUtilities
    {
        public static string BundleIdentifier => Application.identifier;
    }
}

namespace VoxelBusters.NativePlugins
{
    public class BillingProduct
    {
        public string ProductIdentifier;
        public float Price;
        public string CurrencyCode;
    }

    public static class Billing
    {
        public static readonly List<BillingProduct> Products = new List<BillingProduct>();
        private static readonly List<string> paid = new List<string>();
        private static bool answersPaid;

        public static void SetAnswersPaid(bool value) => answersPaid = value;

        public static BillingProduct GetProduct(string id) => Products.Find(product => product.ProductIdentifier == id);

        public static void BuyProduct(string id, Action<bool> finished)
        {
            bool isPaid = answersPaid && GetProduct(id) != null;
            Debug.Log("Store: " + id + (isPaid ? " paid" : " unpaid"));
            if (isPaid)
            {
                paid.Add(id);
            }

            finished(isPaid);
        }

        public static void RestorePurchases(Action<string> restored)
        {
            Debug.Log("Store: restoring " + paid.Count + " purchases");
            paid.ForEach(restored);
        }
    }
}
