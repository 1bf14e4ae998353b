// Stand-in for Anti-Cheat Toolkit's ObscuredPrefs: the values are kept in plain PlayerPrefs, not obscured.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes;

public static class ObscuredPrefs
{
    public static bool GetBool(string key) => PlayerPrefs.GetInt(key, 0) == 1;

    public static void SetBool(string key, bool value) => PlayerPrefs.SetInt(key, value ? 1 : 0);
}
