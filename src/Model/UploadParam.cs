/*
 * Holds one set of upload source settings (database server and name, source kind, id, category,
 * filter and year) plus nested preprocessing settings, and round-trips them through XML.
 * ToXElement writes each value as a child element and nests the preprocessing settings in their
 * own element, which FromXElement reads back when present.
 */
using System;
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class UploadParam : XPersistent 
    {
        /// <summary>
        /// Creating the settings object here lets ToXElement and FromXElement use it without a null
        /// check.
        /// </summary>
        public UploadParam()
        {
            PreProcessingSettings = new PreProcessingSettings();
        }

        public string Server { get; set; }

        public string Database { get; set; }

        public UploadSource Source { get; set; }

        public int SourceId { get; set; }

        public int SourceCat { get; set; }

        public string SourceFilter { get; set; }

        public int SourceYear { get; set; }

        public PreProcessingSettings PreProcessingSettings { get; set; }

        #region XPersistent

        public override void ToXElement(XElement result)
        {
            result.Add(new XElement("Server", Server));
            result.Add(new XElement("Database", Database));
            // The enum is written as its member name, which FromXElement parses back.
            result.Add(new XElement("Source", Source));
            result.Add(new XElement("SourceId", SourceId));
            result.Add(new XElement("SourceCat", SourceCat));
            result.Add(new XElement("SourceFilter", SourceFilter));
            result.Add(new XElement("SourceYear", SourceYear));
            XElement settings = new XElement("PreProcessingSettings");
            PreProcessingSettings.ToXElement(settings);
            result.Add(settings);
        }

        public override void FromXElement(XElement item)
        {            
            Server = GetElementStringValue(item, "Server");
            Database = GetElementStringValue(item, "Database");
            UploadSource us;
            // Parsing ignores case; the success flag is discarded, so an unknown or missing name
            // leaves us at the enum's zero value.
            Enum.TryParse(GetElementStringValue(item, "Source"), true, out us);
            Source = us;
            SourceId = GetElementInt32Value(item, "SourceId");
            SourceCat = GetElementInt32Value(item, "SourceCat");
            SourceFilter = GetElementStringValue(item, "SourceFilter");
            SourceYear = GetElementInt32Value(item, "SourceYear");
            // Without this element the settings created by the constructor are kept unchanged.
            XElement pps = item.Element("PreProcessingSettings");
            if (pps != null)
            {
                PreProcessingSettings.FromXElement(pps);
            }
        }

        #endregion
    }
}
