/*
 * Describes one Flickr photo set with its owner and privacy level, and stores its id, name,
 * description and owner as XML.
 */
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class FlickrSet : XPersistent
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string User { get; set; }
        public string Description { get; set; }
        public SetPrivacy Privacy { get; set; }

        /// <summary>
        /// Privacy drives the three flags below, which are read-only views of it.
        /// </summary>
        public bool IsPublic { get { return Privacy == SetPrivacy.Public; } }
        /// <summary>
        /// IsFamily and IsFriend are both true only for PrivateAndFamilyAndFriends, and Public sets
        /// neither.
        /// </summary>
        public bool IsFamily { get { return Privacy == SetPrivacy.PrivateAndFamily | Privacy == SetPrivacy.PrivateAndFamilyAndFriends; } }
        public bool IsFriend { get { return Privacy == SetPrivacy.PrivateAndFriends | Privacy == SetPrivacy.PrivateAndFamilyAndFriends; } }

        /// <summary>
        /// Privacy is not written, so a set loaded by FromXElement keeps the default SetPrivacy
        /// value.
        /// </summary>
        public override void ToXElement(XElement result)
        {
            result.Add(new XElement("Id", Id));
            result.Add(new XElement("Name", Name));
            result.Add(new XElement("Description", Description));
            result.Add(new XElement("User", User));
        }

        public override void FromXElement(XElement item)
        {
            Id = GetElementStringValue(item, "Id");
            Name = GetElementStringValue(item, "Name");
            Description = GetElementStringValue(item, "Description");
            User = GetElementStringValue(item, "User");
        }


    }
}
