// Stand-in for the Facebook login service (Facebook.Unity): logging in always succeeds.
using System;
using UnityEngine;

namespace Facebook.Unity;

public static class FB
{
    public static bool IsLoggedIn { get; private set; }

    public static void LogIn(Action<bool> callback)
    {
        IsLoggedIn = true;
        Debug.Log("Facebook: logged in");
        callback(true);
    }
}
