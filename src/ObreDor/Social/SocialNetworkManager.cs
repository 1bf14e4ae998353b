/*
 * Hands out one shared social network, creating a Facebook one on first access and reusing it
 * afterwards.
 */
namespace ObreDor.Social
{
    public static class SocialNetworkManager
    {
        private static ISocialNetwork currentSocial;

        public static ISocialNetwork CurrentSocial
        {
            get
            {
                if (currentSocial == null)
                {
                    currentSocial = new FacebookSocialNetwork();
                }

                return currentSocial;
            }
        }
    }
}
