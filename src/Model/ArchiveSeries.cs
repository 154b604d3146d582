/*
 * Holds one series read from the archive database, with its category, location, date range and
 * Flickr link, and stores it as XML through the XPersistent base. The row constructor fills it
 * from a data record, and the empty constructor is what XPersistent.LoadFromFile needs to build
 * the object before FromXElement fills it.
 */
using System;
using System.Data;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class ArchiveSeries : XPersistent
    {
        public ArchiveSeries(IDataRecord rdr)
            : base()
        {
            this.Id = ReadInt(rdr, "reportageid");
            this.Description = ReadString(rdr, "omschrijving");
            this.Category = ReadString(rdr, "categorieoms");
            this.Location = ReadString(rdr, "locatie");
            // A null periodevan or periodetot becomes DateTime.MinValue.
            this.DateFrom = ReadDate(rdr, "periodevan");
            this.DateUntil = ReadDate(rdr, "periodetot");
            this.CategoryId = ReadInt(rdr, "categorie");
            this.FlickrKey = ReadString(rdr, "flickrkey");
            this.FlickrUser = ReadString(rdr, "flickruser");
            this.FlickrComplete = ReadBool(rdr, "flickrcomplete");
        }

        public ArchiveSeries()
        {

        }

        public int Id { get; set; }
        public String Description { get; set; }
        public String Category { get; set; }
        public String Location { get; set; }
        public int CategoryId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateUntil { get; set; }

        public String FlickrKey { get; set; }
        public String FlickrUser { get; set; }
        public bool FlickrComplete { get; set; }

        /// <summary>
        /// This is true once a FlickrKey is set; an empty key means the series has not been linked.
        /// </summary>
        public bool InFlickr { get { return !String.IsNullOrEmpty(FlickrKey); } }

        public override void ToXElement(XElement result)
        {
            // CategoryId is not written, so after FromXElement it stays 0 while Category keeps the
            // category name.
            result.Add(new XElement("Id", Id));
            result.Add(new XElement("Description", Description));
            result.Add(new XElement("Category", Category));
            result.Add(new XElement("Location", Location));
            // XElement stores a DateTime in XML date-time form, which GetElementDateTimeValue
            // reads back through the DateTime cast.
            result.Add(new XElement("DateFrom", DateFrom));
            result.Add(new XElement("DateUntil", DateUntil));
            result.Add(new XElement("FlickrKey", FlickrKey));
            result.Add(new XElement("FlickrUser", FlickrUser));
            result.Add(new XElement("FlickrComplete", FlickrComplete));

        }

        public override void FromXElement(XElement item)
        {
            // Each element is looked up by name, so element order does not matter. A missing date
            // gives DateTime.MinValue.
            Id = GetElementInt32Value(item, "Id");
            Description = GetElementStringValue(item, "Description");
            Category = GetElementStringValue(item, "Category");
            Location = GetElementStringValue(item, "Location");
            DateFrom = GetElementDateTimeValue(item, "DateFrom");
            DateUntil = GetElementDateTimeValue(item, "DateUntil");
            FlickrKey = GetElementStringValue(item, "FlickrKey");
            FlickrUser = GetElementStringValue(item, "FlickrUser");
            FlickrComplete = GetElementBoolValue(item, "FlickrComplete");
        }
    }
}
