/*
 * Asks the money manager to restore earlier store purchases when clicked.
 */
using UnityEngine;

public class RestorePurchasesOnClick : MonoBehaviour
{
    public void OnClick()
    {
        MoneyManager.RestorePurchases();
    }
}
