/*
 * Hides the object on start once the player has paid, when running under one specific bundle id,
 * or when forced.
 */
using UnityEngine;

public class PaydDisabeleObject : MonoBehaviour
{
    public bool force;

    private void Start()
    {
        if (DataModel.PlayerInfo.PaidOnce || BundleUtilities.BundleIdentifier == "com.obredor.roaddrivers" || force)
        {
            base.gameObject.SetActive(false);
        }
    }
}
