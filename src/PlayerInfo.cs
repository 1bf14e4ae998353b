/*
 * Reads and writes the player's balances and flags straight through PlayerPrefs with nothing
 * cached, so every get reads the store and every set writes it. Numbers default to 0, and flags
 * are stored as 1 for true.
 */
using UnityEngine;

public class PlayerInfo
{
    /// <summary>
    /// Cash.
    /// </summary>
    public int Gold
    {
        get
        {
            return PlayerPrefs.GetInt("Gold", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Gold", value);
        }
    }

    /// <summary>
    /// Gold currency.
    /// </summary>
    public int Premium
    {
        get
        {
            return PlayerPrefs.GetInt("Premium", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Premium", value);
        }
    }

    public bool PaidOnce
    {
        get
        {
            // Any stored value other than 1 reads as false.
            return PlayerPrefs.GetInt("PaidOnce", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("PaidOnce", value ? 1 : 0);
        }
    }

    public bool IsCheater
    {
        get
        {
            // Read-only here, so it only reflects a value already in PlayerPrefs.
            return PlayerPrefs.GetInt("IsCheater", 0) == 1;
        }
    }

    /// <summary>
    /// Race points earned in all.
    /// </summary>
    public int Experience
    {
        get
        {
            return PlayerPrefs.GetInt("Experience", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Experience", value);
        }
    }
}
