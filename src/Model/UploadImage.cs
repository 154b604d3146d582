/*
 * Holds one photo to upload, filled either from a Firebird result row or from XML, and written
 * back as XML. The data-reader constructor maps database columns onto the properties, while
 * ToXElement and FromXElement round-trip the same properties under element names of their own.
 * Title is derived, so it is written but not read back. Setting Error also stamps ErrorTime so the
 * two stay in step, and a non-empty FlickrKey is what marks the image as uploaded.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class UploadImage : XPersistent
    {
        private string _error;

        /// <summary>
        /// Reads the reader's current row, so the caller must already have advanced it with Read;
        /// the column filename feeds OriginalFileName, while defaultfilename feeds DefaultFileName.
        /// </summary>
        public UploadImage(FbDataReader rdr)
        {
            Id = ReadInt(rdr, "fotoid");
            DefaultFileName = ReadString(rdr, "defaultfilename");
            OriginalFileName = ReadString(rdr, "filename");
            FilmYear = ReadString(rdr, "jaar");
            FilmNo = ReadString(rdr, "volgnr");
            FotoNo = ReadString(rdr, "fotonr");
            Description = ReadString(rdr, "omschrijving");
            Location = ReadString(rdr, "locatie");
            FlickrKey = ReadString(rdr, "flickrkey");
            FlickrUser = ReadString(rdr, "flickruser");
        }

        /// <summary>
        /// Uses the same value the Error setter assigns when there is no error, so a new image
        /// reads as error-free.
        /// </summary>
        public UploadImage()
        {
            ErrorTime = DateTime.MinValue;
        }

        public int Id { get; set; }

        public string DefaultFileName { get; set; }

        public string OriginalFileName { get; set; }
                
        public string FilmYear { get; set; }

        public string FilmNo { get; set; }

        public string FotoNo { get; set; }

        public string Title
        {
            // Example: FilmYear "1975", FilmNo "12" and FotoNo "3" give "1975 / 12 - 3"; a null
            // part is formatted as empty text.
            get { return string.Format("{0} / {1} - {2}", FilmYear, FilmNo, FotoNo); }
        }

        public string Description { get; set; }

        public string Error 
        { 
            get 
            {
                return _error;
            } 
            set
            {
                _error = value;
                // A null or empty error resets the time to DateTime.MinValue; any other text
                // records the moment it was set.
                ErrorTime = string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.Now;
            }
        }

        public DateTime ErrorTime { get; set; }

        public string Location { get; set; }

        public string FlickrKey { get; set; }

        public string FlickrUser { get; set; }

        public string FlickrFileName
        {
            // DefaultFileName must be non-null here; for example "img (2) a.jpg" becomes
            // "img__2__a.jpg", since each bracket and space turns into one underscore.
            get { return DefaultFileName.Replace("(", "_").Replace(")", "_").Replace(" ", "_"); }
        }

        public bool Uploaded
        {
            get { return !string.IsNullOrEmpty(FlickrKey); }
        }

        /// <summary>
        /// Neither SkipUpload nor Ignore is written to or read from XML, so both reset after a
        /// round trip.
        /// </summary>
        public bool SkipUpload { get; set; }

        public bool Ignore { get; set; }

        public override void ToXElement(XElement result)
        {
            result.Add(new XElement("Id", Id));
            result.Add(new XElement("DefaultFileName", DefaultFileName));
            // OriginalFileName is stored under the element name FileName, matching what
            // FromXElement reads.
            result.Add(new XElement("FileName", OriginalFileName));
            result.Add(new XElement("FilmYear", FilmYear));
            result.Add(new XElement("FilmNo", FilmNo));
            result.Add(new XElement("FotoNo", FotoNo));            
            result.Add(new XElement("Description", Description));
            result.Add(new XElement("Title", Title));
            result.Add(new XElement("Location", Location));
            result.Add(new XElement("Error", Error));
            result.Add(new XElement("FlickrKey", FlickrKey));
            result.Add(new XElement("FlickrUser", FlickrUser));           
        }

        public override void FromXElement(XElement item)
        {
            Id = GetElementInt32Value(item, "Id");
            DefaultFileName = GetElementStringValue(item, "DefaultFileName");
            OriginalFileName = GetElementStringValue(item, "FileName");
            FilmYear = GetElementStringValue(item, "FilmYear");
            FilmNo = GetElementStringValue(item, "FilmNo");
            FotoNo = GetElementStringValue(item, "FotoNo");
            // Going through the Error setter restamps ErrorTime with the load time when a stored
            // error is non-empty, because ErrorTime itself is not saved.
            Error = GetElementStringValue(item, "Error");
            Description = GetElementStringValue(item, "Description");
            Location = GetElementStringValue(item, "Location");
            FlickrKey = GetElementStringValue(item, "FlickrKey");
            FlickrUser = GetElementStringValue(item, "FlickrUser");
        }
    }
}
