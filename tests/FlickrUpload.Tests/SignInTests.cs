/*
 * Checks that the authenticate button sets Program's flag, makes Program's access token the very
 * token FlickrManager holds, names it after the current user and disposes the form.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace braleto.pa.flickr.Tests
{
    public class SignInTests
    {
        [Fact]
        public void AuthenticateButtonSignsInAndClosesTheForm()
        {
            var form = TestArchive.SignIn();

            Assert.True(Program._authenticated);
            Assert.Equal(Environment.UserName, FlickrManager.OAuthToken.Username);
            Assert.Same(Program._accessToken, FlickrManager.OAuthToken);
            Assert.True(form.IsDisposed);
        }
    }
}
