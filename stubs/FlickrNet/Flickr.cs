// Stand-in for the FlickrNet library and the Flickr service, with only the members that the program
// calls. Photos and sets live in a store under the user's local application data folder
// (FlickrStandIn/store.xml and the uploaded files beside it), which lasts from run to run. Sign-in is a
// plain stand-in: the authorization URL is the callback itself, as if the user had signed in at once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FlickrNet
{
    public enum AuthLevel { None, Read, Write, Delete }
    public enum PermissionComment { Nobody, FriendsAndFamily, ContactsOnly, Everybody }
    public enum PermissionAddMeta { Owner, FriendsAndFamily, Contacts, Everybody }

    public class OAuthRequestToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
    }

    public class OAuthAccessToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
        public string Username { get; set; }
        public string FullName { get; set; }
    }

    public class Photoset
    {
        public string PhotosetId { get; set; }
        public int NumberOfPhotos { get; set; }
    }

    public class Photo
    {
        public string PhotoId { get; set; }
        public string Title { get; set; }
    }

    public class PhotosetPhotoCollection : Collection<Photo>
    {
    }

    public class FlickrException : Exception
    {
        public FlickrException(string message) : base(message) { }
    }

    public class Flickr
    {
        private static readonly object StoreLock = new object();
        // Request token -> callback URL and verifier, for the sign-ins that this process started.
        private static readonly Dictionary<string, string[]> RequestTokens = new Dictionary<string, string[]>();

        public Flickr(string apiKey, string sharedSecret)
        {
            ApiKey = apiKey;
            ApiSecret = sharedSecret;
        }

        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string OAuthAccessToken { get; set; }
        public string OAuthAccessTokenSecret { get; set; }

        public static string StoreDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FlickrStandIn"); }
        }

        public OAuthRequestToken OAuthGetRequestToken(string callbackUrl)
        {
            var token = new OAuthRequestToken { Token = NewToken(), TokenSecret = NewToken() };
            // Request tokens are kept only in this process's memory, so a sign-in must finish in
            // the same run. With FlickrNet, Flickr's server holds them.
            lock (RequestTokens)
                RequestTokens[token.Token] = new[] { callbackUrl, NewToken() };
            return token;
        }

        public string OAuthCalculateAuthorizationUrl(string requestToken, AuthLevel perms)
        {
            string[] request;
            lock (RequestTokens)
                if (!RequestTokens.TryGetValue(requestToken, out request))
                    throw new FlickrException("Invalid request token");
            var separator = request[0].Contains("?") ? "&" : "?";
            // The perms argument is ignored here, while FlickrNet puts it into the authorization
            // URL as the perms parameter.
            return request[0] + separator + "oauth_token=" + Uri.EscapeDataString(requestToken) + "&oauth_verifier=" + request[1];
        }

        public OAuthAccessToken OAuthGetAccessToken(OAuthRequestToken requestToken, string verifier)
        {
            lock (RequestTokens)
            {
                string[] request;
                if (requestToken == null || !RequestTokens.TryGetValue(requestToken.Token, out request) || request[1] != verifier)
                    throw new FlickrException("Invalid verifier");
                RequestTokens.Remove(requestToken.Token);
            }
            // The user name comes from the local account, not from a signed-in Flickr account as
            // FlickrNet returns it.
            var token = new OAuthAccessToken { Token = NewToken(), TokenSecret = NewToken(), Username = Environment.UserName, FullName = Environment.UserName };
            Change(store => store.Element("tokens").Add(new XElement("token", new XAttribute("id", token.Token), new XAttribute("secret", token.TokenSecret), new XAttribute("user", token.Username))), false);
            return token;
        }

        public string UploadPicture(string fileName, string title, string description, string tags, bool isPublic, bool isFamily, bool isFriend)
        {
            string id = null;
            Change(store =>
            {
                var photos = store.Element("photos");
                // Ids are consecutive numbers from this store, one above the highest present (an
                // empty list gives "1"), and the file is copied locally rather than sent. Flickr
                // assigns its own ids.
                id = NextId(photos);
                var file = id + Path.GetExtension(fileName);
                File.Copy(fileName, Path.Combine(StoreDirectory, file));
                photos.Add(new XElement("photo", new XAttribute("id", id), new XAttribute("title", title ?? string.Empty),
                    new XAttribute("description", description ?? string.Empty), new XAttribute("tags", tags ?? string.Empty), new XAttribute("file", file),
                    new XAttribute("isPublic", isPublic), new XAttribute("isFriend", isFriend), new XAttribute("isFamily", isFamily)));
            });
            return id;
        }

        public void PhotosSetPerms(string photoId, bool isPublic, bool isFriend, bool isFamily, PermissionComment permComment, PermissionAddMeta permAddMeta)
        {
            Change(store =>
            {
                var photo = FindPhoto(store, photoId);
                photo.SetAttributeValue("isPublic", isPublic);
                photo.SetAttributeValue("isFriend", isFriend);
                photo.SetAttributeValue("isFamily", isFamily);
            });
        }

        public Photoset PhotosetsCreate(string title, string description, string primaryPhotoId)
        {
            string id = null;
            Change(store =>
            {
                FindPhoto(store, primaryPhotoId);
                var sets = store.Element("sets");
                id = NextId(sets);
                sets.Add(new XElement("set", new XAttribute("id", id), new XAttribute("title", title ?? string.Empty),
                    new XAttribute("description", description ?? string.Empty), new XElement("photo", new XAttribute("id", primaryPhotoId))));
            });
            return new Photoset { PhotosetId = id, NumberOfPhotos = 1 };
        }

        public void PhotosetsAddPhoto(string photosetId, string photoId)
        {
            Change(store =>
            {
                var set = FindSet(store, photosetId);
                FindPhoto(store, photoId);
                if (set.Elements("photo").Any(p => (string)p.Attribute("id") == photoId))
                    throw new FlickrException("Photo already in set");
                set.Add(new XElement("photo", new XAttribute("id", photoId)));
            });
        }

        public Photoset PhotosetsGetInfo(string photosetId)
        {
            lock (StoreLock)
            {
                var set = FindSet(LoadStore(), photosetId);
                return new Photoset { PhotosetId = photosetId, NumberOfPhotos = set.Elements("photo").Count() };
            }
        }

        public PhotosetPhotoCollection PhotosetsGetPhotos(string photosetId, int page, int perPage)
        {
            lock (StoreLock)
            {
                var store = LoadStore();
                var result = new PhotosetPhotoCollection();
                foreach (var entry in FindSet(store, photosetId).Elements("photo").Skip((page - 1) * perPage).Take(perPage))
                {
                    var photo = FindPhoto(store, (string)entry.Attribute("id"));
                    result.Add(new Photo { PhotoId = (string)photo.Attribute("id"), Title = (string)photo.Attribute("title") });
                }
                return result;
            }
        }

        private void Change(Action<XElement> change, bool needsToken = true)
        {
            lock (StoreLock)
            {
                var store = LoadStore();
                if (needsToken && !store.Element("tokens").Elements("token").Any(t => (string)t.Attribute("id") == OAuthAccessToken && (string)t.Attribute("secret") == OAuthAccessTokenSecret))
                    throw new FlickrException("Insufficient permissions: not signed in");
                change(store);
                store.Save(Path.Combine(StoreDirectory, "store.xml"));
            }
        }

        private static XElement LoadStore()
        {
            var file = Path.Combine(StoreDirectory, "store.xml");
            if (File.Exists(file))
                return XElement.Load(file);
            Directory.CreateDirectory(StoreDirectory);
            return new XElement("store", new XElement("tokens"), new XElement("photos"), new XElement("sets"));
        }

        private static XElement FindPhoto(XElement store, string photoId)
        {
            var photo = store.Element("photos").Elements("photo").FirstOrDefault(p => (string)p.Attribute("id") == photoId);
            if (photo == null)
                throw new FlickrException("Photo not found: " + photoId);
            return photo;
        }

        private static XElement FindSet(XElement store, string photosetId)
        {
            var set = store.Element("sets").Elements("set").FirstOrDefault(s => (string)s.Attribute("id") == photosetId);
            if (set == null)
                throw new FlickrException("Photoset not found: " + photosetId);
            return set;
        }

        private static string NextId(XElement list)
        {
            return (list.Elements().Select(e => long.Parse((string)e.Attribute("id"))).DefaultIfEmpty(0).Max() + 1).ToString();
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
