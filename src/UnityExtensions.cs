/*
 * Small helpers for the current platform, number formatting, optional callbacks and key-value text
 * resources, used by Configurator and Localization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class UnityExtensions
{
    public static RuntimePlatform platform
    {
        get
        {
            return Application.platform;
        }
    }

    public static string FormatInteger(this int value)
    {
        // Group separators in invariant style, e.g. 12345 becomes "12,345".
        return value.ToString("N0", CultureInfo.InvariantCulture);
    }

    public static void CallCallback(this Action action)
    {
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Reads a Resources text of "key,value" lines; the value is everything after the first comma.
    /// </summary>
    public static Dictionary<string, string> LoadKeyValues(string path)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        // Splits on "\n" only; the Trim below removes any "\r" left from Windows line endings.
        foreach (string line in Resources.Load<TextAsset>(path).text.Split('\n'))
        {
            int comma = line.IndexOf(',');
            // Lines with no comma, or a comma first, are skipped; a later duplicate key overwrites
            // an earlier one, and "title,Hello, world" keeps "Hello, world" as the value.
            if (comma > 0)
            {
                values[line.Substring(0, comma).Trim()] = line.Substring(comma + 1).Trim();
            }
        }

        return values;
    }
}
