/*
 * Lists the five visibility levels a set can be given.
 */
namespace braleto.pa.flickr.Model
{
    public enum SetPrivacy { Private, PrivateAndFriends, PrivateAndFamily, PrivateAndFamilyAndFriends, Public };
}
