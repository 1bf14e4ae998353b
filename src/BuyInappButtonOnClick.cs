/*
 * Drives a store button for one in-app product. It hides the button when the store lacks the
 * product, and otherwise shows the price and the total currency granted. A click starts the
 * purchase. While the object is enabled, it credits gold and premium whenever MoneyManager reports
 * a purchase of this same id.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using TMPro;
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

public class BuyInappButtonOnClick : MonoBehaviour
{
    public string productId;

    public GameObject go;

    public TextMeshProUGUI priceLabel;

    public int moneyAmount;

    public int goldAccount;

    public TextMeshProUGUI moneyLabel;

    public string PlatformIdentifier
    {
        get
        {
            // Android ids use a fixed prefix, while other platforms prefix the bundle id, so
            // productId "pack1" becomes the bundle id plus ".pack1".
            if (UnityExtensions.platform == RuntimePlatform.Android)
            {
                return "com.obredor." + productId;
            }

            return BundleUtilities.BundleIdentifier + "." + productId;
        }
    }

    private void OnEnable()
    {
        MoneyManager.OnBoughtEvent += OnBought;
    }

    private void OnDisable()
    {
        MoneyManager.OnBoughtEvent -= OnBought;
    }

    private void OnBought(string inAppId)
    {
        // Every enabled button receives every purchase event, so this check stops one button
        // crediting another product.
        if (inAppId != PlatformIdentifier)
        {
            return;
        }

        DataModel.PlayerInfo.Gold += moneyAmount;
        DataModel.PlayerInfo.Premium += goldAccount;
    }

    private void Start()
    {
        Debug.Log(PlatformIdentifier);
        // Missing products hide the button and leave its labels as they are.
        if (!MoneyManager.ProductExists(PlatformIdentifier))
        {
            go.SetActive(false);
            return;
        }

        BillingProduct product = MoneyManager.GetProduct(PlatformIdentifier);
        priceLabel.text = string.Format("{0} {1}", product.Price, product.CurrencyCode);
        // Shows the sum of both rewards, for example 500 gold and 20 premium give 520.
        moneyLabel.text = (goldAccount + moneyAmount).FormatInteger();
    }

    public void OnClick()
    {
        MoneyManager.Purchase(PlatformIdentifier);
    }
}
