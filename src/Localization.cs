/*
 * Looks texts up in the Localization resource, loaded on first use, and falls back to the key
 * itself when absent; Format fills the looked-up text's placeholders.
 */
using System.Collections.Generic;

public static class Localization
{
    private static Dictionary<string, string> texts;

    public static string Get(string key)
    {
        if (texts == null)
        {
            texts = UnityExtensions.LoadKeyValues("Localization");
        }

        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }

    public static string Format(string key, params object[] args)
    {
        return string.Format(Get(key), args);
    }
}
