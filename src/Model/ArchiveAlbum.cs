/*
 * Holds one album read from the archive database, with its category and its Flickr link, and
 * stores it as XML through the XPersistent base. The row constructor fills it from a data record,
 * and the empty constructor lets XPersistent.LoadFromFile create the object before FromXElement
 * fills it.
 */
using System;
using System.Data;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class ArchiveAlbum : XPersistent
    {
        public ArchiveAlbum(IDataRecord rdr)
            : base()
        {
            this.Id = ReadInt(rdr, "favorietid");
            this.Description = ReadString(rdr, "favomschrijving");
            this.Category = ReadString(rdr, "favcategorienaam");
            this.Categoryid = ReadInt(rdr, "favcatid");
            this.FlickrKey = ReadString(rdr, "flickrkey");
            this.FlickrUser = ReadString(rdr, "flickruser");
            // ReadBool turns a null or non-boolean column into false.
            this.FlickrComplete = ReadBool(rdr, "flickrcomplete");
        }

        public ArchiveAlbum()
        {

        }

        public int Id { get; set; }
        public String Description { get; set; }
        public String Category { get; set; }
        public int Categoryid { get; set; }

        public String FlickrKey { get; set; }
        public String FlickrUser { get; set; }
        public bool FlickrComplete { get; set; }

        /// <summary>
        /// A missing FlickrKey reads back from XML as an empty string, so it counts as not linked.
        /// </summary>
        public bool InFlickr { get { return !String.IsNullOrEmpty(FlickrKey); } }


        public override void ToXElement(XElement result)
        {
            // Categoryid is not written, so an album restored by FromXElement keeps Categoryid at
            // 0.
            result.Add(new XElement("Id", Id));
            result.Add(new XElement("Description", Description));
            result.Add(new XElement("Category", Category));
            result.Add(new XElement("FlickrKey", FlickrKey));
            result.Add(new XElement("FlickrUser", FlickrUser));
            result.Add(new XElement("FlickrComplete", FlickrComplete));
        }

        public override void FromXElement(XElement item)
        {
            // A missing or unreadable element falls back to 0, an empty string or false.
            Id = GetElementInt32Value(item, "Id");
            Description = GetElementStringValue(item, "Description");
            Category = GetElementStringValue(item, "Category");
            FlickrKey = GetElementStringValue(item, "FlickrKey");
            FlickrUser = GetElementStringValue(item, "FlickrUser");
            FlickrComplete = GetElementBoolValue(item, "FlickrComplete");
        }
    }
}
