/*
 * Hides its object's Window at start when the current social network is already logged in, or else
 * after a successful Login, raising LoginedEvent first.
 */
using System;
using UnityEngine;

namespace ObreDor.Social
{
    public class HideWindowIfLogined : MonoBehaviour
    {
        public event Action<ISocialNetwork> LoginedEvent;

        private void Start()
        {
            if (SocialNetworkManager.CurrentSocial.IsLoggedIn)
            {
                GetComponent<Window>().Hide();
            }
        }

        public void Login()
        {
            ISocialNetwork social = SocialNetworkManager.CurrentSocial;
            social.Login(delegate(bool success)
            {
                // A failed login leaves the window open and raises nothing.
                if (!success)
                {
                    return;
                }

                if (LoginedEvent != null)
                {
                    LoginedEvent(social);
                }

                GetComponent<Window>().Hide();
            });
        }
    }
}
