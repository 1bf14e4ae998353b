/*
 * Social network backed by the Facebook SDK, passing the login state and the login call straight
 * through to FB.
 */
using System;
using Facebook.Unity;

namespace ObreDor.Social
{
    public class FacebookSocialNetwork : ISocialNetwork
    {
        public bool IsLoggedIn
        {
            get
            {
                return FB.IsLoggedIn;
            }
        }

        public void Login(Action<bool> callback)
        {
            FB.LogIn(callback);
        }
    }
}
