/*
 * Lets a UI event force the level manager to recheck the player's level.
 */
using UnityEngine;

public class CheckLevelUpOnFinish : MonoBehaviour
{
    public void Check()
    {
        LevelManager.Instance.ForceLevelCheck();
    }
}
