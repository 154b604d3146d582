/*
 * Holds the image preparation options, such as orientation, resizing, quality, rotation and
 * description handling, and saves them as XML through XPersistent. Every option is written and
 * read back by element name, and Clone gives an independent copy.
 */
using System.Xml.Linq;

namespace braleto.pa.flickr.Model
{
    public class PreProcessingSettings : XPersistent
    {
        public bool CorrectOrientation { get; set; }
        public bool ChangeImageSize { get; set; }
        public bool ChangeImageDescription { get; set; }
        public bool OverwriteDescription { get; set; }
        public bool AddCatDescription { get; set; }
        public bool AddSrcDescription { get; set; }
        public bool AddLocation { get; set; }
        /// <summary>
        /// ImageSize and ImageQuality are stored as given, with no range check, and stay 0 until
        /// they are set or loaded.
        /// </summary>
        public int ImageSize { get; set; }
        public int ImageQuality { get; set; }
        public bool ForceRotation { get; set; }
        public bool SkipFlickrImages { get; set; }

        /// <summary>
        /// The three flags set here are already false by default, and the other options also start
        /// at false or 0.
        /// </summary>
        public PreProcessingSettings()
        {
            this.ChangeImageDescription = false;
            this.ChangeImageSize = false;
            this.CorrectOrientation = false;
        }


        public override void ToXElement(XElement result)
        {
            result.Add(new XElement("CorrectOrientation", CorrectOrientation));
            result.Add(new XElement("ChangeImageSize", ChangeImageSize));
            result.Add(new XElement("ChangeImageDescription", ChangeImageDescription));
            result.Add(new XElement("OverwriteDescription", OverwriteDescription));
            result.Add(new XElement("AddCatDescription", AddCatDescription));
            result.Add(new XElement("AddSrcDescription", AddSrcDescription));
            result.Add(new XElement("AddLocation", AddLocation));
            result.Add(new XElement("ImageSize", ImageSize));
            result.Add(new XElement("ImageQuality", ImageQuality));
            result.Add(new XElement("ForceRotation", ForceRotation));
            result.Add(new XElement("SkipFlickrImages", SkipFlickrImages));

        }

        /// <summary>
        /// Elements are found by name, so the reading order can differ from the writing order. An
        /// option missing from an older file loads as false or 0.
        /// </summary>
        public override void FromXElement(XElement item)
        {
            CorrectOrientation = GetElementBoolValue(item, "CorrectOrientation");
            ChangeImageSize = GetElementBoolValue(item, "ChangeImageSize");
            ChangeImageDescription = GetElementBoolValue(item, "ChangeImageDescription");
            OverwriteDescription = GetElementBoolValue(item, "OverwriteDescription");
            AddCatDescription = GetElementBoolValue(item, "AddCatDescription");
            AddSrcDescription = GetElementBoolValue(item, "AddSrcDescription");
            ForceRotation = GetElementBoolValue(item, "ForceRotation");
            AddLocation = GetElementBoolValue(item, "AddLocation");
            ImageSize = GetElementInt32Value(item, "ImageSize");
            ImageQuality = GetElementInt32Value(item, "ImageQuality");
            SkipFlickrImages = GetElementBoolValue(item, "SkipFlickrImages");


        }

        /// <summary>
        /// MemberwiseClone copies each field. Because every option is a bool or an int, the copy
        /// shares nothing with the original, and editing it leaves this instance unchanged.
        /// </summary>
        public PreProcessingSettings Clone()
        {
            return (PreProcessingSettings)this.MemberwiseClone();
        }

    }
}
