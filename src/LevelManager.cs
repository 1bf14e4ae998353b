/*
 * Derives the level from experience and stores it in PlayerPrefs only when it rises; Level reads
 * the stored value, 1 when none is stored.
 */
using System.Collections;
using UnityEngine;

public class LevelManager
{
    private const int PointsPerLevel = 1000;

    public static readonly LevelManager Instance = new LevelManager();

    public int Level
    {
        get
        {
            return PlayerPrefs.GetInt("Level", 1);
        }
    }

    public void ForceLevelCheck()
    {
        // Integer division, e.g. 2500 experience gives 1 + 2 = 3.
        int level = 1 + DataModel.PlayerInfo.Experience / PointsPerLevel;
        if (level <= Level)
        {
            return;
        }

        PlayerPrefs.SetInt("Level", level);
        WellalorAnalytics.Report("LevelUp", new Hashtable { { "level", level } });
    }
}
