using System.Collections.Generic;

public static class WellalorConfig
{
    private static Dictionary<string, string> values;

    /// <summary>
    /// Loads once; a missing key gives defaultValue, and a present value must parse as an integer.
    /// </summary>
    public static int Get(string key, int defaultValue)
    {
        if (values == null)
        {
            values = UnityExtensions.LoadKeyValues("WellalorConfig");
        }

        string value;
        return values.TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
    }
}
