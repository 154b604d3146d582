/*
 * Runs a Flickr OAuth sign-in inside an embedded browser. The Authenticate click gets a request
 * token, keeps it in a field and opens the authorization page. When the browser later lands on the
 * callback address, the Navigated handler reads the verifier from the query string and trades it,
 * with the stored request token, for an access token. It then hands that token to Program and
 * FlickrManager and closes the form. The request token must be fetched before any callback
 * navigation is handled.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FlickrNet;

namespace braleto.pa.flickr
{
    public partial class FrmAuthenticate : Form
    {
        /// <summary>
        /// Navigations are matched against this prefix, so it must agree with the callback sent
        /// when requesting the token.
        /// </summary>
        private const string CallbackUrl = "http://www.callback.example/default.aspx";
        private OAuthRequestToken _requestToken;

        public FrmAuthenticate()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            btnAuthenticate.Enabled = true;
            btnComplete.Enabled = false;
            brwFlickr.Visible = false;
        }

        private void btnAuthenticate_Click(object sender, EventArgs e)
        {
            var f = FlickrManager.GetInstance();
            _requestToken = f.OAuthGetRequestToken(CallbackUrl);
            var authUrl = f.OAuthCalculateAuthorizationUrl(_requestToken.Token, AuthLevel.Write);
            btnComplete.Enabled = true;
            brwFlickr.Visible = true;
            brwFlickr.Navigate(new Uri(authUrl));
        }


        private void brwFlickr_Navigated(Object sender, WebBrowserNavigatedEventArgs e)
        {
            if (!e.Url.AbsoluteUri.StartsWith(CallbackUrl))
                return;

            // IF WE REACH HERE : the user HAS authenticate with Flickr and Flickr called back to the website and a token

            var parameters = e.Url.Query.Split('&');
            // Example: the query ?oauth_token=a&oauth_verifier=b splits into ?oauth_token=a and
            // oauth_verifier=b, giving b; the leading ? stays on the first pair.
            string verifier = parameters
                .Where(s => s.Split('=')[0] == "oauth_verifier")
                .Select(s => s.Split('=')[1])
                .FirstOrDefault();
            if (String.IsNullOrEmpty(verifier))
            {
                btnAuthenticate.Enabled = true;
                MessageBox.Show(string.Format("Unable to find Verifier code in uri: {0}", e.Url.AbsoluteUri));
                return;
            }

            brwFlickr.Visible = false;
            var f = FlickrManager.GetInstance();
            Program._accessToken = f.OAuthGetAccessToken(_requestToken, verifier);
            FlickrManager.OAuthToken = Program._accessToken;
            lblAuthenticate.Text = string.Format("Authentication completed for user: {0} ", Program._accessToken.FullName);
            btnAuthenticate.Enabled = false;
            btnComplete.Enabled = true;
            Program._authenticated = true;
            Close();
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
