using FlickrNet;

namespace braleto.pa.flickr
{
    /// <summary>
    /// Hands out Flickr instances with the program's API key, signed in once OAuthToken is set.
    /// </summary>
    public class FlickrManager
    {
        // The maker's own API key and secret are not in this repository.
        public const string ApiKey = "YOUR-API-KEY";
        public const string SharedSecret = "YOUR-SHARED-SECRET";

        public static OAuthAccessToken OAuthToken { get; set; }

        public static Flickr GetInstance()
        {
            return new Flickr(ApiKey, SharedSecret);
        }

        public static Flickr GetAuthInstance()
        {
            var f = GetInstance();
            f.OAuthAccessToken = OAuthToken.Token;
            f.OAuthAccessTokenSecret = OAuthToken.TokenSecret;
            return f;
        }
    }
}
