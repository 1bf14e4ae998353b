/*
 * Login state plus a login call whose callback receives true on success.
 */
using System;

namespace ObreDor.Social
{
    public interface ISocialNetwork
    {
        bool IsLoggedIn { get; }

        void Login(Action<bool> callback);
    }
}
